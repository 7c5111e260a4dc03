/*
 * Drives a management screen with a company tab and a group tab. Their labels, bars and rank badge
 * are filled from PlayerPrefs keys, most of them suffixed with the current group index
 * IdolGroup.NowGroup_N. Start must run first, because it fetches the sibling manage_Group and
 * manage_Trainee components and a setIdolsinOffice component that later methods use. GroupBtn and
 * CompanyBtn are the entry points: the group path builds the thumbnail strip, then SetGroupText
 * sums member fans into AllFanAverage, which SetRankImg turns into a badge. Expulsion removes a
 * group by moving later groups' keys down one index, logs a history line and reselects group 0.
 */
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine;
using System;
using System.Text;

/// <summary>
/// Static fields here are shared with other screens and with every instance of this class. Private
/// fields hold cached values and the prefab and instance pairs used while spawning UI rows.
/// </summary>
public class manage_company : MonoBehaviour
{
    public Image ExpBar;

    public Text HistoryInfo_t;

    public GameObject IdolGroup_Parent;
    /// <summary>
    /// Sibling component on this GameObject, fetched in Start. SelectGroup_Btn refills its
    /// Idol_Numbers list, and SetGroupText then reads that list by member position.
    /// </summary>
    private manage_Group _manage_Group;
    private manage_Trainee _manage_trainee;
    /// <summary>
    /// Fetched in Start from the active office object, or else from a spawned IDOLHOME or CAFETERIA
    /// clone. SelectGroup_Btn saves and reloads idol positions through it.
    /// </summary>
    private setIdolsinOffice _setIdolsinOffice;


    /// <summary>
    /// Cached names of group indices 0 to 2 only, refreshed by SetGroupNameLenght from the
    /// GroupName_ keys.
    /// </summary>
    public static string GroupName_0;
    public static string GroupName_1;
    public static string GroupName_2;

    /// <summary>
    /// Count of existing groups. Start forces it to 1 before the first group exists, while
    /// SetGroupsThumnails and Expulsion reload it from the NumOfGroups key.
    /// </summary>
    public static int NumOfGroups;
    /// <summary>
    /// Number of group slots shown in the strip. Slots from NumOfGroups up to this limit get empty
    /// placeholders, and an add button follows them while the limit is below 5.
    /// </summary>
    public static int Group_N_limit;

    /// <summary>
    /// Sum of the current group's member fan counts, rebuilt on every SetGroupText call.
    /// </summary>
    public static long AllFan;
    /// <summary>
    /// AllFan divided by the member count with long division, so the fraction is dropped before the
    /// value is stored as a float. SetRankImg picks the badge from this value.
    /// </summary>
    public static float AllFanAverage;


    public static string CompanyName;
    public static int Operate_year;
    public static int Operate_month;

    // text region
    public Text Level_t;
    public Text Exp_t;

    public Text CompanyTotalProfit_t;
    public Text CompanyTotalAlbumSales_t;
    public Text NumofGroup_t;


    public Text CompanyName_t;
    public Text CompanyOperatingPeriod_t;
    public Text Remaintime_t;
    public Text Contranct_t;

    public Text Group_TotalProfit_t;
    public Text Group_AlbumSale_t;
    public Text NowGroupName_t;
    public Text GroupFan_t;
    public Text GroupFanRank_t;
    public Text FanClubName_t;

    public Text All_RS;
    public Text All_MS;
    public Text All_YV;
    public Text All_RS_t;
    public Text All_MS_t;
    public Text All_YV_t;

    /// <summary>
    /// Contract progress bar for the current group, filled from the stored contract year and month
    /// over a span of 48 months.
    /// </summary>
    public Image Timebar;

    public static string FanClubName;

    public static long Group_TotalProfit;
    public static long Group_TotalAlbum;
    /// <summary>
    /// Years and months left on the contract, derived in SetGroupText from the same stored values
    /// as Timebar.
    /// </summary>
    private int remainYear;
    private int remainMonth;

    private int Company_Lv;
    /// <summary>
    /// Experience toward the next level. The bar and the label both treat 50 as the full amount.
    /// </summary>
    private float Company_Exp;
    public static long TotalProfit;
    public static long TotalAlbum;

    /// <summary>
    /// Newline-separated history log as stored under CompanyHistory_st. Its first entry defaults to
    /// a single dot when the key is unset.
    /// </summary>
    public static string CompanyHistory_st;
    /// <summary>
    /// Result of splitting CompanyHistory_st on newlines. CompanyHistory_Setting creates one
    /// history row per element.
    /// </summary>
    public static string[] Cuttinghistory_t;
    public static string CompanyStartTime;
    /// <summary>
    /// img is the row just spawned and img_t the loaded prefab whose scale is copied onto it. img_x
    /// and img_y hold the position of the first row.
    /// </summary>
    GameObject img;
    GameObject img_t;
    float img_x;
    float img_y;

    public GameObject img_parent;
    public GameObject history_scroll;

    public Text deletehistoryBtnT;

    /// <summary>
    /// Holds year and month joined by a comma, such as 2,5, as built by
    /// Static_CompanyOperateP_setting. Expulsion writes this value in front of the colon of each
    /// history entry.
    /// </summary>
    public static string CompanyOperatingPeriod; //스태틱으로 넣어서 오피스에서 불러오도록 수정함. 하이어에 있음.

    /// <summary>
    /// TotalProfit_text receives the unit-banded string for language keys 1, 4, 5 and 6 before it
    /// is copied to CompanyTotalProfit_t.
    /// </summary>
    string TotalProfit_text;
    string GroupProfit_text;

    /// <summary>
    /// Rank_img shows either a band sprite or an animated mark. Rank_plus_img is the sub-band
    /// overlay, hidden by setting its color to clear.
    /// </summary>
    public Image Rank_img;
    public Image Rank_plus_img;
    public static List<string> CompanyHistory_list = new List<string>();


    /// <summary>
    /// Each pair is a spawned thumbnail and the prefab it came from. The prefab's local scale is
    /// copied onto the instance after parenting.
    /// </summary>
    GameObject IdolGroup_obj;
    GameObject IdolGroup_r;

    GameObject IdolGroupEmpty;
    GameObject IdolGroupEmpty_r;

    GameObject IdolGroupPlus;
    GameObject IdolGroupPlus_r;

    /// <summary>
    /// Left edge and vertical position of the thumbnail strip. They are set inside the first
    /// thumbnail loop and reused when the empty slots and the add button are placed.
    /// </summary>
    float IdolGroup_r_Px;
    float IdolGroup_r_Py;

    string[] member_Numbers;
    string[] member_Rank;
    string[] member_Name;
    string[] member_Sex;


    /// <summary>
    /// Sized to NumOfGroups in Start and again after Expulsion. Expulsion_Notice reads the entry at
    /// the current group index.
    /// </summary>
    public static string[] Idol_Numbers_List;

    /// <summary>
    /// Loop counters kept as fields; the member-shifting loops in Expulsion use them.
    /// </summary>
    int q ; // 그룹
    int w ; // 멤버



    /// <summary>
    /// False on a fresh instance. Expulsion calls SelectGroup_Btn only while this is false and then
    /// sets it, so later removals on the same instance skip that call.
    /// </summary>
    bool ChangeManageGroup;

    /// <summary>
    /// Unity runs this before the first frame. Later methods rely on the components it fetches, and
    /// it clears GroupOn_b so that the next GroupBtn rebuilds the thumbnail strip.
    /// </summary>
    public void Start()
    {
        // 첫 점프
        if (Trainee_select.MadeFirstGroup == 0)
        {
            // No group has been made yet, so the strip is set up for a single slot. The limit is
            // also written to PlayerPrefs under the key that SetGroupsThumnails reads.
            NumOfGroups = 1;
            Group_N_limit = 1;
            PlayerPrefs.SetInt("Group_N_limit", Group_N_limit);
            // Reads back the value just written, so Group_N_limit stays 1.
            Group_N_limit = PlayerPrefs.GetInt("Group_N_limit");
        }

        // Sized from NumOfGroups as it stands now. Once the first group exists, that is whatever
        // value the static already holds, because this method assigns it only on the first-run
        // path.
        Idol_Numbers_List = new string[NumOfGroups];

        //info text
        HistoryInfo_t.text = string.Format("{0}", text_controll.data[1426][setting_controll.lang_int]);

        // Prefers the office object when it is active. Otherwise it searches for spawned room
        // clones by name.
        if (Main_controll.OFFICE_OBj.activeInHierarchy)
        {
            _setIdolsinOffice = Main_controll.OFFICE_OBj.GetComponent<setIdolsinOffice>();
        }
        else
        {
            if (GameObject.Find("IDOLHOME(Clone)"))
            {
                _setIdolsinOffice = GameObject.Find("IDOLHOME(Clone)").GetComponent<setIdolsinOffice>();
            }
            // Both clones are checked in turn, so if both exist the CAFETERIA component replaces
            // the IDOLHOME one. If neither exists and the office is inactive, the field stays
            // unset.
            if (GameObject.Find("CAFETERIA(Clone)"))
            {
                _setIdolsinOffice = GameObject.Find("CAFETERIA(Clone)").GetComponent<setIdolsinOffice>();
            }
        }

        // Both components are looked up on this same GameObject; GetComponent returns null if one
        // is absent.
        _manage_Group = GetComponent<manage_Group>();
        _manage_trainee = GetComponent<manage_Trainee>();

        SetGroupNameLenght();

        manage_controll.GroupOn_b = false;

        deletehistoryBtnT.text = string.Format("{0}", text_controll.data[1380][setting_controll.lang_int]);

    }

    /// <summary>
    /// Reads the name of the group at IdolGroup.NowGroup_N. An unset key reads back as an empty
    /// string, giving an empty label.
    /// </summary>
    public void SetGroupNameT()
    {
        //set Group name text
        string GroupName_str = PlayerPrefs.GetString("GroupName_" + IdolGroup.NowGroup_N);

        NowGroupName_t.text = string.Format("{0}", GroupName_str);
    }

    /// <summary>
    /// Fills the group tab for IdolGroup.NowGroup_N in a fixed order: contract bar and remaining
    /// time, name, fan total and average, profit, album sales, fan club name, rank badge, then the
    /// three new_all figures. SelectGroup_Btn must fill _manage_Group.Idol_Numbers for this group
    /// first, because the fan loop indexes it by member position.
    /// </summary>
    public void SetGroupText()

    {
        //set contract text
        Contranct_t.text = string.Format("{0}", text_controll.data[1350][setting_controll.lang_int]);

        //set Timebar
        date_controll.month = PlayerPrefs.GetInt("month_" + IdolGroup.NowGroup_N, 1);
        // When the group's keys are unset, the defaults are month 1 and contract year 0.
        date_controll.ContractYear = PlayerPrefs.GetInt("ContractYear" + IdolGroup.NowGroup_N, 0);
        // Elapsed months are (ContractYear - 1) * 12 + month out of 48, and the bar shows the
        // remainder. Example: year 2, month 5 gives 17/48, so the fill is about 0.646. With the
        // defaults (year 0, month 1) the computed value exceeds 1, and Unity clamps fillAmount to
        // the 0 to 1 range.
        Timebar.fillAmount = 1f - ((float)(date_controll.ContractYear - 1) * (float)12 + (float)date_controll.month) / 48f;

        // Counts down from a four-year contract. For year 2, month 5 this gives 2 years and 8
        // months.
        remainYear = 4 - date_controll.ContractYear;
        remainMonth = 13 - date_controll.month;
        // Language keys 1, 4, 5 and 6 put the years before the months. Keys 2 and 3 reorder the
        // same arguments so the months come first and the prefix text comes last. Any other
        // language key leaves Remaintime_t as it was.
        if (setting_controll.lang_int == "1" | setting_controll.lang_int == "4" | setting_controll.lang_int == "5" | setting_controll.lang_int == "6")
        {
            Remaintime_t.text = string.Format("{0} {1}{2} {3}{4}", text_controll.data[1351][setting_controll.lang_int], remainYear, text_controll.data[389][setting_controll.lang_int], remainMonth, text_controll.data[1352][setting_controll.lang_int]);
        }
        if (setting_controll.lang_int == "2" || setting_controll.lang_int == "3")
        {
            Remaintime_t.text = string.Format("{3}{4} {1}{2}  {0}", text_controll.data[1351][setting_controll.lang_int], remainYear, text_controll.data[389][setting_controll.lang_int], remainMonth, text_controll.data[1352][setting_controll.lang_int]);
        }

        SetGroupNameT();


        AllFan = 0;
        // Member count for this group. The loop reads that many entries from
        // _manage_Group.Idol_Numbers.
        int membersN = PlayerPrefs.GetInt("NumofIdols_" + IdolGroup.NowGroup_N);
        for (int i = 0; i < membersN; i++)
        {
            // Each member's fan count is stored as a string under that member's number.
            // float.Parse throws FormatException if the key is unset, since the empty string is
            // not a number.
            string fan_str = PlayerPrefs.GetString("Char_N_" + this._manage_Group.Idol_Numbers[i] + "_fan");
            float fan_f = float.Parse(fan_str);
            // Truncated toward zero before it is added, so 1234.9 fans counts as 1234.
            AllFan += (long)(fan_f);
        }
        GroupFan_t.text = string.Format("{0:n0} {1}", AllFan, text_controll.data[156][setting_controll.lang_int]);
        // A sum above 999,999,999,999,999,999 shows a fixed capped label. The check below shows
        // that same capped label for a sum under -100.
        if (AllFan > 999999999999999999L)
        {
            GroupFan_t.text = string.Format("999,999,999,999,999,999+ {0}", text_controll.data[156][setting_controll.lang_int]);
        }
        if (AllFan < -100)
        {
            GroupFan_t.text = string.Format("999,999,999,999,999,999+ {0}", text_controll.data[156][setting_controll.lang_int]);
        }

        // The long division happens before the float conversion, so 1,000 fans over 3 members
        // stores 333. The member count must be at least 1 here, because long division by zero
        // throws DivideByZeroException.
        AllFanAverage = AllFan / membersN;
        // Stored per group as a string, so the average can be read back without summing the
        // members again.
        PlayerPrefs.SetString("AllFanAverage_" + IdolGroup.NowGroup_N, AllFanAverage.ToString()) ;

        // Reads this group's profit key and fills Group_TotalProfit_t before the album line is
        // set.
        GroupMoneySetting();

        //set album profit

        string P = PlayerPrefs.GetString("all_RS_" + IdolGroup.NowGroup_N, "0");
        // Album sales are stored as a string (default 0), parsed as a float and then truncated to
        // long.
        float profit = float.Parse(P);
        Group_TotalAlbum = (long)profit;

        Group_AlbumSale_t.text = string.Format("{0:n0}{1}", Group_TotalAlbum, text_controll.data[461][setting_controll.lang_int]);


        //set Fan club name
        FanClubName = PlayerPrefs.GetString("FanClubName_" + IdolGroup.NowGroup_N);
        // An unset key gives an empty fan club label.
        FanClubName_t.text = string.Format("{0}", FanClubName);

        //set group rank 
        SetRankImg();
        //set information numbers

        float new_all_RS_f = PlayerPrefs.GetFloat("new_all_RS_" + IdolGroup.NowGroup_N);
        float new_all_MS_f = PlayerPrefs.GetFloat("new_all_MS_" + IdolGroup.NowGroup_N);
        float new_all_YV_f = PlayerPrefs.GetFloat("new_all_YV_" + IdolGroup.NowGroup_N);
        // Each figure shows with thousands separators only when it is above 0 and at most 1e18.
        // Zero, values from -100 to 0, and unset keys show a dash. RS uses the same unit text as
        // album sales, while MS and YV share a second unit text.
        if (new_all_RS_f > 0 && new_all_RS_f <= 1e+18f)
        {
            All_RS_t.text = string.Format("{0:n0}{1}", new_all_RS_f, text_controll.data[461][setting_controll.lang_int]);
        }
        else
        {
            All_RS_t.text = string.Format("-");

        }

        if (new_all_MS_f > 0&& new_all_MS_f <= 1e+18f)
        {
            All_MS_t.text = string.Format("{0:n0}{1}", new_all_MS_f, text_controll.data[463][setting_controll.lang_int]);
        }
        else
        {
            All_MS_t.text = string.Format("-");

        }



        if (new_all_YV_f > 0 && new_all_YV_f <= 1e+18f)
        {
            All_YV_t.text = string.Format("{0:n0}{1}", new_all_YV_f, text_controll.data[463][setting_controll.lang_int]);
        }
        else
        {
            All_YV_t.text = string.Format("-");

        }


        // These checks run after the range checks above, so for values above 1e18 or below -100
        // they replace the dash with an 18-nines cap.
        if (new_all_RS_f > 1e+18f)
        {
            All_RS_t.text = string.Format("999999999999999999{0}", text_controll.data[461][setting_controll.lang_int]);
        }

        if (new_all_MS_f > 1e+18f)
        {
            All_MS_t.text = string.Format("999999999999999999{0}", text_controll.data[463][setting_controll.lang_int]);
        }

        if (new_all_YV_f > 1e+18f)
        {
            All_YV_t.text = string.Format("999999999999999999{0}", text_controll.data[463][setting_controll.lang_int]);
        }

        if (new_all_RS_f < -100f)
        {
            All_RS_t.text = string.Format("999999999999999999{0}", text_controll.data[461][setting_controll.lang_int]);
        }

        if (new_all_MS_f < -100f)
        {
            All_MS_t.text = string.Format("999999999999999999{0}", text_controll.data[463][setting_controll.lang_int]);
        }

        if (new_all_YV_f < -100f)
        {
            All_YV_t.text = string.Format("999999999999999999{0}", text_controll.data[463][setting_controll.lang_int]);
        }
    }

    /// <summary>
    /// Fills the company tab with name, level and experience, group count, operating period,
    /// history rows, total profit and album sales. It reads only global keys, not the per-group
    /// ones, so its result does not depend on IdolGroup.NowGroup_N.
    /// </summary>
    public void SetCompanyText()

    {
        //set company name
        CompanyName = PlayerPrefs.GetString("CompanyName");

        CompanyName_t.text = string.Format("{0}", CompanyName);

        //set level
        Company_Lv = PlayerPrefs.GetInt("Company_Lv");
        // Unset keys read as level 0 and experience 0.
        Company_Exp = PlayerPrefs.GetFloat("Company_Exp");

        Level_t.text = string.Format("{0:n0}", Company_Lv);
        // Fraction of 50: 20 experience gives a bar at 0.4 and the label 20/50.
        ExpBar.fillAmount = Company_Exp / 50f;
        Exp_t.text = string.Format("{0}/50", Company_Exp);

        //set number of group
        NumofGroup_t.text = string.Format("{0}", NumOfGroups);

        //set C oper

        CompanyOperateP_setting();

        //set C his


        CompanyHistory_Setting();


        //set money value
        CompanyMoneySetting();


        //set album sales
        TotalAlbum = 0;
        // The album total is stored as a string, with 0 as the default.
        string TotalRS = PlayerPrefs.GetString("CompanyTotalRS", "0");
        // Any stored value of one character or less, including an empty string, is replaced with
        // 0. This keeps long.Parse from being handed an empty string.
        if (TotalRS.Length <= 1)
        {
            TotalRS = "0";
        } // 값이 없을 시 0으로 겹쳐서 만들기

        // TotalAlbum was reset to 0 just above, so this line sets it to the parsed value.
        TotalAlbum += long.Parse(TotalRS);
        // Values above the cap are clamped. The assignment after this block still runs, so the
        // label ends up showing the clamped value with separators.
        if (TotalAlbum > 999999999999999999L)
        {

            TotalAlbum = 999999999999999999L;

            CompanyTotalAlbumSales_t.text = string.Format("999999999999999999{0}", text_controll.data[461][setting_controll.lang_int]);
        }

        CompanyTotalAlbumSales_t.text = string.Format("{0:n0}{1}", TotalAlbum, text_controll.data[461][setting_controll.lang_int]);

    }


    /// <summary>
    /// Asks for confirmation before the history is cleared by creating the ReallyExpulsion popup
    /// with ReallyExpulsion.Expulsion_N set to 5. Expulsion_Notice creates the same prefab with the
    /// value 3.
    /// </summary>
    public void ReallyDestroyHistory()
    {
        //팝업 띄우고

        ReallyExpulsion.Expulsion_N = 5;
        GameObject FantasyBox;
        GameObject FantasyBoxXY;
        // GameObject.Find returns null when no active object named Main_panel exists, and the
        // SetParent call below would then fail.
        GameObject Main_panel = GameObject.Find("Main_panel");
        FantasyBoxXY = (GameObject)Resources.Load("Prefab/ReallyExpulsion");
        FantasyBox = (GameObject)Instantiate(Resources.Load("Prefab/ReallyExpulsion"));
        // SetParent keeps the world position by default, so the prefab's local position and scale
        // are copied back afterward to place the popup as the prefab defines it.
        FantasyBox.transform.SetParent(Main_panel.transform);
        FantasyBox.transform.localPosition = FantasyBoxXY.transform.localPosition;
        FantasyBox.transform.localScale = FantasyBoxXY.transform.localScale;

    }
    /// <summary>
    /// Keeps only the first newline-separated entry of the history and redraws the rows. Example: a
    /// dot followed by a newline and 2,5:Alpha=3 becomes just the dot, which leaves one row.
    /// </summary>
    public void DestoryHistory()
    {

        // The dot default gives an unset history a first entry to keep.
        CompanyHistory_st = PlayerPrefs.GetString("CompanyHistory_st", ".");
        string[] MultyCompanyHistory_st = CompanyHistory_st.Split('\n');

        PlayerPrefs.SetString("CompanyHistory_st", MultyCompanyHistory_st[0]);
        CompanyHistory_Setting();

    }



    /// <summary>
    /// Rebuilds the history list under img_parent. It removes the old rows, spawns one History_img
    /// row per newline-separated entry, and sizes the scroll content to match.
    /// </summary>
    public void CompanyHistory_Setting()
    {

        // Destroy is delayed until after the current update loop, so the old rows still exist
        // while the new ones are added in this frame.
        foreach (Transform child in img_parent.transform)
        {
            GameObject.Destroy(child.gameObject);
        }

        CompanyHistory_st = PlayerPrefs.GetString("CompanyHistory_st", ".");
        // A string with no newline yields one element, so at least one row is spawned even for the
        // default dot.
        Cuttinghistory_t = CompanyHistory_st.Split('\n');

        img_x = 12f;
        img_y = 792f;

        for (int i = 0; i < Cuttinghistory_t.Length; i++)
        {
            img_t = (GameObject)Resources.Load("Prefab/MANAGE/History_img");
            img = (GameObject)Instantiate(Resources.Load("Prefab/MANAGE/History_img"));
            img.transform.SetParent(img_parent.transform);
            // Rows step down 116.6 units from y 792, so the fourth row (i = 3) sits at y 442.2.
            img.transform.localPosition = new Vector3(img_x, img_y - (116.6f * i), 0f);
            img.transform.localScale = img_t.transform.localScale;
            // The name ends with the row's index in Cuttinghistory_t.
            img.name = "History_img/" + i;
            // Set on every pass, so the final height is (entries - 1) * 130. Four entries give
            // 390; a single entry gives 0.
            history_scroll.GetComponent<RectTransform>().sizeDelta = new Vector2(1679, i * 130);
            // 화면 스크롤

        }
    }

    /// <summary>
    /// Refreshes CompanyOperatingPeriod, then writes the operating-period label. Language keys 1,
    /// 4, 5 and 6 put the year first, and keys 2, 3, 7, 8 and 9 put the month first. Any other key
    /// leaves the label unchanged.
    /// </summary>
    public void CompanyOperateP_setting()
    {
        Static_CompanyOperateP_setting();
        if (setting_controll.lang_int == "1" | setting_controll.lang_int == "4" | setting_controll.lang_int == "5" | setting_controll.lang_int == "6")
        {

            CompanyOperatingPeriod_t.text = string.Format("{0}{1} {2}{3}", Operate_year, text_controll.data[389][setting_controll.lang_int], Operate_month, text_controll.data[390][setting_controll.lang_int]);


        }
        if (setting_controll.lang_int == "2" | setting_controll.lang_int == "3" | setting_controll.lang_int == "7" | setting_controll.lang_int == "8" | setting_controll.lang_int == "9")
        {
            CompanyOperatingPeriod_t.text = string.Format("{0}{1} {2}{3}", Operate_month, text_controll.data[390][setting_controll.lang_int], Operate_year, text_controll.data[389][setting_controll.lang_int]);
        }
    }


    public static void Static_CompanyOperateP_setting() // 작업을 단순화 하기 위해 기존의 컴판니 오퍼레이트피 셋팅을 스테틱으로 바꾸고 다른 레이블에서도 불러올 수 있게 함. 현재 하이어에 존재.
    {
        // When the keys are unset, the defaults are year 0 and month 1.
        int Operate_year = PlayerPrefs.GetInt("Operate_year", 0);
        int Operate_month = PlayerPrefs.GetInt("Operate_month", 1);

        // Produces year and month joined by a comma, such as 0,1 on a fresh save. Expulsion puts
        // this text in front of the colon of its history entry.
        CompanyOperatingPeriod = string.Format("{0},{1}", Operate_year, Operate_month);
    }

    /// <summary>
    /// Formats the company's total profit into CompanyTotalProfit_t. For language keys 1, 4, 5 and
    /// 6 the amount is split into units of 10^12, 10^8 and 10^4, labeled with Money_controll.jo_s,
    /// eok_s and man_s. Other languages split by 10^9, 10^6 and 10^3 and use the same unit strings.
    /// Lower parts that are zero are dropped, and totals above 999,999,999,999,999,999 are clamped
    /// at the end.
    /// </summary>
    public void CompanyMoneySetting()
    {

        // Reloads the language key from PlayerPrefs, replacing the static
        // setting_controll.lang_int before the branch below reads it.
        setting_controll.lang_int = PlayerPrefs.GetString("lang_int");

        // Stored as a string with 0 as the default. long.Parse throws if the value is anything
        // other than an integer within long range.
        string I = PlayerPrefs.GetString("TotalProfit", "0");

        TotalProfit = long.Parse(I);

        if (setting_controll.lang_int == "1" | setting_controll.lang_int == "4" | setting_controll.lang_int == "5" | setting_controll.lang_int == "6")
        {


            // C# % keeps the sign of the dividend. MokB is the part below 10^12, MokB2 the part
            // below 10^8, and MokB3 the part below 10^4; dividing each by the next unit gives that
            // unit's count. Example: 1,234,567,890,123 gives 1, MokB/10^8 = 2,345, MokB2/10^4 =
            // 6,789 and MokB3 = 123.
            long MokB = TotalProfit % 1000000000000L;
            long MokB2 = TotalProfit % 100000000L;
            long MokB3 = TotalProfit % 10000L;
            long MokB4 = TotalProfit % 1L;

            // For negative totals the remainders are negative too, so the lower parts are
            // multiplied by -1 and only the leading count keeps the minus sign.
            if (TotalProfit <= -1000000000000L)
            {
                // The ifs run in sequence, and later ones overwrite earlier ones. MokB == 0
                // implies MokB2 == 0, and MokB2 == 0 implies MokB3 == 0, so the last matching case
                // gives the most trimmed form. When MokB3 is not 0, all four parts are shown.
                if (MokB3 == 0) // 일만 - 이 외
                {
                    TotalProfit_text = string.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5}{6}", TotalProfit / 1000000000000L, Money_controll.jo_s, MokB / 100000000L * -1, Money_controll.eok_s, MokB2 / 10000L * -1, Money_controll.man_s, text_controll.G_text);
                }
                if (MokB2 == 0) // 일억 - 이 외
                {
                    TotalProfit_text = string.Format("{0:n0}{1} {2:n0}{3}{4}", TotalProfit / 1000000000000L, Money_controll.jo_s, MokB / 100000000L * -1, Money_controll.eok_s, text_controll.G_text);
                }
                if (MokB == 0)
                {
                    TotalProfit_text = string.Format("{0:n0}{1}{2}", TotalProfit / 1000000000000L, Money_controll.jo_s, text_controll.G_text);
                }


                if (MokB3 != 0 && MokB2 != 0 && MokB != 0)
                {
                    TotalProfit_text = string.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5} {6:n0}{7}", TotalProfit / 1000000000000L, Money_controll.jo_s, MokB / 100000000L * -1, Money_controll.eok_s, MokB2 / 10000L * -1, Money_controll.man_s, MokB3 * -1, text_controll.G_text);
                }
            }


            // Example: -150,000,000 gives -1 for the 10^8 count and MokB2 = -50,000,000, which
            // becomes 5,000 for the 10^4 count after negation. MokB3 is 0, so the text is -1
            // eok_s, then 5,000 man_s, then G_text.
            if (TotalProfit > -1000000000000L && TotalProfit <= -100000000)
            {
                if (MokB3 == 0)
                {
                    TotalProfit_text = string.Format("{0:n0}{1} {2:n0}{3}{4}", TotalProfit / 100000000L, Money_controll.eok_s, MokB2 / 10000L * -1, Money_controll.man_s, text_controll.G_text);
                }
                if (MokB2 == 0)
                {

                    TotalProfit_text = string.Format("{0:n0}{1}{2}", TotalProfit / 100000000L, Money_controll.eok_s, text_controll.G_text);
                }

                if (MokB3 != 0 && MokB2 != 0)
                {
                    TotalProfit_text = string.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5}", TotalProfit / 100000000L, Money_controll.eok_s, MokB2 / 10000L * -1, Money_controll.man_s, MokB3 * -1, text_controll.G_text);
                }
            }

            // Example: -50,123 gives -5 with man_s, followed by 123 after MokB3 is negated;
            // -50,000 gives -5 with man_s and G_text.
            if (TotalProfit > -100000000 && TotalProfit <= -10000)
            {
                if (MokB3 == 0)
                {

                    TotalProfit_text = string.Format("{0:n0}{1}{2}", TotalProfit / 10000L, Money_controll.man_s, text_controll.G_text);
                }
                else
                {
                    TotalProfit_text = string.Format("{0:n0}{1} {2:n0}{3}", TotalProfit / 10000L, Money_controll.man_s, MokB3 * -1, text_controll.G_text);
                }
            }

            // Between -9,999 and -1 the number is shown alone, without G_text.
            if (0 > TotalProfit && TotalProfit > -10000)
            {
                TotalProfit_text = string.Format("{0:n0}", TotalProfit);
            }

            //plus part
            if (TotalProfit >= 1000000000000L)
            {
                // Positive totals go through the same nested checks without sign correction. For
                // example, 1,234,567,890,123 ends in the last case with all four parts.
                if (MokB3 == 0) // 일만 - 이 외
                {

                    TotalProfit_text = string.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5}{6}", TotalProfit / 1000000000000L, Money_controll.jo_s, MokB / 100000000L, Money_controll.eok_s, MokB2 / 10000L, Money_controll.man_s, text_controll.G_text);
                }
                if (MokB2 == 0) // 일억 - 이 외
                {
                    TotalProfit_text = string.Format("{0:n0}{1} {2:n0}{3}{4}", TotalProfit / 1000000000000L, Money_controll.jo_s, MokB / 100000000L, Money_controll.eok_s, text_controll.G_text);
                }
                if (MokB == 0)
                {
                    TotalProfit_text = string.Format("{0:n0}{1}{2}", TotalProfit / 1000000000000L, Money_controll.jo_s, text_controll.G_text);
                }


                if (MokB3 != 0 && MokB2 != 0 && MokB != 0)
                {
                    TotalProfit_text = string.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5} {6:n0}{7}", TotalProfit / 1000000000000L, Money_controll.jo_s, MokB / 100000000L, Money_controll.eok_s, MokB2 / 10000L, Money_controll.man_s, MokB3, text_controll.G_text);
                }
            }


            // Example: 350,000,000 gives 3 for the 10^8 count, MokB2 = 50,000,000 and MokB3 = 0,
            // so the text is 3 eok_s, then 5,000 man_s, then G_text.
            if (TotalProfit < 1000000000000L && TotalProfit >= 100000000)
            {
                if (MokB3 == 0)
                {
                    TotalProfit_text = string.Format("{0:n0}{1} {2:n0}{3}{4}", TotalProfit / 100000000L, Money_controll.eok_s, MokB2 / 10000L, Money_controll.man_s, text_controll.G_text);
                }
                if (MokB2 == 0)
                {

                    TotalProfit_text = string.Format("{0:n0}{1}{2}", TotalProfit / 100000000L, Money_controll.eok_s, text_controll.G_text);
                }

                if (MokB3 != 0 && MokB2 != 0)
                {
                    TotalProfit_text = string.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5}", TotalProfit / 100000000L, Money_controll.eok_s, MokB2 / 10000L, Money_controll.man_s, MokB3, text_controll.G_text);
                }

            }

            // Example: 12,345 gives 1 man_s followed by 2,345; 20,000 gives 2 man_s followed by
            // G_text.
            if (TotalProfit < 100000000L && TotalProfit >= 10000)
            {

                if (MokB3 == 0)
                {

                    TotalProfit_text = string.Format("{0:n0}{1}{2}", TotalProfit / 10000L, Money_controll.man_s, text_controll.G_text);
                }
                else
                {
                    TotalProfit_text = string.Format("{0:n0}{1} {2:n0}{3}", TotalProfit / 10000L, Money_controll.man_s, MokB3, text_controll.G_text);
                }
            }

            // From 0 to 9,999 the number is shown alone, without G_text.
            if (TotalProfit >= 0 && TotalProfit < 10000)
            {
                TotalProfit_text = string.Format("{0:n0}", TotalProfit);
            }

            // TotalProfit_text is a string, so the n0 specifier has no effect and the text is
            // copied unchanged. The eight ranges above cover every long value, so one of them has
            // set it.
            CompanyTotalProfit_t.text = string.Format("{0:n0}", TotalProfit_text);

        }
        else
        {

            setting_controll.lang_int = PlayerPrefs.GetString("lang_int");
            // Other languages split by 10^9, 10^6 and 10^3. Example: 1,234,567 falls in the 10^6
            // band and gives 1 eok_s, then 234 man_s, then 567 and G_text.
            long MokB5 = TotalProfit % 1000000000L;
            long MokB6 = TotalProfit % 1000000L;
            long MokB7 = TotalProfit % 1000L;
            long MokB8 = TotalProfit % 1L;

            if (TotalProfit <= -1000000000L)
            {
                if (MokB7 == 0) // 일만 - 이 외
                {
                    CompanyTotalProfit_t.text = string.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5}{6}", TotalProfit / 1000000000L, Money_controll.jo_s, MokB5 / 1000000L, Money_controll.eok_s, MokB6 / 1000L, Money_controll.man_s, text_controll.G_text);
                }
                if (MokB6 == 0) // 일억 - 이 외
                {
                    CompanyTotalProfit_t.text = string.Format("{0:n0}{1} {2:n0}{3}{4}", TotalProfit / 1000000000L, Money_controll.jo_s, MokB5 / 1000000L, Money_controll.eok_s, text_controll.G_text);
                }
                if (MokB5 == 0)
                {
                    CompanyTotalProfit_t.text = string.Format("{0:n0}{1}{2}", TotalProfit / 1000000000L, Money_controll.jo_s, text_controll.G_text);
                }


                if (MokB7 != 0 && MokB6 != 0 && MokB5 != 0)
                {
                    CompanyTotalProfit_t.text = string.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5} {6:n0}{7}", TotalProfit / 1000000000L, Money_controll.jo_s, MokB5 / 1000000L, Money_controll.eok_s, MokB6 / 1000L, Money_controll.man_s, MokB7, text_controll.G_text);
                }
            }


            if (TotalProfit > -1000000000L && TotalProfit <= -1000000)
            {
                if (MokB7 == 0)
                {
                    CompanyTotalProfit_t.text = string.Format("{0:n0}{1} {2:n0}{3}{4}", TotalProfit / 1000000L, Money_controll.eok_s, MokB6 / 1000L * -1, Money_controll.man_s, text_controll.G_text);
                }
                if (MokB6 == 0)
                {

                    CompanyTotalProfit_t.text = string.Format("{0:n0}{1}{2}", TotalProfit / 1000000L, Money_controll.eok_s, text_controll.G_text);
                }

                if (MokB7 != 0 && MokB6 != 0)
                {
                    CompanyTotalProfit_t.text = string.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5}", TotalProfit / 1000000L, Money_controll.eok_s, MokB6 / 1000L * -1, Money_controll.man_s, MokB7 * -1, text_controll.G_text);
                }
            }

            if (TotalProfit > -1000000 && TotalProfit <= -1000)
            {
                if (MokB7 == 0)
                {

                    CompanyTotalProfit_t.text = string.Format("{0:n0}{1}{2}", TotalProfit / 1000L, Money_controll.man_s, text_controll.G_text);
                }
                else
                {
                    CompanyTotalProfit_t.text = string.Format("{0:n0}{1} {2:n0}{3}", TotalProfit / 1000L, Money_controll.man_s, MokB7 * -1, text_controll.G_text);
                }
            }

            // In this branch the small ranges from -999 to 999 still append G_text.
            if (0 > TotalProfit && TotalProfit > -1000)
            {
                CompanyTotalProfit_t.text = string.Format("{0:n0}{1}", TotalProfit, text_controll.G_text);
            }

            //plus part
            if (TotalProfit >= 1000000000L)
            {
                if (MokB7 == 0) // 일만 - 이 외
                {

                    CompanyTotalProfit_t.text = string.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5}{6}", TotalProfit / 1000000000L, Money_controll.jo_s, MokB5 / 1000000L, Money_controll.eok_s, MokB6 / 1000L, Money_controll.man_s, text_controll.G_text);
                }
                if (MokB6 == 0) // 일억 - 이 외
                {
                    CompanyTotalProfit_t.text = string.Format("{0:n0}{1} {2:n0}{3}{4}", TotalProfit / 1000000000L, Money_controll.jo_s, MokB5 / 1000000L, Money_controll.eok_s, text_controll.G_text);
                }
                if (MokB5 == 0)
                {
                    CompanyTotalProfit_t.text = string.Format("{0:n0}{1}{2}", TotalProfit / 1000000000L, Money_controll.jo_s, text_controll.G_text);
                }


                if (MokB7 != 0 && MokB6 != 0 && MokB5 != 0)
                {
                    CompanyTotalProfit_t.text = string.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5} {6:n0}{7}", TotalProfit / 1000000000L, Money_controll.jo_s, MokB5 / 1000000L, Money_controll.eok_s, MokB6 / 1000L, Money_controll.man_s, MokB7, text_controll.G_text);
                }
            }


            if (TotalProfit < 1000000000L && TotalProfit >= 1000000)
            {
                if (MokB7 == 0)
                {
                    CompanyTotalProfit_t.text = string.Format("{0:n0}{1} {2:n0}{3}{4}", TotalProfit / 1000000L, Money_controll.eok_s, MokB6 / 1000L, Money_controll.man_s, text_controll.G_text);
                }
                if (MokB6 == 0)
                {

                    CompanyTotalProfit_t.text = string.Format("{0:n0}{1}{2}", TotalProfit / 1000000L, Money_controll.eok_s, text_controll.G_text);
                }

                if (MokB7 != 0 && MokB6 != 0)
                {
                    CompanyTotalProfit_t.text = string.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5}", TotalProfit / 1000000L, Money_controll.eok_s, MokB6 / 1000L, Money_controll.man_s, MokB7, text_controll.G_text);
                }

            }

            if (TotalProfit < 1000000L && TotalProfit >= 1000)
            {

                if (MokB7 == 0)
                {

                    CompanyTotalProfit_t.text = string.Format("{0:n0}{1}{2}", TotalProfit / 1000L, Money_controll.man_s, text_controll.G_text);
                }
                else
                {
                    CompanyTotalProfit_t.text = string.Format("{0:n0}{1} {2:n0}{3}", TotalProfit / 1000L, Money_controll.man_s, MokB7, text_controll.G_text);
                }
            }

            if (TotalProfit >= 0 && TotalProfit < 1000)
            {
                CompanyTotalProfit_t.text = string.Format("{0:n0}{1}", TotalProfit, text_controll.G_text);
            }
        }

        // The clamp is applied after formatting: the label is replaced with the capped text and
        // the static total is lowered to the cap. long reaches about 9.2e18, so stored values
        // between the cap and that limit can arrive here.
        if (TotalProfit > 999999999999999999L)
        {
            TotalProfit = 999999999999999999L;

            CompanyTotalProfit_t.text = string.Format("999999999999999999{0}", text_controll.G_text);
        }
    }

    /// <summary>
    /// Formats the current group's total profit into Group_TotalProfit_t. It reads the key
    /// Group_TotalProfit_ plus IdolGroup.NowGroup_N, defaulting to 0, and ends with the same clamp
    /// as CompanyMoneySetting.
    /// </summary>
    public void GroupMoneySetting()
    {

        setting_controll.lang_int = PlayerPrefs.GetString("lang_int");

        string I = PlayerPrefs.GetString("Group_TotalProfit_" + IdolGroup.NowGroup_N, "0");

        // long.Parse throws if the stored value is anything other than an integer within long
        // range.
        Group_TotalProfit = long.Parse(I);

        if (setting_controll.lang_int == "1" | setting_controll.lang_int == "4" | setting_controll.lang_int == "5" | setting_controll.lang_int == "6")
        {


            long MokB = Group_TotalProfit % 1000000000000L;
            long MokB2 = Group_TotalProfit % 100000000L;
            long MokB3 = Group_TotalProfit % 10000L;
            long MokB4 = Group_TotalProfit % 1L;

            if (Group_TotalProfit <= -1000000000000L)
            {
                if (MokB3 == 0) // 일만 - 이 외
                {
                    GroupProfit_text = string.Format("{0:n0}조 {1:n0}억 {2:n0}만", Group_TotalProfit / 1000000000000L, MokB / 100000000L * -1, MokB2 / 10000L * -1);
                }
                if (MokB2 == 0) // 일억 - 이 외
                {
                    GroupProfit_text = string.Format("{0:n0}조 {1:n0}억", Group_TotalProfit / 1000000000000L, MokB / 100000000L * -1);
                }
                if (MokB == 0)
                {
                    GroupProfit_text = string.Format("{0:n0}조", Group_TotalProfit / 1000000000000L);
                }


                if (MokB3 != 0 && MokB2 != 0 && MokB != 0)
                {
                    GroupProfit_text = string.Format("{0:n0}조 {1:n0}억 {2:n0}만 {3:n0}", Group_TotalProfit / 1000000000000L, MokB / 100000000L * -1, MokB2 / 10000L * -1, MokB3 * -1, MokB4);
                }
            }


            if (Group_TotalProfit > -1000000000000L && Group_TotalProfit <= -100000000)
            {
                if (MokB3 == 0)
                {
                    GroupProfit_text = string.Format("{0:n0}억 {1:n0}만", Group_TotalProfit / 100000000L, MokB2 / 10000L * -1);
                }
                if (MokB2 == 0)
                {

                    GroupProfit_text = string.Format("{0:n0}억", Group_TotalProfit / 100000000L);
                }

                if (MokB3 != 0 && MokB2 != 0)
                {
                    GroupProfit_text = string.Format("{0:n0}억 {1:n0}만 {2:n0}", Group_TotalProfit / 100000000L, MokB2 / 10000L * -1, MokB3 * -1, MokB4);
                }
            }

            if (Group_TotalProfit > -100000000 && Group_TotalProfit <= -10000)
            {
                if (MokB3 == 0)
                {

                    GroupProfit_text = string.Format("{0:n0}만", Group_TotalProfit / 10000L);
                }
                else
                {
                    GroupProfit_text = string.Format("{0:n0}만 {1:n0}", Group_TotalProfit / 10000L, MokB3 * -1, MokB4);
                }
            }

            if (0 > Group_TotalProfit && Group_TotalProfit > -10000)
            {
                GroupProfit_text = string.Format("{0:n0}", Group_TotalProfit);
            }

            //plus part
            if (Group_TotalProfit >= 1000000000000L)
            {
                if (MokB3 == 0) // 일만 - 이 외
                {

                    GroupProfit_text = string.Format("{0:n0}조 {1:n0}억 {2:n0}만", Group_TotalProfit / 1000000000000L, MokB / 100000000L, MokB2 / 10000L);
                }
                if (MokB2 == 0) // 일억 - 이 외
                {
                    GroupProfit_text = string.Format("{0:n0}조 {1:n0}억", Group_TotalProfit / 1000000000000L, MokB / 100000000L);
                }
                if (MokB == 0)
                {
                    GroupProfit_text = string.Format("{0:n0}조", Group_TotalProfit / 1000000000000L);
                }


                if (MokB3 != 0 && MokB2 != 0 && MokB != 0)
                {
                    GroupProfit_text = string.Format("{0:n0}조 {1:n0}억 {2:n0}만 {3:n0}", Group_TotalProfit / 1000000000000L, MokB / 100000000L, MokB2 / 10000L, MokB3, MokB4);
                }
            }


            if (Group_TotalProfit < 1000000000000L && Group_TotalProfit >= 100000000)
            {
                if (MokB3 == 0)
                {
                    GroupProfit_text = string.Format("{0:n0}억 {1:n0}만", Group_TotalProfit / 100000000L, MokB2 / 10000L);
                }
                if (MokB2 == 0)
                {

                    GroupProfit_text = string.Format("{0:n0}억", Group_TotalProfit / 100000000L);
                }

                if (MokB3 != 0 && MokB2 != 0)
                {
                    GroupProfit_text = string.Format("{0:n0}억 {1:n0}만 {2:n0}", Group_TotalProfit / 100000000L, MokB2 / 10000L, MokB3, MokB4);
                }
            }

            if (Group_TotalProfit < 100000000L && Group_TotalProfit >= 10000)
            {

                if (MokB3 == 0)
                {

                    GroupProfit_text = string.Format("{0:n0}만", Group_TotalProfit / 10000L);
                }
                else
                {
                    GroupProfit_text = string.Format("{0:n0}만 {1:n0}", Group_TotalProfit / 10000L, MokB3, MokB4);
                }
            }

            if (Group_TotalProfit >= 0 && Group_TotalProfit < 10000)
            {
                GroupProfit_text = string.Format("{0:n0}", Group_TotalProfit);
            }

            // For language keys 1, 4, 5 and 6 the label shows the whole number with separators:
            // 123456789 becomes 123,456,789 followed by G_text.
            Group_TotalProfit_t.text = string.Format("{0:n0}{1}", Group_TotalProfit, text_controll.G_text);
        }
        else
        {

            setting_controll.lang_int = PlayerPrefs.GetString("lang_int");
            // Other languages use the same 10^9, 10^6 and 10^3 split as the company total.
            // Example: 5,000,000 gives 5 eok_s followed by G_text, because MokB6 and MokB7 are
            // both 0.
            long MokB5 = Group_TotalProfit % 1000000000L;
            long MokB6 = Group_TotalProfit % 1000000L;
            long MokB7 = Group_TotalProfit % 1000L;
            long MokB8 = Group_TotalProfit % 1L;

            if (Group_TotalProfit <= -1000000000L)
            {
                if (MokB7 == 0) // 일만 - 이 외
                {
                    Group_TotalProfit_t.text = string.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5}{6}", Group_TotalProfit / 1000000000L, Money_controll.jo_s, MokB5 / 1000000L, Money_controll.eok_s, MokB6 / 1000L, Money_controll.man_s, text_controll.G_text);
                }
                if (MokB6 == 0) // 일억 - 이 외
                {
                    Group_TotalProfit_t.text = string.Format("{0:n0}{1} {2:n0}{3}{4}", Group_TotalProfit / 1000000000L, Money_controll.jo_s, MokB5 / 1000000L, Money_controll.eok_s, text_controll.G_text);
                }
                if (MokB5 == 0)
                {
                    Group_TotalProfit_t.text = string.Format("{0:n0}{1}{2}", Group_TotalProfit / 1000000000L, Money_controll.jo_s, text_controll.G_text);
                }


                if (MokB7 != 0 && MokB6 != 0 && MokB5 != 0)
                {
                    Group_TotalProfit_t.text = string.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5} {6:n0}{7}", Group_TotalProfit / 1000000000L, Money_controll.jo_s, MokB5 / 1000000L, Money_controll.eok_s, MokB6 / 1000L, Money_controll.man_s, MokB7, text_controll.G_text);
                }
            }


            if (Group_TotalProfit > -1000000000L && Group_TotalProfit <= -1000000)
            {
                if (MokB7 == 0)
                {
                    Group_TotalProfit_t.text = string.Format("{0:n0}{1} {2:n0}{3}{4}", Group_TotalProfit / 1000000L, Money_controll.eok_s, MokB6 / 1000L * -1, Money_controll.man_s, text_controll.G_text);
                }
                if (MokB6 == 0)
                {

                    Group_TotalProfit_t.text = string.Format("{0:n0}{1}{2}", Group_TotalProfit / 1000000L, Money_controll.eok_s, text_controll.G_text);
                }

                if (MokB7 != 0 && MokB6 != 0)
                {
                    Group_TotalProfit_t.text = string.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5}", Group_TotalProfit / 1000000L, Money_controll.eok_s, MokB6 / 1000L * -1, Money_controll.man_s, MokB7 * -1, text_controll.G_text);
                }
            }

            if (Group_TotalProfit > -1000000 && Group_TotalProfit <= -1000)
            {
                if (MokB7 == 0)
                {

                    Group_TotalProfit_t.text = string.Format("{0:n0}{1}{2}", Group_TotalProfit / 1000L, Money_controll.man_s, text_controll.G_text);
                }
                else
                {
                    Group_TotalProfit_t.text = string.Format("{0:n0}{1} {2:n0}{3}", Group_TotalProfit / 1000L, Money_controll.man_s, MokB7 * -1, text_controll.G_text);
                }
            }

            if (0 > Group_TotalProfit && Group_TotalProfit > -1000)
            {
                Group_TotalProfit_t.text = string.Format("{0:n0}{1}", Group_TotalProfit, text_controll.G_text);
            }

            //plus part
            if (Group_TotalProfit >= 1000000000L)
            {
                if (MokB7 == 0) // 일만 - 이 외
                {

                    Group_TotalProfit_t.text = string.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5}{6}", Group_TotalProfit / 1000000000L, Money_controll.jo_s, MokB5 / 1000000L, Money_controll.eok_s, MokB6 / 1000L, Money_controll.man_s, text_controll.G_text);
                }
                if (MokB6 == 0) // 일억 - 이 외
                {
                    Group_TotalProfit_t.text = string.Format("{0:n0}{1} {2:n0}{3}{4}", Group_TotalProfit / 1000000000L, Money_controll.jo_s, MokB5 / 1000000L, Money_controll.eok_s, text_controll.G_text);
                }
                if (MokB5 == 0)
                {
                    Group_TotalProfit_t.text = string.Format("{0:n0}{1}{2}", Group_TotalProfit / 1000000000L, Money_controll.jo_s, text_controll.G_text);
                }


                if (MokB7 != 0 && MokB6 != 0 && MokB5 != 0)
                {
                    Group_TotalProfit_t.text = string.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5} {6:n0}{7}", Group_TotalProfit / 1000000000L, Money_controll.jo_s, MokB5 / 1000000L, Money_controll.eok_s, MokB6 / 1000L, Money_controll.man_s, MokB7, text_controll.G_text);
                }
            }


            if (Group_TotalProfit < 1000000000L && Group_TotalProfit >= 1000000)
            {
                if (MokB7 == 0)
                {
                    Group_TotalProfit_t.text = string.Format("{0:n0}{1} {2:n0}{3}{4}", Group_TotalProfit / 1000000L, Money_controll.eok_s, MokB6 / 1000L, Money_controll.man_s, text_controll.G_text);
                }
                if (MokB6 == 0)
                {

                    Group_TotalProfit_t.text = string.Format("{0:n0}{1}{2}", Group_TotalProfit / 1000000L, Money_controll.eok_s, text_controll.G_text);
                }

                if (MokB7 != 0 && MokB6 != 0)
                {
                    Group_TotalProfit_t.text = string.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5}", Group_TotalProfit / 1000000L, Money_controll.eok_s, MokB6 / 1000L, Money_controll.man_s, MokB7, text_controll.G_text);
                }

            }

            if (Group_TotalProfit < 1000000L && Group_TotalProfit >= 1000)
            {

                if (MokB7 == 0)
                {

                    Group_TotalProfit_t.text = string.Format("{0:n0}{1}{2}", Group_TotalProfit / 1000L, Money_controll.man_s, text_controll.G_text);
                }
                else
                {
                    Group_TotalProfit_t.text = string.Format("{0:n0}{1} {2:n0}{3}", Group_TotalProfit / 1000L, Money_controll.man_s, MokB7, text_controll.G_text);
                }
            }

            if (Group_TotalProfit >= 0 && Group_TotalProfit < 1000)
            {
                Group_TotalProfit_t.text = string.Format("{0:n0}{1}", Group_TotalProfit, text_controll.G_text);
            }
        }

        // Same end clamp as the company total, applied after the label has been formatted.
        if (Group_TotalProfit > 999999999999999999L)
        {
            Group_TotalProfit = 999999999999999999L;

            Group_TotalProfit_t.text = string.Format("999999999999999999{0}", text_controll.G_text);
        }
    }



    /// <summary>
    /// Chooses the rank badge from AllFanAverage, so SetGroupText must compute the average first.
    /// The bands are: below 1,000 icon_102, then icon_101 up to 30,000, icon_100 up to 200,000,
    /// icon_99 up to 3,000,000, and icon_98 up to 20,000,000. Above that come the S_mark animation
    /// up to 200,000,000, SS_mark up to 2,000,000,000, and P_mark beyond. A negative average
    /// matches no band and leaves both images as they were.
    /// </summary>
    public void SetRankImg()
    {

        if (AllFanAverage >= 0 && AllFanAverage < 1000)
        {
            // Sprite bands turn the Animator off, while the animated bands turn it on. The color
            // reset to white undoes a clear left by an earlier call.
            this.Rank_img.GetComponent<Animator>().enabled = false;
            this.Rank_plus_img.color = Color.white;
            this.Rank_img.sprite = Resources.Load<Sprite>("icon_102");


            // Each band splits into three parts: the lowest part gets icon_104_1, the middle part
            // hides the overlay, and the highest part gets icon_104. Example: an average of 7,000
            // falls in the icon_101 band and its 5,000 to 10,000 part, so the overlay is hidden.
            if (AllFanAverage >= 0 && AllFanAverage < 100)
            {
                this.Rank_plus_img.sprite = Resources.Load<Sprite>("icon_104_1");
            }
            if (AllFanAverage >= 100 && AllFanAverage < 500)
            {
                this.Rank_plus_img.color = Color.clear;
            }
            if (AllFanAverage >= 500 && AllFanAverage < 1000)
            {
                this.Rank_plus_img.sprite = Resources.Load<Sprite>("icon_104");
            }
        }

        if (AllFanAverage >= 1000 && AllFanAverage < 30000)
        {
            this.Rank_img.GetComponent<Animator>().enabled = false;
            this.Rank_plus_img.color = Color.white;
            this.Rank_img.sprite = Resources.Load<Sprite>("icon_101");


            if (AllFanAverage >= 1000 && AllFanAverage < 5000)
            {
                this.Rank_plus_img.sprite = Resources.Load<Sprite>("icon_104_1");
            }
            if (AllFanAverage >= 5000 && AllFanAverage < 10000)
            {
                this.Rank_plus_img.color = Color.clear;
            }
            if (AllFanAverage >= 10000 && AllFanAverage < 30000)
            {
                this.Rank_plus_img.sprite = Resources.Load<Sprite>("icon_104");
            }
        }

        if (AllFanAverage >= 30000 && AllFanAverage < 200000)
        {
            this.Rank_img.GetComponent<Animator>().enabled = false;
            this.Rank_plus_img.color = Color.white;
            this.Rank_img.sprite = Resources.Load<Sprite>("icon_100");


            if (AllFanAverage >= 30000 && AllFanAverage < 50000)
            {
                this.Rank_plus_img.sprite = Resources.Load<Sprite>("icon_104_1");
            }
            if (AllFanAverage >= 50000 && AllFanAverage < 100000)
            {
                this.Rank_plus_img.color = Color.clear;
            }
            if (AllFanAverage >= 100000 && AllFanAverage < 200000)
            {
                this.Rank_plus_img.sprite = Resources.Load<Sprite>("icon_104");
            }
        }

        if (AllFanAverage >= 200000 && AllFanAverage < 3000000)
        {
            this.Rank_img.GetComponent<Animator>().enabled = false;
            this.Rank_plus_img.color = Color.white;
            this.Rank_img.sprite = Resources.Load<Sprite>("icon_99");


            if (AllFanAverage >= 200000 && AllFanAverage < 500000)
            {
                this.Rank_plus_img.sprite = Resources.Load<Sprite>("icon_104_1");
            }
            if (AllFanAverage >= 500000 && AllFanAverage < 1000000)
            {
                this.Rank_plus_img.color = Color.clear;
            }
            if (AllFanAverage >= 1000000 && AllFanAverage < 3000000)
            {
                this.Rank_plus_img.sprite = Resources.Load<Sprite>("icon_104");
            }
        }

        if (AllFanAverage >= 3000000 && AllFanAverage < 20000000)
        {
            this.Rank_img.GetComponent<Animator>().enabled = false;
            this.Rank_plus_img.color = Color.white;
            this.Rank_img.sprite = Resources.Load<Sprite>("icon_98");


            if (AllFanAverage >= 3000000 && AllFanAverage < 5000000)
            {
                this.Rank_plus_img.sprite = Resources.Load<Sprite>("icon_104_1");
            }
            if (AllFanAverage >= 5000000 && AllFanAverage < 10000000)
            {
                this.Rank_plus_img.color = Color.clear;
            }
            if (AllFanAverage >= 10000000 && AllFanAverage < 20000000)
            {
                this.Rank_plus_img.sprite = Resources.Load<Sprite>("icon_104");
            }
        }

        if (AllFanAverage >= 20000000 && AllFanAverage < 200000000)
        {
            // The animated bands leave Rank_img.sprite as it was and load an animator controller
            // from Resources instead.
            this.Rank_img.GetComponent<Animator>().enabled = true;
            this.Rank_img.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Animation/S_mark");
            this.Rank_plus_img.color = Color.white;


            if (AllFanAverage >= 20000000 && AllFanAverage < 50000000)
            {
                this.Rank_plus_img.sprite = Resources.Load<Sprite>("icon_104_1");
            }
            if (AllFanAverage >= 50000000 && AllFanAverage < 100000000)
            {
                this.Rank_plus_img.color = Color.clear;
            }
            if (AllFanAverage >= 100000000 && AllFanAverage < 200000000)
            {
                this.Rank_plus_img.sprite = Resources.Load<Sprite>("icon_104");
            }
        }

        if (AllFanAverage >= 200000000 && AllFanAverage < 2000000000)
        {
            this.Rank_img.GetComponent<Animator>().enabled = true;
            this.Rank_img.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Animation/SS_mark");
            this.Rank_plus_img.color = Color.white;


            if (AllFanAverage >= 200000000 && AllFanAverage < 500000000)
            {
                // The two highest bands use icon_103_1 and icon_103 for the overlay instead of the
                // icon_104 pair.
                this.Rank_plus_img.sprite = Resources.Load<Sprite>("icon_103_1");
            }
            if (AllFanAverage >= 500000000 && AllFanAverage < 1000000000)
            {
                this.Rank_plus_img.color = Color.clear;
            }
            if (AllFanAverage >= 1000000000 && AllFanAverage < 2000000000)
            {
                this.Rank_plus_img.sprite = Resources.Load<Sprite>("icon_103");
            }
        }

        if (AllFanAverage >= 2000000000)
        {
            this.Rank_img.GetComponent<Animator>().enabled = true;
            this.Rank_img.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Animation/P_mark");
            this.Rank_plus_img.color = Color.white;


            if (AllFanAverage >= 2000000000 && AllFanAverage < 5000000000)
            {
                this.Rank_plus_img.sprite = Resources.Load<Sprite>("icon_103_1");
            }
            if (AllFanAverage >= 5000000000 && AllFanAverage < 10000000000)
            {
                this.Rank_plus_img.color = Color.clear;
            }
            // The top sub-range has no upper limit.
            if (AllFanAverage >= 10000000000)
            {
                this.Rank_plus_img.sprite = Resources.Load<Sprite>("icon_103");
            }
        }

    }


    /// <summary>
    /// Caches the names of groups 0 to 2 only. Start and SetGroupsThumnails call it, and Expulsion
    /// calls it again after renumbering.
    /// </summary>
    public void SetGroupNameLenght()
    {
        GroupName_0 = PlayerPrefs.GetString("GroupName_0");
        GroupName_1 = PlayerPrefs.GetString("GroupName_1");
        GroupName_2 = PlayerPrefs.GetString("GroupName_2");
    }



    /// <summary>
    /// Opens the group tab. When a group exists, the thumbnail strip is rebuilt once per Start,
    /// guarded by manage_controll.GroupOn_b, and the group text is refreshed on every press. During
    /// tutorial step 15 the same happens even before any group exists; when both conditions hold,
    /// SetGroupText runs twice but the strip is built only once.
    /// </summary>
    public void GroupBtn()
    {

        DebugExtension.DebugLog("GroupOn_b"+ manage_controll.GroupOn_b);

        if (Trainee_select.MadeFirstGroup != 0)
        {
            if (manage_controll.GroupOn_b == false)
            {
                DeleteGroupPrefabs();
                SetGroupsThumnails();
                manage_controll.GroupOn_b = true;
            }
            SetGroupText();
        }

        if (Tutorial_controll.Tutorial_N == 0)
        { 
            if (TUTORIAL.Tuto_Step_N == 15)
            {
                if (manage_controll.GroupOn_b == false)
                {
                    DeleteGroupPrefabs();
                    SetGroupsThumnails();
                    manage_controll.GroupOn_b = true;
                }
                SetGroupText();
            }
        }
    }

    public void CompanyBtn()
    {
        SetCompanyText();
    }

    /// <summary>
    /// Builds the thumbnail strip under IdolGroup_Parent from the NumOfGroups and Group_N_limit
    /// keys. It creates one IdolGroup per group, one IdolGroup_empty per unused slot up to the
    /// limit, and an IdolGroup_Plus after the last slot while the limit is below 5. Callers clear
    /// the old strip with DeleteGroupPrefabs first; otherwise the entries pile up.
    /// </summary>
    public void SetGroupsThumnails()
    {
         NumOfGroups = PlayerPrefs.GetInt("NumOfGroups");
         Group_N_limit = PlayerPrefs.GetInt("Group_N_limit");
        DebugExtension.DebugLog("NumOfGroups"+ NumOfGroups+ "Group_N_limit"+ Group_N_limit);
        SetGroupNameLenght();

        // With zero groups nothing is created, not even the add button.
        if (NumOfGroups > 0)
        {
            for (int i = 0; i < NumOfGroups; i++)
            {
                IdolGroup_r = (GameObject)Resources.Load("Prefab/MANAGE/IdolGroup");
                IdolGroup_obj = (GameObject)Instantiate(Resources.Load("Prefab/MANAGE/IdolGroup"));
                IdolGroup_obj.transform.SetParent(IdolGroup_Parent.transform);
                // The name carries the group index; Expulsion finds IdolGroup/0 by this name.
                IdolGroup_obj.name = "IdolGroup/" + i;
                IdolGroup_r_Px = 325f;
                IdolGroup_r_Py = -0f;
                // Slots step 618 units to the right from x 325, so index 2 sits at x 1561.
                IdolGroup_obj.transform.localPosition = new Vector3(IdolGroup_r_Px + (i * 618f), IdolGroup_r_Py, 0f);
                IdolGroup_obj.transform.localScale = IdolGroup_r.transform.localScale;
            }
            // Uses IdolGroup_r_Px and IdolGroup_r_Py from the loop above, which runs at least once
            // inside this block. Example: 2 groups with a limit of 3 put the groups at x 325 and
            // 943 and an empty slot at 1561.
            for (int i = NumOfGroups; i < Group_N_limit; i++)
            {

                IdolGroupEmpty_r = (GameObject)Resources.Load("Prefab/MANAGE/IdolGroup_empty");
                IdolGroupEmpty = (GameObject)Instantiate(Resources.Load("Prefab/MANAGE/IdolGroup_empty"));
                IdolGroupEmpty.transform.SetParent(IdolGroup_Parent.transform);
                IdolGroupEmpty.name = "IdolGroupEmpty" + i;
                IdolGroupEmpty.transform.localPosition = new Vector3(IdolGroup_r_Px + (i * 618f), IdolGroup_r_Py, 0f);
                IdolGroupEmpty.transform.localScale = IdolGroupEmpty_r.transform.localScale;
            }
            if (Group_N_limit < 5)
            {
                IdolGroupPlus_r = (GameObject)Resources.Load("Prefab/MANAGE/IdolGroup_Plus");
                IdolGroupPlus = (GameObject)Instantiate(Resources.Load("Prefab/MANAGE/IdolGroup_Plus"));
                IdolGroupPlus.transform.SetParent(IdolGroup_Parent.transform);
                IdolGroupPlus.name = "IdolGroupPlus";
                // Placed at index Group_N_limit, one step past the last slot. In the example above
                // that is x 2179.
                IdolGroupPlus.transform.localPosition = new Vector3(IdolGroup_r_Px + (Group_N_limit * 618f), IdolGroup_r_Py, 0f);
                IdolGroupPlus.transform.localScale = IdolGroupPlus_r.transform.localScale;
            }

        }
    }



    public void DeleteGroupPrefabs()
    {

        // Destroy is delayed until after the current update loop, so the old children can still be
        // found by name for the rest of this frame.
        foreach (Transform child in IdolGroup_Parent.transform)
        {
            GameObject.Destroy(child.gameObject);
        }
    }




    /// <summary>
    /// Checks whether the current group may be removed and shows the matching popup. Notification
    /// 21 appears while production or a concert is running, and the ReallyExpulsion confirmation
    /// (mode 3) appears when at least two groups exist. Otherwise notification 16 appears, so a
    /// sole group cannot be removed from here.
    /// </summary>
    public void Expulsion_Notice() // 삭제를 하는 함수인데 먼저 notice로 보냄.
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();

        // ProducingNow is reloaded from PlayerPrefs before the check.
        Producing_controll.ProducingNow = PlayerPrefs.GetInt("ProducingNow");


        if (Producing_controll.ProducingNow > 0 | concert_notifi.concert_chcek_int > 0)
        {
            notification_controll.notifi_N = 21;
            // The prefab is loaded twice. The loaded asset supplies the local position and scale
            // after SetParent, and the instance is what gets shown.
            Main_controll._child2 = (GameObject)Resources.Load("Prefab/NOTIFICATION");
            Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/NOTIFICATION"));
            Main_controll._child.transform.SetParent(GameObject.Find("Main_panel").transform);
            Main_controll._child.transform.localPosition = Main_controll._child2.transform.localPosition;
            Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
        }
        else
        if (NumOfGroups >= 2)
        {

            ReallyExpulsion.Expulsion_N = 3;
            // IdolGroup.NowGroup_N must be below the length of Idol_Numbers_List, which is
            // NumOfGroups as of Start or the last Expulsion.
            ReallyExpulsion.Selected_Idol_Number = Idol_Numbers_List[IdolGroup.NowGroup_N];

            GameObject FantasyBox;
            GameObject FantasyBoxXY;
            GameObject Main_panel = GameObject.Find("Main_panel");
            FantasyBoxXY = (GameObject)Resources.Load("Prefab/ReallyExpulsion");
            FantasyBox = (GameObject)Instantiate(Resources.Load("Prefab/ReallyExpulsion"));
            FantasyBox.transform.SetParent(Main_panel.transform);
            FantasyBox.transform.localPosition = FantasyBoxXY.transform.localPosition;
            FantasyBox.transform.localScale = FantasyBoxXY.transform.localScale;
        }
        else
        {
            notification_controll.notifi_N = 16;
            GameObject Dformat;
            GameObject Main_panel = GameObject.Find("Main_panel");
            GameObject DformatXY = (GameObject)Resources.Load("Prefab/NOTIFICATION");
            Dformat = (GameObject)Instantiate(Resources.Load("Prefab/NOTIFICATION"));
            Dformat.transform.SetParent(Main_panel.transform);
            Dformat.transform.localPosition = DformatXY.transform.localPosition;
            Dformat.transform.localScale = DformatXY.transform.localScale;
        }
    }


    /// <summary>
    /// Removes the group at IdolGroup.NowGroup_N. It logs a history entry, snapshots every
    /// per-group key into arrays indexed by group, and moves later groups down one index in those
    /// keys and in the member lists. It then decrements NumOfGroups, selects group 0, and rebuilds
    /// the strip and texts.
    /// </summary>
    public void Expulsion()
    {

        // Refreshes CompanyOperatingPeriod before that value is written into the history entry.
        Static_CompanyOperateP_setting();

        // 지우기 전에 전체 히스토리에 옮기고 시작.
        string CompanyHistory_st = PlayerPrefs.GetString("CompanyHistory_st", ".");

        // The name is read before any key is shifted, so the entry names the removed group.
        string NowGroupName_str = PlayerPrefs.GetString("GroupName_" + IdolGroup.NowGroup_N);

        // Appends the period, a colon, the name and =3 on a new line, such as 2,5:Alpha=3.
        // CompanyHistory_Setting then draws one row per line.
        PlayerPrefs.SetString("CompanyHistory_st", CompanyHistory_st + "\n" +
           CompanyOperatingPeriod + ":" + NowGroupName_str + "=3");
        //히스토리 저장

        CompanyHistory_Setting();



        // 최대 그룹 갯수
        NumOfGroups = PlayerPrefs.GetInt("NumOfGroups");
        // Index of the group being removed, reloaded from PlayerPrefs; the shifting below depends
        // on it.
        IdolGroup.NowGroup_N = PlayerPrefs.GetInt("NowGroup_N");

        // One array per group-indexed key, each with length NumOfGroups as it was before the
        // removal.
        int[] eventfestival_int = new int[NumOfGroups];
        int[] Eventfestival_b_int = new int[NumOfGroups];
        int[] EventVera_int = new int[NumOfGroups];
        int[] EventVera_b_int = new int[NumOfGroups];
        int[] EventHomeMaster_int = new int[NumOfGroups];
        int[] EventHomMaster_b_int = new int[NumOfGroups];
        int[] ContractYear_int = new int[NumOfGroups];
        int[] ContractCheck_int = new int[NumOfGroups];
        int[] year_int = new int[NumOfGroups];
        int[] month_int = new int[NumOfGroups];
        int[] NumofTitle_int = new int[NumOfGroups];
        string[] GroupName_str = new string[NumOfGroups];
        string[] Group_Gender_str = new string[NumOfGroups];
        string[] FanClubName_str = new string[NumOfGroups];
        string[] ResultStick_ID_str = new string[NumOfGroups];
        string[] GroupTitleNumber_str = new string[NumOfGroups];
        string[] all_RS_str = new string[NumOfGroups];
        string[] Group_TotalProfit_str = new string[NumOfGroups];
        float[] new_all_RS_f = new float[NumOfGroups];
        float[] new_all_MS_f = new float[NumOfGroups];
        float[] new_all_YV_f = new float[NumOfGroups];

        int[] SanginApear_int = new int[NumOfGroups];
        int[] AkYukDaeApear_int = new int[NumOfGroups];
        int[] album_n_int = new int[NumOfGroups];
        int[] Sche_Made_int = new int[NumOfGroups];
        int[] Cocnert_int = new int[NumOfGroups];




        // Unset int and float keys read as 0, and unset string keys read as an empty string rather
        // than null.
        for (int i = 0; i < NumOfGroups; i++)
        {

            GroupName_str[i] = PlayerPrefs.GetString("GroupName_" + i);
            eventfestival_int[i] = PlayerPrefs.GetInt("Eventfestival" + i);
            Eventfestival_b_int[i] = PlayerPrefs.GetInt("Eventfestival_b" + i);
            EventVera_int[i] = PlayerPrefs.GetInt("EventVera" + i);
            EventVera_b_int[i] = PlayerPrefs.GetInt("EventVera_b" + i);
            EventHomeMaster_int[i] = PlayerPrefs.GetInt("EventHomeMaster" + i);
            EventHomMaster_b_int[i] = PlayerPrefs.GetInt("EventHomMaster_b" + i);
            ContractYear_int[i] = PlayerPrefs.GetInt("ContractYear" + i);
            ContractCheck_int[i] = PlayerPrefs.GetInt("ContractCheck" + i);
            year_int[i] = PlayerPrefs.GetInt("year_" + i);
            month_int[i] = PlayerPrefs.GetInt("month_" + i);
            NumofTitle_int[i] = PlayerPrefs.GetInt("NumofTitle" + i);
            Group_Gender_str[i] = PlayerPrefs.GetString("Group_Gender_" + i);
            FanClubName_str[i] = PlayerPrefs.GetString("FanClubName_" + i);
            ResultStick_ID_str[i] = PlayerPrefs.GetString("ResultStick_ID_" + i);
            GroupTitleNumber_str[i] = PlayerPrefs.GetString("GroupTitleNumber" + i);
            all_RS_str[i] = PlayerPrefs.GetString("all_RS_" + i);
            Group_TotalProfit_str[i] = PlayerPrefs.GetString("Group_TotalProfit_" + i);
            new_all_RS_f[i] = PlayerPrefs.GetFloat("new_all_RS_" + i);
            new_all_MS_f[i] = PlayerPrefs.GetFloat("new_all_MS_" + i);
            new_all_YV_f[i] = PlayerPrefs.GetFloat("new_all_YV_" + i);
            SanginApear_int[i] = PlayerPrefs.GetInt("SanginApear_" + i);
            AkYukDaeApear_int[i] = PlayerPrefs.GetInt("AkYukDaeApear_" + i);
            album_n_int[i] = PlayerPrefs.GetInt("album_N" + i);
            Sche_Made_int[i] = PlayerPrefs.GetInt("Sche_Made_" + i);
            Cocnert_int[i] = PlayerPrefs.GetInt("ConcertTimes_" + i);
        }

        // A middle or first group is removed here. Its slot is blanked to the empty markers so the
        // shift loop treats it as a hole; the last group takes the separate branch further down.
        if (IdolGroup.NowGroup_N < (NumOfGroups - 1)) // numofGroup은 지우기 전임.
            // 보이는 그룹 맨위가 0 0까지 스코프에 들지만, length는 1 부터 시작
        {
            GroupName_str[(IdolGroup.NowGroup_N)] = null;
            Group_Gender_str[(IdolGroup.NowGroup_N)] = null;
            FanClubName_str[(IdolGroup.NowGroup_N)] = null;
            ResultStick_ID_str[(IdolGroup.NowGroup_N)] = null;

            eventfestival_int[(IdolGroup.NowGroup_N)] = 0;
            Eventfestival_b_int[(IdolGroup.NowGroup_N)] = 0;
            EventVera_int[(IdolGroup.NowGroup_N)] = 0;
            EventVera_b_int[(IdolGroup.NowGroup_N)] = 0;
            EventHomeMaster_int[(IdolGroup.NowGroup_N)] = 0;
            EventHomMaster_b_int[(IdolGroup.NowGroup_N)] = 0;
            ContractYear_int[(IdolGroup.NowGroup_N)] = 0;
            ContractCheck_int[(IdolGroup.NowGroup_N)] = 0;
            year_int[(IdolGroup.NowGroup_N)] = 0;
            month_int[(IdolGroup.NowGroup_N)] = 0;
            NumofTitle_int[(IdolGroup.NowGroup_N)] = 0;
            GroupTitleNumber_str[(IdolGroup.NowGroup_N)] = null;
            all_RS_str[(IdolGroup.NowGroup_N)] = null;
            Group_TotalProfit_str[(IdolGroup.NowGroup_N)] = null;
            new_all_RS_f[(IdolGroup.NowGroup_N)] = 0;
            new_all_MS_f[(IdolGroup.NowGroup_N)] = 0;
            new_all_YV_f[(IdolGroup.NowGroup_N)] = 0;
            SanginApear_int[(IdolGroup.NowGroup_N)] = 0;
            AkYukDaeApear_int[(IdolGroup.NowGroup_N)] = 0;
            album_n_int[(IdolGroup.NowGroup_N)] = 0;
            Sche_Made_int[(IdolGroup.NowGroup_N)] = 0;
            Cocnert_int[(IdolGroup.NowGroup_N)] = 0;

            // Each field shifts on its own. It moves only when slot i holds the empty marker,
            // which is null for strings, 0 for ints, and below 1 for the floats. Moving the value
            // to i and emptying i+1 lets the hole travel up one slot per iteration. For example,
            // with three groups and slot 0 deleted: at i=0 group 1 moves into 0 and slot 1 is
            // emptied, then at i=1 group 2 moves into 1. The groups before the deleted slot are left as they are.
            for (int i = IdolGroup.NowGroup_N; i < (NumOfGroups - 1); i++)
            {
                // Unset names read back as empty strings, not null, so only the removed slot and
                // the slots just vacated by the shift count as holes here.
                if (GroupName_str[i] == null)
                {
                    GroupName_str[i] = GroupName_str[i + 1];
                    GroupName_str[i + 1] = null;
                    PlayerPrefs.SetString("GroupName_" + i, GroupName_str[i]);
                }
                if (Group_Gender_str[i] == null)
                {
                    Group_Gender_str[i] = Group_Gender_str[i + 1];
                    Group_Gender_str[i + 1] = null;
                    PlayerPrefs.SetString("Group_Gender_" + i, Group_Gender_str[i]);
                }
                if (FanClubName_str[i] == null)
                {
                    FanClubName_str[i] = FanClubName_str[i + 1];
                    FanClubName_str[i + 1] = null;
                    PlayerPrefs.SetString("FanClubName_" + i, FanClubName_str[i]);
                }
                if (ResultStick_ID_str[i] == null)
                {
                    ResultStick_ID_str[i] = ResultStick_ID_str[i + 1];
                    ResultStick_ID_str[i + 1] = null;
                    PlayerPrefs.SetString("ResultStick_ID_" + i, ResultStick_ID_str[i]);
                }



                // For int fields, 0 is both the empty marker and a real value. From the deleted slot
                // on every slot is a hole in turn, so each later group moves down whatever its value.
                if (eventfestival_int[i] == 0)
                {
                    eventfestival_int[i] = eventfestival_int[i + 1];
                    eventfestival_int[i + 1] = 0;
                    PlayerPrefs.SetInt("Eventfestival" + i, eventfestival_int[i]);
                }
                if (Eventfestival_b_int[i] == 0)
                {
                    Eventfestival_b_int[i] = Eventfestival_b_int[i + 1];
                    Eventfestival_b_int[i + 1] = 0;
                    PlayerPrefs.SetInt("Eventfestival_b" + i, Eventfestival_b_int[i]);
                }
                if (EventVera_int[i] == 0)
                {
                    EventVera_int[i] = EventVera_int[i + 1];
                    EventVera_int[i + 1] = 0;
                    PlayerPrefs.SetInt("EventVera" + i, EventVera_int[i]);
                }
                if (EventVera_b_int[i] == 0)
                {
                    EventVera_b_int[i] = EventVera_b_int[i + 1];
                    EventVera_b_int[i + 1] = 0;
                    PlayerPrefs.SetInt("EventVera_b" + i, EventVera_b_int[i]);
                }
                if (EventHomeMaster_int[i] == 0)
                {
                    EventHomeMaster_int[i] = EventHomeMaster_int[i + 1];
                    EventHomeMaster_int[i + 1] = 0;
                    PlayerPrefs.SetInt("EventHomeMaster" + i, EventHomeMaster_int[i]);
                }
                if (EventHomMaster_b_int[i] == 0)
                {
                    EventHomMaster_b_int[i] = EventHomMaster_b_int[i + 1];
                    EventHomMaster_b_int[i + 1] = 0;
                    PlayerPrefs.SetInt("EventHomMaster_b" + i, EventHomMaster_b_int[i]);
                }
                if (ContractYear_int[i] == 0)
                {
                    ContractYear_int[i] = ContractYear_int[i+1];
                    ContractYear_int[i + 1] = 0;
                    PlayerPrefs.SetInt("ContractYear" + i, ContractYear_int[i]);
                }
                if (ContractCheck_int[i] == 0)
                {
                    ContractCheck_int[i] = ContractCheck_int[i + 1];
                    ContractCheck_int[i + 1] = 0;
                    PlayerPrefs.SetInt("ContractCheck" + i, ContractCheck_int[i]);
                }
                if (year_int[i] == 0)
                {
                    year_int[i] = year_int[i + 1];
                    year_int[i + 1] = 0;
                    PlayerPrefs.SetInt("year_" + i, year_int[i]);
                }
                if (month_int[i] == 0)
                {
                    month_int[i] = month_int[i + 1];
                    month_int[i + 1] = 0;
                    PlayerPrefs.SetInt("month_" + i, month_int[i]);
                }
                if (NumofTitle_int[i] == 0)
                {
                    NumofTitle_int[i] = NumofTitle_int[i + 1];
                    NumofTitle_int[i + 1] = 0;
                    PlayerPrefs.SetInt("NumofTitle" + i, NumofTitle_int[i]);
                }
                if (GroupTitleNumber_str[i] == null)
                {
                    GroupTitleNumber_str[i] = GroupTitleNumber_str[i + 1];
                    GroupTitleNumber_str[i + 1] = null;
                    PlayerPrefs.SetString("GroupTitleNumber" + i, GroupTitleNumber_str[i]);
                }
                if (all_RS_str[i] == null)
                {
                    all_RS_str[i] = all_RS_str[i + 1];
                    all_RS_str[i + 1] = null;
                    PlayerPrefs.SetString("all_RS_" + i, all_RS_str[i]);
                }
                if (Group_TotalProfit_str[i] == null)
                {
                    Group_TotalProfit_str[i] = Group_TotalProfit_str[i + 1];
                    Group_TotalProfit_str[i + 1] = null;
                    PlayerPrefs.SetString("Group_TotalProfit_" + i, Group_TotalProfit_str[i]);
                }
                if (new_all_RS_f[i] < 1)
                {
                    new_all_RS_f[i] = new_all_RS_f[i + 1];
                    new_all_RS_f[i + 1] = 0;
                    PlayerPrefs.SetFloat("new_all_RS_" + i, new_all_RS_f[i]);
                }
                if (new_all_MS_f[i] < 1)
                {
                    new_all_MS_f[i] = new_all_MS_f[i + 1];
                    new_all_MS_f[i + 1] = 0;
                    PlayerPrefs.SetFloat("new_all_MS_" + i, new_all_MS_f[i]);
                }
                if (new_all_YV_f[i] < 1)
                {
                    new_all_YV_f[i] = new_all_YV_f[i + 1];
                    new_all_YV_f[i + 1] = 0;
                    PlayerPrefs.SetFloat("new_all_YV_" + i, new_all_YV_f[i]);
                }
                if (SanginApear_int[i] == 0)
                {
                    SanginApear_int[i] = SanginApear_int[i + 1];
                    SanginApear_int[i + 1] = 0;
                    PlayerPrefs.SetInt("SanginApear_" + i, SanginApear_int[i]);
                }
                if (AkYukDaeApear_int[i] == 0)
                {
                    AkYukDaeApear_int[i] = AkYukDaeApear_int[i + 1];
                    AkYukDaeApear_int[i + 1] = 0;
                    PlayerPrefs.SetInt("AkYukDaeApear_" + i, AkYukDaeApear_int[i]);
                }
                if (album_n_int[i] == 0) // 앨범 넘버
                {
                    album_n_int[i] = album_n_int[i + 1];
                    album_n_int[i + 1] = 0;
                    // 이벤트 페스티벌 기록이 남아 있는 문제점이 있었기 때문에 넘버를 밀어야 할 필요가 있었음. 
                    PlayerPrefs.SetInt("album_N" + i, album_n_int[i]);
                }
                if (Sche_Made_int[i] == 0)
                {
                    Sche_Made_int[i] = Sche_Made_int[i + 1];
                    Sche_Made_int[i + 1] = 0;
                    PlayerPrefs.SetInt("Sche_Made_" + i, Sche_Made_int[i]);
                }
                if (Cocnert_int[i] == 0)
                {
                    Cocnert_int[i] = Cocnert_int[i + 1];
                    Cocnert_int[i + 1] = 0;
                    PlayerPrefs.SetInt("ConcertTimes_" + i, Cocnert_int[i]);
                }
            }
        }

        // For the last group nothing needs to move, so each of its keys is written directly with 0
        // or null.
        if (IdolGroup.NowGroup_N == (NumOfGroups - 1))
            // 보이는 그룹 맨위가 0 0까지 스코프에 들지만, length는 1 부터 시작
        {
            GroupName_str[(IdolGroup.NowGroup_N)] = null;
            PlayerPrefs.SetString("GroupName_" + IdolGroup.NowGroup_N, null);

            eventfestival_int[(IdolGroup.NowGroup_N)] = 0;
            PlayerPrefs.SetInt("Eventfestival" + IdolGroup.NowGroup_N, 0);
            Eventfestival_b_int[(IdolGroup.NowGroup_N)] = 0;
            PlayerPrefs.SetInt("Eventfestival_b" + IdolGroup.NowGroup_N, 0);
            EventVera_int[(IdolGroup.NowGroup_N)] = 0;
            PlayerPrefs.SetInt("EventVera" + IdolGroup.NowGroup_N, 0);
            EventVera_b_int[(IdolGroup.NowGroup_N)] = 0;
            PlayerPrefs.SetInt("EventVera_b" + IdolGroup.NowGroup_N, 0);
            EventHomeMaster_int[(IdolGroup.NowGroup_N)] = 0;
            PlayerPrefs.SetInt("EventHomeMaster" + IdolGroup.NowGroup_N, 0);
            EventHomMaster_b_int[(IdolGroup.NowGroup_N)] = 0;
            PlayerPrefs.SetInt("EventHomMaster_b" + IdolGroup.NowGroup_N, 0);
            ContractYear_int[(IdolGroup.NowGroup_N)] = 0;
            PlayerPrefs.SetInt("ContractYear" + IdolGroup.NowGroup_N, 0);
            ContractCheck_int[(IdolGroup.NowGroup_N)] = 0;
            PlayerPrefs.SetInt("ContractCheck" + IdolGroup.NowGroup_N, 0);
            year_int[(IdolGroup.NowGroup_N)] = 0;
            PlayerPrefs.SetInt("year_" + IdolGroup.NowGroup_N, 0);
            month_int[(IdolGroup.NowGroup_N)] = 0;
            PlayerPrefs.SetInt("month_" + IdolGroup.NowGroup_N, 0);
            NumofTitle_int[(IdolGroup.NowGroup_N)] = 0;
            PlayerPrefs.SetInt("NumofTitle" + IdolGroup.NowGroup_N, 0);
            Group_Gender_str[(IdolGroup.NowGroup_N)] = null;
            PlayerPrefs.SetString("Group_Gender_" + IdolGroup.NowGroup_N, null);
            FanClubName_str[(IdolGroup.NowGroup_N)] = null;
            PlayerPrefs.SetString("FanClubName_" + IdolGroup.NowGroup_N, null);
            ResultStick_ID_str[(IdolGroup.NowGroup_N)] = null;
            PlayerPrefs.SetString("ResultStick_ID_" + IdolGroup.NowGroup_N, null);
            GroupTitleNumber_str[(IdolGroup.NowGroup_N)] = null;
            PlayerPrefs.SetString("GroupTitleNumber" + IdolGroup.NowGroup_N, null);
            all_RS_str[(IdolGroup.NowGroup_N)] = null;
            PlayerPrefs.SetString("all_RS_" + IdolGroup.NowGroup_N, null);
            Group_TotalProfit_str[(IdolGroup.NowGroup_N)] = null;
            PlayerPrefs.SetString("Group_TotalProfit_" + IdolGroup.NowGroup_N, null);
            new_all_RS_f[(IdolGroup.NowGroup_N)] = 0;
            new_all_MS_f[(IdolGroup.NowGroup_N)] = 0;
            new_all_YV_f[(IdolGroup.NowGroup_N)] = 0;
            PlayerPrefs.SetFloat("new_all_RS_" + IdolGroup.NowGroup_N, 0);
            PlayerPrefs.SetFloat("new_all_MS_" + IdolGroup.NowGroup_N, 0);
            PlayerPrefs.SetFloat("new_all_YV_" + IdolGroup.NowGroup_N, 0);
            SanginApear_int[(IdolGroup.NowGroup_N)] = 0;
            PlayerPrefs.SetInt("SanginApear_" + IdolGroup.NowGroup_N, 0);
            AkYukDaeApear_int[(IdolGroup.NowGroup_N)] = 0;
            PlayerPrefs.SetInt("AkYukDaeApear_" + IdolGroup.NowGroup_N, 0);
            album_n_int[(IdolGroup.NowGroup_N)] = 0;
            PlayerPrefs.SetInt("album_N" + IdolGroup.NowGroup_N, 0);
            Sche_Made_int[(IdolGroup.NowGroup_N)] = 0;
            PlayerPrefs.SetInt("Sche_Made_" + IdolGroup.NowGroup_N, 0);
            Cocnert_int[(IdolGroup.NowGroup_N)] = 0;
            PlayerPrefs.SetInt("ConcertTimes_" + IdolGroup.NowGroup_N, 0);
        }

        // 맨 뒤 멤버 지우기

        if (IdolGroup.NowGroup_N < (NumOfGroups - 1))
        {

            // The removed group's member slots are blanked up to its member count, and its count
            // and limit are set to 0, so the loop below sees them as holes.
            int MbN = PlayerPrefs.GetInt("NumofIdols_" + IdolGroup.NowGroup_N);
            for (int i = 0; i < MbN; i++)
            {
                PlayerPrefs.SetString("Idol_Member_Numbers_" + IdolGroup.NowGroup_N + "_" + i, null);
            }

            PlayerPrefs.SetInt("Memeber_N_limit_" + IdolGroup.NowGroup_N, 0);
            PlayerPrefs.SetInt("NumofIdols_" + IdolGroup.NowGroup_N, 0);

            // This pass shifts member lists and member counts down by group. It runs from the
            // deleted group on, with up to 10 member slots each. An empty member slot in group q
            // takes the same slot from group q+1, and that slot is then cleared.
            for (q = IdolGroup.NowGroup_N; q < NumOfGroups; q++)
            {
                // Ten member slots per group are checked, regardless of the group's actual member
                // count.
                for (w = 0; w < 10; w++)
                {
                    string digit = PlayerPrefs.GetString("Idol_Member_Numbers_" + q + "_" + w);
                    // An unset string key reads back as the empty string, so an unfilled slot of a
                    // later group pulls the next group's slot too, which is empty or moves down.
                    if (digit == string.Empty)
                    {
                        digit = PlayerPrefs.GetString("Idol_Member_Numbers_" + (q + 1) + "_" + w);
                        PlayerPrefs.SetString("Idol_Member_Numbers_" + q + "_" + w, digit);
                        PlayerPrefs.SetString("Idol_Member_Numbers_" + (q + 1) + "_" + w, null);

                    }
                }
                // Example: groups 0 to 2, removing 1, with group 2 holding 4 members. At q = 1 the
                // slots are empty, so group 2's slots move in and are cleared, and its limit and
                // count follow. At q = 2 the slots pull from the unset index 3, so group 2 ends up
                // empty.
                int husan = PlayerPrefs.GetInt("NumofIdols_" + q);
                int husan2 = PlayerPrefs.GetInt("Memeber_N_limit_" + q);
                // As with the other int keys, 0 marks a hole for the limit and for the count.
                if (husan2 == 0)
                {
                    husan2 = PlayerPrefs.GetInt("Memeber_N_limit_" + (q + 1));
                    PlayerPrefs.SetInt("Memeber_N_limit_" + q, husan2);
                    PlayerPrefs.SetInt("Memeber_N_limit_" + (q + 1), 0);

                }

                if (husan == 0)
                {
                    husan = PlayerPrefs.GetInt("NumofIdols_" + (q + 1));
                    PlayerPrefs.SetInt("NumofIdols_" + q, husan);
                    PlayerPrefs.SetInt("NumofIdols_" + (q + 1), 0);
                }
            }
        }

        // Last group: its member slots up to the count are blanked, and its limit and count are
        // reset to 0 inside the loop.
        if (IdolGroup.NowGroup_N == (NumOfGroups - 1))
        {

            int MbN = PlayerPrefs.GetInt("NumofIdols_" + IdolGroup.NowGroup_N);
            for (w = 0; w < MbN; w++)
            {

                PlayerPrefs.SetString("Idol_Member_Numbers_" + IdolGroup.NowGroup_N + "_" + w, null);
                PlayerPrefs.SetInt("Memeber_N_limit_" + IdolGroup.NowGroup_N, 0);
                PlayerPrefs.SetInt("NumofIdols_" + IdolGroup.NowGroup_N, 0);
            }
        }
        // 배열 지우기

        NumOfGroups -= 1;
        // Saved and read back, so the static matches the stored count.
        PlayerPrefs.SetInt("NumOfGroups", NumOfGroups);
        NumOfGroups = PlayerPrefs.GetInt("NumOfGroups");
        SetGroupNameLenght();
        // Group 0 becomes current no matter which group was removed.
        PlayerPrefs.SetInt("NowGroup_N", 0);
        IdolGroup.NowGroup_N = PlayerPrefs.GetInt("NowGroup_N");
        // Finds the thumbnail named IdolGroup/0 in the current strip, which still exists because
        // the rebuild happens further below. Find returns null if no such active object exists.
        GameObject.Find("IdolGroup/0").GetComponent<IdolGroup>().SelectGroup_Btn();

        // Resets Sche_Made_ for group 0 to 0 after the selection.
        PlayerPrefs.SetInt("Sche_Made_" + IdolGroup.NowGroup_N, 0);
        // Resized to the new count; the entries of the new array start as null.
        Idol_Numbers_List = new string[NumOfGroups];


        // The old thumbnails are destroyed only after this update loop, so for this frame they
        // coexist with new ones of the same names.
        DeleteGroupPrefabs();
        SetGroupsThumnails();

        if (ChangeManageGroup == false)
        {

            SelectGroup_Btn();

            ChangeManageGroup = true;
        }

        // Refreshes the group tab for group 0.
        SetGroupText();



        // date_update is called statically, while weather_controll runs on the date_controll
        // component found on Text_cont.
        date_controll.date_update();
        GameObject.Find("Text_cont").GetComponent<date_controll>().weather_controll();

    }

    /// <summary>
    /// Loads the current group's member numbers into _manage_Group.Idol_Numbers, then refreshes the
    /// character boxes, trainee boxes, group text and office positions. The list has to be filled
    /// before SetGroupText, whose fan loop indexes it.
    /// </summary>
    public void SelectGroup_Btn()
    {
        int membersN = PlayerPrefs.GetInt("NumofIdols_" + IdolGroup.NowGroup_N);
        // Cleared first so that entries from a previously selected group do not remain.
        _manage_Group.Idol_Numbers.Clear();

        for (int i = 0; i < membersN; i++)
        {
            // Keys are Idol_Member_Numbers_ plus the group, an underscore and the slot, for slots
            // 0 to count - 1. An unset slot adds an empty string.
            _manage_Group.Idol_Numbers.Add(PlayerPrefs.GetString("Idol_Member_Numbers_" + IdolGroup.NowGroup_N + "_" + i));
        }

        // The boxes are deleted before they are rebuilt from the new list.
        _manage_Group.DeleteCharacterBoxes(); //1 그룹 제어
        _manage_Group.SetCharacterBoxes();
        _manage_trainee.ReInstantBoxes();
        _manage_Group.SetDataAtFirst();
        SetGroupText();
        // Uses the component fetched in Start. The positions are saved before Manage_GetArray is
        // called.
        _setIdolsinOffice.SaveIdolPosition();
        _setIdolsinOffice.Manage_GetArray();
    }
}
