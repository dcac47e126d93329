using System.IO;
using LitJson;

public class GameConfig
{
    public GameConfig()
    {
        var config = JsonMapper.ToObject(File.ReadAllText(MethodManager.GetResPath("gameconfig.json")));
        UpdateUrl = (string)config["updateUrl"];
    }

    /// <summary>
    /// The address of the update server's version info.
    /// </summary>
    public string UpdateUrl { get; private set; }
}
