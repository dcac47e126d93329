/*
 * End-to-end tests of the hotfix download, each against its own LocalServer offering store version
 * 1.0.0 and hotfix 1.0.1. Panel 2 is the prompt with mText and confirm and cancel texts; panel 0
 * shows the download text and mSlider. The tests confirm a download, fail the list or one file,
 * and serve an unparsable list, then check request counts, panels, written files and logs.
 */
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using LitJson;
using Xunit;

public class HotfixUpdateTests
{
    private const string mList = "hotfix/resources.json";

    /// <summary>
    /// Arguments are name and content pairs, so their count must be even. Each name is listed with
    /// the hex MD5 of its UTF-8 bytes and its byte size and served under hotfix/; Serve("a.txt",
    /// "a") lists a.txt with size 1.
    /// </summary>
    private static LocalServer Serve(params string[] files)
    {
        var server = new LocalServer();
        server.SetVersions("1.0.0", 0, "1.0.1");
        var list = new List<ResInfo>();
        for (int i = 0; i < files.Length; i += 2)
        {
            var bytes = Encoding.UTF8.GetBytes(files[i + 1]);
            list.Add(new ResInfo { name = files[i], md5 = System.Convert.ToHexString(MD5.HashData(bytes)), size = bytes.Length });
            server.Files["hotfix/" + files[i]] = files[i + 1];
        }
        server.Files[mList] = JsonMapper.ToJson(list);
        return server;
    }

    [Fact]
    public void Confirm_DownloadsWithProgress_RecordsTheVersion_AndLaunches_ThenNothingIsLeft()
    {
        // 1572864 bytes is 1.5 times 1048576, which the prompt shows as 1.50MB; resourceinfo maps
        // lesson1 to lesson1.txt.
        using (var server = Serve("resourceinfo", "{\"lesson1\": \"lesson1.txt\"}", "lesson1.txt", new string('a', 1572864)))
        {
            var panels = Game.Launch(server.Url);
            Game.RunUntil(() => panels[2].gameObject.activeSelf);
            Assert.Contains("文件大小：1.50MB", Game.Text(panels[2], "mText"));

            var progress = new List<float>();
            LauncherScene.Click(panels, "mConfirm");
            Assert.False(panels[2].gameObject.activeSelf);
            Assert.Equal("正在下载文件，请稍候...", Game.Text(panels[0], "mText"));
            Game.RunUntil(() =>
            {
                progress.Add(Game.Field<UnityEngine.UI.Slider>(panels[0], "mSlider").value);
                return Game.Launched();
            });

            // The slider is read each frame before Launched is checked, so the first sample is 0
            // and the one from the launching frame is 1.
            Assert.Equal(0f, progress[0]);
            Assert.Equal(1f, progress[progress.Count - 1]);
            Assert.Equal(1572864, new FileInfo(PathUtils.CombinePath(PathUtils.PersistentDataPath, "lesson1.txt")).Length);
            Assert.Equal("lesson1.txt", ManagerCenter.Singleton.Get<RAssetMap>()["lesson1"]);

            // Relaunching with the data kept finds the hotfix in place: no prompt shows, and the
            // file was fetched once over both launches.
            panels = Game.Launch(server.Url, keepData: true);
            Game.RunUntil(Game.Launched);
            Assert.False(panels[2].gameObject.activeSelf);
            Assert.Equal(1, server.Requests("hotfix/lesson1.txt"));
        }
    }

    [Fact]
    public void ListFailing_AsksFiveTimes_ThenRetryGivesFiveMore()
    {
        using (var server = Serve())
        {
            server.Files.Remove(mList);
            var panels = Game.Launch(server.Url);
            Game.RunUntil(() => panels[2].gameObject.activeSelf);
            Game.RunFor(300);

            // Five fetches of the missing list, and none more during the extra 300 ms, before the
            // failure prompt.
            Assert.Equal(5, server.Requests(mList));
            Assert.StartsWith("下载文件失败，请点击重试！", Game.Text(panels[2], "mText"));
            Assert.Equal("重试", Game.Text(panels[2], "mConfirmText"));
            Assert.Equal("取消", Game.Text(panels[2], "mCancelText"));

            // Retry shows the progress panel again and makes five more attempts, ten in all.
            LauncherScene.Click(panels, "mConfirm");
            Assert.True(panels[0].gameObject.activeSelf);
            Game.RunUntil(() => panels[2].gameObject.activeSelf);
            Game.RunFor(300);
            Assert.Equal(10, server.Requests(mList));
            Assert.False(Game.Launched());
        }
    }

    [Fact]
    public void FileFailing_ShowsTheFailureAtOnce_WithNoFurtherAttempts()
    {
        using (var server = Serve("a.txt", "a", "b.txt", "b"))
        {
            server.Files.Remove("hotfix/a.txt");
            var panels = Game.Launch(server.Url);
            Game.RunUntil(() => panels[2].gameObject.activeSelf);
            LauncherScene.Click(panels, "mConfirm");
            Game.RunUntil(() => panels[2].gameObject.activeSelf);
            Game.RunFor(300);

            Assert.StartsWith("下载文件失败，请点击重试！", Game.Text(panels[2], "mText"));
            // The missing first file is fetched once, b.txt never and the list once: a file
            // failure is not retried.
            Assert.Equal(1, server.Requests("hotfix/a.txt"));
            Assert.Equal(0, server.Requests("hotfix/b.txt"));
            Assert.Equal(1, server.Requests(mList));
        }
    }

    [Fact]
    public void UnparsableList_IsLogged_AndTheProgramLaunches()
    {
        using (var server = Serve())
        {
            server.Files[mList] = "not a list";
            var panels = Game.Launch(server.Url);
            // A list that is not JSON is logged as a JsonException, and the program launches
            // without the prompt.
            Game.RunUntil(Game.Launched);

            Assert.True(Game.Logged("JsonException"));
            Assert.False(panels[2].gameObject.activeSelf);
        }
    }
}
