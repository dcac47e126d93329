/*
 * Downloads a URL's bytes on a thread-pool task through one shared HttpClient and returns the
 * outcome through Loom's main-thread queue. Init must run first, because the failure path writes
 * to the log it sets.
 */
using System;
using System.Net.Http;
using System.Threading.Tasks;

public class DownLoadManager
{
    private static readonly HttpClient mClient = new HttpClient();
    private DownloaderManagerLog mLog;

    public DownLoadManager Init(DownloaderManagerLog log)
    {
        mLog = log;
        return this;
    }

    /// <summary>
    /// Runs the GET off the main thread; both callbacks come back on the main thread through Loom.
    /// </summary>
    public void HttpDownLoad(string url, Action<string, byte[]> onSuccess, Action<string> onFail)
    {
        Task.Run(async () =>
        {
            try
            {
                var data = await mClient.GetByteArrayAsync(url);
                // The callback only runs when a Loom instance's Update drains the queue, so
                // Loom.Initialize must have been called.
                Loom.QueueOnMainThread(() => onSuccess?.Invoke(url, data));
            }
            catch (Exception e)
            {
                Loom.QueueOnMainThread(() =>
                {
                    // Logging happens before onFail is called.
                    mLog.LogError("HttpDownLoad failed! url=" + url + " error=" + e.Message);
                    onFail?.Invoke(url);
                });
            }
        });
    }
}
