/*
 * One idol card in the food shop. On start it splits its own GameObject name, set by
 * FoodShop_controll as "FoodMember/<slot>/<idol number>", and uses the idol number to load from
 * PlayerPrefs the idol's outfit sprites, a background that reflects the fan count, and a localized
 * stage name. Tapping a card toggles its selection. The selection lives in static fields shared by
 * all cards, which FoodShop_controll.OK_btn reads, and selecting one card unchecks its siblings.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class foodshopMember : MonoBehaviour
{
    public Image Head;
    public Image Clo;
    public Image Leg1;
    public Image Leg2;

    public Image Check;
    public Image SpHair;
    public Image SpClo;
    /// <summary>
    /// Index 0 is the unchecked sprite and index 1 the checked one. SelectMember decides the
    /// selection state by comparing Check.sprite against these two entries.
    /// </summary>
    public Sprite[] Check_sp; // 선택된
    public Text Name;
    public GameObject RedLine;
    private string name_N;
    private string[] Name_N;
    private char sp = '/';
    private string BasicHairID;
    private string BasicCloID;
    private string NewHairID;
    private string NewCloID;
    private long Fan_rate;
    public Image BackImg;
    /// <summary>
    /// Holds the idol number (the third part of the card's name) of the last selected card. It is
    /// shared by all cards and is not cleared on deselect.
    /// </summary>
    public static string FoodSelectedIdol_N;
    public static bool Selected;
    // Start is called before the first frame update
    void Start()
    {
        setting_controll.lang_int = PlayerPrefs.GetString("lang_int");
        text_controll.CustomProcess();
        // Every card's Start resets the shared flag, so spawning cards clears any earlier
        // selection.
        Selected = false;
        // The name must contain at least two '/' separators; every method here uses Name_N[2].
        Name_N = name.Split(sp);
        Check.sprite = Check_sp[0];
        RedLine.SetActive(false);
        CheckSetImgID();
    }

    public void CheckSetImgID()
    {
        // SetImg must run first because it sets Fan_rate, which SetRankImg reads.
        SetImg();
        SetRankImg();

        // A saved custom stage name takes priority. Otherwise the default name is chosen by
        // language code "1" to "9". Any other code leaves the Name text unchanged.
        if (PlayerPrefs.GetString("Me_Idol_stagename" + Name_N[2]).Length >
            0) // 저장된 예명이 있으면
        {
            Name.text = PlayerPrefs.GetString("Me_Idol_stagename" + Name_N[2]);
        }
        else
        {
            if (setting_controll.lang_int == "1")
            {
                Name.text = PlayerPrefs.GetString("BCD_N_" + Name_N[2] + "_stagename_kr");
            }

            if (setting_controll.lang_int == "2")
            {
                Name.text = PlayerPrefs.GetString("BCD_N_" + Name_N[2] + "_stagename_eng");
            }

            if (setting_controll.lang_int == "3")
            {
                Name.text = PlayerPrefs.GetString("BCD_N_" + Name_N[2] + "_stagename_port");
            }

            if (setting_controll.lang_int == "4")
            {
                Name.text = PlayerPrefs.GetString("BCD_N_" + Name_N[2] + "_stagename_jp");
            }

            if (setting_controll.lang_int == "5")
            {
                Name.text = PlayerPrefs.GetString("BCD_N_" + Name_N[2] + "_stagename_ch");
            }

            if (setting_controll.lang_int == "6")
            {
                Name.text = PlayerPrefs.GetString("BCD_N_" + Name_N[2] + "_stagename_ch_b");
            }

            if (setting_controll.lang_int == "7")
            {
                Name.text = PlayerPrefs.GetString("BCD_N_" + Name_N[2] + "_stagename_tl");
            }

            if (setting_controll.lang_int == "8")
            {
                Name.text = PlayerPrefs.GetString("BCD_N_" + Name_N[2] + "_stagename_ind");
            }

            if (setting_controll.lang_int == "9")
            {
                Name.text = PlayerPrefs.GetString("BCD_N_" + Name_N[2] + "_stagename_esp");
            }
        }
    }

    public void SetImg()
    {
        var fan = PlayerPrefs.GetString("Char_N_" + Name_N[2] + "_fan");
        // The fan count is stored as text, parsed as a float and truncated to long. For example,
        // "1234.9" becomes 1234. An unset key yields an empty string, which float.Parse rejects
        // with an exception.
        float fan_float = float.Parse(fan);
        Fan_rate = (long)fan_float;

        string a = PlayerPrefs.GetString("IdolHair" + Name_N[2]);
        string b = PlayerPrefs.GetString("IdolClo" + Name_N[2]);
        string c = PlayerPrefs.GetString("IdolSpHair" + Name_N[2], null);
        string d = PlayerPrefs.GetString("IdolSpClo" + Name_N[2], null);

        // The idol's default hair and clothes IDs come from MainPlayerprefs arrays indexed by the
        // idol number.
        BasicHairID = MainPlayerprefs.BCD_Basic_Hair[int.Parse(Name_N[2])];
        BasicCloID = MainPlayerprefs.BCD_Basic_Clo[int.Parse(Name_N[2])];

        NewHairID = PlayerPrefs.GetString("NewHair" + Name_N[2]);
        NewCloID = PlayerPrefs.GetString("NewClo" + Name_N[2]);


        // If the saved hair still matches the default, the trainee hair sprite is used. Otherwise
        // the idol hair sprite named by NewHair is used, with the "_b" suffix in both cases.
        if (BasicHairID == a)
        {
            Head.sprite = Resources.Load<Sprite>("Character/Trains/Train_hair/" + BasicHairID + "_b");
        }
        else
        {
            Head.sprite = Resources.Load<Sprite>("Character/Idols/Idol_Hair/" + NewHairID + "_b");
        }

        // The clothes follow the same rule: the body uses the "_a" sprite and both legs share the
        // "_d" sprite.
        if (BasicCloID == b)
        {
            Clo.sprite = Resources.Load<Sprite>("Character/Trains/Train_clo/" + BasicCloID + "_a");

            Leg1.sprite = Resources.Load<Sprite>("Character/Trains/Train_clo/" + BasicCloID + "_d");
            Leg2.sprite = Resources.Load<Sprite>("Character/Trains/Train_clo/" + BasicCloID + "_d");
        }
        else
        {
            Clo.sprite = Resources.Load<Sprite>("Character/Idols/Idol_Clo/" + NewCloID + "_a");

            Leg1.sprite = Resources.Load<Sprite>("Character/Idols/Idol_Clo/" + NewCloID + "_d");
            Leg2.sprite = Resources.Load<Sprite>("Character/Idols/Idol_Clo/" + NewCloID + "_d");
        }
        
        if (c.Length > 0)
        {
            // These two hair IDs are animated through an Animator controller of the same name.
            // Other special hair IDs get a static "_b" sprite with the Animator disabled, so it
            // cannot override the sprite.
            if (c == "Sh_co_3" || c == "Sh_p_3")
            { // 콩알머리, 싱크로 머리
                SpHair.GetComponent<Animator>().enabled = true;
                SpHair.GetComponent<Animator>().runtimeAnimatorController =
                    Resources.Load<RuntimeAnimatorController>("Character/Idols/Sp_Hair/Anim/" + c);
            }

            if (c != "Sh_co_3" && c != "Sh_p_3")
            { // 기본 특수머리 
                SpHair.GetComponent<Animator>().enabled = false;
                SpHair.sprite = Resources.Load<Sprite>("Character/Idols/Sp_Hair/" + c + "_b");
            }
        }
        else
        {
            // With no special hair, the overlay gets the transparent sprite and the Animator is
            // turned off.
            SpHair.GetComponent<Animator>().enabled = false;
            SpHair.sprite = Resources.Load<Sprite>("Character/Transperant");
        }


        if (d.Length > 0)
        {
            // Only this clothes ID is animated; other special clothes get a static "_a" sprite.
            if (d == "Sc_co_0")
            { // 유치복 
                SpClo.GetComponent<Animator>().enabled = true;
                SpClo.GetComponent<Animator>().runtimeAnimatorController =
                    Resources.Load<RuntimeAnimatorController>("Character/Idols/Sp_Clo/Anim/" + d);
            }
            else
            { // 그 외 특수 복장
                SpClo.GetComponent<Animator>().enabled = false;
                SpClo.sprite = Resources.Load<Sprite>("Character/Idols/Sp_Clo/" + d + "_a");
            }
        }
        else
        {
            SpClo.GetComponent<Animator>().enabled = false;
            SpClo.sprite = Resources.Load<Sprite>("Character/Transperant");
        }
    }

    /// <summary>
    /// Picks the card background from fan-count bands. Below 20,000,000 static sprites are used;
    /// from 20,000,000 up, Animator controllers are used. For example, 45,000 gives "_70_c" and
    /// 25,000,000 gives the S animation.
    /// </summary>
    public void SetRankImg()
    {
        if (Fan_rate >= 0 && Fan_rate < 1000)
        {
            BackImg.gameObject.GetComponent<Animator>().enabled = false;
            BackImg.sprite = Resources.Load<Sprite>("_70_f");
        }

        if (Fan_rate >= 1000 && Fan_rate < 30000)
        {
            BackImg.gameObject.GetComponent<Animator>().enabled = false;
            BackImg.sprite = Resources.Load<Sprite>("_70_d");
        }

        if (Fan_rate >= 30000 && Fan_rate < 200000)
        {
            BackImg.gameObject.GetComponent<Animator>().enabled = false;
            BackImg.sprite = Resources.Load<Sprite>("_70_c");
        }

        if (Fan_rate >= 200000 && Fan_rate < 3000000)
        {
            BackImg.gameObject.GetComponent<Animator>().enabled = false;
            BackImg.sprite = Resources.Load<Sprite>("_70_b");
        }

        if (Fan_rate >= 3000000 && Fan_rate < 20000000)
        {
            BackImg.gameObject.GetComponent<Animator>().enabled = false;
            BackImg.sprite = Resources.Load<Sprite>("_70_a");
        }

        if (Fan_rate >= 20000000 && Fan_rate < 200000000)
        {
            BackImg.gameObject.GetComponent<Animator>().enabled = true;
            BackImg.gameObject.GetComponent<Animator>().runtimeAnimatorController =
                Resources.Load<RuntimeAnimatorController>("Animation/Manage_member_backImg_S");
        }

        if (Fan_rate >= 200000000 && Fan_rate < 2000000000)
        {
            BackImg.gameObject.GetComponent<Animator>().enabled = true;
            BackImg.gameObject.GetComponent<Animator>().runtimeAnimatorController =
                Resources.Load<RuntimeAnimatorController>("Animation/Manage_member_backImg_SS");
        }

        if (Fan_rate >= 2000000000)
        {
            BackImg.gameObject.GetComponent<Animator>().enabled = true;
            BackImg.gameObject.GetComponent<Animator>().runtimeAnimatorController =
                Resources.Load<RuntimeAnimatorController>("Animation/Manage_member_backImg_P");
        }

        // Counts from -1000 to -1 fall in no band and leave BackImg unchanged, while counts below
        // -1000 get the same P animation as 2,000,000,000 and above.
        if (Fan_rate < -1000)
        {
            BackImg.gameObject.GetComponent<Animator>().enabled = true;
            BackImg.gameObject.GetComponent<Animator>().runtimeAnimatorController =
                Resources.Load<RuntimeAnimatorController>("Animation/Manage_member_backImg_P");
        }
    }

    public void SelectMember()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();

        // In tutorial step 0 the arrow moves on to point at the next control.
        if (Tutorial_controll.Tutorial_N == 0)
        {
            TUTORIAL.TutorialArrow.transform.localPosition = new Vector3(552, 233, 0);
        }

        if (Check.sprite == Check_sp[0])
        {
            // Every sibling under the card parent must have foodshopMember. All of them are reset
            // first, so at most one card shows as checked.
            foreach (Transform child in gameObject.transform.parent)
            {
                child.GetComponent<foodshopMember>().Check.sprite = Check_sp[0];
                child.GetComponent<foodshopMember>().RedLine.SetActive(false);
            }

            Check.sprite = Check_sp[1];
            RedLine.SetActive(true);
            FoodSelectedIdol_N = Name_N[2];
            Selected = true;
        }
        else if (Check.sprite == Check_sp[1])
        {
            Check.sprite = Check_sp[0];
            RedLine.SetActive(false);
            Selected = false;
        }
    }
}
