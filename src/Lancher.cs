/*
 * Drives startup: Awake registers the managers and shows the loading panel, Update polls for a
 * version check, and the check runs a main-version prompt and then a hotfix download before
 * OnUpdateSuccessed hands off to the client. mUpdateStatus gates polling so only one request runs
 * at a time, and mRetryCount caps automatic retries before the failure panel offers a manual
 * ReTry. Panels are switched through ShowUI, which leaves the loading panel as it is beneath the
 * prompts.
 */
using Client;
using LitJson;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using UnityEngine.Networking;
using UnityEngine.UI;

public class Lancher : MonoBehaviour
{
    /// <summary>
    /// Only Notyet lets Update start a request; every other value stops polling until
    /// OnUpdateFailed or ReTry resets it.
    /// </summary>
    private enum UpdateStatus
    {
        Notyet = 0,
        PrePared,
        Updating,
        Updated,
        UpdateFailed,
    }
    /// <summary>
    /// Caps the automatic attempts in one round; OnUpdateFailed compares against it after a
    /// pre-increment.
    /// </summary>
    private const int mMaxRetryCount = 5;
    private int mRetryCount = 0;

    /// <summary>
    /// UpdateResource and LoadingProgress cast mPanels[0] to LoadingPanel, so that slot must hold
    /// it.
    /// </summary>
    [SerializeField]
    private BaseLancherUI[] mPanels;

    private UpdateStatus mUpdateStatus = UpdateStatus.Notyet;
    private string mSystemName
    {
        get
        {
            return "win";
        }
    }

    private int mPlatformDef
    {
        get
        {
            return 2;
        }
    }

    void Awake()
    {
        // Reserves room for 256 simultaneous tweens before any panel animates.
        LeanTween.init(256);

        ManagerCenter.Singleton.Init(Global.strMethodName, false);

        ShowUI<LoadingPanel>();

        mRetryCount = 0;
    }

    private void Update()
    {
        // ReqUpdate sets PrePared at once, so this does not fire again on later frames while the
        // request is pending.
        if (mUpdateStatus != UpdateStatus.Notyet) return;
        if (mRetryCount >= mMaxRetryCount) return;
        ReqUpdate();
    }

    private void ReTry()
    {
        ShowUI<LoadingPanel>();
        // Resetting both the count and the status lets Update start a fresh round of up to five
        // attempts.
        mRetryCount = 0;
        mUpdateStatus = UpdateStatus.Notyet;
    }

    private void ReqUpdate()
    {
        mUpdateStatus = UpdateStatus.PrePared;
        VersionUpgradeManager.Singleton.ReqUpdateInfo((bool bUpdate) => 
        {
            //检查大版本更新
            if (bUpdate)
            {
                mUpdateStatus = UpdateStatus.Updating;

                // Runs the hotfix step; when UpdateHotFixVersion returns false (no hotfix, no URL
                // or no download manager) startup proceeds at once. If UpdateMainVersion shows its
                // panel, this action is left to the panel's exit button instead of running here.
                Action action = () =>
                {
                    //大版本移交至商店，或是需要使用包内的新引擎的情况，直接退出不更新小版本
                    if (!UpdateHotFixVersion()) OnUpdateSuccessed();
                };

                //大版本更新
                if (UpdateMainVersion(action)) return;

                //没有大版本更新，更新小版本
                action?.Invoke();
            }
            else
                OnUpdateSuccessed(); 
        });
    }

    private bool UpdateMainVersion(Action exitAction)
    {
        var mainVersion= VersionUpgradeManager.Singleton.GetUpdate(false);
        if (mainVersion == null) return false;

        var releaseUpdate = ShowUI<ReleaseUpdatePanel>();
        if(releaseUpdate == null)
        {
            LogUtils.LogError("UpdateMainVersion Failed! ReleaseUpdatePanel is nil!");
            return false;
        }

        // launchType 1 passes no exit action, so the panel's exit button quits the app; any other
        // value lets the user hide the panel and continue to the hotfix step.
        if (mainVersion.launchType == 1)

            releaseUpdate.SetUpdate(mainVersion.setupUrl, mainVersion.version, mainVersion.dec, null);

        else

            releaseUpdate.SetUpdate(mainVersion.setupUrl, mainVersion.version, mainVersion.dec, () =>
            {
                releaseUpdate.Hide();
                exitAction?.Invoke();
            });

        return true;
    }

    private bool UpdateHotFixVersion()
    {
        var hotfixVersion = VersionUpgradeManager.Singleton.GetUpdate(true);
        if (hotfixVersion == null) return false;

        if (string.IsNullOrEmpty(hotfixVersion.resourceUrl)) return false;

        var downloadManager = ManagerCenter.Singleton.Get<DownLoadManager>();
        if (downloadManager == null) return false;

        // The download is asynchronous: true is returned right away, and the callbacks later end
        // in success, failure or the hotfix panel.
        downloadManager.HttpDownLoad(hotfixVersion.resourceUrl,
        (url, data) => 
        {
            try
            {
                // The body is decoded with the platform default encoding and parsed as a list of
                // ResInfo entries.
                var list = JsonMapper.ToObject<List<ResInfo>>(Encoding.Default.GetString(data));
                if (list == null)
                {
                    OnUpdateFailed(url);
                    return;
                }

                var queue = VersionUpgradeManager.Singleton.GetNeedUpdate(list);
                if (queue == null || queue.Count <= 0)
                {
                    OnUpdateSuccessed();
                    return;
                }

                var panel = ShowUI<HotfixUpdatePanel>();
                if(panel == null)
                {
                    OnUpdateFailed(url);
                    return;
                }

                // The panel calls UpdateResource on confirm, or with null when the queue is empty.
                panel.ShowUpdatePanel(queue, UpdateResource);
            }
            catch(Exception e)
            {
                // Any exception here is logged, and startup continues as if no hotfix were needed.
                LogUtils.LogException(e);
                OnUpdateSuccessed();
            }

        }, (url) => 
        {
            OnUpdateFailed(url);
        });

        return true;
    }

    private void UpdateResource(Queue<ResInfo> resInfos)
    {
        // Null comes from the update panel's empty-queue path and is treated as nothing to
        // download.
        if (resInfos == null) { OnUpdateSuccessed(); return; }

        var panel = (LoadingPanel)mPanels[0];
        if (panel == null) { OnUpdateSuccessed(); return; }
        panel.SetText("正在下载文件，请稍候...");

        var hotfixVersion = VersionUpgradeManager.Singleton.GetUpdate(true);

        // Success ends in OnUpdateSuccessed; a download error goes to OnDownLoadFailed, which
        // skips the automatic retries.
        VersionUpgradeManager.Singleton.UpdateResource(resInfos, hotfixVersion.version, OnUpdateSuccessed, OnDownLoadFailed, LoadingProgress);
    }

    private void LoadingProgress(float value)
    {
        var panel = (LoadingPanel)mPanels[0];
        if (panel == null) return;
        panel.SetProgress(value);
    }
 
    /// <summary>
    /// Types match by simple Name, not by Type identity. The matching panel is shown and returned
    /// (the last one if several match), and every other panel is hidden except any LoadingPanel,
    /// which keeps its state. Returns null when mPanels is null or nothing matches.
    /// </summary>
    private T ShowUI<T>() where T : BaseLancherUI
    {
        if (mPanels == null) return null;

        T t = null;

        for(int i = 0; i < mPanels.Length; i++)
        {
            var item = mPanels[i];
            if (item == null)continue;

            if(typeof(T).Name==item.GetType().Name)
            {
                item.Show();
                t = item as T;
                continue;
            }

            if (item is LoadingPanel) continue;

            item.Hide();
        }
        
        return t;
    }

    private void OnUpdateSuccessed()
    {
        // Updated stops Update from polling again.
        mUpdateStatus = UpdateStatus.Updated;
        RAssetMapLoader.Deserialize(MethodManager.GetResPath("resourceinfo"));
        MethodManager.Singleton.Init();
        // The first access creates the ClientApp, which starts the hotfix entry.
        _ = SingletonMono<ClientApp>.Singleton;
    }

    private void OnUpdateFailed(string url)
    {
        // Example: on the fifth failure mRetryCount goes from 4 to 5, the test fails and the
        // failure panel appears; earlier failures only reset to Notyet, so the next frame retries.
        if (++mRetryCount < mMaxRetryCount)
        {
            mUpdateStatus = UpdateStatus.Notyet;
            return;
        }

        //更新失败
        mUpdateStatus = UpdateStatus.UpdateFailed;
        string str = "下载文件失败，请点击重试！\r\n\r\n<color=#FD3E58FF><size=22>请检查网络，或是否对应用开启了网络权限</size></color>";
        var hotfix= ShowUI<HotfixUpdatePanel>();
        if(hotfix != null)
        {
            hotfix.ShowUpdateFailedPanel(str, ReTry);
        }
    }

    private void OnDownLoadFailed(string url)
    {
        //下载文件直接异常，不进行重试
        mRetryCount = mMaxRetryCount;
        // With the count already at 5, the increment makes it 6, so the failure panel shows at
        // once.
        OnUpdateFailed(url);
    }
}
