/*
 * Prompt panel that Lancher uses for the hotfix flow. One method shows the download size and wires
 * confirm to go on with the queue; the other reuses the same text and buttons to report a failure
 * and offer a retry. Both clear the existing button listeners before adding one, so repeated calls
 * never stack handlers, and cancel quits the app in both.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class HotfixUpdatePanel : BaseLancherUI
{
    [SerializeField]
    private UIButtonExtension mConfirm;//确认按钮
    [SerializeField]
    private Text mConfirmText;
    [SerializeField]
    private UIButtonExtension mCancel;//取消按钮
    [SerializeField]
    private Text mCancelText;
    [SerializeField]
    private Text mText;


    public void ShowUpdatePanel(Queue<ResInfo> queue, Action<Queue<ResInfo>> action)
    {
        // An empty queue skips the prompt and hands null to the callback, which Lancher treats as
        // nothing to download.
        if (queue.Count <= 0)
        {
            action?.Invoke(null);
            return;
        }

        // Sizes are summed in bytes and shown in MB with two decimals; for example, 5,242,880
        // bytes shows as 5.00.
        long size = 0;
        foreach (var item in queue) { size += item.size; }

        if (mText != null)
            mText.text = string.Format("发现新版本，立即更新！\r\n\r\n <color=#9C9EB8FF><size=32>文件大小：{0:N2}MB</size></color>\r\n<color=#FD3E58FF><size=26>建议在Wi-Fi环境下更新</size></color>", size/1024f/1024f);

        if(mConfirm!=null)
        {
            mConfirm.onClick.RemoveAllListeners();
            mConfirm.onClick.AddListener(()=> 
            { 
                this.gameObject.SetActive(false);
                action?.Invoke(queue);
            });
        }

        if (mCancel != null)
        {
            mCancel.onClick.RemoveAllListeners();
            mCancel.onClick.AddListener(() => { Client.NativePlugins.device.QuitApp(); });
        }
    }

    public void ShowUpdateFailedPanel(string failedString, Action reTryAction)
    {
        if (mText != null)
            mText.text = failedString;

        if (mCancelText != null)
            mCancelText.text = "取消";

        if (mConfirmText != null)
            mConfirmText.text = "重试";

        if (mConfirm != null)
        {
            mConfirm.onClick.RemoveAllListeners();
            mConfirm.onClick.AddListener(() =>
            {
                this.gameObject.SetActive(false);
                reTryAction?.Invoke();
            });
        }

        if (mCancel != null)
        {
            mCancel.onClick.RemoveAllListeners();
            mCancel.onClick.AddListener(() => { Client.NativePlugins.device.QuitApp(); });
        }
    }
}
