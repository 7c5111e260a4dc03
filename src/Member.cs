/*
 * Drives one selectable trainee row in a member-picking list. On Start it finds the shared
 * Trainee_select and manage_Trainee objects and takes the row index from its own GameObject name.
 * CheckHairCloID then reads the trainee's fan count, basic and new appearance IDs and localized
 * name. SetRankImg turns the fan count into a rank background, and SetTraineeImg builds the
 * portrait from stored appearance keys. Btn_Selected toggles the check mark and red line, counts
 * selections in the static Select_limit against a cap, and notifies Trainee_select. Select_limit,
 * name_N_i and MemberNumber are static, so all rows share them and the row that ran last owns
 * their values.
 */
using UnityEngine;
using UnityEngine.UI;

public class Member : MonoBehaviour
{
    public Image Head, Clo, Leg1, Leg2;
    public Image Check, SpHair, SpClo;
    /// <summary>
    /// Index 0 is the unchecked sprite and index 1 the checked one. Btn_Selected reads a row's
    /// state only by comparing Check.sprite with these two entries, so the array needs at least
    /// two.
    /// </summary>
    public Sprite[] Check_sp;
    public Text Name;
    string name_N;
    /// <summary>
    /// Set on every click to this row's trainee number before the cap is checked, so it changes
    /// even when the selection is refused.
    /// </summary>
    public static string MemberNumber;
    /// <summary>
    /// Every row overwrites this in Start and on click. Start sets it right before CheckHairCloID
    /// and SetTraineeImg read it, so those calls see this row's index into OwnTrainee_Numbers.
    /// </summary>
    public static int name_N_i;
    public GameObject RedLine;
    /// <summary>
    /// Number of rows currently checked, shared by all rows. Each row's Start resets it to 0, so it
    /// only counts clicks made after the last row started.
    /// </summary>
    public static int Select_limit;
    Trainee_select _Trainee_select;
    manage_Trainee _manage_trainee;
    string BasicHairID;
    string BasicCloID;
    string NewHairID;
    string NewCloID;
    /// <summary>
    /// Whole fan count written by CheckHairCloID and read by SetRankImg.
    /// </summary>
    long Fan_rate;
    public Image BackImg;

    manage_controll _manage_controll;
    int NumofIdols;
    int Memeber_N_limit;
    void Start()
    {
        // The language code is reloaded before any text is chosen, because CheckHairCloID picks
        // the name table by this value.
        setting_controll.lang_int = PlayerPrefs.GetString("lang_int");
        text_controll.CustomProcess();

        // Both clone objects must exist when this row starts. Otherwise Find returns null and the
        // GetComponent call throws.
        _Trainee_select = GameObject.Find("TRAINEE_SELECT(Clone)").GetComponent<Trainee_select>();
        _manage_trainee = GameObject.Find("MANAGE(Clone)").GetComponent<manage_Trainee>();
        Check.sprite = Check_sp[0];
        Select_limit = 0;
        // Everything from the ninth character of the object name on is the row index. For example,
        // a tail of "4" gives index 4, and int.Parse throws if the tail is not a plain integer.
        name_N = this.gameObject.name.Substring(8);
        name_N_i = int.Parse(name_N);
        RedLine.SetActive(false);

        // CheckHairCloID must run first because it fills the basic and new IDs that SetTraineeImg
        // compares.
        CheckHairCloID();
        SetTraineeImg();
    }
    public void CheckHairCloID()
    {
        // The stored fan value is parsed as a float and truncated toward zero, so "2999.9" becomes
        // 2999. An empty or non-numeric string makes float.Parse throw.
        string Fan = PlayerPrefs.GetString("Char_N_" + _manage_trainee.OwnTrainee_Numbers[name_N_i] + "_fan");
        float Fan_f = float.Parse(Fan);
        Fan_rate = (long)Fan_f;
        
        // OwnTrainee_Numbers holds trainee numbers as strings. Parsed, the number indexes the
        // basic hair, clothing and name tables; unparsed, it forms the PlayerPrefs keys.
        BasicHairID = MainPlayerprefs.BCD_Basic_Hair[int.Parse(_manage_trainee.OwnTrainee_Numbers[name_N_i])];
        BasicCloID = MainPlayerprefs.BCD_Basic_Clo[int.Parse(_manage_trainee.OwnTrainee_Numbers[name_N_i])];
        NewHairID = PlayerPrefs.GetString("NewHair" + _manage_trainee.OwnTrainee_Numbers[name_N_i]);
        NewCloID = PlayerPrefs.GetString("NewClo" + _manage_trainee.OwnTrainee_Numbers[name_N_i]);
        
        // Codes 1 to 9 each pick one name table, and any other code leaves Name.text as it was.
        if (setting_controll.lang_int == "1")
        {
            Name.text = MainPlayerprefs.BCD_name_kr_str[int.Parse(_manage_trainee.OwnTrainee_Numbers[name_N_i])];
        }
        if (setting_controll.lang_int == "2")
        {
            Name.text = MainPlayerprefs.BCD_name_eng_str[int.Parse(_manage_trainee.OwnTrainee_Numbers[name_N_i])];
        }
        if (setting_controll.lang_int == "3")
        {
            Name.text = MainPlayerprefs.BCD_name_port_str[int.Parse(_manage_trainee.OwnTrainee_Numbers[name_N_i])];
        }
        if (setting_controll.lang_int == "4")
        {
            Name.text = MainPlayerprefs.BCD_name_jp_str[int.Parse(_manage_trainee.OwnTrainee_Numbers[name_N_i])];
        }
        if (setting_controll.lang_int == "5")
        {
            Name.text = MainPlayerprefs.BCD_name_ch_str[int.Parse(_manage_trainee.OwnTrainee_Numbers[name_N_i])];
        }
        if (setting_controll.lang_int == "6")
        {
            Name.text = MainPlayerprefs.BCD_name_ch_b_str[int.Parse(_manage_trainee.OwnTrainee_Numbers[name_N_i])];
        }
        if (setting_controll.lang_int == "7")
        {
            Name.text = MainPlayerprefs.BCD_name_tl_str[int.Parse(_manage_trainee.OwnTrainee_Numbers[name_N_i])];
        }
        if (setting_controll.lang_int == "8")
        {
            Name.text = MainPlayerprefs.BCD_name_ind_str[int.Parse(_manage_trainee.OwnTrainee_Numbers[name_N_i])];
        }
        if (setting_controll.lang_int == "9")
        {
            Name.text = MainPlayerprefs.BCD_name_esp_str[int.Parse(_manage_trainee.OwnTrainee_Numbers[name_N_i])];
        }

        // The rank background depends on Fan_rate, so it is set only after the fan value has been
        // read.
        SetRankImg();
    }
    /// <summary>
    /// The ranges are contiguous and do not overlap, so exactly one branch runs, and negative
    /// counts fall in the first. For example, 250000 lies between 200000 and 3000000 and gets
    /// "_70_b". The five lower tiers switch the Animator off and show a static sprite.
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
        // From 20000000 fans up the background is animated instead: 25000000 picks the S
        // controller, 200000000 the SS one, and 2000000000 or more the P one.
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
    public void SetTraineeImg()
    {
        // These are the hair and clothing IDs the trainee currently wears. Comparing them with the
        // basic IDs decides between the trainee art folder and the idol art folder.
        string Head_ImgID = PlayerPrefs.GetString("IdolHair" + _manage_trainee.OwnTrainee_Numbers[name_N_i]);
        string Clo_ImgID = PlayerPrefs.GetString("IdolClo" + _manage_trainee.OwnTrainee_Numbers[name_N_i]);
        string SpHair_ImgID = PlayerPrefs.GetString("IdolSpHair" + _manage_trainee.OwnTrainee_Numbers[name_N_i],null);
        string SpClo_ImgID = PlayerPrefs.GetString("IdolSpClo" + _manage_trainee.OwnTrainee_Numbers[name_N_i],null);
        // Matching IDs mean the basic look. Otherwise the sprite name comes from the NewHair ID,
        // not from Head_ImgID itself.
        if (BasicHairID == Head_ImgID)
        {
            Head.sprite = Resources.Load<Sprite>("Character/Trains/Train_hair/" + BasicHairID + "_b");
        }
        else
        {
            Head.sprite = Resources.Load<Sprite>("Character/Idols/Idol_Hair/" + NewHairID + "_b");
        }
        // Clothing uses suffix "_a" for the body and "_d" for both legs, so the two leg images
        // always get the same sprite.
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
        // An empty special hair ID shows the transparent sprite. "Sh_co_3" and "Sh_p_3" get an
        // animator controller, and every other ID gets a static "_b" sprite with the Animator off.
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

        // Special clothing follows the same pattern, with only "Sc_co_0" animated.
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
    /// <summary>
    /// The selection cap is 5 while group_P is active. Otherwise it is the free slots,
    /// Memeber_N_limit minus NumofIdols, where the limit defaults to 5. For example, a limit of 5
    /// with 3 idols allows 2 checked rows. A third click, with Select_limit already at 2, shows
    /// alert text 789 and leaves the row unchecked.
    /// </summary>
    public void Btn_Selected()
    {
        NumofIdols = PlayerPrefs.GetInt("NumofIdols_" + IdolGroup.NowGroup_N);
        Memeber_N_limit = PlayerPrefs.GetInt("Memeber_N_limit_" + IdolGroup.NowGroup_N, 5);

        // Read again from the object name because another row may have overwritten the static
        // since Start.
        name_N = this.gameObject.name.Substring(8);
        name_N_i = int.Parse(name_N);

        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        MemberNumber = _manage_trainee.OwnTrainee_Numbers[name_N_i];
        _manage_controll = GameObject.Find("MANAGE(Clone)").GetComponent<manage_controll>();

        if (Check.sprite == Check_sp[0])   // 그룹멤버 빈 상태
        {
            if (_manage_controll.group_P.activeInHierarchy)
            {
                if (Select_limit < 5)
                {
                    Check.sprite = Check_sp[1];
                    RedLine.SetActive(true);
                    Select_limit++;
                    // Set again just before Trainee_select is notified, so the static holds this
                    // row's index at that moment.
                    name_N_i = int.Parse(name_N);
                    _Trainee_select.Selected_remember();
                    // Returning here is required. Without it, the block below would see the
                    // checked sprite just set and uncheck the row at once.
                    return;
                }
                else if (Select_limit == 5)
                {
                    _Trainee_select.Alert_t.GetComponent<Text>().text = string.Format("{0}", text_controll.data[789][setting_controll.lang_int]);
                    _Trainee_select.Alert_t.SetActive(true);
                    _Trainee_select.InvokeFalseAlert_T();
                }
            }
            else
            {
                // With no free slots, meaning NumofIdols at or above the limit, a click on an
                // unchecked row does nothing.
                if (NumofIdols < Memeber_N_limit)
                {
                    if (Select_limit >= 0 && Select_limit < (Memeber_N_limit - NumofIdols))
                    {
                        Check.sprite = Check_sp[1];
                        RedLine.SetActive(true);
                        Select_limit++;
                        name_N_i = int.Parse(name_N);
                        _Trainee_select.Selected_remember();
                        return;
                    }
                    else if (Select_limit == (Memeber_N_limit - NumofIdols))
                    {
                        _Trainee_select.Alert_t.GetComponent<Text>().text = string.Format("{0}", text_controll.data[789][setting_controll.lang_int]);
                        _Trainee_select.Alert_t.SetActive(true);
                        _Trainee_select.InvokeFalseAlert_T();
                    }
                }
            }
            
        }
        if (Check.sprite == Check_sp[1])   // 그룹멤버 찬 상태
        {
            // A row is unchecked only while the shared count is positive, which keeps the count
            // from going below zero.
            if (Select_limit > 0)
            {
                Check.sprite = Check_sp[0];
                RedLine.SetActive(false);
                Select_limit--;
                name_N_i = int.Parse(name_N);
                _Trainee_select.Selected_Cancel();
            }
        }
    }
}
