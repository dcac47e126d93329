using System.IO;
using ILRuntime.Runtime.Generated;
using UnityEngine;

public class MethodManager
{
    private const string mHotfixAssembly = "HotFix.dll";

    private readonly DefaultMethodAdapter mAdapter;

    public MethodManager(DefaultMethodAdapter adapter, string methodName)
    {
        mAdapter = adapter;
        MethodName = methodName;
    }

    public static MethodManager Singleton
    {
        get { return ManagerCenter.Singleton.Get<MethodManager>(); }
    }

    public string MethodName { get; private set; }

    public ILRuntime.Runtime.Enviorment.AppDomain AppDomain { get; private set; }

    /// <summary>
    /// Loads the hotfix assembly, then registers the delegate shapes and the CLR bindings on the
    /// new AppDomain.
    /// </summary>
    public MethodManager Init()
    {
        AppDomain = new ILRuntime.Runtime.Enviorment.AppDomain();
        using (var stream = File.OpenRead(GetResPath(mHotfixAssembly)))
        {
            AppDomain.LoadAssembly(stream);
        }
        mAdapter.DelegaterRegister(AppDomain);
        CLRBindings.Initialize(AppDomain);
        return this;
    }

    /// <summary>
    /// The downloaded copy under persistent data when there is one, else the packaged one.
    /// </summary>
    public static string GetResPath(string name)
    {
        var path = PathUtils.CombinePath(PathUtils.PersistentDataPath, name);
        if (File.Exists(path)) return path;
        return PathUtils.CombinePath(Application.streamingAssetsPath, name);
    }
}
