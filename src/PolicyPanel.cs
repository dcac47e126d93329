/*
 * Shows a policy text fetched over HTTP: Show picks the service or privacy file by type, clears
 * the old text and starts a coroutine that downloads the file from baseUrl, then writes the body
 * into mContentText or logs the error.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Networking;
using UnityEngine.UI;
public class PolicyPanel : BaseLancherUI {
    [SerializeField]
    private string baseUrl = @"https://appd.example/unityresource_online/AIStudent/policy/";
    public Text mContentText;
    private Coroutine mDownload;
    public enum Type
    {
        Private,
        Service
    }
    public void Show(Type type)
    {
        base.Show();
        mContentText.text = "";
        var file = "";
        if(type == Type.Service)
        {
            file = "userservice.txt";
        }
        else
        {
            // Any value other than Service falls back to the privacy file.
            file = "userprivate.txt";
        }
        // Stopping an earlier download keeps a slow reply for the other policy from overwriting
        // the text that was just cleared.
        if (mDownload != null)
        {
            StopCoroutine(mDownload);
        }
        mDownload = StartCoroutine(DownloadText(PathUtils.CombinePath(baseUrl,file), 
        (text)=> {
            mContentText.text = text;
        },
        (error)=> {
            LogUtils.LogError("Download error! error=" + error);
        }));
    }

    private IEnumerator DownloadText(string url,Action<string> succ,Action<string> onError)
    {
        using UnityWebRequest request = UnityWebRequest.Get(url);
        yield return request.SendWebRequest();
        //直接判断UnityWebRequest.Result状态会bug报错，暂时这样避免
        while (!request.isDone)
        {
            yield return 1;
        }
        if (request.isNetworkError || request.isHttpError)
        {
            onError?.Invoke(request.error);
            yield break;
        }
        succ?.Invoke(request.downloadHandler.text);
    }
}
