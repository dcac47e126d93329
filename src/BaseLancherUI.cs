/*
 * Shows or hides a panel by turning its whole GameObject on or off.
 */
using UnityEngine;

public class BaseLancherUI : MonoBehaviour
{
    public void Show()
    {
        gameObject.SetActive(true);
    }

    public void Hide()
    {
        gameObject.SetActive(false);
    }
}
