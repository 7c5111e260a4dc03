/*
 * Keeps the company level and experience in static fields, saves them in PlayerPrefs and shows
 * them on the UI. Start loads the saved values once and calls SetText. SetText does the work each
 * time: it turns 50 experience into one level and refreshes the label and the bar. It then copies
 * the level into the quest counter and the achievement counter, and unlocks the interior button
 * from level 10. TestBtn and the office object reuse the same path, so the office check runs only
 * after the new level is saved.
 */
using UnityEngine;
using UnityEngine.UI;

public class Company_controll : MonoBehaviour
{
    /// <summary>
    /// Static, so other scripts read and write the same level; 0 means nothing was saved yet, and
    /// SetText raises it to 1.
    /// </summary>
    public static int Company_Lv;
    public static float Company_Exp;

    string NowGroupName;
    public Image Exp_bar;
    public Text Level_t;
    public Text Exp_t;
    public Text GroupName_t;

    /// <summary>
    /// Set only in Start, and only when no "AkYukDae(Clone)" object exists; otherwise it stays
    /// null.
    /// </summary>
    office_controll _office_controll;
    /// <summary>
    /// Level at which the interior button unlocks; it is also one of the achievement milestones
    /// checked in SetText.
    /// </summary>
    const int const_lv = 10;

    public GameObject btn_interior;
    public Image icon_interior;

    public void Start()
    {
        if (!GameObject.Find("AkYukDae(Clone)"))
        {
           
            _office_controll = Main_controll.OFFICE_OBj.GetComponent<office_controll>();
           
        }

        // GetInt returns 0 for a missing key, so a new save starts at 0 here.
        Company_Lv = PlayerPrefs.GetInt("Company_Lv");//엑피 누적범위 만큼 쌓이면 레벨 1오르도록
        Company_Exp = PlayerPrefs.GetFloat("Company_Exp");

        SetText();
    }

    public void TestBtn()
    {
        // Adds 5 levels straight to the saved value without using experience; SetText then runs
        // the quest, achievement and unlock checks on the new level.
        PlayerPrefs.SetInt("Company_Lv", Company_Lv + 5);
        Company_Lv = PlayerPrefs.GetInt("Company_Lv");
        SetText();

        if (Main_controll.OFFICE_OBj.activeInHierarchy)
        {
           
            _office_controll.CheckOfficeLevel();
          
        }

      
    }


    public void SetFirstGroupName()
    {
        // The group name is keyed by the current group index, for example "GroupName_0" for group
        // 0.
        NowGroupName = PlayerPrefs.GetString("GroupName_" + IdolGroup.NowGroup_N);
        GroupName_t.text = NowGroupName;
    }

    public void SetText()
    {
       
        {
            // The group label is refreshed here only while Tutorial_N is 1; otherwise
            // SetFirstGroupName sets it.
            if (Tutorial_controll.Tutorial_N == 1)
            {
                NowGroupName = PlayerPrefs.GetString("GroupName_" + IdolGroup.NowGroup_N);
                GroupName_t.text = NowGroupName;
            }
        }

        if (Company_Lv == 0)
        {
            Company_Lv = 1;
            PlayerPrefs.SetInt("Company_Lv", Company_Lv);
        }

        Level_t.text = $"{Company_Lv}";

        // At most one level is gained per call. For example, 120 experience gives one level and
        // leaves 70 saved, and the rest waits for the next call.
        if (Company_Exp >= 50)
        {
            Company_Lv++;

            LvUpNotification();

            Company_Exp = Company_Exp - 50;
            PlayerPrefs.SetFloat("Company_Exp", Company_Exp);
            PlayerPrefs.SetInt("Company_Lv", Company_Lv);


            Level_t.text = $"{Company_Lv}";

            // N1 gives one decimal place, so 70 shows as "70.0"; fillAmount 70/50 = 1.4 is held at
            // a full bar by Unity.
            string str1 = Company_Exp.ToString("N1");

            Exp_t.text = $"经验值 {str1}/{50}";

            Exp_bar.fillAmount = Company_Exp / 50;

            if (Main_controll.OFFICE_OBj.activeInHierarchy)
            {
                _office_controll.CheckOfficeLevel();
            }
        }
        else
        {
            

            string str1 = Company_Exp.ToString("N1");

            Exp_t.text = $"经验值 {str1}/{50}";

            Exp_bar.fillAmount = Company_Exp / 50;
        }

        // Re-reads the saved level, so the quest and achievement steps below use the stored value.
        Company_Lv = PlayerPrefs.GetInt("Company_Lv");

        QUEST.TQ_6_companyLv_pt = Company_Lv;

        PlayerPrefs.SetFloat("TQ_6_companyLv_pt", QUEST.TQ_6_companyLv_pt);
        QUEST.TQ_6_companyLv_pt = PlayerPrefs.GetFloat("TQ_6_companyLv_pt", 0);
        // The quest target defaults to 10 when no value has been saved.
        QUEST.TQ_6_companyLv_max = PlayerPrefs.GetFloat("TQ_6_companyLv_max", 10);

        if (QUEST.TQ_6_companyLv_pt >= QUEST.TQ_6_companyLv_max)
        {
            // Sets the quest flag, then asks the Main_panel controller to refresh its quest
            // notice.
            PlayerPrefs.SetInt("Quest_Tq", 1);

            GameObject.Find("Main_panel").GetComponent<Main_controll>().SetQuestNotice();
        }



        GPGS_controll.GPGS_Achieve_5 = PlayerPrefs.GetInt("GPGS_Achieve_5", 0);
        // The value just loaded is replaced by the current level at once.
        GPGS_controll.GPGS_Achieve_5 = Company_Lv;

        PlayerPrefs.SetInt("GPGS_Achieve_5", GPGS_controll.GPGS_Achieve_5);

        // Matching is exact: level 10 (const_lv) reports, level 11 does not.
        if (GPGS_controll.GPGS_Achieve_5 == 2 || GPGS_controll.GPGS_Achieve_5 == 5 || GPGS_controll.GPGS_Achieve_5 == const_lv || GPGS_controll.GPGS_Achieve_5 == 25 || GPGS_controll.GPGS_Achieve_5 == 45 || GPGS_controll.GPGS_Achieve_5 == 70)
        {
            GPGS_controll.Achieve_CompanyLv();
        }

        // At level 10 or higher the button is clickable and fully white; below that it is disabled
        // and greyed to 115.
        if (Company_Lv >= const_lv)
        {
            btn_interior.GetComponent<Button>().enabled = true;
            btn_interior.GetComponent<Image>().color =  new Color32(255, 255, 255, 255);
            icon_interior.GetComponent<Image>().color =  new Color32(255, 255, 255, 255);
        }
        else
        {
            btn_interior.GetComponent<Button>().enabled = false;
            btn_interior.GetComponent<Image>().color = new Color32(115, 115, 115, 255);
            icon_interior.GetComponent<Image>().color = new Color32(115, 115, 115, 255);
        }
    }

    public static void LvUpNotification()
    {
        notification_controll.notifi_N = 20;

        // _child2 holds the prefab asset only as a template; its local position and scale are
        // copied onto the instance after it is placed under Main_panel.
        Main_controll._child2 = (GameObject)Resources.Load("Prefab/NOTIFICATION");
        Main_controll._child = (GameObject)(Instantiate(Resources.Load("Prefab/NOTIFICATION")));

        Main_controll._child.transform.SetParent(GameObject.Find("Main_panel").transform);
        Main_controll._child.transform.localPosition = Main_controll._child2.transform.localPosition;
        Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
    }
}
