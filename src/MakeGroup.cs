/*
 * Runs a group-creation panel where the player picks a gender, types a name and confirms. Start
 * records the panel in Main_controll and loads the language and labels. It also finds the
 * manage_company and manage_Trainee components, and reloads the tutorial step, group genders and
 * group names from PlayerPrefs into static fields. Each gender button counts the owned trainees of
 * that gender and accepts the pick only if at least one exists. OK_Btn rejects names with reserved
 * characters and then needs both a gender and a name before it opens trainee selection and
 * destroys the panel. SelectedGender, NewGroupName and NewGroup_N are static, so they outlive the
 * destroyed panel.
 */
using UnityEngine;
using UnityEngine.UI;

public class MakeGroup : MonoBehaviour
{
    public Text GroupName_t;
    public GameObject BoyBtn;
    public GameObject GirlBtn;
    /// <summary>
    /// True only after a gender button found at least one matching trainee; a failed pick resets it
    /// to false.
    /// </summary>
    bool Gender_b;
    /// <summary>
    /// Set by GroupNameCheck, which OK_Btn calls right before testing it.
    /// </summary>
    bool GroupName_b;

    public Text greate_G_text;
    public Text group_gender_text;
    public Text group_name_text;
    public Text boy_text;
    public Text girl_text;
    public Text enter_name_text;
    public Text create_text;

    manage_company _manage_company;
    manage_Trainee _manage_Trainee;

    /// <summary>
    /// "m" or "f", compared with OwnTrainee_Sex entries; it is set before counting, so it keeps a
    /// pick that was then refused.
    /// </summary>
    public static string SelectedGender;
    int NumOfSameGender;
    /// <summary>
    /// Suffix of the member-limit key written in OK_Btn; for example, 2 gives "Memeber_N_limit_2".
    /// </summary>
    public static int NewGroup_N;
    public static string NewGroupName;
    
	void Start ()
    {
        // ExitBtn clears this name back to empty.
        Main_controll.GameOBJ_name = this.gameObject.name;
        setting_controll.lang_int = PlayerPrefs.GetString("lang_int");
        // The table must be processed before change_lang reads text_controll.data.
        GameObject.Find("Text_cont").GetComponent<text_controll>().CustomProcess_2();
        change_lang();
        // Both components come from the object named "MANAGE(Clone)"; if it is absent, Find
        // returns null and GetComponent throws.
        _manage_company =  GameObject.Find("MANAGE(Clone)").GetComponent<manage_company>();
        _manage_Trainee =  GameObject.Find("MANAGE(Clone)").GetComponent<manage_Trainee>();

        // PlayerPrefs gives 0 or an empty string for missing keys; a Tutorial_N of 0 turns on the
        // tutorial branches in OK_Btn and ExitBtn.
        Tutorial_controll.Tutorial_N = PlayerPrefs.GetInt("Tutorial_N");
        manage_Group.Group_Gender_0 = PlayerPrefs.GetString("Group_Gender_0");
        manage_Group.Group_Gender_1 = PlayerPrefs.GetString("Group_Gender_1");
        manage_Group.Group_Gender_2 = PlayerPrefs.GetString("Group_Gender_2");
        manage_company.GroupName_0 = PlayerPrefs.GetString("GroupName_0");
        manage_company.GroupName_1 = PlayerPrefs.GetString("GroupName_1");
        manage_company.GroupName_2 = PlayerPrefs.GetString("GroupName_2");
    }

    public void SelectBoyGroup()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        // The count restarts on each click and scans the first NumofTrainees entries of
        // OwnTrainee_Sex.
        NumOfSameGender = 0;
        SelectedGender = "m";

        for (int i = 0; i < manage_Trainee.NumofTrainees; i++)
        {
            if(SelectedGender == _manage_Trainee.OwnTrainee_Sex[i])
            {
                NumOfSameGender++;
            }
        }
        // With no match, notification 8 appears under Main_panel and both buttons go grey; for
        // example, zero "m" trainees leaves Gender_b false while SelectedGender is "m".
        if (NumOfSameGender < 1)
        {
            notification_controll.notifi_N = 8;
            // The prefab itself is kept only to copy its local position and scale onto the
            // instance after reparenting.
            Main_controll._child2 = (GameObject)Resources.Load("Prefab/NOTIFICATION");
            Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/NOTIFICATION"));
            Main_controll._child.transform.SetParent(GameObject.Find("Main_panel").transform);
            Main_controll._child.transform.localPosition = Main_controll._child2.transform.localPosition;
            Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
            Gender_b = false;
            GirlBtn.GetComponent<Image>().sprite = Resources.Load<Sprite>("btn_20_2");
            BoyBtn.GetComponent<Image>().sprite = Resources.Load<Sprite>("btn_20_2");
        }
        else
        {
            // "btn_20" marks the chosen button and "btn_20_2" the other.
            BoyBtn.GetComponent<Image>().sprite = Resources.Load<Sprite>("btn_20");
            GirlBtn.GetComponent<Image>().sprite = Resources.Load<Sprite>("btn_20_2");
            Gender_b = true;
        }
    }
    /// <summary>
    /// Same as SelectBoyGroup but with "f" and the button roles swapped.
    /// </summary>
    public void SelectGirlGroup()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        NumOfSameGender = 0;
        SelectedGender = "f";
        for (int i = 0; i < manage_Trainee.NumofTrainees; i++)
        {
            if (SelectedGender == _manage_Trainee.OwnTrainee_Sex[i])
            {
                NumOfSameGender++;
            }
        }
        if (NumOfSameGender < 1)
        {
            notification_controll.notifi_N = 8;
            Main_controll._child2 = (GameObject)Resources.Load("Prefab/NOTIFICATION");
            Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/NOTIFICATION"));
            Main_controll._child.transform.SetParent(GameObject.Find("Main_panel").transform);
            Main_controll._child.transform.localPosition = Main_controll._child2.transform.localPosition;
            Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
            Gender_b = false;
            GirlBtn.GetComponent<Image>().sprite = Resources.Load<Sprite>("btn_20_2");
            BoyBtn.GetComponent<Image>().sprite = Resources.Load<Sprite>("btn_20_2");
        }
        else
        {
            GirlBtn.GetComponent<Image>().sprite = Resources.Load<Sprite>("btn_20");
            BoyBtn.GetComponent<Image>().sprite = Resources.Load<Sprite>("btn_20_2");
            Gender_b = true;
        }
    }

    public void GroupNameCheck()
    {
        // Any nonempty text counts, including text made only of spaces.
        if(GroupName_t.text.Length>0)
        {
            GroupName_b = true;
        }
        else
        {
            GroupName_b = false;
        }
    }
    public void Notice()
    {
        // Notification 29 appears under Money_panel rather than Main_panel.
        notification_controll.notifi_N = 29;
        GameObject _loadChild;
        GameObject _loadChild2 = (GameObject)Resources.Load("Prefab/NOTIFICATION");
        _loadChild = (GameObject)Instantiate(Resources.Load("Prefab/NOTIFICATION"));
        _loadChild.transform.SetParent(GameObject.Find("Money_panel").transform);
        _loadChild.transform.localPosition = _loadChild2.transform.localPosition;
        _loadChild.transform.localScale = _loadChild2.transform.localScale;   
    }
    public void OK_Btn()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        // Any of "/", "_", "=", ":" or "," in the name shows Notice and stops before the gender
        // and name checks.
        bool check_0 = GroupName_t.text.Contains("/");
        bool check_1 = GroupName_t.text.Contains("_");
        bool check_2 = GroupName_t.text.Contains("=");
        bool check_3 = GroupName_t.text.Contains(":");
        bool check_4 = GroupName_t.text.Contains(",");

        if (check_0 || check_1 || check_2 || check_3 || check_4)
        {
            Notice();
            return;
        }
        if(!check_0 && !check_1 && !check_2 && !check_3 && !check_4)
        {
            GroupNameCheck();
            if (Gender_b == true && GroupName_b == true)
            {
                NewGroupName = GroupName_t.text;
                // Each new group starts with a member limit of 5.
                PlayerPrefs.SetInt("Memeber_N_limit_" + NewGroup_N, 5);
                Main_controll.open_trainee_select();

                // In the tutorial, this advances a step and moves Gray_panel into the
                // trainee-selection panel just opened, as first sibling so it draws behind the
                // other children.
                if (Tutorial_controll.Tutorial_N == 0)
                {
                    GameObject.Find("TUTORIAL(Clone)").GetComponent<TUTORIAL>().NextBtn();
                    GameObject.Find("Gray_panel").transform.SetParent(GameObject.Find("TRAINEE_SELECT(Clone)").transform);
                    GameObject.Find("Gray_panel").transform.SetAsFirstSibling();
                }
                // The panel is destroyed only on success; a failed check leaves it open.
                Destroy(this.gameObject);
            }
            else
            {
                // All three failing combinations show the same notification.
                if (Gender_b == false && GroupName_b == false)
                {
                    Main_controll.notifi_7();
                }
                if (Gender_b == false && GroupName_b == true)
                {
                    Main_controll.notifi_7();
                }
                if (Gender_b == true && GroupName_b == false)
                {
                    Main_controll.notifi_7();
                }
            }
        }
    }
    public void ExitBtn()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        // In the tutorial, closing the panel jumps to step 9 and calls SetPrafab before cleanup.
        if (Tutorial_controll.Tutorial_N == 0)
        {
            TUTORIAL.Tuto_Step_N = 9;
            GameObject.Find("TUTORIAL(Clone)").GetComponent<TUTORIAL>().SetPrafab();
        }
        Main_controll.GameOBJ_name = string.Empty;
        // Resets the shared notification number so a later notification does not reuse this
        // panel's value.
        notification_controll.notifi_N = 0;
        Destroy(this.gameObject);
    }
    public void change_lang()
    {
        // Rows 353 to 359 fill the labels, with the column chosen by lang_int.
        greate_G_text.text = string.Format("{0}", text_controll.data[353][setting_controll.lang_int]);
        group_gender_text.text = string.Format("{0}", text_controll.data[354][setting_controll.lang_int]);
        group_name_text.text = string.Format("{0}", text_controll.data[355][setting_controll.lang_int]);
        boy_text.text = string.Format("{0}", text_controll.data[356][setting_controll.lang_int]);
        girl_text.text = string.Format("{0}", text_controll.data[357][setting_controll.lang_int]);
        enter_name_text.text = string.Format("{0}", text_controll.data[358][setting_controll.lang_int]);
        create_text.text = string.Format("{0}", text_controll.data[359][setting_controll.lang_int]);
    }

}
