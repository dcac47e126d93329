/*
 * Main-version upgrade prompt filled in by SetUpdate: the update button opens the escaped install
 * URL and leaves the panel open, and the exit button either quits the app or runs the given
 * callback.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class ReleaseUpdatePanel : BaseLancherUI
{
    [SerializeField]
    private UIButtonExtension mUpdateBtn;//更新按钮
    [SerializeField]
    private UIButtonExtension mExitBtn;//退出按钮
    [SerializeField]
    private Text mExitText;
    [SerializeField]
    private Text mTittle;
    [SerializeField]
    private Text mContent;

    public void SetUpdate(string url, string serverVersion, string content, Action OnExit)
    {
        if (mUpdateBtn != null)
        {
            mUpdateBtn.onClick.RemoveAllListeners();
            mUpdateBtn.onClick.AddListener(() => { Application.OpenURL(Uri.EscapeUriString(url)); });
        }

        if (mExitBtn != null)
        {
            mExitBtn.onClick.RemoveAllListeners();
            mExitBtn.onClick.AddListener(() => 
            {
                // A null OnExit makes exit quit the app, which matches the quit label set below;
                // otherwise the label offers upgrading later.
                if (OnExit == null) { Client.NativePlugins.device.QuitApp(); return; }
                OnExit?.Invoke();
            });
        }

        if (mTittle != null)
            mTittle.text = string.Format("【新版本{0}说明】\n", serverVersion);

        if (mContent != null)
            mContent.text = content;

        if (mExitText != null)
            mExitText.text = OnExit == null ? "退出应用" : "稍后升级";
    }
}
