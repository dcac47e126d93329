/// <summary>
/// ManagerCenter.Init creates the first non-abstract implementer it finds and calls this once with
/// the method name and editor flag.
/// </summary>
public interface IManagerConstructor
{
    void Init(string methodName, bool editor);
}
