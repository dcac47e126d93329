/*
 * Checks that ManagerCenter.Init creates the temp folder and deletes an existing HTTP cache folder
 * under persistent data. It also checks that Init registers the method, config, download, asset
 * map, timer and upgrade managers so Get returns each one.
 */
using System.IO;
using Xunit;

public class ManagerSetupTests
{
    [Fact]
    public void Init_CreatesTheConstructorByReflection_AndRegistersEachManager()
    {
        var httpCache = PathUtils.CombinePath(PathUtils.PersistentDataPath, "HTTPCache");
        // The folder is created beforehand so that Init deleting it can be observed.
        Directory.CreateDirectory(httpCache);

        ManagerCenter.Singleton.Init(Global.strMethodName, false);

        Assert.True(Directory.Exists(PathUtils.TempPath));
        Assert.False(Directory.Exists(httpCache));
        Assert.Equal(Global.strMethodName, ManagerCenter.Singleton.Get<MethodManager>().MethodName);
        Assert.NotNull(ManagerCenter.Singleton.Get<GameConfig>().UpdateUrl);
        Assert.NotNull(ManagerCenter.Singleton.Get<DownLoadManager>());
        Assert.NotNull(ManagerCenter.Singleton.Get<RAssetMap>());
        Assert.NotNull(ManagerCenter.Singleton.Get<TimerManager>());
        Assert.NotNull(ManagerCenter.Singleton.Get<VersionUpgradeManager>());
    }
}
