using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using LitJson;
using UnityEngine;

public class VersionUpgradeManager
{
    /// <summary>
    /// The version info as the server gives it: "release" for the store version, "hotfix" for the
    /// hot-loaded resources.
    /// </summary>
    private Dictionary<string, UpdateData> mVersions;

    public static VersionUpgradeManager Singleton
    {
        get { return ManagerCenter.Singleton.Get<VersionUpgradeManager>(); }
    }

    private static string HotfixVersionPath
    {
        get { return PathUtils.CombinePath(PathUtils.PersistentDataPath, "hotfixversion"); }
    }

    /// <summary>
    /// Answers true when the server names a store or hotfix version newer than the installed one;
    /// false when nothing is newer or the request fails, so the installed one starts.
    /// </summary>
    public void ReqUpdateInfo(Action<bool> callback)
    {
        mVersions = null;
        var url = ManagerCenter.Singleton.Get<GameConfig>().UpdateUrl;
        ManagerCenter.Singleton.Get<DownLoadManager>().HttpDownLoad(url, (_, data) =>
        {
            try
            {
                mVersions = JsonMapper.ToObject<Dictionary<string, UpdateData>>(Encoding.UTF8.GetString(data));
            }
            catch (Exception e)
            {
                LogUtils.LogException(e);
            }
            callback(GetUpdate(false) != null || GetUpdate(true) != null);
        }, (_) => callback(false));
    }

    /// <summary>
    /// The store (false) or hotfix (true) update, or null when it is not newer than what is installed.
    /// </summary>
    public UpdateData GetUpdate(bool hotfix)
    {
        UpdateData data = null;
        if (mVersions == null || !mVersions.TryGetValue(hotfix ? "hotfix" : "release", out data) || data == null) return null;

        var installed = Application.version;
        if (hotfix && File.Exists(HotfixVersionPath)) installed = File.ReadAllText(HotfixVersionPath);
        return CompareVersion(data.version, installed) > 0 ? data : null;
    }

    /// <summary>
    /// The files missing on this machine, or whose md5 differs from the list's.
    /// </summary>
    public Queue<ResInfo> GetNeedUpdate(List<ResInfo> list)
    {
        var queue = new Queue<ResInfo>();
        foreach (var info in list)
        {
            var path = MethodManager.GetResPath(info.name);
            if (!File.Exists(path) || !string.Equals(GetMd5(path), info.md5, StringComparison.OrdinalIgnoreCase))
                queue.Enqueue(info);
        }
        return queue;
    }

    /// <summary>
    /// Downloads the files one by one from beside the resource list into persistent data, then
    /// records the new hotfix version. The first failure stops it.
    /// </summary>
    public void UpdateResource(Queue<ResInfo> queue, string version, Action onSuccess, Action<string> onFail, Action<float> onProgress)
    {
        var listUrl = GetUpdate(true).resourceUrl;
        var baseUrl = listUrl.Substring(0, listUrl.LastIndexOf('/') + 1);
        var downloadManager = ManagerCenter.Singleton.Get<DownLoadManager>();

        long total = 0;
        foreach (var info in queue) total += info.size;
        long done = 0;
        onProgress?.Invoke(0f);

        Action next = null;
        next = () =>
        {
            if (queue.Count <= 0)
            {
                File.WriteAllText(HotfixVersionPath, version);
                onSuccess?.Invoke();
                return;
            }

            var info = queue.Dequeue();
            downloadManager.HttpDownLoad(baseUrl + info.name, (url, data) =>
            {
                var path = PathUtils.CombinePath(PathUtils.PersistentDataPath, info.name);
                PathUtils.DirectoryCreate(Path.GetDirectoryName(path), true);
                File.WriteAllBytes(path, data);
                done += info.size;
                onProgress?.Invoke(total > 0 ? (float)done / total : 1f);
                next();
            }, onFail);
        };
        next();
    }

    private static string GetMd5(string path)
    {
        return Convert.ToHexString(MD5.HashData(File.ReadAllBytes(path)));
    }

    /// <summary>
    /// Compares part by part as numbers, so 1.10 is newer than 1.9; a missing part counts as 0.
    /// </summary>
    private static int CompareVersion(string left, string right)
    {
        var a = left.Split('.');
        var b = right.Split('.');
        for (int i = 0; i < Math.Max(a.Length, b.Length); i++)
        {
            var x = i < a.Length ? int.Parse(a[i]) : 0;
            var y = i < b.Length ? int.Parse(b[i]) : 0;
            if (x != y) return x.CompareTo(y);
        }
        return 0;
    }
}
