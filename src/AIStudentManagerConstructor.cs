/*
 * Registers the startup managers with ManagerCenter in a fixed order. The log adapter goes first
 * so later steps can log. Then come the temp directory, the method, config, download, asset-map,
 * timer and version-upgrade managers, and finally the HTTPCache folder under persistent data is
 * cleared.
 */
using Client;

public class AIStudentManagerConstructor : IManagerConstructor
{
    private AIStudentManagerConstructor()
    {

    }


    public void Init(string methodName, bool editor)
    {
        LogUtils.Init(new AIStudentLogAdapter());

        //目录初始化
        PathUtils.DirectoryCreate(PathUtils.TempPath, true);

        //初始化管理器
        if (editor)
        {
            var methodManager = new MethodManager(new AIStudentMethodAdapter(), methodName).Init();
            ManagerCenter.Singleton.Add(methodManager);
        }
        else
        {
            // Outside the editor the manager is registered without Init; Lancher's success path
            // calls MethodManager.Singleton.Init() once the hotfix checks finish.
            MethodManager methodManager = new MethodManager(new AIStudentMethodAdapter(), methodName);
            ManagerCenter.Singleton.Add(methodManager);
        }

        ManagerCenter.Singleton.Add(new GameConfig());
        ManagerCenter.Singleton.Add(new DownLoadManager().Init(new DownloaderManagerLog()));
        ManagerCenter.Singleton.Add(new RAssetMap());
        ManagerCenter.Singleton.Add(new TimerManager());
        ManagerCenter.Singleton.Add(new VersionUpgradeManager());
        Loom.Initialize();

        PathUtils.DirectoryDelete(PathUtils.CombinePath(PathUtils.PersistentDataPath, "HTTPCache"), true);
    }
}
