// Stand-in for UnityWebRequest: a real HTTP GET, run off the main thread, whose operation is done
// when the answer (or the failure) is in.
using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine.Networking
{
    public class UnityWebRequest : IDisposable
    {
        private static readonly HttpClient mClient = new HttpClient();
        private readonly string mUrl;
        private AsyncOperation mOperation;

        private UnityWebRequest(string url)
        {
            mUrl = url;
        }

        public bool isDone
        {
            get { return mOperation != null && mOperation.isDone; }
        }

        public bool isNetworkError { get; private set; }
        public bool isHttpError { get; private set; }
        public string error { get; private set; }
        public DownloadHandler downloadHandler { get; } = new DownloadHandler();

        public static UnityWebRequest Get(string url)
        {
            return new UnityWebRequest(url);
        }

        /// <summary>
        /// Calling this again starts a second GET and replaces the operation here, whereas Unity
        /// throws for a request already sent.
        /// </summary>
        public AsyncOperation SendWebRequest()
        {
            mOperation = new AsyncOperation();
            Task.Run(async () =>
            {
                try
                {
                    using (var response = await mClient.GetAsync(mUrl))
                    {
                        downloadHandler.text = await response.Content.ReadAsStringAsync();
                        isHttpError = !response.IsSuccessStatusCode;
                        if (isHttpError) error = "HTTP/1.1 " + (int)response.StatusCode + " " + response.ReasonPhrase;
                    }
                }
                catch (Exception e)
                {
                    isNetworkError = true;
                    error = e.Message;
                }
                mOperation.isDone = true;
            });
            return mOperation;
        }

        // Nothing native is held here; the shared client stays open.
        public void Dispose()
        {
        }
    }

    public class DownloadHandler
    {
        public string text { get; internal set; }
    }
}
