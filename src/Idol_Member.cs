/*
 * Draws one member card in a group-management list and handles its selection. The card's name,
 * split on '/', gives a slot index. PlayerPrefs maps that slot in the current group to a character
 * number, and that number keys the stage name, fan count, rank background and outfit sprites.
 * Start needs the manager object and runs SetTraineeImg, which calls its steps in a fixed order.
 * Clicking a card highlights it alone, publishes the selection through the statics Idol_Numbers
 * and Idol_N_i, and asks manage_Group to refresh.
 */
using UnityEngine;
using UnityEngine.UI;

public class Idol_Member : MonoBehaviour {
    public Image Head;
    public Image Clo;
    public Image Leg1;
    public Image Leg2;

    public Image SpHair;
    public Image SpClo;

    public Text Name;

    /// <summary>
    /// Separator for the object's name, which must look like 'prefix/slot'; 'member/2' gives slot
    /// 2.
    /// </summary>
    char sp = '/';
    manage_Group _manage_Group;
    public Image BackImg;
    public GameObject RedLine;
    /// <summary>
    /// Shared by every card: SetTraineeImg sets it to this card's slot, setImg resets it to 0 at
    /// the end, and Btn_Click sets it to the clicked slot.
    /// </summary>
    public static int Idol_N_i;
    string Idol_Numbers_pv;
    int Idol_Numbers_pv_i;
    /// <summary>
    /// Shared by every card. SetTraineeImg sets it from the manager's first entry, and Btn_Click
    /// overwrites it with the clicked card's saved number string.
    /// </summary>
    public static string Idol_Numbers;
    string[] name_N;
    long Fan_rate;
    string BasicHairID;
    string BasicCloID;
    string NewHairID;
    string NewCloID;
    void Start() {
        setting_controll.lang_int = PlayerPrefs.GetString("lang_int");
        text_controll.CustomProcess();
        // Needs an object named 'MANAGE(Clone)' that carries a manage_Group component; it is found
        // once and reused by SetTraineeImg and Btn_Click.
        _manage_Group = GameObject.Find("MANAGE(Clone)").GetComponent<manage_Group>();
        name_N = gameObject.name.Split(sp);
        RedLine.SetActive(false);
        // Only an object named exactly 'Idol_Member_0' starts with its red line shown.
        if(gameObject.name == "Idol_Member_0") {
            RedLine.SetActive(true);
        }
        SetTraineeImg();
    }
    public void SetTraineeImg() {
        Idol_N_i = int.Parse(name_N[1]);
        // The slot is mapped to a character number through the key
        // 'Idol_Member_Numbers_{group}_{slot}' for IdolGroup.NowGroup_N. The stored value must
        // parse as an integer, and it keys every lookup after it.
        Idol_Numbers_pv = PlayerPrefs.GetString("Idol_Member_Numbers_" + IdolGroup.NowGroup_N + "_" + Idol_N_i + "");
        Idol_Numbers_pv_i = int.Parse(Idol_Numbers_pv);
        Idol_Numbers = _manage_Group.Idol_Numbers[0];

        SetSatgeName();
        string _fanT = PlayerPrefs.GetString("Char_N_" + Idol_Numbers_pv_i + "_fan", "");
        // The saved fan value must parse as a number. The cast to long drops the fraction, so
        // 29999.9 becomes 29999 and still gets '_70_d'. Fan_rate is set before SetRankImg because
        // that method reads it.
        float _fan = float.Parse(_fanT);
        Fan_rate = (long)_fan;
        SetRankImg();
        setImg();
    }
    public void SetSatgeName() {
        string StageName = PlayerPrefs.GetString("Me_Idol_stagename" + Idol_Numbers_pv_i);
        // A custom stage name saved for this character wins. Otherwise the default name is read
        // with a key suffix for the language code, and a code outside 1–9 leaves Name unchanged.
        if(StageName.Length > 0) {
            Name.text = PlayerPrefs.GetString("Me_Idol_stagename" + Idol_Numbers_pv_i);
        } else {
            if(setting_controll.lang_int == "1") {
                Name.text = PlayerPrefs.GetString("BCD_N_" + Idol_Numbers_pv_i + "_stagename_kr");
            }
            if(setting_controll.lang_int == "2") {
                Name.text = PlayerPrefs.GetString("BCD_N_" + Idol_Numbers_pv_i + "_stagename_eng");
            }
            if(setting_controll.lang_int == "3") {
                Name.text = PlayerPrefs.GetString("BCD_N_" + Idol_Numbers_pv_i + "_stagename_port");
            }
            if(setting_controll.lang_int == "4") {
                Name.text = PlayerPrefs.GetString("BCD_N_" + Idol_Numbers_pv_i + "_stagename_jp");
            }
            if(setting_controll.lang_int == "5") {
                Name.text = PlayerPrefs.GetString("BCD_N_" + Idol_Numbers_pv_i + "_stagename_ch");
            }
            if(setting_controll.lang_int == "6") {
                Name.text = PlayerPrefs.GetString("BCD_N_" + Idol_Numbers_pv_i + "_stagename_ch_b");
            }
            if(setting_controll.lang_int == "7") {
                Name.text = PlayerPrefs.GetString("BCD_N_" + Idol_Numbers_pv_i + "_stagename_tl");
            }
            if(setting_controll.lang_int == "8") {
                Name.text = PlayerPrefs.GetString("BCD_N_" + Idol_Numbers_pv_i + "_stagename_ind");
            }
            if(setting_controll.lang_int == "9") {
                Name.text = PlayerPrefs.GetString("BCD_N_" + Idol_Numbers_pv_i + "_stagename_esp");
            }
        }
    }

    /// <summary>
    /// Picks the background by fan count. Static sprites with the Animator off are '_70_f' below
    /// 1,000, '_70_d' up to 29,999, '_70_c' up to 199,999, '_70_b' up to 2,999,999 and '_70_a' up
    /// to 19,999,999. From 20,000,000 an animated controller is loaded instead; for example,
    /// 250,000,000 gets the 'SS' one.
    /// </summary>
    public void SetRankImg() {
        if(Fan_rate < 1000) {
            BackImg.gameObject.GetComponent<Animator>().enabled = false;
            BackImg.sprite = Resources.Load<Sprite>("_70_f");
        }
        if(Fan_rate >= 1000 && Fan_rate < 30000) {
            BackImg.gameObject.GetComponent<Animator>().enabled = false;
            BackImg.sprite = Resources.Load<Sprite>("_70_d");
        }
        if(Fan_rate >= 30000 && Fan_rate < 200000) {
            BackImg.gameObject.GetComponent<Animator>().enabled = false;
            BackImg.sprite = Resources.Load<Sprite>("_70_c");
        }
        if(Fan_rate >= 200000 && Fan_rate < 3000000) {
            BackImg.gameObject.GetComponent<Animator>().enabled = false;
            BackImg.sprite = Resources.Load<Sprite>("_70_b");
        }
        if(Fan_rate >= 3000000 && Fan_rate < 20000000) {
            BackImg.gameObject.GetComponent<Animator>().enabled = false;
            BackImg.sprite = Resources.Load<Sprite>("_70_a");
        }
        if(Fan_rate >= 20000000 && Fan_rate < 200000000) {
            BackImg.gameObject.GetComponent<Animator>().enabled = true;
            BackImg.gameObject.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Animation/Manage_member_backImg_S");
        }
        if(Fan_rate >= 200000000 && Fan_rate < 2000000000) {
            BackImg.gameObject.GetComponent<Animator>().enabled = true;
            BackImg.gameObject.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Animation/Manage_member_backImg_SS");
        }
        if(Fan_rate >= 2000000000) {
            BackImg.gameObject.GetComponent<Animator>().enabled = true;
            BackImg.gameObject.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Animation/Manage_member_backImg_P");
        }
    }

    public void setImg() {
        string hairs = PlayerPrefs.GetString("IdolHair" + Idol_Numbers_pv_i);
        string cloths = PlayerPrefs.GetString("IdolClo" + Idol_Numbers_pv_i);
        string Sp_hairs = PlayerPrefs.GetString("IdolSpHair" + Idol_Numbers_pv_i, null);
        string Sp_cloths = PlayerPrefs.GetString("IdolSpClo" + Idol_Numbers_pv_i, null);
        BasicHairID = MainPlayerprefs.BCD_Basic_Hair[Idol_Numbers_pv_i];
        BasicCloID = MainPlayerprefs.BCD_Basic_Clo[Idol_Numbers_pv_i];
        NewHairID = PlayerPrefs.GetString("NewHair" + Idol_Numbers_pv_i);
        NewCloID = PlayerPrefs.GetString("NewClo" + Idol_Numbers_pv_i);
        // Trainee art is used while the saved hair equals the character's basic hair ID from
        // MainPlayerprefs. Any other value switches to idol art keyed by the separate 'NewHair'
        // entry, not by the saved hair itself.
        if(BasicHairID == hairs) {
            Head.sprite = Resources.Load<Sprite>("Character/Trains/Train_hair/" + BasicHairID + "_b");
        } else {
            Head.sprite = Resources.Load<Sprite>("Character/Idols/Idol_Hair/" + NewHairID + "_b");
        }
        // Clothes follow the same rule: the body uses the '_a' sprite and both legs use the same
        // '_d' sprite.
        if(BasicCloID == cloths) {
            Clo.sprite = Resources.Load<Sprite>("Character/Trains/Train_clo/" + BasicCloID + "_a");
            Leg1.sprite = Resources.Load<Sprite>("Character/Trains/Train_clo/" + BasicCloID + "_d");
            Leg2.sprite = Resources.Load<Sprite>("Character/Trains/Train_clo/" + BasicCloID + "_d");
        } else {
            Clo.sprite = Resources.Load<Sprite>("Character/Idols/Idol_Clo/" + NewCloID + "_a");
            Leg1.sprite = Resources.Load<Sprite>("Character/Idols/Idol_Clo/" + NewCloID + "_d");
            Leg2.sprite = Resources.Load<Sprite>("Character/Idols/Idol_Clo/" + NewCloID + "_d");
        }
        // Special hair 'Sh_co_3' and 'Sh_p_3' play an animator controller, and other IDs show a
        // static '_b' sprite. An empty ID shows 'Character/Transperant' with the animator off.
        if(Sp_hairs.Length > 0) {
            if(Sp_hairs == "Sh_co_3" || Sp_hairs == "Sh_p_3") {
                SpHair.GetComponent<Animator>().enabled = true;
                SpHair.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Character/Idols/Sp_Hair/Anim/" + Sp_hairs);
            }
            if(Sp_hairs != "Sh_co_3" && Sp_hairs != "Sh_p_3") {
                SpHair.GetComponent<Animator>().enabled = false;
                SpHair.sprite = Resources.Load<Sprite>("Character/Idols/Sp_Hair/" + Sp_hairs + "_b");
            }
        } else {
            SpHair.GetComponent<Animator>().enabled = false;
            SpHair.sprite = Resources.Load<Sprite>("Character/Transperant");
        }
        // Special clothes work the same way, with only 'Sc_co_0' animated.
        if(Sp_cloths.Length > 0) {
            if(Sp_cloths == "Sc_co_0") {
                SpClo.GetComponent<Animator>().enabled = true;
                SpClo.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Character/Idols/Sp_Clo/Anim/" + Sp_cloths);
            } else {
                SpClo.GetComponent<Animator>().enabled = false;
                SpClo.sprite = Resources.Load<Sprite>("Character/Idols/Sp_Clo/" + Sp_cloths + "_a");
            }
        } else {
            SpClo.GetComponent<Animator>().enabled = false;
            SpClo.sprite = Resources.Load<Sprite>("Character/Transperant");
        }
        // Resets the shared slot index once this card's setup is done.
        Idol_N_i = 0;
    }
    public void Btn_Click() {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        // Clears the highlight on every sibling whose name's first '_'-separated part is 'Idol',
        // so only this card's line stays shown after the next step.
        foreach(Transform child in transform.parent) {
            string[] _name = child.name.Split('_');
            if(_name[0] == "Idol") {
                child.GetComponent<Idol_Member>().RedLine.SetActive(false);
            }
        }
        RedLine.SetActive(true);
        // The selection is published through both statics before SetData and then SetTitles are
        // called on the manager.
        Idol_Numbers = Idol_Numbers_pv;
        name_N = gameObject.name.Split(sp);
        Idol_N_i = int.Parse(name_N[1]);
        _manage_Group.SetData();
        _manage_Group.SetTitles();
    }
}
