/*
 * Runs a shop panel with woman, man and contest tabs, and records bought hair and clothing items
 * in PlayerPrefs. On Start it localises every label, opens the contest tab and shows the stored
 * point total. The tab buttons decide which scroll view is visible, set the static
 * SelectGenderItem, swap the tab sprites and set the notice text. CheckHair and CheckClo each
 * advance a quest counter. If the item is already owned, they add its bonus stats to the item and
 * to every idol wearing it. Otherwise they append it to the owned list and raise "new" and
 * inventory flags. These paths read the static ResultHair_N, ResultClo_N and SelectGenderItem, so
 * callers must set those first; Exit resets the two result indices and destroys the panel.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using DG.Tweening;

public class HAIR_CLO_PAC_2 : MonoBehaviour
{
    /// <summary>
    /// Copies the int stored under "x_mas_point" into the static event_x_mas.x_mas_point and shows
    /// it as plain text; a missing key reads as 0.
    /// </summary>
    public void x_mas_point_renew()
    {
        event_x_mas.x_mas_point = PlayerPrefs.GetInt("x_mas_point");
        point.text = string.Format("{0}", event_x_mas.x_mas_point);
    }

    void Start()
    {   
        // The language code is kept as a string, such as "1" or "4", and is used both as the
        // column key into text_controll.data and in the comparisons in text_change_0 and
        // text_change_1.
        setting_controll.lang_int = PlayerPrefs.GetString("lang_int");
        
        // Runs before any text_controll.data lookup in this method.
        GameObject.Find("Text_cont").GetComponent<text_controll>().CustomProcess_2();

        // Publishes this GameObject's InApp_controller through the static field, then asks that
        // same component to fill in its price labels.
        _InApp_controller = GetComponent<InApp_controller>();
        GetComponent<InApp_controller>().SetPriceText();

        // Opens on the contest tab. That call also plays the button sound, refreshes the points
        // and sets the notice text, and the last two steps are repeated at the end of Start.
        Btn_Select_CONTEST();

        contest_t.text = string.Format("{0}", (string)text_controll.data[1723][setting_controll.lang_int]); 

        woman_t.text = string.Format("{0}", (string)text_controll.data[420][setting_controll.lang_int]);
        man_t.text = string.Format("{0}", (string)text_controll.data[419][setting_controll.lang_int]);

        GroupTitle[0].text = string.Format("{0}", (string)text_controll.data[1725][setting_controll.lang_int]);
        GroupTitle[1].text = string.Format("{0}", (string)text_controll.data[1726][setting_controll.lang_int]);
        GroupTitle[2].text = string.Format("{0}", (string)text_controll.data[1727][setting_controll.lang_int]);
        GroupTitle[3].text = string.Format("{0}", (string)text_controll.data[1728][setting_controll.lang_int]);
        GroupTitle[4].text = string.Format("{0}", (string)text_controll.data[1728][setting_controll.lang_int]);

        SoloTitle[0].text = string.Format("{0}", (string)text_controll.data[1729][setting_controll.lang_int]);
        SoloTitle[1].text = string.Format("{0}", (string)text_controll.data[1730][setting_controll.lang_int]);
        SoloTitle[2].text = string.Format("{0}", (string)text_controll.data[1731][setting_controll.lang_int]);
        SoloTitle[3].text = string.Format("{0}", (string)text_controll.data[1732][setting_controll.lang_int]);
        SoloTitle[4].text = string.Format("{0}", (string)text_controll.data[1732][setting_controll.lang_int]);

        // Shows the contest notice text again after the labels are filled, matching the contest
        // tab that is already open.
        text_change_0();
        x_mas_point_renew();

    }

    void text_change_0()
    {
        // These ifs are independent, and each code matches at most one of them. A code that none
        // of them lists leaves notifi_text unchanged.
        if (setting_controll.lang_int == "1")
        { // KOR

            notifi_text.text = string.Format("코스튬 공모전 수상작 구매");
        }
        // Codes "2", "7", "8" and "9", like "3" below, all get the same English text.
        if (setting_controll.lang_int == "2" || setting_controll.lang_int == "7" || setting_controll.lang_int == "8" || setting_controll.lang_int == "9")
        { // ENG

            notifi_text.text = string.Format("Purchase of Costume Contest Winner");
        }
        if (setting_controll.lang_int == "3")
        {

            notifi_text.text = string.Format("Purchase of Costume Contest Winner");
        }
        if (setting_controll.lang_int == "4")
        { // JPN

            notifi_text.text = string.Format("コス チューム 公募展 受賞作 購入");
        }
        if (setting_controll.lang_int == "5")
        { // CNS

            notifi_text.text = string.Format("购买[服装达人]");
        }
        if (setting_controll.lang_int == "6")
        { // CNS

            notifi_text.text = string.Format("購買[服裝達人]");
        }
    }

    void text_change_1()
    {
        // Same language branching as text_change_0, with the limited-edition notice that the woman
        // and man tabs use.
        if (setting_controll.lang_int == "1")
        { // KOR

            notifi_text.text = string.Format("한정헤어 & 한정의상 판매");
        }
        if (setting_controll.lang_int == "2" || setting_controll.lang_int == "7" || setting_controll.lang_int == "8" || setting_controll.lang_int == "9")
        { // ENG

            notifi_text.text = string.Format("Selling Limited Editions");
        }
        if (setting_controll.lang_int == "3")
        {

            notifi_text.text = string.Format("Selling Limited Editions");
        }
        if (setting_controll.lang_int == "4")
        { // JPN

            notifi_text.text = string.Format("限定版販売");
        }
        if (setting_controll.lang_int == "5")
        { // CNS

            notifi_text.text = string.Format("限量版购买");
        }
        if (setting_controll.lang_int == "6")
        { // CNS

            notifi_text.text = string.Format("限量版購買");
        }
    }

    /// <summary>
    /// Woman tab: shows scroll_0 and hides the contest view and its point image. The selected tab
    /// gets the "_60_short" sprite and the other two get "_61_short".
    /// </summary>
    public void Btn_Select_WOMAN()
    {
        point_img.SetActive(false);
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();

        scroll_0.SetActive(true);
        scroll_1.SetActive(false);

        // Set before the loop so that the new value is already in place when each child's
        // SetItemNumber runs. Every child of ItemList must carry HAIR_CLO_PAC_2_Idol, or
        // GetComponent returns null and the call throws.
        SelectGenderItem = 0;
        foreach (Transform child in ItemList.transform)
        {
            child.GetComponent<HAIR_CLO_PAC_2_Idol>().SetItemNumber();
        }
        WomanImg.sprite = Resources.Load<Sprite>("_60_short");
        ManImg.sprite = Resources.Load<Sprite>("_61_short");
        contestImg.sprite = Resources.Load<Sprite>("_61_short");

        text_change_1();
    }

    /// <summary>
    /// Man tab: the same steps as Btn_Select_WOMAN with SelectGenderItem = 1, and the two gender
    /// sprites swapped.
    /// </summary>
    public void Btn_Select_MAN()
    {
        point_img.SetActive(false);
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();

        scroll_0.SetActive(true);
        scroll_1.SetActive(false);

        SelectGenderItem = 1;
        foreach (Transform child in ItemList.transform)
        {
            child.GetComponent<HAIR_CLO_PAC_2_Idol>().SetItemNumber();
        }
       
        WomanImg.sprite = Resources.Load<Sprite>("_61_short");
        ManImg.sprite = Resources.Load<Sprite>("_60_short");
        contestImg.sprite = Resources.Load<Sprite>("_61_short");

        text_change_1();
    }

    /// <summary>
    /// Contest tab: shows scroll_1 and the point image, and does not renumber the items in
    /// ItemList.
    /// </summary>
    public void Btn_Select_CONTEST()
    {
        point_img.SetActive(true);
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();

        scroll_0.SetActive(false);
        scroll_1.SetActive(true);
        // With 3, neither the "_m" branches nor the "_f" branches in CheckHairType, CheckCloType
        // and SetInvenNotice match, so buying from this tab sets no "new" or inventory flag.
        SelectGenderItem = 3;


        WomanImg.sprite = Resources.Load<Sprite>("_61_short");
        ManImg.sprite = Resources.Load<Sprite>("_61_short");
        contestImg.sprite = Resources.Load<Sprite>("_60_short");
        x_mas_point_renew();

        text_change_0();
    }

    public static int SelectGenderItem; //0:woman, 1:man, 3:contest
    public Image WomanImg;
    public Image ManImg;
    public Image contestImg;

    public GameObject ItemList;
    public GameObject scroll_0;
    public GameObject scroll_1;

    /// <summary>
    /// Indexes of the hair and clothing items being processed. They are static, so they outlive
    /// this panel, and Exit resets them to 0.
    /// </summary>
    public static int ResultHair_N;
    public static int ResultClo_N;

    /// <summary>
    /// Last totals computed by PlusHairData and PlusCloData, kept as strings in the same form as
    /// the stored PlayerPrefs values.
    /// </summary>
    public static string result_hair_cool;
    public static string result_hair_cute;
    public static string result_hair_pretty;
    public static string result_hair_sexy;

    public static string result_clo_cool;
    public static string result_clo_cute;
    public static string result_clo_pretty;
    public static string result_clo_sexy;

    /// <summary>
    /// In-memory copies of the PlayerPrefs inventory notice flags that SetInvenNotice sets to 1.
    /// </summary>
    public static int InvenNotice_m;
    public static int InvenNotice_f;

    /// <summary>
    /// Separator used to split stored hair and clothing IDs; the part at index 1 selects the style
    /// flag.
    /// </summary>
    char sp = '_';

    /// <summary>
    /// Quest step: read, increment, write, then read again. Example: a stored 9 becomes 10, and
    /// with the default max of 10, 10 - 10 = 0 meets the &gt;= 0 test. While the counter stays at
    /// or above max, every later call sets Quest_Tq again and refreshes the notice.
    /// </summary>
    public void CheckHair()
    {
        QUEST.TQ_5_Fancy_pt = PlayerPrefs.GetFloat("TQ_5_Fancy_pt", 0);
        QUEST.TQ_5_Fancy_pt++;
        PlayerPrefs.SetFloat("TQ_5_Fancy_pt", QUEST.TQ_5_Fancy_pt);
        QUEST.TQ_5_Fancy_pt = PlayerPrefs.GetFloat("TQ_5_Fancy_pt", 0);
        QUEST.TQ_5_Fancy_max = PlayerPrefs.GetFloat("TQ_5_Fancy_max", 10);
        if ((QUEST.TQ_5_Fancy_pt - QUEST.TQ_5_Fancy_max) >= 0)
        {
            PlayerPrefs.SetInt("Quest_Tq", 1);
            GameObject.Find("Main_panel").GetComponent<Main_controll>().SetQuestNotice();
        }
        
        // Linear search of MyHair_0..MyHair_{n-1} for ResultHair_N. Example: slots 5, 8, 2 with
        // ResultHair_N = 8: i = 0 sets GotoResultHair true, i = 1 matches, sets it false, adds the
        // stats and breaks, so no new slot is written.
        Inventory.NumOfHair = PlayerPrefs.GetInt("NumOfHair");
        if (Inventory.NumOfHair > 0)
        {
            for (int i = 0; i < Inventory.NumOfHair; i++)
            {
                int nMyHair = PlayerPrefs.GetInt("MyHair_" + i);
                if (nMyHair == ResultHair_N)
                {
                    FancyShop.GotoResultHair = false;
                    PlusHairData();
                    break;
                }
                else
                {
                    FancyShop.GotoResultHair = true;
                }
            }
            // Still true only when no slot matched, so the item is appended as new.
            if (FancyShop.GotoResultHair == true)
            {
                ResultNewHair();
            }
        }
        else
        {
            // With an empty inventory there is nothing to search, so the item is always new.
            FancyShop.GotoResultHair = true;
            ResultNewHair();
        }
    }

    /// <summary>
    /// Each stored stat must be a numeric string, or int.Parse throws. Example: "120" with
    /// BHD_cool[ResultHair_N] = 15 is stored back as "135".
    /// </summary>
    public void PlusHairData()
    {
        string result_hair_cool_0 = PlayerPrefs.GetString("Hair_N_" + ResultHair_N + "_cool");
        string result_hair_cute_0 = PlayerPrefs.GetString("Hair_N_" + ResultHair_N + "_cute");
        string result_hair_pretty_0 = PlayerPrefs.GetString("Hair_N_" + ResultHair_N + "_pretty");
        string result_hair_sexy_0 = PlayerPrefs.GetString("Hair_N_" + ResultHair_N + "_sexy");

        result_hair_cool = (int.Parse(result_hair_cool_0) + MainPlayerprefs.BHD_cool[ResultHair_N]).ToString();
        result_hair_cute = (int.Parse(result_hair_cute_0) + MainPlayerprefs.BHD_cute[ResultHair_N]).ToString();
        result_hair_pretty = (int.Parse(result_hair_pretty_0) + MainPlayerprefs.BHD_pretty[ResultHair_N]).ToString();
        result_hair_sexy = (int.Parse(result_hair_sexy_0) + MainPlayerprefs.BHD_sexy[ResultHair_N]).ToString();

        PlayerPrefs.SetString("Hair_N_" + ResultHair_N + "_cool", result_hair_cool);
        PlayerPrefs.SetString("Hair_N_" + ResultHair_N + "_cute", result_hair_cute);
        PlayerPrefs.SetString("Hair_N_" + ResultHair_N + "_pretty", result_hair_pretty);
        PlayerPrefs.SetString("Hair_N_" + ResultHair_N + "_sexy", result_hair_sexy);

        // The member count starts from the current group and is re-read for each group index b
        // below.
        int IdolMemberCount_num = PlayerPrefs.GetInt("NumofIdols_" + IdolGroup.NowGroup_N);
        string temp_id_hair = PlayerPrefs.GetString("Hair_N_" + ResultHair_N + "_HairID");

        manage_company.NumOfGroups = PlayerPrefs.GetInt("NumOfGroups");

        // Visits every member of every group. A member's stats get the same bonus when the HairID
        // stored under "IdolHair" plus that member's number equals this hair's ID. The idol stats
        // are parsed as long, not int.
        for (int b = 0; b < manage_company.NumOfGroups; b++) {
            IdolMemberCount_num = PlayerPrefs.GetInt("NumofIdols_" + b);
            for (int i = 0; i < IdolMemberCount_num; i++)
            {
                string CallShuffleCheck_num = PlayerPrefs.GetString("Idol_Member_Numbers_" + b + "_" + i);
                string tempIdolTable = "IdolHair" + CallShuffleCheck_num;

                string temp_id_hair_idol = PlayerPrefs.GetString(tempIdolTable);
                if (temp_id_hair_idol == temp_id_hair)
                {
                    string res_idol_cool = PlayerPrefs.GetString("Char_N_" + CallShuffleCheck_num + "_cool");
                    string res_idol_cute = PlayerPrefs.GetString("Char_N_" + CallShuffleCheck_num + "_cute");
                    string res_idol_pretty = PlayerPrefs.GetString("Char_N_" + CallShuffleCheck_num + "_pretty");
                    string res_idol_sexy = PlayerPrefs.GetString("Char_N_" + CallShuffleCheck_num + "_sexy");
                    PlayerPrefs.SetString("Char_N_" + CallShuffleCheck_num + "_cool", (long.Parse(res_idol_cool) + MainPlayerprefs.BHD_cool[ResultHair_N]).ToString());
                    PlayerPrefs.SetString("Char_N_" + CallShuffleCheck_num + "_cute", (long.Parse(res_idol_cute) + MainPlayerprefs.BHD_cute[ResultHair_N]).ToString());
                    PlayerPrefs.SetString("Char_N_" + CallShuffleCheck_num + "_pretty", (long.Parse(res_idol_pretty) + MainPlayerprefs.BHD_pretty[ResultHair_N]).ToString());
                    PlayerPrefs.SetString("Char_N_" + CallShuffleCheck_num + "_sexy", (long.Parse(res_idol_sexy) + MainPlayerprefs.BHD_sexy[ResultHair_N]).ToString());
                }
            }
        }
    }

    /// <summary>
    /// The stored ID must contain at least one '_'; with fewer than two parts, CallHairIDList[1]
    /// throws. Example: an ID split into {"a", "ct", "3"} gives "ct", which sets the Cute flag for
    /// the current gender value.
    /// </summary>
    public void CheckHairType()
    {
        string CallHairID = PlayerPrefs.GetString("Hair_N_" + ResultHair_N + "_HairID");
        string[] CallHairIDList = CallHairID.Split(sp);
        // SelectGenderItem 0 sets the "_m" keys and 1 sets the "_f" keys. The value is written to
        // PlayerPrefs first and then read back into the FancyShop static, so both end up as 1.
        if (SelectGenderItem == 0)
        {
            if (CallHairIDList[1] == "co")
            {
                PlayerPrefs.SetInt("NewHair_Cool_m", 1);
                FancyShop.NewHair_Cool_m = PlayerPrefs.GetInt("NewHair_Cool_m");
            }
            if (CallHairIDList[1] == "ct")
            {
                PlayerPrefs.SetInt("NewHair_Cute_m", 1);
                FancyShop.NewHair_Cute_m = PlayerPrefs.GetInt("NewHair_Cute_m");
            }
            if (CallHairIDList[1] == "p")
            {
                PlayerPrefs.SetInt("NewHair_Pretty_m", 1);
                FancyShop.NewHair_Pretty_m = PlayerPrefs.GetInt("NewHair_Pretty_m");
            }
            if (CallHairIDList[1] == "s")
            {
                PlayerPrefs.SetInt("NewHair_Sexy_m", 1);
                FancyShop.NewHair_Sexy_m = PlayerPrefs.GetInt("NewHair_Sexy_m");
            }
        }
        if (SelectGenderItem == 1)
        {
            if (CallHairIDList[1] == "co")
            {
                PlayerPrefs.SetInt("NewHair_Cool_f", 1);
                FancyShop.NewHair_Cool_f = PlayerPrefs.GetInt("NewHair_Cool_f");
            }
            if (CallHairIDList[1] == "ct")
            {
                PlayerPrefs.SetInt("NewHair_Cute_f", 1);
                FancyShop.NewHair_Cute_f = PlayerPrefs.GetInt("NewHair_Cute_f");
            }
            if (CallHairIDList[1] == "p")
            {
                PlayerPrefs.SetInt("NewHair_Pretty_f", 1);
                FancyShop.NewHair_Pretty_f = PlayerPrefs.GetInt("NewHair_Pretty_f");
            }
            if (CallHairIDList[1] == "s")
            {
                PlayerPrefs.SetInt("NewHair_Sexy_f", 1);
                FancyShop.NewHair_Sexy_f = PlayerPrefs.GetInt("NewHair_Sexy_f");
            }
        }
    }

    /// <summary>
    /// Writes the new slot before raising the count, so the slot index equals the old count.
    /// Example: a count of 3 writes MyHair_3 and stores 4.
    /// </summary>
    public void ResultNewHair()
    {
        PlayerPrefs.SetInt("MyHair_" + Inventory.NumOfHair, ResultHair_N);
        Inventory.NumOfHair++;
        PlayerPrefs.SetInt("NumOfHair", Inventory.NumOfHair);

        CheckHairType();

        SetInvenNotice();
    }

    /// <summary>
    /// Mirror of CheckHair for clothing: the same quest step, then a search of the MyClo_ slots for
    /// ResultClo_N that either adds stats or appends the item.
    /// </summary>
    public void CheckClo()
    {
        DebugExtension.DebugLog("CheckClo");
        QUEST.TQ_5_Fancy_pt = PlayerPrefs.GetFloat("TQ_5_Fancy_pt", 0);
        QUEST.TQ_5_Fancy_pt++;
        PlayerPrefs.SetFloat("TQ_5_Fancy_pt", QUEST.TQ_5_Fancy_pt);
        QUEST.TQ_5_Fancy_pt = PlayerPrefs.GetFloat("TQ_5_Fancy_pt", 0);
        QUEST.TQ_5_Fancy_max = PlayerPrefs.GetFloat("TQ_5_Fancy_max", 10);
        if ((QUEST.TQ_5_Fancy_pt - QUEST.TQ_5_Fancy_max) >= 0)
        {
            PlayerPrefs.SetInt("Quest_Tq", 1);
            GameObject.Find("Main_panel").GetComponent<Main_controll>().SetQuestNotice();
        }

        Inventory.NumOfClo = PlayerPrefs.GetInt("NumOfClo");
        if (Inventory.NumOfClo > 0)
        {
            for (int i = 0; i < Inventory.NumOfClo; i++)
            {
                int nMyClo = PlayerPrefs.GetInt("MyClo_" + i);
                if (nMyClo == ResultClo_N)
                {
                    FancyShop.GotoResultClo = false;
                    PlusCloData();
                    break;
                }
                else
                {
                    FancyShop.GotoResultClo = true;
                }
            }
            if (FancyShop.GotoResultClo == true)
            {
                ResultNewClo();
            }
        }
        else
        {
            FancyShop.GotoResultClo = true;
            ResultNewClo();
        }

    }

    /// <summary>
    /// Mirror of PlusHairData: it adds the BAD_* bonus for ResultClo_N to the stored clothing
    /// stats, and then to every idol whose "IdolClo" entry equals this clothing's CloID.
    /// </summary>
    public void PlusCloData()
    {
        string result_clo_cool_0 = PlayerPrefs.GetString("Clo_N_" + ResultClo_N + "_cool");
        string result_clo_cute_0 = PlayerPrefs.GetString("Clo_N_" + ResultClo_N + "_cute");
        string result_clo_pretty_0 = PlayerPrefs.GetString("Clo_N_" + ResultClo_N + "_pretty");
        string result_clo_sexy_0 = PlayerPrefs.GetString("Clo_N_" + ResultClo_N + "_sexy");

        result_clo_cool = (int.Parse(result_clo_cool_0) + MainPlayerprefs.BAD_cool[ResultClo_N]).ToString();
        result_clo_cute = (int.Parse(result_clo_cute_0) + MainPlayerprefs.BAD_cute[ResultClo_N]).ToString();
        result_clo_pretty = (int.Parse(result_clo_pretty_0) + MainPlayerprefs.BAD_pretty[ResultClo_N]).ToString();
        result_clo_sexy = (int.Parse(result_clo_sexy_0) + MainPlayerprefs.BAD_sexy[ResultClo_N]).ToString();

        PlayerPrefs.SetString("Clo_N_" + ResultClo_N + "_cool", result_clo_cool);
        PlayerPrefs.SetString("Clo_N_" + ResultClo_N + "_cute", result_clo_cute);
        PlayerPrefs.SetString("Clo_N_" + ResultClo_N + "_pretty", result_clo_pretty);
        PlayerPrefs.SetString("Clo_N_" + ResultClo_N + "_sexy", result_clo_sexy);

        string temp_id_clo = PlayerPrefs.GetString("Clo_N_" + ResultClo_N + "_CloID");
        int IdolMemberCount_num = PlayerPrefs.GetInt("NumofIdols_" + IdolGroup.NowGroup_N);

        manage_company.NumOfGroups = PlayerPrefs.GetInt("NumOfGroups");

        for (int b = 0; b < manage_company.NumOfGroups; b++) {
            IdolMemberCount_num = PlayerPrefs.GetInt("NumofIdols_" + b);
            for (int i = 0; i < IdolMemberCount_num; i++)
            {
                string CallShuffleCheck_num = PlayerPrefs.GetString("Idol_Member_Numbers_" + b + "_" + i);
                string tempIdolTable = "IdolClo" + CallShuffleCheck_num;

                string temp_id_clo_idol = PlayerPrefs.GetString(tempIdolTable);
                if (temp_id_clo_idol == temp_id_clo)
                {
                    string res_idol_cool = PlayerPrefs.GetString("Char_N_" + CallShuffleCheck_num + "_cool");
                    string res_idol_cute = PlayerPrefs.GetString("Char_N_" + CallShuffleCheck_num + "_cute");
                    string res_idol_pretty = PlayerPrefs.GetString("Char_N_" + CallShuffleCheck_num + "_pretty");
                    string res_idol_sexy = PlayerPrefs.GetString("Char_N_" + CallShuffleCheck_num + "_sexy");
                    PlayerPrefs.SetString("Char_N_" + CallShuffleCheck_num + "_cool", (long.Parse(res_idol_cool) + MainPlayerprefs.BAD_cool[ResultClo_N]).ToString());
                    PlayerPrefs.SetString("Char_N_" + CallShuffleCheck_num + "_cute", (long.Parse(res_idol_cute) + MainPlayerprefs.BAD_cute[ResultClo_N]).ToString());
                    PlayerPrefs.SetString("Char_N_" + CallShuffleCheck_num + "_pretty", (long.Parse(res_idol_pretty) + MainPlayerprefs.BAD_pretty[ResultClo_N]).ToString());
                    PlayerPrefs.SetString("Char_N_" + CallShuffleCheck_num + "_sexy", (long.Parse(res_idol_sexy) + MainPlayerprefs.BAD_sexy[ResultClo_N]).ToString());
                }
            }
        }
    }

    /// <summary>
    /// Same ID split and style-flag rules as CheckHairType, writing the NewClo_* keys.
    /// </summary>
    public void CheckCloType()
    {
        string CallCloID = PlayerPrefs.GetString("Clo_N_" + ResultClo_N + "_CloID");
        string[] CallCloIDList = CallCloID.Split(sp);
        if (SelectGenderItem == 0)
        {
            if (CallCloIDList[1] == "co")
            {
                PlayerPrefs.SetInt("NewClo_Cool_m", 1);
                FancyShop.NewClo_Cool_m = PlayerPrefs.GetInt("NewClo_Cool_m");
            }
            if (CallCloIDList[1] == "ct")
            {
                PlayerPrefs.SetInt("NewClo_Cute_m", 1);
                FancyShop.NewClo_Cute_m = PlayerPrefs.GetInt("NewClo_Cute_m");
            }
            if (CallCloIDList[1] == "p")
            {
                PlayerPrefs.SetInt("NewClo_Pretty_m", 1);
                FancyShop.NewClo_Pretty_m = PlayerPrefs.GetInt("NewClo_Pretty_m");
            }
            if (CallCloIDList[1] == "s")
            {
                PlayerPrefs.SetInt("NewClo_Sexy_m", 1);
                FancyShop.NewClo_Sexy_m = PlayerPrefs.GetInt("NewClo_Sexy_m");
            }
        }
        if (SelectGenderItem == 1)
        {
            if (CallCloIDList[1] == "co")
            {
                PlayerPrefs.SetInt("NewClo_Cool_f", 1);
                FancyShop.NewClo_Cool_f = PlayerPrefs.GetInt("NewClo_Cool_f");
            }
            if (CallCloIDList[1] == "ct")
            {
                PlayerPrefs.SetInt("NewClo_Cute_f", 1);
                FancyShop.NewClo_Cute_f = PlayerPrefs.GetInt("NewClo_Cute_f");
            }
            if (CallCloIDList[1] == "p")
            {
                PlayerPrefs.SetInt("NewClo_Pretty_f", 1);
                FancyShop.NewClo_Pretty_f = PlayerPrefs.GetInt("NewClo_Pretty_f");
            }
            if (CallCloIDList[1] == "s")
            {
                PlayerPrefs.SetInt("NewClo_Sexy_f", 1);
                FancyShop.NewClo_Sexy_f = PlayerPrefs.GetInt("NewClo_Sexy_f");
            }
        }
    }


    /// <summary>
    /// Appends the clothing item at index NumOfClo before the count is raised, then sets its style
    /// flag and the inventory notice.
    /// </summary>
    public void ResultNewClo()
    {
        PlayerPrefs.SetInt("MyClo_" + Inventory.NumOfClo, ResultClo_N);
        Inventory.NumOfClo++;
        PlayerPrefs.SetInt("NumOfClo", Inventory.NumOfClo);

        CheckCloType();

        SetInvenNotice();
    }

    /// <summary>
    /// Only gender values 0 and 1 set a flag, but Main_controll.SetInvenNotice is called for any
    /// value, including the contest value 3.
    /// </summary>
    public void SetInvenNotice()
    {
        if (SelectGenderItem == 0)
        {
            PlayerPrefs.SetInt("InvenNotice_m", 1);
            InvenNotice_m = PlayerPrefs.GetInt("InvenNotice_m");
        }
        if (SelectGenderItem == 1)
        {
            PlayerPrefs.SetInt("InvenNotice_f", 1);
            InvenNotice_f = PlayerPrefs.GetInt("InvenNotice_f");
        }

        GameObject.Find("Main_panel").GetComponent<Main_controll>().SetInvenNotice();
    }

    GameObject Noti;
    GameObject Noti_r;

    public void Notification()
    {
        // The prefab is loaded once more as a template. SetParent keeps the world position, which
        // changes the clone's local values, so the prefab's local position and scale are copied
        // back afterwards.
        Noti_r = Resources.Load("Prefab/NOTIFICATION") as GameObject;
        Noti = Instantiate(Resources.Load("Prefab/NOTIFICATION")) as GameObject;
        Noti.transform.SetParent(GameObject.Find("Money_panel").transform);
        Noti.transform.localPosition = Noti_r.transform.localPosition;
        Noti.transform.localScale = Noti_r.transform.localScale;
    }

    public Text[] GroupTitle;
    public Text[] SoloTitle;
    public Text point;
    public GameObject point_img;
    public Text notifi_text;
    public Text woman_t;
    public Text man_t;
    public Text contest_t;

    public static InApp_controller _InApp_controller;

    /// <summary>
    /// Plays the button sound and clears the static result indexes before destroying the panel, so
    /// a later panel starts from item 0.
    /// </summary>
    public void Exit()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        ResultHair_N = 0;
        ResultClo_N = 0;
        Destroy(this.gameObject);
    }
}
