/*
 * Shows one member card in a selectable list. On start it reads the member's saved appearance,
 * stage name and fan count from PlayerPrefs, keyed by the third '/'-separated part of the
 * GameObject's name, and draws the hair, clothing, special items and a tier background from
 * Resources. SetData must run before SetImg, because SetImg only compares and loads the IDs that
 * SetData stores in fields. SelectIdol makes the cards under one parent act as a single-choice
 * group, with the Check sprite as the selected state and RedLine as its highlight.
 */
using UnityEngine;
using UnityEngine.UI;

public class AbilityIdol_member : MonoBehaviour
{
    public Image Head;
    public Image Clo;
    public Image Leg1;
    public Image Leg2;
    public Image Check;
    public Image SpHair;
    public Image SpClo;

    /// <summary>
    /// Index 0 is the unselected check image and index 1 the selected one. SelectIdol compares
    /// Check.sprite against these to learn the current state.
    /// </summary>
    public Sprite[] Check_sp;
    public Text Name_t;
    /// <summary>
    /// Parts of the GameObject name split on sp. Element 2 is the key suffix for every PlayerPrefs
    /// lookup, so a name such as "a/b/3" reads keys ending in "3" and needs at least three parts.
    /// </summary>
    string[] Name_N;

    public GameObject RedLine;

    char sp = '/';
    string HairID;
    string CloID;
    string SpHairID;
    string SpCloID;
    string Idol_name_Kr;
    string Idol_name_Eng;
    string BasicHairID;
    string BasicCloID;
    string NewHairID;
    string NewCloID;
    public Image BackImg;
    /// <summary>
    /// Fan count, truncated from the saved float string, that chooses the background tier.
    /// </summary>
    long Fan_rate;

    // Start is called before the first frame update
    void Start()
    {
        // lang_int is loaded before SetData, which picks the stage-name key from it.
        setting_controll.lang_int = PlayerPrefs.GetString("lang_int");
        text_controll.CustomProcess();
        setting_controll.lang_int = PlayerPrefs.GetString("lang_int");
        GameObject.Find("Text_cont").GetComponent<text_controll>().CustomProcess_2();

        // Name_N must be filled before SetData, SetImg and SetBackImg, which all index it.
        Name_N = gameObject.name.Split(sp);
        // Every card starts unselected with its red line hidden.
        Check.sprite = Check_sp[0];

        SetData();
        SetImg();
        SetBackImg();

        RedLine.SetActive(false);
    }

    /// <summary>
    /// Toggles this card. Selecting it first clears the check and red line of every sibling under
    /// the same parent, so at most one card in the group ends selected. Clicking the already
    /// selected card just clears it. This relies on each sibling having this component.
    /// </summary>
    public void SelectIdol()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();

        // During the tutorial step where Tutorial_N is 0, the tutorial arrow is moved to a fixed
        // local position.
        if (Tutorial_controll.Tutorial_N == 0)
            TUTORIAL.TutorialArrow.transform.localPosition = new Vector3(549f, -65f, 0f);

        Name_N = gameObject.name.Split(sp);

        if (Check.sprite == Check_sp[0])
        {
            // The reset runs before this card's own sprite is set, so this card ends selected even
            // though the loop also visits it.
            foreach (Transform GoodNightCheck in gameObject.transform.parent)
            {
                GoodNightCheck.GetComponent<AbilityIdol_member>().Check.sprite = Check_sp[0];
                GoodNightCheck.GetComponent<AbilityIdol_member>().RedLine.SetActive(false);
            }
            Check.sprite = Check_sp[1];
            RedLine.SetActive(true);
        }
        else if (Check.sprite == Check_sp[1])
        {
            Check.sprite = Check_sp[0];
            RedLine.SetActive(false);
        }
    }

    public void SetData()
    {
        HairID = PlayerPrefs.GetString("IdolHair" + Name_N[2]);
        CloID = PlayerPrefs.GetString("IdolClo" + Name_N[2]);

        // The basic IDs come from static tables indexed by the numeric name part. SetImg uses them
        // to decide whether the member still wears the basic look.
        BasicHairID = MainPlayerprefs.BCD_Basic_Hair[int.Parse(Name_N[2])];
        BasicCloID = MainPlayerprefs.BCD_Basic_Clo[int.Parse(Name_N[2])];
        NewHairID = PlayerPrefs.GetString("NewHair" + Name_N[2]);
        NewCloID = PlayerPrefs.GetString("NewClo" + Name_N[2]);
        // Passing "" as the default means a missing key returns an empty ID, which SetImg treats as
        // no special item.
        SpHairID = PlayerPrefs.GetString("IdolSpHair" + Name_N[2], "");
        SpCloID = PlayerPrefs.GetString("IdolSpClo" + Name_N[2], "");

        string meiName = PlayerPrefs.GetString("Me_Idol_stagename" + Name_N[2]);


        // A saved custom stage name wins over the language-specific default.
        if (meiName.Length > 0)
        {
            Name_t.text = PlayerPrefs.GetString("Me_Idol_stagename"+ Name_N[2]);
        }
        else
        {
            // The lang_int values "1" to "9" each pick a key suffix; any other value leaves Name_t
            // as it was.
            if (setting_controll.lang_int == "1")
            {
                Name_t.text = PlayerPrefs.GetString("BCD_N_" + Name_N[2] + "_stagename_kr");
            }
            if (setting_controll.lang_int == "2")
            {
                Name_t.text = PlayerPrefs.GetString("BCD_N_" + Name_N[2] + "_stagename_eng");
            }
            if (setting_controll.lang_int == "3")
            {
                Name_t.text = PlayerPrefs.GetString("BCD_N_" + Name_N[2] + "_stagename_port");
            }
            if (setting_controll.lang_int == "4")
            {
                Name_t.text = PlayerPrefs.GetString("BCD_N_" + Name_N[2] + "_stagename_jp");
            }
            if (setting_controll.lang_int == "5")
            {
                Name_t.text = PlayerPrefs.GetString("BCD_N_" + Name_N[2] + "_stagename_ch");
            }
            if (setting_controll.lang_int == "6")
            {
                Name_t.text = PlayerPrefs.GetString("BCD_N_" + Name_N[2] + "_stagename_ch_b");
            }
            if (setting_controll.lang_int == "7")
            {
                Name_t.text = PlayerPrefs.GetString("BCD_N_" + Name_N[2] + "_stagename_tl");
            }
            if (setting_controll.lang_int == "8")
            {
                Name_t.text = PlayerPrefs.GetString("BCD_N_" + Name_N[2] + "_stagename_ind");
            }
            if (setting_controll.lang_int == "9")
            {
                Name_t.text = PlayerPrefs.GetString("BCD_N_" + Name_N[2] + "_stagename_esp");
            }
        }

    }

    /// <summary>
    /// Builds the figure: hair uses the "_b" sprite, the body "_a", and both legs the same "_d"
    /// sprite.
    /// </summary>
    public void SetImg()
    {
        // When the stored hair equals the basic ID, the training-path sprite is used; otherwise
        // the sprite named by NewHairID is used, so HairID itself only decides the branch.
        if (BasicHairID == HairID)
            Head.sprite = Resources.Load<Sprite>("Character/Trains/Train_hair/" + BasicHairID + "_b");
        else
            Head.sprite = Resources.Load<Sprite>("Character/Idols/Idol_Hair/" + NewHairID + "_b");


        // Same rule for clothing: the body and both legs come from one folder and one ID.
        if (BasicCloID == CloID)
        {
            Clo.sprite = Resources.Load<Sprite>("Character/Trains/Train_clo/" + BasicCloID + "_a");
            Leg1.sprite = Resources.Load<Sprite>("Character/Trains/Train_clo/" + BasicCloID + "_d");
            Leg2.sprite = Resources.Load<Sprite>("Character/Trains/Train_clo/" + BasicCloID + "_d");
        }

        else
        {
            Clo.sprite = Resources.Load<Sprite>("Character/Idols/Idol_Clo/" + NewCloID + "_a");
            Leg1.sprite = Resources.Load<Sprite>("Character/Idols/Idol_Clo/" + NewCloID + "_d");
            Leg2.sprite = Resources.Load<Sprite>("Character/Idols/Idol_Clo/" + NewCloID+"_d");
        }

        if (SpHairID.Length > 0)
        {
            // These two hair IDs are animated, so they get an animator controller instead of a
            // sprite.
            if (SpHairID == "Sh_co_3" || SpHairID == "Sh_p_3")
            {
                SpHair.GetComponent<Animator>().enabled = true;
                SpHair.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Character/Idols/Sp_Hair/Anim/" + SpHairID);
            }
            if (SpHairID != "Sh_co_3" && SpHairID != "Sh_p_3")
            {
                SpHair.GetComponent<Animator>().enabled = false;
                SpHair.sprite = Resources.Load<Sprite>("Character/Idols/Sp_Hair/" + SpHairID+"_b");
            }
        }
        else
        {
            // With no special hair, the slot shows a transparent sprite and no animation.
            SpHair.GetComponent<Animator>().enabled = false;
            SpHair.sprite = Resources.Load<Sprite>("Character/Transperant");
        }

        if (SpCloID.Length > 0)
        {
            // Only "Sc_co_0" among the special clothes is animated.
            if (SpCloID == "Sc_co_0")
            {
                SpClo.GetComponent<Animator>().enabled = true;
                SpClo.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Character/Idols/Sp_Clo/Anim/" + SpCloID);
            }
            else
            {
                SpClo.GetComponent<Animator>().enabled = false;
                SpClo.sprite = Resources.Load<Sprite>("Character/Idols/Sp_Clo/" + SpCloID+"_a");
            }
        } 
        else
        {
            SpClo.GetComponent<Animator>().enabled = false;
            SpClo.sprite = Resources.Load<Sprite>("Character/Transperant");
        }

    }

    /// <summary>
    /// Maps the saved fan count onto eight contiguous ranges: the lower five set a static "_70_"
    /// sprite, and the top three switch to an animated controller. Because the ranges do not
    /// overlap, exactly one branch applies. For example, a saved "45000.7" truncates to 45000 and
    /// falls in 30000–199999, giving "_70_c".
    /// </summary>
    public void SetBackImg()
    {
        string test = PlayerPrefs.GetString("Char_N_" + Name_N[2] + "_fan");

        // Parsing goes through float, so the stored value may carry a fraction; the cast to long
        // drops it toward zero.
        float dum1 = float.Parse(test);
        Fan_rate = (long)dum1;

        // Any count below 1000, including a negative one, gets the lowest tier.
        if (Fan_rate < 1000)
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

        // From 20,000,000 up, the background is an animation. The upper bound of each range is the
        // lower bound of the next.
        if (Fan_rate >= 20000000 && Fan_rate < 200000000)
        {
            BackImg.gameObject.GetComponent<Animator>().enabled = true;
            BackImg.gameObject.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Animation/Manage_member_backImg_S");
        }
        if (Fan_rate >= 200000000 && Fan_rate < 2000000000)
        {
            BackImg.gameObject.GetComponent<Animator>().enabled = true;
            BackImg.gameObject.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Animation/Manage_member_backImg_SS");
        }
        if (Fan_rate >= 2000000000)
        {
            BackImg.gameObject.GetComponent<Animator>().enabled = true;
            BackImg.gameObject.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Animation/Manage_member_backImg_P");
        }


    }

}
