/*
 * Full-screen dialog that NativeSDK.ShowCrossPromotion opens through the static instance set in
 * Awake. It pauses the game while shown, the confirm button opens a store page, and the close
 * button hides the panel.
 */
using UnityEngine;

public class LJCrossPromoPanel : FullScreenDialogBase
{
    public static LJCrossPromoPanel instance { get; private set; }
    public UnityEngine.UI.Button confirmButton;
    public UnityEngine.UI.Button closeButton;
    void Awake()
    {
        instance = this;
        confirmButton.onClick.AddListener(OnConfirm);
        closeButton.onClick.AddListener(OnClose);
        showWithPause = true;
    }
    void OnConfirm()
    {
        Application.OpenURL("market://details?id=com.example.summation");
    }
    void OnClose()
    {
        this.Hide();
    }
}
