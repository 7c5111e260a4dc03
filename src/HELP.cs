/*
 * Shows a help popup. Start marks a notification as open in Main_controll, reloads the language
 * code and calls text_controll.CustomProcess, then SetInfo fills the popup. SetInfo picks the icon
 * from Icon_sp using the static Help_N, which a caller sets before the popup starts. Exit_btn
 * clears the flag and destroys the popup.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;
using DG.Tweening;

public class HELP : MonoBehaviour
{
    public Image Icon;
    public Sprite[] Icon_sp;
    public static int Help_N;

    public Text Title_t;
    public Text TitleInfo_t;
    public Text Info_t;

    // Use this for initialization
    void Start()
    {
        Main_controll.NotificationOpened = true;
        setting_controll.lang_int = PlayerPrefs.GetString("lang_int");
        text_controll.CustomProcess();
        SetInfo();
    }
    public void SetInfo() {
        Title_t.text = string.Format("{0}", "Help");
        // Help_N must lie within Icon_sp's length or this indexing throws; a value outside 0–3
        // still sets the icon but leaves both texts unchanged.
        Icon.sprite = Icon_sp[Help_N];
        if(Help_N == 0) {
            TitleInfo_t.text = string.Format("{0}", "Help");
            Info_t.text = string.Format("{0}", "Help");
        }
        if(Help_N == 1) {
            TitleInfo_t.text = string.Format("{0}", "Help");
            Info_t.text = string.Format("{0}", "Help");
        }
        if(Help_N == 2) {
            TitleInfo_t.text = string.Format("{0}", "Help");
            Info_t.text = string.Format("{0}", "Help");
        }
        if(Help_N == 3) {
            TitleInfo_t.text = string.Format("{0}", "Help");
            Info_t.text = string.Format("{0}", "Help");
        }
    }
    public void Exit_btn()
    {
        // The flag is cleared before Destroy, so Main_controll sees the popup as closed.
        Main_controll.NotificationOpened = false;
        Destroy(gameObject);
    }
}
