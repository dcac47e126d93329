/// <summary>
/// Registers the Action&lt;string, byte[]&gt; and Action&lt;string&gt; delegate shapes on a hotfix
/// AppDomain, so script callbacks of those shapes can reach native code.
/// </summary>
public class DefaultMethodAdapter
{
    public virtual void DelegaterRegister(ILRuntime.Runtime.Enviorment.AppDomain appDomain)
    {
        // The callbacks scripts hand to DownLoadManager.HttpDownLoad.
        appDomain.DelegateManager.RegisterMethodDelegate<System.String, System.Byte[]>();
        appDomain.DelegateManager.RegisterMethodDelegate<System.String>();
    }
}
