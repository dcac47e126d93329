/// <summary>
/// Forwards download error messages to LogUtils.LogError, which logs them through Debug.
/// </summary>
public class DownloaderManagerLog
{
    public void LogError(string message)
    {
        LogUtils.LogError(message);
    }
}
