public class ResInfo
{
    public string name;
    public string md5;
    /// <summary>
    /// In bytes.
    /// </summary>
    public long size;
}
