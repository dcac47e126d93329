public class UpdateData
{
    public string version;
    /// <summary>
    /// 0: the store upgrade may be put off; 1: it is required.
    /// </summary>
    public int launchType;
    public string setupUrl;
    public string dec;
    /// <summary>
    /// The address of the resource list; the files it names lie beside it.
    /// </summary>
    public string resourceUrl;
}
