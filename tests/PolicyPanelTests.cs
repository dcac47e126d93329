/*
 * Exercises the policy panel, the fourth panel that Game.Launch returns, against locally served
 * text files. Show activates the panel and fills it from the matching download. A missing file
 * leaves the text empty and logs the 404.
 */
using Xunit;

public class PolicyPanelTests
{
    [Fact]
    public void Show_DownloadsAndShowsEachText()
    {
        using (var server = new LocalServer())
        {
            server.Files["policy/userservice.txt"] = "服务协议";
            server.Files["policy/userprivate.txt"] = "隐私政策";
            var policy = (PolicyPanel)Game.Launch(server.Url)[3];

            policy.Show(PolicyPanel.Type.Service);
            Assert.True(policy.gameObject.activeSelf);
            Game.RunUntil(() => policy.mContentText.text == "服务协议");

            policy.Show(PolicyPanel.Type.Private);
            // Switching type clears the old text at once. The new text only appears after its
            // download completes, hence the wait that follows.
            Assert.Equal("", policy.mContentText.text);
            Game.RunUntil(() => policy.mContentText.text == "隐私政策");
        }
    }

    [Fact]
    public void MissingFile_LeavesTheTextEmpty_AndLogsTheError()
    {
        using (var server = new LocalServer())
        {
            var policy = (PolicyPanel)Game.Launch(server.Url)[3];

            policy.Show(PolicyPanel.Type.Service);
            Game.RunUntil(() => Game.Logged("Download error! error=HTTP/1.1 404"));

            Assert.Equal("", policy.mContentText.text);
        }
    }
}
