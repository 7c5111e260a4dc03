/*
 * Runs a review prompt panel. Start loads the saved language, blocks other events, registers the
 * panel's name in Main_controll.GameOBJ_name, sets TodayReview in PlayerPrefs and fills the four
 * labels from text_controll.data. OkBtn opens the store page and sets Review_i before closing;
 * ExitBtn undoes the block and the name, then destroys the panel.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;




public class Review : MonoBehaviour
{
    public Text Manage_t;
    public Text Title_t;
    public Text Content_t;
    public Text Btn_t;
    public static int TodayReview;

    // Start is called before the first frame update
    void Start()
    {
        setting_controll.lang_int = PlayerPrefs.GetString("lang_int");

        text_controll.CustomProcess();
        Event_controller.NoEventTrue();

        Main_controll.GameOBJ_name = gameObject.name;

        PlayerPrefs.SetInt("TodayReview", 1);
        SetText();
    }

    public void SetText()
    {
        Title_t.text = string.Format("{0}", (string)text_controll.data[1280][setting_controll.lang_int]) ;
        Manage_t.text = string.Format("{0}", (string)text_controll.data[1279][setting_controll.lang_int]) ;
        Content_t.text = string.Format("{0}", (string)text_controll.data[1278][setting_controll.lang_int]) ;
        Btn_t.text = string.Format("{0}", (string)text_controll.data[103][setting_controll.lang_int]) ;
    }

    public void OkBtn()
    {
        //스토어 바로가기
        Application.OpenURL("https://www.taptap.com/app/YOUR_APP_ID");
        PlayerPrefs.SetInt("Review_i", 1);
        ExitBtn();
    }

    public void ExitBtn()
    {
        // Both buttons end here, which releases the block that NoEventTrue set in Start.
        Event_controller.NoEventFalse();
        Main_controll.GameOBJ_name = string.Empty;
        Destroy(gameObject);
    }

}
