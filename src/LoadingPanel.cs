/*
 * Loading screen with a status text and progress slider; Lancher drives SetText and SetProgress,
 * and each setter does nothing when its field is unassigned.
 */
using UnityEngine;
using UnityEngine.UI;
public class LoadingPanel : BaseLancherUI
{
    [SerializeField]
    private Text mText;
    [SerializeField]
    private Slider mSlider;

    void Start()
    {
        if (mText != null)
            mText.text = "正在更新...";
    }

    public void SetProgress(float value)
    {
        if (mSlider == null) return;
        mSlider.value = value;
    }

    public void SetText(string str)
    {
        if (mText == null) return;
        mText.text = str;
    }
}
