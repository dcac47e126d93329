/// <summary>
/// On Start, splits MethodManager's method name at its last dot, so a name like A.B.C gives type
/// A.B and method C, and invokes that method in the hotfix AppDomain with no instance.
/// </summary>
public class ClientApp : SingletonMono<ClientApp>
{
    void Start()
    {
        var methodManager = MethodManager.Singleton;
        var methodName = methodManager.MethodName;
        var dot = methodName.LastIndexOf('.');
        methodManager.AppDomain.Invoke(methodName.Substring(0, dot), methodName.Substring(dot + 1), null);
    }
}
