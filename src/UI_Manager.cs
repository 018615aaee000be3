using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The menu and dialog buttons around gameplayScript: pause, rate us, and closing a dialog.
/// </summary>
public class UI_Manager : MonoBehaviour
{
    public static UI_Manager instance;
    public bool pauseFlag;
    // On until the player turns sound off.
    public bool soundFlag = true;
    public GameObject pauseDialog, pauseBtn, rateUsDialog;
    public List<GameObject> settingsButtons;

    private void Awake()
    {
        instance = this;
    }

    /// <summary>
    /// The pause button. The pause dialog's restart button calls gameplayScript.restartBtn(0).
    /// </summary>
    public void pauseBtnFun()
    {
        pauseFlag = true;
        pauseDialog.SetActive(true);
    }

    public void rateUsBtn()
    {
        rateUsDialog.SetActive(true);
    }

    public void noBtn(GameObject dialog)
    {
        dialog.SetActive(false);
    }
}
