/*
 * Fills the labels of a notice and event board for the language code stored in PlayerPrefs, then
 * lays out its event panels. Start stores the code in setting_controll.lang_int and runs
 * CustomProcess_2 on the "Text_cont" object before change_lang. That order matters because
 * change_lang reads text_controll.data. The labels mix table rows, hard-coded strings chosen by
 * language code, and LanguageNative lookups. Codes are compared as strings such as "1" or "5".
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using System.Text;
using UnityEngine.Purchasing;

public class notice_text : MonoBehaviour
{
    public Text notice_text2;
    public Text reopen_text;
    public Text[] btn_text;
    public Text[] event_talk;
    public Text[] extra_text;
    public Text hait_clo_text;
    public GameObject[] gem_box;
    public GameObject[] chick_box;
    public GameObject[] chik_gam;
    public Image[] dummy_head;
    public Image[] dummy_clo;
    public Text[] event_text;
    public GameObject[] event_obj;

    public Text text_col;
    public Text text_hat;
    // Start is called before the first frame update
    void Start()
    {
        setting_controll.lang_int = PlayerPrefs.GetString("lang_int");
        GameObject.Find("Text_cont").GetComponent<text_controll>().CustomProcess_2();

        change_lang();


        // Language "1" shows all four panels, stacked downward at steps of roughly 390 units
        // (-195, -581, -970, -1362).
        if (setting_controll.lang_int == "1")
        {
            event_obj[0].SetActive(true);
            event_obj[1].SetActive(true);
            event_obj[2].SetActive(true);
            event_obj[3].SetActive(true);


            event_obj[0].GetComponent<RectTransform>().localPosition = new Vector3(-4f, -195f, 0f);
            event_obj[1].GetComponent<RectTransform>().localPosition = new Vector3(-7f, -581f, 0f);
            event_obj[2].GetComponent<RectTransform>().localPosition = new Vector3(-4f, -970f, 0f);
            event_obj[3].GetComponent<RectTransform>().localPosition = new Vector3(-7f, -1362f, 0f);

        }
        else
        {
            // Other languages show only the first panel. Panels 1 and 3 still get local positions
            // while inactive, and panel 2 keeps its scene position.
            event_obj[0].SetActive(true);
            event_obj[1].SetActive(false);
            event_obj[2].SetActive(false);
            event_obj[3].SetActive(false);
            event_obj[1].transform.position = event_obj[0].transform.position;
            event_obj[0].GetComponent<RectTransform>().localPosition = new Vector3(-4f, -195f, 0f);
            event_obj[1].GetComponent<RectTransform>().localPosition = new Vector3(-7f, -605f, 0f);
            event_obj[3].GetComponent<RectTransform>().localPosition = new Vector3(-4f, -1021f, 0f);
        }



    }


    /// <summary>
    /// Uses extra_text indexes 0, 1, 3, 4, 5 and 6 and event_talk indexes 0, 3 and 4, so the arrays
    /// need at least 7 and 5 elements. Index 2 of extra_text and indexes 1 and 2 of event_talk are
    /// left untouched.
    /// </summary>
    public void change_lang()
    {

        // Every button gets the same entry, row 1263, for the current language.
        for (int i = 0; i < btn_text.Length; i++)
            btn_text[i].text = string.Format("{0}", text_controll.data[1263][setting_controll.lang_int]);


        // These three labels are fixed and do not depend on the language.
        extra_text[0].text = string.Format("RT");

        extra_text[1].text = string.Format("@친구소환");

        extra_text[3].text = string.Format("20/20");

        // Code "1" uses hard-coded Korean text, while "5" and "6" use hard-coded simplified and
        // traditional Chinese. Any other code falls through to English. Outside "1", the "GET"
        // labels come from LanguageNative.
        if (setting_controll.lang_int == "1")
        {
            
            text_col.text = string.Format("콜라보레이션");
            text_hat.text = string.Format("월간아이돌이 \n 햇반컵반과 만났다!");

            
            event_talk[0].text = string.Format("코스튬 공모전 당선작을 황금돼지로 교환하자!");
            extra_text[4].text = string.Format("얻기");
            
            event_talk[4].text = string.Format("앱스토어 1위 감사합니다!! 사과를 받아주세요!");
            extra_text[5].text = string.Format("얻기");
            
            extra_text[6].text = string.Format("얻기");
        }
        else if (setting_controll.lang_int == "5")
        {
            text_col.text = string.Format("合作活动");
            text_hat.text = string.Format("拉面合作活动!");
            event_talk[0].text = string.Format("换购[金猪]活动的服装");
            // The looked-up text serves as the format string itself, so it must contain no
            // unescaped braces or string.Format will throw.
            extra_text[4].text = string.Format(LanguageNative.instance.GetText("GET"));
            event_talk[4].text = string.Format("感谢!\n#1 苹果商店!\n获得一个苹果!");
            extra_text[5].text = string.Format(LanguageNative.instance.GetText("GET"));
            extra_text[6].text = string.Format(LanguageNative.instance.GetText("GET"));
    

        }
        else if (setting_controll.lang_int == "6")
        {
            text_col.text = string.Format("合作活動");
            text_hat.text = string.Format("拉麵合作活動!");
            event_talk[0].text = string.Format("換購[金猪]活動的服裝");
            extra_text[4].text = string.Format(LanguageNative.instance.GetText("GET"));
            event_talk[4].text = string.Format("感謝！\n#1蘋果商店！\n獲得一個蘋果!");
            extra_text[5].text = string.Format(LanguageNative.instance.GetText("GET"));
            extra_text[6].text = string.Format(LanguageNative.instance.GetText("GET"));
     
        }
        else
        {
            text_col.text = string.Format("Collaboration");

            text_hat.text = string.Format("Monthly Idol meets Norveno-Cupban!");

            event_talk[0].text = string.Format("Let's exchange the winning piece of the costume contest for golden pig!");

            extra_text[4].text = string.Format(LanguageNative.instance.GetText("GET"));
            
            event_talk[4].text = string.Format("Thank you!\n#1 App Store in Korea!\nGet an APPLE!");
           
            extra_text[5].text = string.Format(LanguageNative.instance.GetText("GET"));
    
            extra_text[6].text = string.Format(LanguageNative.instance.GetText("GET"));
  
        }

        // A second chain with the same four-way split sets the event_talk[3] label.
        if (setting_controll.lang_int == "1")
        {
            event_talk[3].text = string.Format("100만 다운로드 감사합니다! 머리띠를 받아주세요!");
        }
        else if (setting_controll.lang_int == "5")
        {
            event_talk[3].text = string.Format("感谢你! 我们的总下载数量已经超过100万! 请收下我们送的礼物!");
        }
        else if (setting_controll.lang_int == "6")
        {
            event_talk[3].text = string.Format("感謝你！我們的總下載數量已經超過100萬！請收下我們送的禮物！");
        }
        else
        {
            event_talk[3].text = string.Format("Thank you for downloading 1,000,000! Plz take the hairband!");
        }
        

        // The notice body and the reopen label come from table rows 42 and 43, keyed by the
        // language code string.
        notice_text2.text = string.Format("{0}", text_controll.data[42][setting_controll.lang_int]);

        reopen_text.text = string.Format("{0}", text_controll.data[43][setting_controll.lang_int]);


        // These are independent ifs rather than an else chain. Codes "1" to "9" each set
        // hait_clo_text, and any other code leaves the label's scene text.
        if (setting_controll.lang_int == "1")
        {
            hait_clo_text.text = string.Format("한정헤어 & 한정의상 판매!");
        }

        // The non-short-circuit | on bools gives the same result as || here, because the
        // comparisons have no side effects. Codes "2", "7", "8", "9" and "3" all get the same
        // English label.
        if (setting_controll.lang_int == "2" |
            setting_controll.lang_int == "7" |
            setting_controll.lang_int == "8" | setting_controll.lang_int == "9")
        {
            hait_clo_text.text = string.Format("Selling Limited Editions!");
        }


        if (setting_controll.lang_int == "3")
        {
            hait_clo_text.text = string.Format("Selling Limited Editions!");
        }
        if (setting_controll.lang_int == "4")
        {
            hait_clo_text.text = string.Format("限定 版販売");
        }
        // Only "5" and "6" replace every event_text label with the LanguageNative "EVENT" text.
        // Other languages keep the scene text.
        if (setting_controll.lang_int == "5")
        {
            hait_clo_text.text = string.Format("全新发型& 新装的优惠!");

            for (int i = 0; i < event_text.Length; i++)
                event_text[i].text = LanguageNative.instance.GetText("EVENT");
        }
        if (setting_controll.lang_int == "6")
        {
            hait_clo_text.text = string.Format("全新髮型& 新裝的優惠!");

            for (int i = 0; i < event_text.Length; i++)
                event_text[i].text = LanguageNative.instance.GetText("EVENT");
        }



    }
}
