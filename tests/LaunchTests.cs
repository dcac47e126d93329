/*
 * Runs the full launch against a local server. When the served versions match what is installed,
 * launching reloads the asset map and creates the script domain. When the server is gone, the
 * version download fails and the launch goes on regardless.
 */
using Xunit;

public class LaunchTests
{
    [Fact]
    public void NothingNewer_LoadsResourceInfo_AndRunsTheHotfixEntry()
    {
        using (var server = new LocalServer())
        {
            server.SetVersions("1.0.0", 0, "1.0.0");
            var panels = Game.Launch(server.Url);
            // The planted entry must be gone after launch, which shows the asset map is rebuilt
            // rather than kept.
            ManagerCenter.Singleton.Get<RAssetMap>()["stale"] = "stale";

            Game.RunUntil(Game.Launched);

            Assert.Equal("正在更新...", Game.Text(panels[0], "mText"));
            Assert.Empty(ManagerCenter.Singleton.Get<RAssetMap>());
            Assert.NotNull(MethodManager.Singleton.AppDomain);
        }
    }

    [Fact]
    public void ServerDown_LaunchesFromWhatIsInstalled()
    {
        string url;
        // Disposing the server first leaves a URL with nothing behind it, so the version request
        // is bound to fail.
        using (var server = new LocalServer()) url = server.Url;
        Game.Launch(url);

        Game.RunUntil(Game.Launched);

        Assert.True(Game.Logged("HttpDownLoad failed! url=" + url + "version.json"));
    }
}
