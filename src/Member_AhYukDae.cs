/*
 * Shows one idol row in a single-choice picker tied to AhYukDae_Select. Start finds that selector,
 * marks the row unchecked and calls SetTraineeImg. SetTraineeImg splits the GameObject name on '/'
 * into a row index and an idol number, then fills the stage name, fan rank background and portrait
 * from PlayerPrefs. It also selects the row whose index is "0". Btn writes the row index to the
 * static AhYukDae_Select.NowSelectIdol and asks the selector to redraw. It clears every sibling
 * before marking itself, so a click leaves at most one row checked.
 */
using UnityEngine;
using UnityEngine.UI;

public class Member_AhYukDae : MonoBehaviour
{
    AhYukDae_Select _AhYukDae_Select;
    public Image Head, Clo, Leg1, Leg2;
    public Image check, SpHair, SpClo;
    public Sprite[] check_sp;
    public Text Name;
    /// <summary>
    /// Segments of the GameObject name split on '/'. Index 1 is the row index, and index 2 is the
    /// idol number used in PlayerPrefs keys.
    /// </summary>
    string[] Name_N;
    public Image BackImg;
    public GameObject RedLine;
    string BasicHairID;
    string BasicCloID;
    string NewHairID;
    string NewCloID;
    string Idol_N;

    /// <summary>
    /// One idol number string taken from segment 2 of the object name.
    /// </summary>
    string Idol_Numbers;
    long Fan_rate;
    void Start()
    {
        setting_controll.lang_int = PlayerPrefs.GetString("lang_int");
        text_controll.CustomProcess();
        // If objects with both names exist, the second lookup wins because it assigns last. One of
        // them must exist, because Btn calls SetIdolImg on the result.
        if (GameObject.Find("AhYukDae_Select(Clone)"))
        {
            _AhYukDae_Select = GameObject.Find("AhYukDae_Select(Clone)").GetComponent<AhYukDae_Select>();
        }
        if (GameObject.Find("AhYukDae_Select"))
        {
            _AhYukDae_Select = GameObject.Find("AhYukDae_Select").GetComponent<AhYukDae_Select>();
        }
        // This must come before SetTraineeImg. Row 0 calls Btn from there, and Btn only selects
        // the row while its check sprite is still the unchecked one.
        check.sprite = check_sp[0];
        SetTraineeImg();
    }
    /// <summary>
    /// NowSelectIdol and SetIdolImg are updated on every click, including a click that unchecks
    /// this row.
    /// </summary>
    public void Btn()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        Name_N = this.gameObject.name.Split('/');
        AhYukDae_Select.NowSelectIdol = Name_N[1];
        _AhYukDae_Select.SetIdolImg();

        if (check.sprite == check_sp[0])
        {
            // Every child of the parent, this row included, must carry Member_AhYukDae, or
            // GetComponent returns null and the loop throws. The sprites come from this row's
            // check_sp, so all rows need the same two sprites for their own comparisons to work.
            foreach (Transform child in transform.parent.transform)
            {
                child.GetComponent<Member_AhYukDae>().check.sprite = check_sp[0];
                child.GetComponent<Member_AhYukDae>().RedLine.SetActive(false);
            }
            check.sprite = check_sp[1];
            RedLine.SetActive(true);
        }
        else if (check.sprite == check_sp[1])
        {
            check.sprite = check_sp[0];
            RedLine.SetActive(false);
        }
    }
    public void SetTraineeImg()
    {
        Name_N = this.gameObject.name.Split('/');
        // Segment 1 must parse to a valid index into setIdolsinOffice.Idol_Numbers. For example, a
        // name like "Row/2/15" reads entry 2 and uses 15 as the idol number.
        Idol_N = setIdolsinOffice.Idol_Numbers[int.Parse(Name_N[1])];
        // Row "0" selects itself while starting, so the picker opens with that row checked and its
        // idol shown.
        if (Name_N[1] == "0")
        {
            Btn();
        }
        // Must be set before the calls below, which all build their PlayerPrefs keys from it.
        Idol_Numbers = Name_N[2];

        SetSatgeName();
        string Fan = PlayerPrefs.GetString("Char_N_" + Idol_Numbers + "_fan");
        // Parsed as a float, then truncated: "45000.5" gives 45000 and the "_70_c" background. An
        // empty string makes float.Parse throw.
        float Fan_f = float.Parse(Fan);
        Fan_rate = (long)Fan_f;
        SetRankImg();
        setImg();
    }
    public void SetSatgeName()
    {
        // A non-empty custom stage name takes priority over the localized default.
        string chk_N = PlayerPrefs.GetString("Me_Idol_stagename" + Idol_Numbers);

        if (chk_N.Length > 0)
        {
            Name.text = PlayerPrefs.GetString("Me_Idol_stagename" + Idol_Numbers);
        }
        else
        {
            // Language codes 1 to 9 choose the suffix of the stored default stage name key, and
            // any other code leaves Name.text unchanged.
            if (setting_controll.lang_int == "1")
            {
                Name.text = PlayerPrefs.GetString("BCD_N_" + Idol_Numbers + "_stagename_kr");
            }
            if (setting_controll.lang_int == "2")
            {
                Name.text = PlayerPrefs.GetString("BCD_N_" + Idol_Numbers + "_stagename_eng");
            }
            if (setting_controll.lang_int == "3")
            {
                Name.text = PlayerPrefs.GetString("BCD_N_" + Idol_Numbers + "_stagename_port");
            }
            if (setting_controll.lang_int == "4")
            {
                Name.text = PlayerPrefs.GetString("BCD_N_" + Idol_Numbers + "_stagename_jp");
            }
            if (setting_controll.lang_int == "5")
            {
                Name.text = PlayerPrefs.GetString("BCD_N_" + Idol_Numbers + "_stagename_ch");
            }
            if (setting_controll.lang_int == "6")
            {
                Name.text = PlayerPrefs.GetString("BCD_N_" + Idol_Numbers + "_stagename_ch_b");
            }
            if (setting_controll.lang_int == "7")
            {
                Name.text = PlayerPrefs.GetString("BCD_N_" + Idol_Numbers + "_stagename_tl");
            }
            if (setting_controll.lang_int == "8")
            {
                Name.text = PlayerPrefs.GetString("BCD_N_" + Idol_Numbers + "_stagename_ind");
            }
            if (setting_controll.lang_int == "9")
            {
                Name.text = PlayerPrefs.GetString("BCD_N_" + Idol_Numbers + "_stagename_esp");
            }
        }
    }
    /// <summary>
    /// Same tier table as the trainee rows: contiguous ranges, one branch runs, and animated
    /// controllers from 20000000 fans up.
    /// </summary>
    public void SetRankImg()
    {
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

    /// <summary>
    /// The basic and new IDs are read here, so this method works on its own once Idol_Numbers is
    /// set.
    /// </summary>
    public void setImg()
    {
        string Head_ImgID = PlayerPrefs.GetString("IdolHair" + Idol_Numbers);
        string Clo_ImgID = PlayerPrefs.GetString("IdolClo" + Idol_Numbers);
        string SpHair_ImgID = PlayerPrefs.GetString("IdolSpHair" + Idol_Numbers, null);
        string SpClo_ImgID = PlayerPrefs.GetString("IdolSpClo" + Idol_Numbers, null);
        BasicHairID = MainPlayerprefs.BCD_Basic_Hair[int.Parse(Idol_Numbers)];
        BasicCloID = MainPlayerprefs.BCD_Basic_Clo[int.Parse(Idol_Numbers)];
        NewHairID = PlayerPrefs.GetString("NewHair" + Idol_Numbers);
        NewCloID = PlayerPrefs.GetString("NewClo" + Idol_Numbers);
        // A match with the basic ID loads trainee art. Otherwise the NewHair ID picks the idol
        // art.
        if (BasicHairID == Head_ImgID)
        {
            Head.sprite = Resources.Load<Sprite>("Character/Trains/Train_hair/" + BasicHairID + "_b");
        }
        else
        {
            Head.sprite = Resources.Load<Sprite>("Character/Idols/Idol_Hair/" + NewHairID + "_b");
        }
        if (BasicCloID == Clo_ImgID)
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
        // Empty special IDs show the transparent sprite. "Sh_co_3" and "Sh_p_3", and "Sc_co_0" for
        // clothing, get animator controllers; other IDs get static sprites with the Animator off.
        if (SpHair_ImgID.Length > 0)
        {
            if (SpHair_ImgID == "Sh_co_3" || SpHair_ImgID == "Sh_p_3")
            {
                SpHair.GetComponent<Animator>().enabled = true;
                SpHair.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Character/Idols/Sp_Hair/Anim/" + SpHair_ImgID);
            }
            if (SpHair_ImgID != "Sh_co_3" && SpHair_ImgID != "Sh_p_3")
            {
                SpHair.GetComponent<Animator>().enabled = false;
                SpHair.sprite = Resources.Load<Sprite>("Character/Idols/Sp_Hair/" + SpHair_ImgID + "_b");
            }

        }
        else
        {
            SpHair.GetComponent<Animator>().enabled = false;
            SpHair.sprite = Resources.Load<Sprite>("Character/Transperant");
        }

        if (SpClo_ImgID.Length > 0)
        {
            if (SpClo_ImgID == "Sc_co_0")
            {
                SpClo.GetComponent<Animator>().enabled = true;
                SpClo.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Character/Idols/Sp_Clo/Anim/" + SpClo_ImgID);
            }
            else
            {
                SpClo.GetComponent<Animator>().enabled = false;
                SpClo.sprite = Resources.Load<Sprite>("Character/Idols/Sp_Clo/" + SpClo_ImgID + "_a");
            }
        }
        else
        {
            SpClo.GetComponent<Animator>().enabled = false;
            SpClo.sprite = Resources.Load<Sprite>("Character/Transperant");
        }
    }
}
