/*
 * Covers the release update prompt and the hotfix version comparison. SetVersions takes a release
 * version, a flag and a hotfix version. With the flag at 0, the prompt offers to upgrade later and
 * the launch continues; with 1, it offers only quitting. The theory checks that hotfix versions
 * compare numerically part by part.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class ReleaseUpdateTests
{
    [Fact]
    public void Optional_ShowsThePrompt_AndPuttingItOffGoesOnToLaunch()
    {
        using (var server = new LocalServer())
        {
            server.SetVersions("1.0.1", 0, "1.0.0");
            var panels = Game.Launch(server.Url);
            // Launch pauses while the second panel, the update prompt, waits for an answer.
            Game.RunUntil(() => panels[1].gameObject.activeSelf);

            Assert.Equal("【新版本1.0.1说明】\n", Game.Text(panels[1], "mTittle"));
            Assert.Equal("修复问题", Game.Text(panels[1], "mContent"));
            Assert.Equal("稍后升级", Game.Text(panels[1], "mExitText"));
            Assert.False(Game.Launched());

            LauncherScene.Click(panels, "mExitBtn");
            Game.RunUntil(Game.Launched);
            Assert.False(panels[1].gameObject.activeSelf);
        }
    }

    [Fact]
    public void Forced_ExitQuitsTheApp_WithoutLaunching()
    {
        using (var server = new LocalServer())
        {
            server.SetVersions("1.1.0", 1, "1.0.0");
            var panels = Game.Launch(server.Url);
            Game.RunUntil(() => panels[1].gameObject.activeSelf);
            Assert.Equal("退出应用", Game.Text(panels[1], "mExitText"));

            var quit = false;
            // A handler on Application.quitting detects the quit, and it is removed right after
            // the click so it cannot fire in later tests.
            System.Action onQuit = () => quit = true;
            Application.quitting += onQuit;
            LauncherScene.Click(panels, "mExitBtn");
            Application.quitting -= onQuit;

            Assert.True(quit);
            // Running on for a while confirms the launch never follows the quit.
            Game.RunFor(300);
            Assert.False(Game.Launched());
        }
    }

    [Theory]
    [InlineData("1.9", "1.10", true)]
    [InlineData("1.9", "1.9.0", false)]
    [InlineData("1.10", "1.9", false)]
    public void HotfixVersions_CompareByNumberPartByPart(string installed, string served, bool newer)
    {
        using (var server = new LocalServer())
        {
            server.SetVersions("1.0.0", 0, served);
            Game.Prepare(server.Url);
            // The installed hotfix version is written before Init so the upgrade manager compares
            // the served version against it.
            File.WriteAllText(PathUtils.CombinePath(PathUtils.PersistentDataPath, "hotfixversion"), installed);
            ManagerCenter.Singleton.Init(Global.strMethodName, false);

            bool? answer = null;
            VersionUpgradeManager.Singleton.ReqUpdateInfo(update => answer = update);
            Game.RunUntil(() => answer.HasValue);

            Assert.Equal(newer, answer.Value);
            // GetUpdate(true) is non-null exactly when the hotfix is newer. GetUpdate(false) stays
            // null because the release version served is 1.0.0 in every case.
            Assert.Equal(newer, VersionUpgradeManager.Singleton.GetUpdate(true) != null);
            Assert.Null(VersionUpgradeManager.Singleton.GetUpdate(false));
        }
    }
}
