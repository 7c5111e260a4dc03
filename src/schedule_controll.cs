/*
 * Builds and runs the monthly schedule screen for the current idol group. Start loads saved buffs,
 * week choices and each member's fans and passion, and averages the fans into test_tatal_rank. It
 * then ranks the members by fans and either rolls a new month of group slots G_1..G_7 and solo
 * slots sG_1..sG_4 by rank band, or rebuilds the saved month. While the player plans, update_class
 * redraws four week icons from the static choice_N codes. RealBtn_go then locks the plan and
 * starts the week highlight and a repeating HP drain. Codes 1-19 are group events and 20-34 solo
 * events.
 */
using System.Collections.Generic;
using System.Linq;
using DG.Tweening;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Random = UnityEngine.Random;


public class schedule_controll : MonoBehaviour
{
    /// <summary>
    /// Eight labels filled by change_lang; each takes one entry of text_controll.data in the
    /// selected language.
    /// </summary>
    public Text schedule_text;
    public Text _1week_text;
    public Text _2week_text;
    public Text _3week_text;
    public Text _4week_text;
    public Text group_text;
    public Text solo_text;
    public Text GO_text;
    /// <summary>
    /// Event code chosen for each of the four weeks. 0 means not chosen yet, below 20 means a group
    /// event and 20 or above a solo event, which is how SetIdolThumnails and HPBarSetting decide
    /// what to show. It is static, so other classes read and write the same plan. Start reloads it
    /// from the choice_N[i] keys and btn_exit stores zeros there.
    /// </summary>
    public static int[] choice_N = new int[4];
    /// <summary>
    /// Two images per week, indexed 0-3 like choice_N. The first shows the event icon. The second
    /// shows a badge: icon_122_1 for codes below 20 and icon_122 for 20 and above.
    /// </summary>
    public GameObject[] week_img_array1;
    public GameObject[] week_img_array2;
    /// <summary>
    /// Tab buttons and their panels. Whichever panel is moved last among its siblings is drawn on
    /// top.
    /// </summary>
    public GameObject btn_group;
    public GameObject btn_solo;
    public GameObject panel_group;
    public GameObject panel_solo;
    /// <summary>
    /// Group and solo slot counts for this month. rank_controll sets them per rank band, and empty
    /// rolls in the slot generators can lower them. month_save stores them, rank_controll2 sizes
    /// Group_list from group_N_int, and solo_position_controll sizes Solo_list from solo_N_int.
    /// </summary>
    int group_N_int;
    int solo_N_int;
    public Text group_N;
    public Text solo_N;
    /// <summary>
    /// Saved event code for each group slot G_1..G_7 (indexes 0-6) and solo slot sG_1..sG_4
    /// (indexes 0-3); 0 leaves a slot empty. The generators write these codes and rank_controll2
    /// maps them back to prefabs. A new event needs a case on both sides.
    /// </summary>
    public static int[] sche_month_G = new int[7];
    public static int[] sche_month_S = new int[4];
    public string[] IdolRanking;
    /// <summary>
    /// Instance copies of choice_N and choice_N_Idol_N made by RealBtn_go. Each array must hold at
    /// least four elements, or the copy loop throws IndexOutOfRangeException.
    /// </summary>
    public int[] choice_N_int;
    public int[] choice_N_Idol_N_int;
    /// <summary>
    /// Idol number picked for each week. For solo weeks SetIdolThumnails looks this number up in
    /// IDolNumberslist to find whose thumbnail and HP to show.
    /// </summary>
    public static int[] choice_N_Idol_N = new int[4];
    /// <summary>
    /// Per-week money and experience. The experience keys carry no group suffix, so every group
    /// reads and writes the same four values.
    /// </summary>
    public static int[] save_week_money = new int[4];
    public static float[] save_week_exp = new float[4];

    public static int[] sche_exp = new int[35];
    public static int[] Sche_Made = new int[4];

    /// <summary>
    /// Index 0 is the planning panel and index 1 the running-month panel. Start shows the first and
    /// RealBtn_go swaps them.
    /// </summary>
    public GameObject[] panel_controll;
    /// <summary>
    /// Average fans per member of the current group, computed in Start. Every band check here reads
    /// it: fan buff, payouts, rank letter and which schedule slots appear.
    /// </summary>
    public static long test_tatal_rank;
    public static float sche_average_passion;
    /// <summary>
    /// Current week of a running month, from 1 to 4. SetIdolThumnails and HPBarSetting index
    /// choice_N with what_week_int - 1, so it must not be 0 while they run. btn_exit sets it back
    /// to 0.
    /// </summary>
    public static int what_week_int;

    public static int paper_destory_int;
    public static int now_sche_int;
    public static int sche_profit_use;
    /// <summary>
    /// fan_buff holds the band value set by fan_buff_controll. total_fan_buff is zeroed by Start,
    /// undo and btn_exit, and saved by RealBtn_go.
    /// </summary>
    public static float fan_buff;
    public static float total_fan_buff;
    public GameObject auto_icon;

    /// <summary>
    /// Three icon slots that buff_icon_controll fills from the left.
    /// </summary>
    public  GameObject[] buff_icon = new GameObject[3];

    /// <summary>
    /// Speed factor computed by buff_check from the speed buff flag and ven_speed.
    /// </summary>
    public static float speed_buff_f;
    public GameObject skip_btn;
    /// <summary>
    /// Static handle to this screen's skip button, set in Start so static members can reach it.
    /// </summary>
    public static GameObject skip_btn_static;

    public float Idolpassion;
    /// <summary>
    /// Member count of the current group. It sizes every per-idol loop and array here, and it
    /// divides the fan and passion totals in Start.
    /// </summary>
    private int NumofIdols;
    int Sche_Made_;

    /// <summary>
    /// Fan counts sorted largest first, and the idol numbers in that same order; FindBestIdols
    /// rebuilds both. The per-idol HP arrays and thumbnails share their indexes with
    /// IDolNumberslist.
    /// </summary>
    public static List<long> IDolfan_list;
    public static List<string> IDolNumberslist;

    long IdolFans;
    string IdolFans_str;
    string[] numbers_;
    string[] IdolFans_;
    /// <summary>
    /// Rank letter from SetRank, also copied to Event.EventGroupRank.
    /// </summary>
    public static string GroupRank_str;

    /// <summary>
    /// Thumbnail objects, their images and their HP bars. Group weeks use index i for the i-th idol
    /// in the ranking, while solo weeks use index 0 only.
    /// </summary>
    public GameObject[] Idol_Thumnail;
    public Image[] Idol_Thumnail_img;
    public Image[] Idol_Thumnail_bar;
    /// <summary>
    /// Hair IDs of the idol SetIdolThumnails handled last; they are compared to choose which sprite
    /// folder to load from.
    /// </summary>
    public string BasicHairID, NewHairID;
    public GameObject member_list;
    int Idol_N;
    /// <summary>
    /// Position in IDolNumberslist of the idol doing the current solo week. SetIdolThumnails sets
    /// it, and it keeps its old value when no idol matches.
    /// </summary>
    public static int i_solo;
    string[] IdolNumbers;
    /// <summary>
    /// HP and max HP per idol, in IDolNumberslist order. GetHPFirst loads them and HPBarSetting
    /// drains them. AllMemberHP is their sum after each group-week tick.
    /// </summary>
    public static float[] Idol_HP, Idol_HPMax;
    public static float AllMemberHP;

    /// <summary>
    /// Trophy icon. Start shows it in month 12 and RealBtn_go hides it.
    /// </summary>
    public GameObject trophy_iocn;
    public static int undo_check;

    /// <summary>
    /// Maps test_tatal_rank to a fan buff of 10 to 70 in seven contiguous bands starting at 0, so
    /// at most one branch fires. Example: 250000 lies in 100000..999999 and gives 40. A negative
    /// rank matches no band and leaves fan_buff unchanged. The single &amp; evaluates both
    /// comparisons, but for bools the result equals &amp;&amp;.
    /// </summary>
    public static void fan_buff_controll()
    {
        if (0 <= test_tatal_rank & test_tatal_rank < 500)
        {
            fan_buff = 10;
        }

        // 500 to 9999 gives 20; the first band ends at 499.
        if (500 <= test_tatal_rank & test_tatal_rank < 10000)
        {
            fan_buff = 20;
        }

        if (10000 <= test_tatal_rank & test_tatal_rank < 100000)
        {
            fan_buff = 30;
        }

        if (100000 <= test_tatal_rank & test_tatal_rank < 1000000)
        {
            fan_buff = 40;
        }

        if (1000000 <= test_tatal_rank & test_tatal_rank < 10000000)
        {
            fan_buff = 50;
        }

        if (10000000 <= test_tatal_rank & test_tatal_rank < 100000000)
        {
            fan_buff = 60;
        }

        // At 100000000 or more the buff stays at 70 however large the rank grows.
        if (100000000 <= test_tatal_rank)
        {
            fan_buff = 70;
        }
    }

    /// <summary>
    /// Shows one icon per active shop buff, packed from slot 0, so the count of visible icons
    /// equals the count of active buffs. The single-buff cases show that icon_90 stands for EXP,
    /// icon_92 for PROFIT and icon_89 for SPEED. Each of the eight on/off combinations has its own
    /// branch. A buff value other than 0 or 1 matches none and leaves the icons as they were.
    /// </summary>
    public void buff_icon_controll()
    {
        if (shop_controll.BUFF_EXP == 0 && shop_controll.BUFF_PROFIT == 0 && shop_controll.BUFF_SPEED == 0)
        {
            buff_icon[0].SetActive(false);
            buff_icon[1].SetActive(false);
            buff_icon[2].SetActive(false);
        }

        if (shop_controll.BUFF_EXP == 1 && shop_controll.BUFF_PROFIT == 0 && shop_controll.BUFF_SPEED == 0)
        {
            buff_icon[0].SetActive(true);
            buff_icon[1].SetActive(false);
            buff_icon[2].SetActive(false);
            buff_icon[0].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_90");
        }

        if (shop_controll.BUFF_EXP == 0 && shop_controll.BUFF_PROFIT == 1 && shop_controll.BUFF_SPEED == 0)
        {
            buff_icon[0].SetActive(true);
            buff_icon[1].SetActive(false);
            buff_icon[2].SetActive(false);
            buff_icon[0].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_92");
        }

        if (shop_controll.BUFF_EXP == 0 && shop_controll.BUFF_PROFIT == 0 && shop_controll.BUFF_SPEED == 1)
        {
            buff_icon[0].SetActive(true);
            buff_icon[1].SetActive(false);
            buff_icon[2].SetActive(false);
            buff_icon[0].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_89");
        }

        // Two active buffs fill slots 0 and 1 and hide slot 2.
        if (shop_controll.BUFF_EXP == 1 && shop_controll.BUFF_PROFIT == 1 && shop_controll.BUFF_SPEED == 0)
        {
            buff_icon[0].SetActive(true);
            buff_icon[1].SetActive(true);
            buff_icon[2].SetActive(false);
            buff_icon[0].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_90");
            buff_icon[1].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_92");
        }

        if (shop_controll.BUFF_EXP == 1 && shop_controll.BUFF_PROFIT == 0 && shop_controll.BUFF_SPEED == 1)
        {
            buff_icon[0].SetActive(true);
            buff_icon[1].SetActive(true);
            buff_icon[2].SetActive(false);
            buff_icon[0].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_90");
            buff_icon[1].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_89");
        }

        // With PROFIT and SPEED, SPEED's icon takes slot 0 and PROFIT's takes slot 1.
        if (shop_controll.BUFF_EXP == 0 && shop_controll.BUFF_PROFIT == 1 && shop_controll.BUFF_SPEED == 1)
        {
            buff_icon[0].SetActive(true);
            buff_icon[1].SetActive(true);
            buff_icon[2].SetActive(false);
            buff_icon[0].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_89");
            buff_icon[1].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_92");
        }

        // All three buffs: EXP, then SPEED, then PROFIT from the left.
        if (shop_controll.BUFF_EXP == 1 && shop_controll.BUFF_PROFIT == 1 && shop_controll.BUFF_SPEED == 1)
        {
            buff_icon[0].SetActive(true);
            buff_icon[1].SetActive(true);
            buff_icon[2].SetActive(true);
            buff_icon[0].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_90");
            buff_icon[1].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_89");
            buff_icon[2].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_92");
        }
    }

    /// <summary>
    /// Rolls a schedule payout into sche_profit_use, using the rank bands SetRank uses up to SS.
    /// Random.Range with integer arguments excludes its upper bound, so Range(1, 6) yields 1..5 and
    /// the lowest band pays 10000 to 50000 in steps of 10000. Example: a rank of 500000 falls in
    /// 200000..2999999, draws 3..7, and pays 300000 to 700000.
    /// </summary>
    public static void profit_controll_1()
    {
        if (0 <= test_tatal_rank & test_tatal_rank < 1000)
        {
            var rand = Random.Range(1, 6);
            sche_profit_use = rand * 10000;
        }

        // 1000..29999 draws 5..10, paying 50000 to 100000.
        if (1000 <= test_tatal_rank & test_tatal_rank < 30000)
        {
            var rand = Random.Range(5, 11);
            sche_profit_use = rand * 10000;
        }

        // 30000..199999 switches to units of 100000, paying 100000 to 300000.
        if (30000 <= test_tatal_rank & test_tatal_rank < 200000)
        {
            var rand = Random.Range(1, 4);
            sche_profit_use = rand * 100000;
        }

        if (200000 <= test_tatal_rank & test_tatal_rank < 3000000)
        {
            var rand = Random.Range(3, 8);
            sche_profit_use = rand * 100000;
        }

        // 3000000..19999999 draws 7..15, paying 700000 to 1500000.
        if (3000000 <= test_tatal_rank & test_tatal_rank < 20000000)
        {
            var rand = Random.Range(7, 16);
            sche_profit_use = rand * 100000;
        }

        // 20000000..199999999 draws 15..50, paying 1500000 to 5000000.
        if (20000000 <= test_tatal_rank & test_tatal_rank < 200000000)
        {
            var rand = Random.Range(15, 51);
            sche_profit_use = rand * 100000;
        }

        // The top band uses units of 1000000, paying 5000000 to 10000000.
        if (200000000 <= test_tatal_rank)
        {
            var rand = Random.Range(5, 11);
            sche_profit_use = rand * 1000000;
        }
    }

    /// <summary>
    /// Same bands as profit_controll_1 with much larger payouts. The lowest band pays 700000 to
    /// 1000000 and the highest 130000000 to 150000000. The largest result, 15 × 10000000, still
    /// fits in an int.
    /// </summary>
    public static void profit_controll_2()
    {
        if (0 <= test_tatal_rank & test_tatal_rank < 1000)
        {
            var rand = Random.Range(7, 11);
            sche_profit_use = rand * 100000;
        }

        if (1000 <= test_tatal_rank & test_tatal_rank < 30000)
        {
            // 2..5 million for 1000..29999.
            var rand = Random.Range(2, 6);
            sche_profit_use = rand * 1000000;
        }

        if (30000 <= test_tatal_rank & test_tatal_rank < 200000)
        {
            // 6..10 million for 30000..199999.
            var rand = Random.Range(6, 11);
            sche_profit_use = rand * 1000000;
        }

        if (200000 <= test_tatal_rank & test_tatal_rank < 3000000)
        {
            // 200000..2999999 draws 1 or 2, paying 10000000 or 20000000.
            var rand = Random.Range(1, 3);
            sche_profit_use = rand * 10000000;
        }

        if (3000000 <= test_tatal_rank & test_tatal_rank < 20000000)
        {
            // 30 to 70 million.
            var rand = Random.Range(3, 8);
            sche_profit_use = rand * 10000000;
        }

        if (20000000 <= test_tatal_rank & test_tatal_rank < 200000000)
        {
            // 80 to 120 million.
            var rand = Random.Range(8, 13);
            sche_profit_use = rand * 10000000;
        }

        if (200000000 <= test_tatal_rank)
        {
            // 130 to 150 million at 200000000 and above.
            var rand = Random.Range(13, 16);
            sche_profit_use = rand * 10000000;
        }
    }

    public void CheckHP()
    {
    }

    /// <summary>
    /// Acts only while talk_box_talk_controll.award_int is at least 10.1 and below 11. It then
    /// jumps the value to 11 and runs award_controll on talk_parent(Clone). That object must exist
    /// at that moment, since GameObject.Find returns null otherwise and the GetComponent call would
    /// throw.
    /// </summary>
    public void award_skip()
    {
        if (talk_box_talk_controll.award_int >= 10.1f && talk_box_talk_controll.award_int < 11f)
        {
            talk_box_talk_controll.award_int = 11;
            GameObject.Find("talk_parent(Clone)").GetComponent<talk_box_talk_controll>().award_controll();
        }
    }

    /// <summary>
    /// Order matters here. NowGroup_N must be reloaded before any per-group key is built, and the
    /// fan totals must be summed before test_tatal_rank is set. FindBestIdols must follow the
    /// schedule loads, because it decides between rolling and restoring from sche_month_G[0] and
    /// Sche_Made_. The repeating update_class starts last, after every week image has been hidden.
    /// </summary>
    void Start()
    {
        // Zeroes three Get_iron counters each time the schedule screen opens.
        Get_iron.sche_iron = 0;
        Get_iron.sche_brick = 0;
        Get_iron.sche_apple = 0;

        // Copies the inspector reference into the static field so static code can reach this
        // screen's skip button.
        skip_btn_static = skip_btn;

        // This read uses whatever NowGroup_N held before the reload two statements below; a later
        // read repeats it once the group number is loaded.
        NumofIdols = PlayerPrefs.GetInt("NumofIdols_" + IdolGroup.NowGroup_N);
        Main_controll.GameOBJ_name = gameObject.name;
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().pdu_song();

        IdolGroup.NowGroup_N = PlayerPrefs.GetInt("NowGroup_N");

        total_fan_buff = 0;
        // Shop buff flags are reloaded from PlayerPrefs, and the icons are redrawn from them
        // straight away. The auto icon stays hidden until RealBtn_go starts a month with BUFF_AUTO
        // set.
        shop_controll.BUFF_EXP = PlayerPrefs.GetInt("BUFF_EXP");
        shop_controll.BUFF_PROFIT = PlayerPrefs.GetInt("BUFF_PROFIT");
        shop_controll.BUFF_SPEED = PlayerPrefs.GetInt("BUFF_SPEED");
        shop_controll.BUFF_AUTO = PlayerPrefs.GetInt("BUFF_AUTO");
        shop_controll.BUFF_HP = PlayerPrefs.GetInt("BUFF_HP");
        buff_icon_controll();
        auto_icon.SetActive(false);

        // Week experience uses keys without a group suffix, unlike the money below.
        save_week_exp[0] = PlayerPrefs.GetFloat("save_week_exp[0]");
        save_week_exp[1] = PlayerPrefs.GetFloat("save_week_exp[1]");
        save_week_exp[2] = PlayerPrefs.GetFloat("save_week_exp[2]");
        save_week_exp[3] = PlayerPrefs.GetFloat("save_week_exp[3]");

        // Weekly money is saved per group, and the current group's values are loaded here.
        if (IdolGroup.NowGroup_N == 0)
        {
            save_week_money[0] = PlayerPrefs.GetInt("save_week_money[0]_0");
            save_week_money[1] = PlayerPrefs.GetInt("save_week_money[1]_0");
            save_week_money[2] = PlayerPrefs.GetInt("save_week_money[2]_0");
            save_week_money[3] = PlayerPrefs.GetInt("save_week_money[3]_0");
        }

        if (IdolGroup.NowGroup_N == 1)
        {
            save_week_money[0] = PlayerPrefs.GetInt("save_week_money[0]_1");
            save_week_money[1] = PlayerPrefs.GetInt("save_week_money[1]_1");
            save_week_money[2] = PlayerPrefs.GetInt("save_week_money[2]_1");
            save_week_money[3] = PlayerPrefs.GetInt("save_week_money[3]_1");
        }

        if (IdolGroup.NowGroup_N >= 2)
        {
            save_week_money[0] = PlayerPrefs.GetInt("save_week_money[0]_" + IdolGroup.NowGroup_N);
            save_week_money[1] = PlayerPrefs.GetInt("save_week_money[1]_" + IdolGroup.NowGroup_N);
            save_week_money[2] = PlayerPrefs.GetInt("save_week_money[2]_" + IdolGroup.NowGroup_N);
            save_week_money[3] = PlayerPrefs.GetInt("save_week_money[3]_" + IdolGroup.NowGroup_N);
        }

        // The week plan survives leaving and returning only through these keys; btn_exit writes
        // zeros to them.
        choice_N[0] = PlayerPrefs.GetInt("choice_N[0]");
        choice_N[1] = PlayerPrefs.GetInt("choice_N[1]");
        choice_N[2] = PlayerPrefs.GetInt("choice_N[2]");
        choice_N[3] = PlayerPrefs.GetInt("choice_N[3]");

        // Read again with the reloaded NowGroup_N, so the loop below visits this group's members.
        NumofIdols = PlayerPrefs.GetInt("NumofIdols_" + IdolGroup.NowGroup_N);
        manage_company.AllFan = 0;
        Idolpassion = 0;
        // Sums fans and passion over all members. Idol_Numbers must hold at least NumofIdols
        // entries.
        for (var i = 0; i < NumofIdols; i++)
        {
            var numbers = setIdolsinOffice.Idol_Numbers[i];
            var FansBuffer = PlayerPrefs.GetString("Char_N_" + numbers + "_fan");

            // Fan counts are stored as strings. They are parsed as float and truncated to long, so
            // a fractional part is dropped. A string that is not a number makes float.Parse throw.
            var AllFan2 = float.Parse(FansBuffer);
            manage_company.AllFan += (long)AllFan2;
            Idolpassion += PlayerPrefs.GetFloat("Me_Idol_Passion_" + numbers);
        }

        // Average fans per member; this assumes at least one member. The value is saved under
        // AllFanAverage_<group>, read back and parsed as float. Averages above 16777216 may
        // therefore come back rounded to a nearby float before the long cast. Example: members
        // with 100, 200 and 600 fans give 300.
        manage_company.AllFanAverage = manage_company.AllFan / NumofIdols;
        PlayerPrefs.SetString("AllFanAverage_" + IdolGroup.NowGroup_N, manage_company.AllFanAverage.ToString());

        var FansBuffer2 = PlayerPrefs.GetString("AllFanAverage_" + IdolGroup.NowGroup_N);

        var AllFan = float.Parse(FansBuffer2);
        test_tatal_rank = (long)AllFan;

        // Mean passion per member, divided by the same member count as the fan average.
        sche_average_passion = Idolpassion / NumofIdols;

        // Saved slot codes and slot counts for this group's month. rank_controll2 rebuilds the
        // lists from them, and rank_controll replaces them when it rolls a new month.
        sche_month_G[0] = PlayerPrefs.GetInt("sche_month_G[0]_" + IdolGroup.NowGroup_N);
        sche_month_G[1] = PlayerPrefs.GetInt("sche_month_G[1]_" + IdolGroup.NowGroup_N);
        sche_month_G[2] = PlayerPrefs.GetInt("sche_month_G[2]_" + IdolGroup.NowGroup_N);
        sche_month_G[3] = PlayerPrefs.GetInt("sche_month_G[3]_" + IdolGroup.NowGroup_N);
        sche_month_G[4] = PlayerPrefs.GetInt("sche_month_G[4]_" + IdolGroup.NowGroup_N);
        sche_month_G[5] = PlayerPrefs.GetInt("sche_month_G[5]_" + IdolGroup.NowGroup_N);
        sche_month_G[6] = PlayerPrefs.GetInt("sche_month_G[6]_" + IdolGroup.NowGroup_N);
        sche_month_S[0] = PlayerPrefs.GetInt("sche_month_S[0]_" + IdolGroup.NowGroup_N);
        sche_month_S[1] = PlayerPrefs.GetInt("sche_month_S[1]_" + IdolGroup.NowGroup_N);
        sche_month_S[2] = PlayerPrefs.GetInt("sche_month_S[2]_" + IdolGroup.NowGroup_N);
        sche_month_S[3] = PlayerPrefs.GetInt("sche_month_S[3]_" + IdolGroup.NowGroup_N);
        group_N_int = PlayerPrefs.GetInt("group_N_int_" + IdolGroup.NowGroup_N);
        solo_N_int = PlayerPrefs.GetInt("solo_N_int_" + IdolGroup.NowGroup_N);

        // Becomes 1 once Set_Sche_Made has stored that this group's month was generated. While it
        // is 0, FindBestIdols rolls a new month.
        Sche_Made_ = PlayerPrefs.GetInt("Sche_Made_" + IdolGroup.NowGroup_N);

        // Besides ranking the members, this builds the schedule lists through rank_controll or
        // rank_controll2. Group_list and the slot objects G_1..G_7 and sG_1..sG_4 must therefore
        // already exist in the scene.
        FindBestIdols();

        // Hides every week icon; the nested loop disables each image more than once but ends with
        // all hidden. If week_img_array1 is empty, the inner loop never runs and week_img_array2
        // keeps its state.
        for (var o = 0; o < week_img_array1.Length; o++)
        for (var k = 0; k < week_img_array2.Length; k++)
        {
            week_img_array1[o].GetComponent<Image>().enabled
                = false;
            week_img_array2[k].GetComponent<Image>().enabled
                = false;
        }

        panel_controll[0].SetActive(true);
        panel_controll[1].SetActive(false);

        // Sprite _60 marks the selected tab button and _61 the other one. The screen opens with
        // the group tab selected and its panel on top.
        btn_group.GetComponent<Image>().sprite = Resources.Load<Sprite>("_60");
        btn_solo.GetComponent<Image>().sprite = Resources.Load<Sprite>("_61");
        panel_group.transform.SetAsLastSibling();

        // The language key must be set before change_lang, which reads text_controll.data with it.
        setting_controll.lang_int = PlayerPrefs.GetString("lang_int");
        GameObject.Find("Text_cont").GetComponent<text_controll>().CustomProcess_2();

        change_lang();

        // In month 12 the award state is reset and saved and the trophy icon is shown.
        if (date_controll.month == 12)
        {
            talk_box_talk_controll.prize_get_int = 0;
            schedule_controll_2.award_check = 0;
            PlayerPrefs.SetInt("award_check", schedule_controll_2.award_check);
            trophy_iocn.SetActive(true);
        }

        // Redraws the week icons every 0.1 seconds until RealBtn_go cancels it, so any change to
        // choice_N shows within a tenth of a second.
        InvokeRepeating("update_class", 0.1f, 0.1f);
    }


    /// <summary>
    /// For each week, turns on its two images once a choice exists, then picks sprites by code.
    /// Event icons repeat across codes, and the badge switches from icon_122_1 to icon_122 at code
    /// 20, the group/solo boundary. Images are never turned off here, so clearing a week relies on
    /// undo hiding them. A code with no branch keeps the previous sprite.
    /// </summary>
    void update_class()
    {
        // Code 0 means no choice yet, so the images stay as Start left them, hidden.
        if (choice_N[0] != 0)
        {
            week_img_array1[0].GetComponent<Image>().enabled = true;
            week_img_array2[0].GetComponent<Image>().enabled = true;
        }

        if (choice_N[0] == 1)
        {
            // Code 1. Codes 7, 15, 18 and 19 use the same pair of sprites.
            week_img_array1[0].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_121_8");
            week_img_array2[0].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_122_1");
        }

        if (choice_N[0] == 2)
        {
            week_img_array1[0].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_121_12");
            week_img_array2[0].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_122_1");
        }

        if (choice_N[0] == 3)
        {
            week_img_array1[0].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_121_6");
            week_img_array2[0].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_122_1");
        }

        if (choice_N[0] == 4)
        {
            week_img_array1[0].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_121_10");
            week_img_array2[0].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_122_1");
        }

        if (choice_N[0] == 5)
        {
            week_img_array1[0].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_121_2");
            week_img_array2[0].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_122_1");
        }

        if (choice_N[0] == 6)
        {
            week_img_array1[0].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_121");
            week_img_array2[0].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_122_1");
        }

        if (choice_N[0] == 7)
        {
            week_img_array1[0].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_121_8");
            week_img_array2[0].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_122_1");
        }

        if (choice_N[0] == 8)
        {
            week_img_array1[0].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_121_9");
            week_img_array2[0].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_122_1");
        }

        if (choice_N[0] == 9)
        {
            week_img_array1[0].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_121_1");
            week_img_array2[0].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_122_1");
        }

        if (choice_N[0] == 10)
        {
            week_img_array1[0].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_121_3");
            week_img_array2[0].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_122_1");
        }

        if (choice_N[0] == 11)
        {
            week_img_array1[0].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_121_14");
            week_img_array2[0].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_122_1");
        }

        if (choice_N[0] == 12)
        {
            week_img_array1[0].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_121_4");
            week_img_array2[0].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_122_1");
        }

        if (choice_N[0] == 13)
        {
            week_img_array1[0].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_121_3");
            week_img_array2[0].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_122_1");
        }

        if (choice_N[0] == 14)
        {
            week_img_array1[0].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_121_7");
            week_img_array2[0].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_122_1");
        }

        if (choice_N[0] == 15)
        {
            week_img_array1[0].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_121_8");
            week_img_array2[0].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_122_1");
        }

        if (choice_N[0] == 16)
        {
            week_img_array1[0].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_121_4");
            week_img_array2[0].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_122_1");
        }

        if (choice_N[0] == 17)
        {
            week_img_array1[0].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_121_3");
            week_img_array2[0].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_122_1");
        }

        if (choice_N[0] == 18)
        {
            week_img_array1[0].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_121_8");
            week_img_array2[0].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_122_1");
        }

        if (choice_N[0] == 19)
        {
            week_img_array1[0].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_121_8");
            week_img_array2[0].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_122_1");
        }

        if (choice_N[0] == 20)
        {
            // From code 20 the badge becomes icon_122. The event icons for 20..33 repeat, in
            // order, those of group codes 2..6, 8..14, 16 and 17.
            week_img_array1[0].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_121_12");
            week_img_array2[0].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_122");
        }

        if (choice_N[0] == 21)
        {
            week_img_array1[0].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_121_6");
            week_img_array2[0].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_122");
        }

        if (choice_N[0] == 22)
        {
            week_img_array1[0].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_121_10");
            week_img_array2[0].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_122");
        }

        if (choice_N[0] == 23)
        {
            week_img_array1[0].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_121_2");
            week_img_array2[0].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_122");
        }

        if (choice_N[0] == 24)
        {
            week_img_array1[0].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_121");
            week_img_array2[0].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_122");
        }

        if (choice_N[0] == 25)
        {
            week_img_array1[0].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_121_9");
            week_img_array2[0].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_122");
        }

        if (choice_N[0] == 26)
        {
            week_img_array1[0].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_121_1");
            week_img_array2[0].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_122");
        }

        if (choice_N[0] == 27)
        {
            week_img_array1[0].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_121_3");
            week_img_array2[0].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_122");
        }

        if (choice_N[0] == 28)
        {
            week_img_array1[0].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_121_14");
            week_img_array2[0].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_122");
        }

        if (choice_N[0] == 29)
        {
            week_img_array1[0].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_121_4");
            week_img_array2[0].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_122");
        }

        if (choice_N[0] == 30)
        {
            week_img_array1[0].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_121_3");
            week_img_array2[0].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_122");
        }

        if (choice_N[0] == 31)
        {
            week_img_array1[0].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_121_7");
            week_img_array2[0].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_122");
        }

        if (choice_N[0] == 32)
        {
            week_img_array1[0].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_121_4");
            week_img_array2[0].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_122");
        }

        if (choice_N[0] == 33)
        {
            week_img_array1[0].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_121_3");
            week_img_array2[0].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_122");
        }

        if (choice_N[0] == 34)
        {
            // Code 34 is the only code with icon_121_13.
            week_img_array1[0].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_121_13");
            week_img_array2[0].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_122");
        }

        // Week two uses the same code-to-sprite mapping as week one, on index 1.
        if (choice_N[1] != 0)
        {
            week_img_array1[1].GetComponent<Image>().enabled = true;
            week_img_array2[1].GetComponent<Image>().enabled = true;
        }

        if (choice_N[1] == 1)
        {
            week_img_array1[1].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_121_8");
            week_img_array2[1].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_122_1");
        }

        if (choice_N[1] == 2)
        {
            week_img_array1[1].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_121_12");
            week_img_array2[1].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_122_1");
        }

        if (choice_N[1] == 3)
        {
            week_img_array1[1].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_121_6");
            week_img_array2[1].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_122_1");
        }

        if (choice_N[1] == 4)
        {
            week_img_array1[1].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_121_10");
            week_img_array2[1].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_122_1");
        }

        if (choice_N[1] == 5)
        {
            week_img_array1[1].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_121_2");
            week_img_array2[1].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_122_1");
        }

        if (choice_N[1] == 6)
        {
            week_img_array1[1].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_121");
            week_img_array2[1].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_122_1");
        }

        if (choice_N[1] == 7)
        {
            week_img_array1[1].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_121_8");
            week_img_array2[1].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_122_1");
        }

        if (choice_N[1] == 8)
        {
            week_img_array1[1].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_121_9");
            week_img_array2[1].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_122_1");
        }

        if (choice_N[1] == 9)
        {
            week_img_array1[1].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_121_1");
            week_img_array2[1].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_122_1");
        }

        if (choice_N[1] == 10)
        {
            week_img_array1[1].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_121_3");
            week_img_array2[1].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_122_1");
        }

        if (choice_N[1] == 11)
        {
            week_img_array1[1].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_121_14");
            week_img_array2[1].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_122_1");
        }

        if (choice_N[1] == 12)
        {
            week_img_array1[1].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_121_4");
            week_img_array2[1].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_122_1");
        }

        if (choice_N[1] == 13)
        {
            week_img_array1[1].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_121_3");
            week_img_array2[1].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_122_1");
        }

        if (choice_N[1] == 14)
        {
            week_img_array1[1].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_121_7");
            week_img_array2[1].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_122_1");
        }

        if (choice_N[1] == 15)
        {
            week_img_array1[1].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_121_8");
            week_img_array2[1].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_122_1");
        }

        if (choice_N[1] == 16)
        {
            week_img_array1[1].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_121_4");
            week_img_array2[1].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_122_1");
        }

        if (choice_N[1] == 17)
        {
            week_img_array1[1].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_121_3");
            week_img_array2[1].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_122_1");
        }

        if (choice_N[1] == 18)
        {
            week_img_array1[1].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_121_8");
            week_img_array2[1].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_122_1");
        }

        if (choice_N[1] == 19)
        {
            week_img_array1[1].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_121_8");
            week_img_array2[1].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_122_1");
        }

        if (choice_N[1] == 20)
        {
            week_img_array1[1].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_121_12");
            week_img_array2[1].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_122");
        }

        if (choice_N[1] == 21)
        {
            week_img_array1[1].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_121_6");
            week_img_array2[1].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_122");
        }

        if (choice_N[1] == 22)
        {
            week_img_array1[1].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_121_10");
            week_img_array2[1].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_122");
        }

        if (choice_N[1] == 23)
        {
            week_img_array1[1].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_121_2");
            week_img_array2[1].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_122");
        }

        if (choice_N[1] == 24)
        {
            week_img_array1[1].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_121");
            week_img_array2[1].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_122");
        }

        if (choice_N[1] == 25)
        {
            week_img_array1[1].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_121_9");
            week_img_array2[1].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_122");
        }

        if (choice_N[1] == 26)
        {
            week_img_array1[1].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_121_1");
            week_img_array2[1].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_122");
        }

        if (choice_N[1] == 27)
        {
            week_img_array1[1].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_121_3");
            week_img_array2[1].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_122");
        }

        if (choice_N[1] == 28)
        {
            week_img_array1[1].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_121_14");
            week_img_array2[1].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_122");
        }

        if (choice_N[1] == 29)
        {
            week_img_array1[1].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_121_4");
            week_img_array2[1].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_122");
        }

        if (choice_N[1] == 30)
        {
            week_img_array1[1].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_121_3");
            week_img_array2[1].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_122");
        }

        if (choice_N[1] == 31)
        {
            week_img_array1[1].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_121_7");
            week_img_array2[1].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_122");
        }

        if (choice_N[1] == 32)
        {
            week_img_array1[1].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_121_4");
            week_img_array2[1].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_122");
        }

        if (choice_N[1] == 33)
        {
            week_img_array1[1].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_121_3");
            week_img_array2[1].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_122");
        }

        // Week three, index 2, same mapping.
        if (choice_N[2] != 0)
        {
            week_img_array1[2].GetComponent<Image>().enabled = true;
            week_img_array2[2].GetComponent<Image>().enabled = true;
        }

        if (choice_N[2] == 1)
        {
            week_img_array1[2].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_121_8");
            week_img_array2[2].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_122_1");
        }

        if (choice_N[2] == 2)
        {
            week_img_array1[2].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_121_12");
            week_img_array2[2].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_122_1");
        }

        if (choice_N[2] == 3)
        {
            week_img_array1[2].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_121_6");
            week_img_array2[2].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_122_1");
        }

        if (choice_N[2] == 4)
        {
            week_img_array1[2].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_121_10");
            week_img_array2[2].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_122_1");
        }

        if (choice_N[2] == 5)
        {
            week_img_array1[2].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_121_2");
            week_img_array2[2].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_122_1");
        }

        if (choice_N[2] == 6)
        {
            week_img_array1[2].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_121");
            week_img_array2[2].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_122_1");
        }

        if (choice_N[2] == 7)
        {
            week_img_array1[2].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_121_8");
            week_img_array2[2].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_122_1");
        }

        if (choice_N[2] == 8)
        {
            week_img_array1[2].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_121_9");
            week_img_array2[2].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_122_1");
        }

        if (choice_N[2] == 9)
        {
            week_img_array1[2].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_121_1");
            week_img_array2[2].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_122_1");
        }

        if (choice_N[2] == 10)
        {
            week_img_array1[2].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_121_3");
            week_img_array2[2].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_122_1");
        }

        if (choice_N[2] == 11)
        {
            week_img_array1[2].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_121_14");
            week_img_array2[2].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_122_1");
        }

        if (choice_N[2] == 12)
        {
            week_img_array1[2].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_121_4");
            week_img_array2[2].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_122_1");
        }

        if (choice_N[2] == 13)
        {
            week_img_array1[2].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_121_3");
            week_img_array2[2].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_122_1");
        }

        if (choice_N[2] == 14)
        {
            week_img_array1[2].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_121_7");
            week_img_array2[2].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_122_1");
        }

        if (choice_N[2] == 15)
        {
            week_img_array1[2].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_121_8");
            week_img_array2[2].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_122_1");
        }

        if (choice_N[2] == 16)
        {
            week_img_array1[2].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_121_4");
            week_img_array2[2].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_122_1");
        }

        if (choice_N[2] == 17)
        {
            week_img_array1[2].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_121_3");
            week_img_array2[2].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_122_1");
        }

        if (choice_N[2] == 18)
        {
            week_img_array1[2].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_121_8");
            week_img_array2[2].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_122_1");
        }

        if (choice_N[2] == 19)
        {
            week_img_array1[2].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_121_8");
            week_img_array2[2].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_122_1");
        }

        if (choice_N[2] == 20)
        {
            week_img_array1[2].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_121_12");
            week_img_array2[2].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_122");
        }

        if (choice_N[2] == 21)
        {
            week_img_array1[2].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_121_6");
            week_img_array2[2].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_122");
        }

        if (choice_N[2] == 22)
        {
            week_img_array1[2].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_121_10");
            week_img_array2[2].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_122");
        }

        if (choice_N[2] == 23)
        {
            week_img_array1[2].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_121_2");
            week_img_array2[2].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_122");
        }

        if (choice_N[2] == 24)
        {
            week_img_array1[2].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_121");
            week_img_array2[2].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_122");
        }

        if (choice_N[2] == 25)
        {
            week_img_array1[2].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_121_9");
            week_img_array2[2].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_122");
        }

        if (choice_N[2] == 26)
        {
            week_img_array1[2].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_121_1");
            week_img_array2[2].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_122");
        }

        if (choice_N[2] == 27)
        {
            week_img_array1[2].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_121_3");
            week_img_array2[2].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_122");
        }

        if (choice_N[2] == 28)
        {
            week_img_array1[2].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_121_14");
            week_img_array2[2].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_122");
        }

        if (choice_N[2] == 29)
        {
            week_img_array1[2].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_121_4");
            week_img_array2[2].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_122");
        }

        if (choice_N[2] == 30)
        {
            week_img_array1[2].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_121_3");
            week_img_array2[2].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_122");
        }

        if (choice_N[2] == 31)
        {
            week_img_array1[2].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_121_7");
            week_img_array2[2].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_122");
        }

        if (choice_N[2] == 32)
        {
            week_img_array1[2].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_121_4");
            week_img_array2[2].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_122");
        }

        if (choice_N[2] == 33)
        {
            week_img_array1[2].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_121_3");
            week_img_array2[2].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_122");
        }

        // Week four, index 3, same mapping.
        if (choice_N[3] != 0)
        {
            week_img_array1[3].GetComponent<Image>().enabled = true;
            week_img_array2[3].GetComponent<Image>().enabled = true;
        }

        if (choice_N[3] == 1)
        {
            week_img_array1[3].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_121_8");
            week_img_array2[3].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_122_1");
        }

        if (choice_N[3] == 2)
        {
            week_img_array1[3].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_121_12");
            week_img_array2[3].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_122_1");
        }

        if (choice_N[3] == 3)
        {
            week_img_array1[3].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_121_6");
            week_img_array2[3].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_122_1");
        }

        if (choice_N[3] == 4)
        {
            week_img_array1[3].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_121_10");
            week_img_array2[3].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_122_1");
        }

        if (choice_N[3] == 5)
        {
            week_img_array1[3].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_121_2");
            week_img_array2[3].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_122_1");
        }

        if (choice_N[3] == 6)
        {
            week_img_array1[3].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_121");
            week_img_array2[3].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_122_1");
        }

        if (choice_N[3] == 7)
        {
            week_img_array1[3].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_121_8");
            week_img_array2[3].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_122_1");
        }

        if (choice_N[3] == 8)
        {
            week_img_array1[3].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_121_9");
            week_img_array2[3].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_122_1");
        }

        if (choice_N[3] == 9)
        {
            week_img_array1[3].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_121_1");
            week_img_array2[3].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_122_1");
        }

        if (choice_N[3] == 10)
        {
            week_img_array1[3].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_121_3");
            week_img_array2[3].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_122_1");
        }

        if (choice_N[3] == 11)
        {
            week_img_array1[3].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_121_14");
            week_img_array2[3].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_122_1");
        }

        if (choice_N[3] == 12)
        {
            week_img_array1[3].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_121_4");
            week_img_array2[3].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_122_1");
        }

        if (choice_N[3] == 13)
        {
            week_img_array1[3].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_121_3");
            week_img_array2[3].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_122_1");
        }

        if (choice_N[3] == 14)
        {
            week_img_array1[3].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_121_7");
            week_img_array2[3].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_122_1");
        }

        if (choice_N[3] == 15)
        {
            week_img_array1[3].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_121_8");
            week_img_array2[3].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_122_1");
        }

        if (choice_N[3] == 16)
        {
            week_img_array1[3].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_121_4");
            week_img_array2[3].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_122_1");
        }

        if (choice_N[3] == 17)
        {
            week_img_array1[3].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_121_3");
            week_img_array2[3].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_122_1");
        }

        if (choice_N[3] == 18)
        {
            week_img_array1[3].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_121_8");
            week_img_array2[3].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_122_1");
        }

        if (choice_N[3] == 19)
        {
            week_img_array1[3].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_121_8");
            week_img_array2[3].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_122_1");
        }

        if (choice_N[3] == 20)
        {
            week_img_array1[3].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_121_12");
            week_img_array2[3].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_122");
        }

        if (choice_N[3] == 21)
        {
            week_img_array1[3].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_121_6");
            week_img_array2[3].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_122");
        }

        if (choice_N[3] == 22)
        {
            week_img_array1[3].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_121_10");
            week_img_array2[3].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_122");
        }

        if (choice_N[3] == 23)
        {
            week_img_array1[3].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_121_2");
            week_img_array2[3].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_122");
        }

        if (choice_N[3] == 24)
        {
            week_img_array1[3].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_121");
            week_img_array2[3].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_122");
        }

        if (choice_N[3] == 25)
        {
            week_img_array1[3].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_121_9");
            week_img_array2[3].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_122");
        }

        if (choice_N[3] == 26)
        {
            week_img_array1[3].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_121_1");
            week_img_array2[3].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_122");
        }

        if (choice_N[3] == 27)
        {
            week_img_array1[3].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_121_3");
            week_img_array2[3].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_122");
        }

        if (choice_N[3] == 28)
        {
            week_img_array1[3].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_121_14");
            week_img_array2[3].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_122");
        }

        if (choice_N[3] == 29)
        {
            week_img_array1[3].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_121_4");
            week_img_array2[3].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_122");
        }

        if (choice_N[3] == 30)
        {
            week_img_array1[3].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_121_3");
            week_img_array2[3].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_122");
        }

        if (choice_N[3] == 31)
        {
            week_img_array1[3].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_121_7");
            week_img_array2[3].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_122");
        }

        if (choice_N[3] == 32)
        {
            week_img_array1[3].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_121_4");
            week_img_array2[3].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_122");
        }

        if (choice_N[3] == 33)
        {
            week_img_array1[3].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_121_3");
            week_img_array2[3].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_122");
        }

        if (choice_N[3] == 34)
        {
            // Code 34 in the last week.
            week_img_array1[3].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_121_13");
            week_img_array2[3].GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_122");
        }
    }

    /// <summary>
    /// Orders the members by fan count, largest first, into IDolNumberslist, then decides whether
    /// this month's lists are rolled or restored. Sorting the fan values loses which idol owns each
    /// value. The nested loop therefore matches each ranked value back to members with that value,
    /// skipping members already added. Example: A=300, B=500, C=300 sort to 500, 300, 300. B is
    /// added first, then A and C in roster order, and the third value adds nobody.
    /// </summary>
    public void FindBestIdols()
    {
        // New lists are created on every call, so the Clear calls run on empty lists.
        IDolfan_list = new List<long>();
        IDolNumberslist = new List<string>();
        IDolfan_list.Clear();
        IDolNumberslist.Clear();

        for (var i = 0; i < NumofIdols; i++)
        {
            var numbers = setIdolsinOffice.Idol_Numbers[i];
            IdolFans_str = PlayerPrefs.GetString("Char_N_" + numbers + "_fan");
            var FansBuffer = float.Parse(IdolFans_str);
            IdolFans = (long)FansBuffer;
            IDolfan_list.Add(IdolFans);
        }

        // An ascending sort followed by Reverse gives largest-first order.
        IDolfan_list.Sort();
        IDolfan_list.Reverse();

        // Roster-order idol numbers and their raw fan strings, used by the matching loop.
        numbers_ = new string[NumofIdols];
        IdolFans_ = new string[NumofIdols];

        for (var i = 0; i < NumofIdols; i++)
        {
            numbers_[i] = setIdolsinOffice.Idol_Numbers[i];
            IdolFans_[i] = PlayerPrefs.GetString("Char_N_" + numbers_[i] + "_fan");
        }

        for (var j = 0; j < NumofIdols; j++)
        for (var k = 0; k < NumofIdols; k++)
        {
            var FansBuffer = float.Parse(IdolFans_[k]);
            // Uses the same float parse and long truncation as the first loop, so each ranked
            // value finds the members it came from.
            if (IDolfan_list[j] == (long)FansBuffer)
                if (!IDolNumberslist.Contains(numbers_[k]))
                    IDolNumberslist.Add(numbers_[k]);
        }

        IdolRanking = new string[IDolNumberslist.Count];
        for (var i = 0; i < IDolNumberslist.Count; i++) IdolRanking[i] = IDolNumberslist[i];
        
        // A month never marked as made has slot 0's code cleared, so the check below rolls a new
        // one. G_1_controll always stores 1, 2 or 3 in sche_month_G[0], so restoring needs both
        // the made flag and a nonzero first code.
        if (Sche_Made_ == 0) sche_month_G[0] = 0;
        if (sche_month_G[0] == 0 || Sche_Made_ == 0) rank_controll();
        else rank_controll2();
    }
    
    /// <summary>
    /// Loads HP and max HP for each member in ranking order, so index i is the same idol as
    /// IDolNumberslist[i] and Idol_Thumnail[i]. It must run after FindBestIdols has filled
    /// IDolNumberslist. RealBtn_go calls it just before SetIdolThumnails.
    /// </summary>
    public void GetHPFirst()
    {
        IdolNumbers = new string[NumofIdols];
        Idol_HP = new float[NumofIdols];
        Idol_HPMax = new float[NumofIdols];

        for (var i = 0; i < NumofIdols; i++)
        {
            IdolNumbers[i] = IDolNumberslist[i];
            Idol_HP[i] = PlayerPrefs.GetFloat("Me_Idol_HP_" + IDolNumberslist[i]);
            Idol_HPMax[i] = PlayerPrefs.GetFloat("Me_Idol_HPmax_" + IDolNumberslist[i]);
        }
    }

    /// <summary>
    /// Shows member thumbnails for the current week. Group weeks (code below 20) show every member
    /// in ranking order, and solo weeks show only thumbnail 0 for the idol in choice_N_Idol_N. The
    /// hair sprite comes from the training hair folder when the stored hair equals the idol's basic
    /// hair, and from the idol hair folder otherwise. The method ends by restarting the HP loop
    /// half a second later.
    /// </summary>
    public void SetIdolThumnails()
    {
        // Assumes at least ten thumbnail objects; all are hidden before this week's set is shown.
        for (var i = 0; i < 10; i++) Idol_Thumnail[i].SetActive(false);

        string IdolHair;
        // Indexing with what_week_int - 1 requires what_week_int to be 1 to 4.
        if (choice_N[what_week_int - 1] < 20)
        {
            // With more than six members, the list is widened and shifted to hold the extra
            // thumbnails. Otherwise scrolling is switched off if the member_scroll object is
            // present.
            if (NumofIdols > 6)
            {
                member_list.GetComponent<RectTransform>().sizeDelta = new Vector2(1922.6f, 181.4f);
                member_list.GetComponent<RectTransform>().localPosition = new Vector3(326f, 0f, 0f);
            }
            else if (GameObject.Find("member_scroll"))
            {
                GameObject.Find("member_scroll").GetComponent<ScrollRect>().enabled = false;
            }

            for (var i = 0; i < NumofIdols; i++)
            {
                Idol_Thumnail[i].SetActive(true);
                // Idol numbers are stored as strings, so int.Parse throws on a non-numeric one.
                // The parsed number indexes MainPlayerprefs.BCD_Basic_Hair, so it must be inside
                // that array.
                Idol_N = int.Parse(IDolNumberslist[i]);
                IdolHair = PlayerPrefs.GetString("IdolHair" + Idol_N);
                BasicHairID = MainPlayerprefs.BCD_Basic_Hair[Idol_N];
                NewHairID = PlayerPrefs.GetString("NewHair" + Idol_N);

                // Example: a stored hair equal to the basic ID loads
                // Character/Trains/Train_hair/<basic>_b; any other value loads
                // Character/Idols/Idol_Hair/<NewHair>_b.
                if (BasicHairID == IdolHair)
                    Idol_Thumnail_img[i].sprite = Resources.Load<Sprite>("Character/Trains/Train_hair/" +
                                                                         BasicHairID + "_b");
                else
                    Idol_Thumnail_img[i].sprite = Resources.Load<Sprite>("Character/Idols/Idol_Hair/" +
                                                                         NewHairID + "_b");
            }
        }

        if (choice_N[what_week_int - 1] >= 20)
        {
            Idol_Thumnail[0].SetActive(true);
            Idol_N = choice_N_Idol_N[what_week_int - 1];
            // Finds the solo idol's place in the ranking so HPBarSetting reads the right HP entry.
            // If no idol matches, i_solo keeps the value from an earlier call.
            for (var i = 0; i < IDolNumberslist.Count; i++)
                if (Idol_N == int.Parse(IDolNumberslist[i]))
                    i_solo = i;

            IdolHair = PlayerPrefs.GetString("IdolHair" + Idol_N);
            BasicHairID = MainPlayerprefs.BCD_Basic_Hair[Idol_N];
            NewHairID = PlayerPrefs.GetString("NewHair" + Idol_N);

            if (BasicHairID == IdolHair)
                Idol_Thumnail_img[0].sprite = Resources.Load<Sprite>("Character/Trains/Train_hair/" +
                                                                     BasicHairID + "_b");
            else
                Idol_Thumnail_img[0].sprite = Resources.Load<Sprite>("Character/Idols/Idol_Hair/" +
                                                                     NewHairID + "_b");
        }

        // Cancelling first leaves a single pending HPBarSetting, so repeated calls do not speed up
        // the drain.
        CancelInvoke("HPBarSetting");
        Invoke("HPBarSetting", 0.5f);
    }

    /// <summary>
    /// One HP tick. It draws each bar from the current HP, then drains 0.2 HP (0.14 with the HP
    /// buff) from each idol still above zero. It then schedules itself again 0.5 seconds later
    /// through InvokeMinusHP, giving 0.4 HP per second, or 0.28 with the buff. Example: 50 of 100
    /// HP fills half the bar in green, and below 30 of 100 the bar turns red. The loop ends only
    /// through CancelInvoke.
    /// </summary>
    public void HPBarSetting()
    {
        // Always true; the solo branch compares each object lookup, cast to bool, against it.
        var true_false = true;
        if (choice_N[what_week_int - 1] < 20)
        {
            AllMemberHP = 0;
            for (var i = 0; i < NumofIdols; i++)
            {
                // The bar shows HP from before this tick's drain, so it trails the stored value by
                // one step.
                Idol_Thumnail_bar[i].fillAmount = Idol_HP[i] / Idol_HPMax[i];
                if (Idol_HP[i] >= Idol_HPMax[i] * 0.3f) Idol_Thumnail_bar[i].color = Color.green;
                if (Idol_HP[i] < Idol_HPMax[i] * 0.3f) Idol_Thumnail_bar[i].color = Color.red;
                // HP can end a little below zero, for example 0.1 minus 0.2 leaves -0.1, and
                // draining then stops.
                if (Idol_HP[i] > 0f)
                {
                    // The HP buff drains 30 percent less per tick: 0.14 instead of 0.2.
                    if (shop_controll.BUFF_HP == 0)
                        Idol_HP[i] -= 0.2f;

                    if (shop_controll.BUFF_HP == 1)
                        Idol_HP[i] -= 0.14f;
                }

                // An exhausted idol's thumbnail turns gray, and its scene object under sche_idol_1
                // (named by the idol number) switches to the sche_idol_9 animator. This repeats on
                // every tick while HP stays at or below zero.
                if (Idol_HP[i] <= 0f)
                {
                    Idol_Thumnail_img[i].color = Color.gray;
                    GameObject.Find("sche_idol_1/" + IDolNumberslist[i]).GetComponent<Animator>()
                        .runtimeAnimatorController
                        = Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_idol_9");
                }

                // The total uses HP after this tick's drain.
                AllMemberHP += Idol_HP[i];
            }
        }

        if (choice_N[what_week_int - 1] >= 20)
        {
            // A solo week uses only bar 0, showing the idol at i_solo.
            Idol_Thumnail_bar[0].fillAmount = Idol_HP[i_solo] / Idol_HPMax[i_solo];
            if (Idol_HP[i_solo] >= Idol_HPMax[i_solo] * 0.3f) Idol_Thumnail_bar[0].color = Color.green;
            if (Idol_HP[i_solo] < Idol_HPMax[i_solo] * 0.3f) Idol_Thumnail_bar[0].color = Color.red;
            if (Idol_HP[i_solo] > 0)
            {
                if (shop_controll.BUFF_HP == 0)
                    Idol_HP[i_solo] -= 0.2f;

                if (shop_controll.BUFF_HP == 1)
                    Idol_HP[i_solo] -= 0.14f;
            }

            if (Idol_HP[i_solo] <= 0)
            {
                Idol_Thumnail_img[0].color = Color.gray;

                // During pre_first_pitch_s(Clone) the solo idol is the sche_idol_4 object.
                // Otherwise the animator changes only when none of the award, award notification
                // or countdown objects exists. Casting a Unity object to bool gives false when
                // Find returned null.
                if (GameObject.Find("pre_first_pitch_s(Clone)"))
                    GameObject.Find("sche_idol_4").GetComponent<Animator>().runtimeAnimatorController =
                        Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_idol_9");
                else
                {
                    if (!((bool)GameObject.Find("pre_award(Clone)") == true_false
                          || (bool)GameObject.Find("AWARD_NOTIFI(Clone)") == true_false
                          || (bool)GameObject.Find("pre_F_count_down_MC_s(Clone)") == true_false))
                        GameObject.Find("sche_idol_1/" + IDolNumberslist[i_solo]).GetComponent<Animator>()
                            .runtimeAnimatorController =
                            Resources.Load<RuntimeAnimatorController>("schedule/Animation/sche_idol_9");
                }
            }
        }

        // Queues the next tick.
        InvokeMinusHP();
    }

    /// <summary>
    /// Half-second delay before the next HP tick.
    /// </summary>
    public void InvokeMinusHP()
    {
        Invoke("HPBarSetting", 0.5f);
    }

    /// <summary>
    /// Stops the HP loop by dropping the pending tick.
    /// </summary>
    public void CancelInvokeHP()
    {
        CancelInvoke("HPBarSetting");
    }

    /// <summary>
    /// Turns test_tatal_rank into a rank letter and publishes it to Event.EventGroupRank. Below
    /// 1000 is F; D starts at 1000, C at 30000, B at 200000, A at 3000000, S at 20000000, SS at
    /// 200000000 and P at 2000000000. Example: 250000 gives B. The band edges up to SS match those
    /// used for payouts and schedule slots.
    /// </summary>
    public void SetRank()
    {
        if (0 <= test_tatal_rank & test_tatal_rank < 1000)
            GroupRank_str = "F";
        if (1000 <= test_tatal_rank & test_tatal_rank < 30000)
            GroupRank_str = "D";
        if (30000 <= test_tatal_rank & test_tatal_rank < 200000)
            GroupRank_str = "C";
        if (200000 <= test_tatal_rank & test_tatal_rank < 3000000)
            GroupRank_str = "B";
        if (3000000 <= test_tatal_rank & test_tatal_rank < 20000000)
            GroupRank_str = "A";
        if (20000000 <= test_tatal_rank & test_tatal_rank < 200000000)
            GroupRank_str = "S";
        if (200000000 <= test_tatal_rank & test_tatal_rank < 2000000000)
            GroupRank_str = "SS";
        if (2000000000 <= test_tatal_rank)
            GroupRank_str = "P";
        Event.EventGroupRank = GroupRank_str;
    }

    /// <summary>
    /// Rolls a new month. For the rank band it sizes Group_list, sets the slot counts and calls the
    /// slot generators in order. Each generator either places one prefab and saves the codes, or
    /// shrinks a count on an empty roll. Higher bands open more slots: 2 group and 2 solo below
    /// 1000, up to 7 group and 3 solo from 20000000. S_1_controll always places a prefab and saves,
    /// so group count changes from empty rolls reach PlayerPrefs.
    /// </summary>
    public void rank_controll()
    {
        SetRank();

        if (0 <= test_tatal_rank & test_tatal_rank < 1000)
        {
            // Size and offset used for both two and three group slots.
            GameObject.Find("Group_list").GetComponent<RectTransform>().sizeDelta = new Vector2(1732.9f, 1253f);
            GameObject.Find("Group_list").GetComponent<RectTransform>().localPosition = new Vector3(-1.5f, 0f, 0f);
            group_N_int = 2;
            solo_N_int = 2;
            G_1_controll();
            G_2_controll();
            S_1_controll();
            S_2_controll();
        }

        if (1000 <= test_tatal_rank & test_tatal_rank < 30000)
        {
            GameObject.Find("Group_list").GetComponent<RectTransform>().sizeDelta = new Vector2(1732.9f, 1253f);
            GameObject.Find("Group_list").GetComponent<RectTransform>().localPosition = new Vector3(-1.5f, 0f, 0f);
            group_N_int = 3;
            solo_N_int = 2;
            G_1_controll();
            G_2_controll();
            G_3_controll();
            S_1_controll();
            S_2_controll();
        }

        if (30000 <= test_tatal_rank & test_tatal_rank < 200000)
        {
            // Four-slot list size and offset; rank_controll2 and G_5_controll reuse this pair.
            GameObject.Find("Group_list").GetComponent<RectTransform>().sizeDelta = new Vector2(1732.9f, 1566.1f);
            GameObject.Find("Group_list").GetComponent<RectTransform>()
                .localPosition = new Vector3(-1.5f, -122.65f, 0f);
            group_N_int = 4;
            solo_N_int = 2;
            G_1_controll();
            G_2_controll();
            G_3_controll();
            G_4_controll();
            S_1_controll();
            S_2_controll();
        }

        if (200000 <= test_tatal_rank & test_tatal_rank < 3000000)
        {
            // Five-slot list size and offset.
            GameObject.Find("Group_list").GetComponent<RectTransform>().sizeDelta = new Vector2(1732.9f, 1947.9f);
            GameObject.Find("Group_list").GetComponent<RectTransform>().localPosition = new Vector3(-1.5f, -348.8f, 0f);
            group_N_int = 5;
            solo_N_int = 3;
            G_1_controll();
            G_2_controll();
            G_3_controll();
            G_4_controll();
            G_5_controll();
            S_1_controll();
            S_2_controll();
            S_3_controll();
        }

        if (3000000 <= test_tatal_rank & test_tatal_rank < 20000000)
        {
            // Six-slot list size and offset.
            GameObject.Find("Group_list").GetComponent<RectTransform>().sizeDelta = new Vector2(1732.9f, 2343.9f);
            GameObject.Find("Group_list").GetComponent<RectTransform>()
                .localPosition = new Vector3(-1.5f, -511.9f, 0f);
            group_N_int = 6;
            solo_N_int = 3;
            G_1_controll();
            G_2_controll();
            G_3_controll();
            G_4_controll();
            G_5_controll();
            G_6_controll();
            S_1_controll();
            S_2_controll();
            S_3_controll();
        }

        if (20000000 <= test_tatal_rank & test_tatal_rank < 200000000)
        {
            GameObject.Find("Group_list").GetComponent<RectTransform>().sizeDelta = new Vector2(1732.9f, 2749.7f);
            GameObject.Find("Group_list").GetComponent<RectTransform>()
                .localPosition = new Vector3(-1.5f, -714.8f, 0f);
            group_N_int = 7;
            solo_N_int = 3;
            solo_N_int = 3;
            G_1_controll();
            G_2_controll();
            G_3_controll();
            G_4_controll();
            G_5_controll();
            G_6_controll();
            G_7_controll();
            S_1_controll();
            S_2_controll();
            S_3_controll();
            S_4_controll();
        }

        // At 200000000 and above the layout and group count match the previous band. In that band
        // the fourth solo slot is rolled only in month 12.
        if (200000000 <= test_tatal_rank)
        {
            GameObject.Find("Group_list").GetComponent<RectTransform>().sizeDelta = new Vector2(1732.9f, 2749.7f);
            GameObject.Find("Group_list").GetComponent<RectTransform>()
                .localPosition = new Vector3(-1.5f, -714.8f, 0f);
            group_N_int = 7;
            solo_N_int = 3;
            G_1_controll();
            G_2_controll();
            G_3_controll();
            G_4_controll();
            G_5_controll();
            G_6_controll();
            G_7_controll();
            S_1_controll();
            S_2_controll();
            S_3_controll();
            if (date_controll.month == 12)
                S_4_controll();
        }
        
        // Brings the group panel forward and marks the month as made.
        SoloSetFalse();
    }

    /// <summary>
    /// Puts the group panel back on top, then flags the month as generated so the next Start
    /// restores it through rank_controll2.
    /// </summary>
    public void SoloSetFalse()
    {
        panel_group.transform.SetAsLastSibling();
        Set_Sche_Made();
    }

    /// <summary>
    /// Writes 1 to Sche_Made_&lt;group&gt; in PlayerPrefs; only the stored key changes, not the
    /// Sche_Made_ field.
    /// </summary>
    public void Set_Sche_Made()
    {
        PlayerPrefs.SetInt("Sche_Made_" + IdolGroup.NowGroup_N, 1);
    }
    
    /// <summary>
    /// Rebuilds a saved month without rolling. It sizes Group_list from the saved group_N_int,
    /// then, for each slot, instantiates the prefab matching its saved code and places it with
    /// set_position. A code of 0 places nothing. Slot indexes map to the objects G_1..G_7 and
    /// sG_1..sG_4 by name.
    /// </summary>
    public void rank_controll2()
    {
        SetRank();
        // Same size and offset pairs as rank_controll, chosen by slot count instead of by rank
        // band.
        if (group_N_int == 2)
        {
            GameObject.Find("Group_list").GetComponent<RectTransform>().sizeDelta = new Vector2(1732.9f, 1253f);
            GameObject.Find("Group_list").GetComponent<RectTransform>().localPosition = new Vector3(-1.5f, 0f, 0f);
        }

        if (group_N_int == 3)
        {
            GameObject.Find("Group_list").GetComponent<RectTransform>().sizeDelta = new Vector2(1732.9f, 1253f);
            GameObject.Find("Group_list").GetComponent<RectTransform>().localPosition = new Vector3(-1.5f, 0f, 0f);
        }

        if (group_N_int == 4)
        {
            GameObject.Find("Group_list").GetComponent<RectTransform>().sizeDelta = new Vector2(1732.9f, 1566.1f);
            GameObject.Find("Group_list").GetComponent<RectTransform>()
                .localPosition = new Vector3(-1.5f, -122.65f, 0f);
        }

        if (group_N_int == 5)
        {
            GameObject.Find("Group_list").GetComponent<RectTransform>().sizeDelta = new Vector2(1732.9f, 1947.9f);
            GameObject.Find("Group_list").GetComponent<RectTransform>().localPosition = new Vector3(-1.5f, -348.8f, 0f);
        }

        if (group_N_int == 6)
        {
            GameObject.Find("Group_list").GetComponent<RectTransform>().sizeDelta = new Vector2(1732.9f, 2343.9f);
            GameObject.Find("Group_list").GetComponent<RectTransform>()
                .localPosition = new Vector3(-1.5f, -511.9f, 0f);
        }

        if (group_N_int == 7)
        {
            GameObject.Find("Group_list").GetComponent<RectTransform>().sizeDelta = new Vector2(1732.9f, 2749.7f);
            GameObject.Find("Group_list").GetComponent<RectTransform>()
                .localPosition = new Vector3(-1.5f, -714.8f, 0f);
        }

        // Slot G_1 holds code 1 (Festival_S), 2 (WApp) or 3 (Fan_meeting), the codes G_1_controll
        // writes.
        if (sche_month_G[0] == 1)
        {
            Main_controll._child2 = (GameObject)Resources.Load("Prefab/SCHEDULE/Festival_S");
            Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/SCHEDULE/Festival_S"));
            Main_controll._child.transform.SetParent(GameObject.Find("G_1").transform);
            set_position();
        }

        if (sche_month_G[0] == 2)
        {
            Main_controll._child2 = (GameObject)Resources.Load("Prefab/SCHEDULE/WApp");
            Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/SCHEDULE/WApp"));
            Main_controll._child.transform.SetParent(GameObject.Find("G_1").transform);
            set_position();
        }

        if (sche_month_G[0] == 3)
        {
            Main_controll._child2 = (GameObject)Resources.Load("Prefab/SCHEDULE/Fan_meeting");
            Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/SCHEDULE/Fan_meeting"));
            Main_controll._child.transform.SetParent(GameObject.Find("G_1").transform);
            set_position();
        }

        // Slot G_2 covers codes 1-6.
        if (sche_month_G[1] == 1)
        {
            Main_controll._child2 = (GameObject)Resources.Load("Prefab/SCHEDULE/Festival_S");
            Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/SCHEDULE/Festival_S"));
            Main_controll._child.transform.SetParent(GameObject.Find("G_2").transform);
            set_position();
        }

        if (sche_month_G[1] == 2)
        {
            Main_controll._child2 = (GameObject)Resources.Load("Prefab/SCHEDULE/WApp");
            Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/SCHEDULE/WApp"));
            Main_controll._child.transform.SetParent(GameObject.Find("G_2").transform);
            set_position();
        }

        if (sche_month_G[1] == 3)
        {
            Main_controll._child2 = (GameObject)Resources.Load("Prefab/SCHEDULE/Fan_meeting");
            Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/SCHEDULE/Fan_meeting"));
            Main_controll._child.transform.SetParent(GameObject.Find("G_2").transform);
            set_position();
        }

        if (sche_month_G[1] == 4)
        {
            Main_controll._child2 = (GameObject)Resources.Load("Prefab/SCHEDULE/Autograph_session");
            Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/SCHEDULE/Autograph_session"));
            Main_controll._child.transform.SetParent(GameObject.Find("G_2").transform);
            set_position();
        }

        if (sche_month_G[1] == 5)
        {
            Main_controll._child2 = (GameObject)Resources.Load("Prefab/SCHEDULE/FcountDwon");
            Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/SCHEDULE/FcountDwon"));
            Main_controll._child.transform.SetParent(GameObject.Find("G_2").transform);
            set_position();
        }

        if (sche_month_G[1] == 6)
        {
            Main_controll._child2 = (GameObject)Resources.Load("Prefab/SCHEDULE/visible_radio");
            Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/SCHEDULE/visible_radio"));
            Main_controll._child.transform.SetParent(GameObject.Find("G_2").transform);
            set_position();
        }

        // Slot G_3 covers codes 4-9.
        if (sche_month_G[2] == 4)
        {
            Main_controll._child2 = (GameObject)Resources.Load("Prefab/SCHEDULE/Autograph_session");
            Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/SCHEDULE/Autograph_session"));
            Main_controll._child.transform.SetParent(GameObject.Find("G_3").transform);
            set_position();
        }

        if (sche_month_G[2] == 5)
        {
            Main_controll._child2 = (GameObject)Resources.Load("Prefab/SCHEDULE/FcountDwon");
            Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/SCHEDULE/FcountDwon"));
            Main_controll._child.transform.SetParent(GameObject.Find("G_3").transform);
            set_position();
        }

        if (sche_month_G[2] == 6)
        {
            Main_controll._child2 = (GameObject)Resources.Load("Prefab/SCHEDULE/visible_radio");
            Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/SCHEDULE/visible_radio"));
            Main_controll._child.transform.SetParent(GameObject.Find("G_3").transform);
            set_position();
        }

        if (sche_month_G[2] == 7)
        {
            Main_controll._child2 = (GameObject)Resources.Load("Prefab/SCHEDULE/Festival_M");
            Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/SCHEDULE/Festival_M"));
            Main_controll._child.transform.SetParent(GameObject.Find("G_3").transform);
            set_position();
        }

        if (sche_month_G[2] == 8)
        {
            // Resources paths must match the asset name exactly. This one ends in a space, the
            // same path the generators load.
            Main_controll._child2 = (GameObject)Resources.Load("Prefab/SCHEDULE/first_pitch ");
            Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/SCHEDULE/first_pitch "));
            Main_controll._child.transform.SetParent(GameObject.Find("G_3").transform);
            set_position();
        }

        if (sche_month_G[2] == 9)
        {
            Main_controll._child2 = (GameObject)Resources.Load("Prefab/SCHEDULE/Radio");
            Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/SCHEDULE/Radio"));
            Main_controll._child.transform.SetParent(GameObject.Find("G_3").transform);
            set_position();
        }

        // Slot G_4 covers codes 7-12.
        if (sche_month_G[3] == 7)
        {
            Main_controll._child2 = (GameObject)Resources.Load("Prefab/SCHEDULE/Festival_M");
            Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/SCHEDULE/Festival_M"));
            Main_controll._child.transform.SetParent(GameObject.Find("G_4").transform);
            set_position();
        }

        if (sche_month_G[3] == 8)
        {
            Main_controll._child2 = (GameObject)Resources.Load("Prefab/SCHEDULE/first_pitch ");
            Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/SCHEDULE/first_pitch "));
            Main_controll._child.transform.SetParent(GameObject.Find("G_4").transform);
            set_position();
        }

        if (sche_month_G[3] == 9)
        {
            Main_controll._child2 = (GameObject)Resources.Load("Prefab/SCHEDULE/Radio");
            Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/SCHEDULE/Radio"));
            Main_controll._child.transform.SetParent(GameObject.Find("G_4").transform);
            set_position();
        }

        if (sche_month_G[3] == 10)
        {
            Main_controll._child2 = (GameObject)Resources.Load("Prefab/SCHEDULE/Knowing_sis");
            Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/SCHEDULE/Knowing_sis"));
            Main_controll._child.transform.SetParent(GameObject.Find("G_4").transform);
            set_position();
        }

        if (sche_month_G[3] == 11)
        {
            Main_controll._child2 = (GameObject)Resources.Load("Prefab/SCHEDULE/Beverage_CF");
            Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/SCHEDULE/Beverage_CF"));
            Main_controll._child.transform.SetParent(GameObject.Find("G_4").transform);
            set_position();
        }

        if (sche_month_G[3] == 12)
        {
            Main_controll._child2 = (GameObject)Resources.Load("Prefab/SCHEDULE/Drama_shooting");
            Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/SCHEDULE/Drama_shooting"));
            Main_controll._child.transform.SetParent(GameObject.Find("G_4").transform);
            set_position();
        }

        // Slot G_5 covers codes 10-14 and 7.
        if (sche_month_G[4] == 10)
        {
            Main_controll._child2 = (GameObject)Resources.Load("Prefab/SCHEDULE/Knowing_sis");
            Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/SCHEDULE/Knowing_sis"));
            Main_controll._child.transform.SetParent(GameObject.Find("G_5").transform);
            set_position();
        }

        if (sche_month_G[4] == 11)
        {
            Main_controll._child2 = (GameObject)Resources.Load("Prefab/SCHEDULE/Beverage_CF");
            Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/SCHEDULE/Beverage_CF"));
            Main_controll._child.transform.SetParent(GameObject.Find("G_5").transform);
            set_position();
        }

        if (sche_month_G[4] == 12)
        {
            Main_controll._child2 = (GameObject)Resources.Load("Prefab/SCHEDULE/Drama_shooting");
            Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/SCHEDULE/Drama_shooting"));
            Main_controll._child.transform.SetParent(GameObject.Find("G_5").transform);
            set_position();
        }

        if (sche_month_G[4] == 13)
        {
            Main_controll._child2 = (GameObject)Resources.Load("Prefab/SCHEDULE/Audiostar");
            Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/SCHEDULE/Audiostar"));
            Main_controll._child.transform.SetParent(GameObject.Find("G_5").transform);
            set_position();
        }

        if (sche_month_G[4] == 14)
        {
            Main_controll._child2 = (GameObject)Resources.Load("Prefab/SCHEDULE/Cinematography");
            Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/SCHEDULE/Cinematography"));
            Main_controll._child.transform.SetParent(GameObject.Find("G_5").transform);
            set_position();
        }
        if (sche_month_G[4] == 7)
        {
            Main_controll._child2 = (GameObject)Resources.Load("Prefab/SCHEDULE/Festival_M");
            Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/SCHEDULE/Festival_M"));
            Main_controll._child.transform.SetParent(GameObject.Find("G_5").transform);
            set_position();
        }

        // Slot G_6 covers codes 13, 14, 7, 16 and 17.
        if (sche_month_G[5] == 13)
        {
            Main_controll._child2 = (GameObject)Resources.Load("Prefab/SCHEDULE/Audiostar");
            Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/SCHEDULE/Audiostar"));
            Main_controll._child.transform.SetParent(GameObject.Find("G_6").transform);
            set_position();
        }

        if (sche_month_G[5] == 14)
        {
            Main_controll._child2 = (GameObject)Resources.Load("Prefab/SCHEDULE/Cinematography");
            Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/SCHEDULE/Cinematography"));
            Main_controll._child.transform.SetParent(GameObject.Find("G_6").transform);
            set_position();
        }

        if (sche_month_G[5] == 7)
        {
            Main_controll._child2 = (GameObject)Resources.Load("Prefab/SCHEDULE/Festival_M");
            Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/SCHEDULE/Festival_M"));
            Main_controll._child.transform.SetParent(GameObject.Find("G_6").transform);
            set_position();
        }

        if (sche_month_G[5] == 16)
        {
            Main_controll._child2 = (GameObject)Resources.Load("Prefab/SCHEDULE/Mobile_phone CF");
            Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/SCHEDULE/Mobile_phone CF"));
            Main_controll._child.transform.SetParent(GameObject.Find("G_6").transform);
            set_position();
        }

        if (sche_month_G[5] == 17)
        {
            Main_controll._child2 = (GameObject)Resources.Load("Prefab/SCHEDULE/Running_woman");
            Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/SCHEDULE/Running_woman"));
            Main_controll._child.transform.SetParent(GameObject.Find("G_6").transform);
            set_position();
        }

        // Slot G_7 covers codes 16-19.
        if (sche_month_G[6] == 16)
        {
            Main_controll._child2 = (GameObject)Resources.Load("Prefab/SCHEDULE/Mobile_phone CF");
            Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/SCHEDULE/Mobile_phone CF"));
            Main_controll._child.transform.SetParent(GameObject.Find("G_7").transform);
            set_position();
        }

        if (sche_month_G[6] == 17)
        {
            Main_controll._child2 = (GameObject)Resources.Load("Prefab/SCHEDULE/Running_woman");
            Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/SCHEDULE/Running_woman"));
            Main_controll._child.transform.SetParent(GameObject.Find("G_7").transform);
            set_position();
        }

        if (sche_month_G[6] == 18)
        {
            Main_controll._child2 = (GameObject)Resources.Load("Prefab/SCHEDULE/University_f_F");
            Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/SCHEDULE/University_f_F"));
            Main_controll._child.transform.SetParent(GameObject.Find("G_7").transform);
            set_position();
        }

        if (sche_month_G[6] == 19)
        {
            Main_controll._child2 = (GameObject)Resources.Load("Prefab/SCHEDULE/University_f_S");
            Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/SCHEDULE/University_f_S"));
            Main_controll._child.transform.SetParent(GameObject.Find("G_7").transform);
            set_position();
        }


        // Solo slots use codes 20 and above; sG_1 covers 20-24 with the _s prefab variants.
        if (sche_month_S[0] == 20)
        {
            Main_controll._child2 = (GameObject)Resources.Load("Prefab/SCHEDULE/WApp_s");
            Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/SCHEDULE/WApp_s"));
            Main_controll._child.transform.SetParent(GameObject.Find("sG_1").transform);
            set_position();
        }

        if (sche_month_S[0] == 21)
        {
            Main_controll._child2 = (GameObject)Resources.Load("Prefab/SCHEDULE/Fan_meeting_s");
            Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/SCHEDULE/Fan_meeting_s"));
            Main_controll._child.transform.SetParent(GameObject.Find("sG_1").transform);
            set_position();
        }

        if (sche_month_S[0] == 22)
        {
            Main_controll._child2 = (GameObject)Resources.Load("Prefab/SCHEDULE/Autograph_session_s");
            Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/SCHEDULE/Autograph_session_s"));
            Main_controll._child.transform.SetParent(GameObject.Find("sG_1").transform);
            set_position();
        }

        if (sche_month_S[0] == 23)
        {
            Main_controll._child2 = (GameObject)Resources.Load("Prefab/SCHEDULE/FcountDwon_s");
            Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/SCHEDULE/FcountDwon_s"));
            Main_controll._child.transform.SetParent(GameObject.Find("sG_1").transform);
            set_position();
        }

        if (sche_month_S[0] == 24)
        {
            Main_controll._child2 = (GameObject)Resources.Load("Prefab/SCHEDULE/visible_radio_s");
            Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/SCHEDULE/visible_radio_s"));
            Main_controll._child.transform.SetParent(GameObject.Find("sG_1").transform);
            set_position();
        }

        // sG_2 covers codes 20-29.
        if (sche_month_S[1] == 20)
        {
            Main_controll._child2 = (GameObject)Resources.Load("Prefab/SCHEDULE/WApp_s");
            Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/SCHEDULE/WApp_s"));
            Main_controll._child.transform.SetParent(GameObject.Find("sG_2").transform);
            set_position();
        }

        if (sche_month_S[1] == 21)
        {
            Main_controll._child2 = (GameObject)Resources.Load("Prefab/SCHEDULE/Fan_meeting_s");
            Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/SCHEDULE/Fan_meeting_s"));
            Main_controll._child.transform.SetParent(GameObject.Find("sG_2").transform);
            set_position();
        }

        if (sche_month_S[1] == 22)
        {
            Main_controll._child2 = (GameObject)Resources.Load("Prefab/SCHEDULE/Autograph_session_s");
            Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/SCHEDULE/Autograph_session_s"));
            Main_controll._child.transform.SetParent(GameObject.Find("sG_2").transform);
            set_position();
        }

        if (sche_month_S[1] == 23)
        {
            Main_controll._child2 = (GameObject)Resources.Load("Prefab/SCHEDULE/FcountDwon_s");
            Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/SCHEDULE/FcountDwon_s"));
            Main_controll._child.transform.SetParent(GameObject.Find("sG_2").transform);
            set_position();
        }

        if (sche_month_S[1] == 24)
        {
            Main_controll._child2 = (GameObject)Resources.Load("Prefab/SCHEDULE/visible_radio_s");
            Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/SCHEDULE/visible_radio_s"));
            Main_controll._child.transform.SetParent(GameObject.Find("sG_2").transform);
            set_position();
        }

        if (sche_month_S[1] == 25)
        {
            Main_controll._child2 = (GameObject)Resources.Load("Prefab/SCHEDULE/first_pitch_s");
            Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/SCHEDULE/first_pitch_s"));
            Main_controll._child.transform.SetParent(GameObject.Find("sG_2").transform);
            set_position();
        }

        if (sche_month_S[1] == 26)
        {
            Main_controll._child2 = (GameObject)Resources.Load("Prefab/SCHEDULE/Radio_s");
            Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/SCHEDULE/Radio_s"));
            Main_controll._child.transform.SetParent(GameObject.Find("sG_2").transform);
            set_position();
        }

        if (sche_month_S[1] == 27)
        {
            Main_controll._child2 = (GameObject)Resources.Load("Prefab/SCHEDULE/Knowing_sis_s");
            Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/SCHEDULE/Knowing_sis_s"));
            Main_controll._child.transform.SetParent(GameObject.Find("sG_2").transform);
            set_position();
        }

        if (sche_month_S[1] == 28)
        {
            Main_controll._child2 = (GameObject)Resources.Load("Prefab/SCHEDULE/Beverage_CF_s");
            Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/SCHEDULE/Beverage_CF_s"));
            Main_controll._child.transform.SetParent(GameObject.Find("sG_2").transform);
            set_position();
        }

        if (sche_month_S[1] == 29)
        {
            Main_controll._child2 = (GameObject)Resources.Load("Prefab/SCHEDULE/Drama_shooting_s");
            Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/SCHEDULE/Drama_shooting_s"));
            Main_controll._child.transform.SetParent(GameObject.Find("sG_2").transform);
            set_position();
        }

        // sG_3 covers codes 25-33.
        if (sche_month_S[2] == 25)
        {
            Main_controll._child2 = (GameObject)Resources.Load("Prefab/SCHEDULE/first_pitch_s");
            Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/SCHEDULE/first_pitch_s"));
            Main_controll._child.transform.SetParent(GameObject.Find("sG_3").transform);
            set_position();
        }

        if (sche_month_S[2] == 26)
        {
            Main_controll._child2 = (GameObject)Resources.Load("Prefab/SCHEDULE/Radio_s");
            Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/SCHEDULE/Radio_s"));
            Main_controll._child.transform.SetParent(GameObject.Find("sG_3").transform);
            set_position();
        }

        if (sche_month_S[2] == 27)
        {
            Main_controll._child2 = (GameObject)Resources.Load("Prefab/SCHEDULE/Knowing_sis_s");
            Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/SCHEDULE/Knowing_sis_s"));
            Main_controll._child.transform.SetParent(GameObject.Find("sG_3").transform);
            set_position();
        }

        if (sche_month_S[2] == 28)
        {
            Main_controll._child2 = (GameObject)Resources.Load("Prefab/SCHEDULE/Beverage_CF_s");
            Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/SCHEDULE/Beverage_CF_s"));
            Main_controll._child.transform.SetParent(GameObject.Find("sG_3").transform);
            set_position();
        }

        if (sche_month_S[2] == 29)
        {
            Main_controll._child2 = (GameObject)Resources.Load("Prefab/SCHEDULE/Drama_shooting_s");
            Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/SCHEDULE/Drama_shooting_s"));
            Main_controll._child.transform.SetParent(GameObject.Find("sG_3").transform);
            set_position();
        }

        if (sche_month_S[2] == 30)
        {
            Main_controll._child2 = (GameObject)Resources.Load("Prefab/SCHEDULE/Audiostar_s");
            Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/SCHEDULE/Audiostar_s"));
            Main_controll._child.transform.SetParent(GameObject.Find("sG_3").transform);
            set_position();
        }

        if (sche_month_S[2] == 31)
        {
            Main_controll._child2 = (GameObject)Resources.Load("Prefab/SCHEDULE/Cinematography_s");
            Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/SCHEDULE/Cinematography_s"));
            Main_controll._child.transform.SetParent(GameObject.Find("sG_3").transform);
            set_position();
        }

        if (sche_month_S[2] == 32)
        {
            Main_controll._child2 = (GameObject)Resources.Load("Prefab/SCHEDULE/Mobile_phone CF_s");
            Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/SCHEDULE/Mobile_phone CF_s"));
            Main_controll._child.transform.SetParent(GameObject.Find("sG_3").transform);
            set_position();
        }

        if (sche_month_S[2] == 33)
        {
            Main_controll._child2 = (GameObject)Resources.Load("Prefab/SCHEDULE/Running_woman_s");
            Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/SCHEDULE/Running_woman_s"));
            Main_controll._child.transform.SetParent(GameObject.Find("sG_3").transform);
            set_position();
        }

        // sG_4 holds only the award MC, code 34.
        if (sche_month_S[3] == 34)
        {
            Main_controll._child2 = (GameObject)Resources.Load("Prefab/SCHEDULE/AwardCeremonyMC_s");
            Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/SCHEDULE/AwardCeremonyMC_s"));
            Main_controll._child.transform.SetParent(GameObject.Find("sG_4").transform);
            set_position();
        }

        
        // Group panel back on top after the new slot objects are added.
        panel_group.transform.SetAsLastSibling();
    }

    /// <summary>
    /// Fills slot G_1 and saves its code, with each outcome one time in three: 0 gives WApp (2), 1
    /// gives Fan_meeting (3) and 2 gives Festival_S (1). Every roll places a prefab, so
    /// sche_month_G[0] is nonzero afterwards.
    /// </summary>
    public void G_1_controll()
    {
        var rand = Random.Range(0, 3);
        if (rand == 0)
        {
            // _child2 keeps the prefab asset as a template and _child the new copy. After
            // SetParent, the copy's local position and scale are overwritten with the template's,
            // so it sits in the slot as laid out in the prefab. The generators below repeat these
            // same four steps.
            Main_controll._child2 = (GameObject)Resources.Load("Prefab/SCHEDULE/WApp");
            Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/SCHEDULE/WApp"));
            Main_controll._child.transform.SetParent(GameObject.Find("G_1").transform);
            Main_controll._child.transform.localPosition = Main_controll._child2.transform.localPosition;
            Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
            sche_month_G[0] = 2;
            // Saves every code and count at once, so the codes from earlier slots are already
            // stored when a later slot rolls empty.
            month_save();
        }

        if (rand == 1)
        {
            Main_controll._child2 = (GameObject)Resources.Load("Prefab/SCHEDULE/Fan_meeting");
            Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/SCHEDULE/Fan_meeting"));
            Main_controll._child.transform.SetParent(GameObject.Find("G_1").transform);
            Main_controll._child.transform.localPosition = Main_controll._child2.transform.localPosition;
            Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
            sche_month_G[0] = 3;
            month_save();
        }

        if (rand == 2)
        {
            Main_controll._child2 = (GameObject)Resources.Load("Prefab/SCHEDULE/Festival_S");
            Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/SCHEDULE/Festival_S"));
            Main_controll._child.transform.SetParent(GameObject.Find("G_1").transform);
            Main_controll._child.transform.localPosition = Main_controll._child2.transform.localPosition;
            Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
            sche_month_G[0] = 1;
            month_save();
        }
    }

    /// <summary>
    /// Below 1000 it draws from G_1's three events (codes 1-3). At any other rank it draws
    /// Autograph_session, FcountDwon or visible_radio (codes 4-6), one time in three each.
    /// </summary>
    public void G_2_controll()
    {
        if (0 <= test_tatal_rank & test_tatal_rank < 1000)
        {
            var rand = Random.Range(0, 3);
            if (rand == 0)
            {
                Main_controll._child2 = (GameObject)Resources.Load("Prefab/SCHEDULE/WApp");
                Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/SCHEDULE/WApp"));
                Main_controll._child.transform.SetParent(GameObject.Find("G_2").transform);
                Main_controll._child.transform.localPosition = Main_controll._child2.transform.localPosition;
                Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
                sche_month_G[1] = 2;
                month_save();
            }


            if (rand == 1)
            {
                Main_controll._child2 = (GameObject)Resources.Load("Prefab/SCHEDULE/Fan_meeting");
                Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/SCHEDULE/Fan_meeting"));
                Main_controll._child.transform.SetParent(GameObject.Find("G_2").transform);
                Main_controll._child.transform.localPosition = Main_controll._child2.transform.localPosition;
                Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
                sche_month_G[1] = 3;
                month_save();
            }


            if (rand == 2)
            {
                Main_controll._child2 = (GameObject)Resources.Load("Prefab/SCHEDULE/Festival_S");
                Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/SCHEDULE/Festival_S"));
                Main_controll._child.transform.SetParent(GameObject.Find("G_2").transform);
                Main_controll._child.transform.localPosition = Main_controll._child2.transform.localPosition;
                Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
                sche_month_G[1] = 1;
                month_save();
            }
        }
        else
        {
            var rand = Random.Range(0, 3);
            if (rand == 0)
            {
                Main_controll._child2 = (GameObject)Resources.Load("Prefab/SCHEDULE/Autograph_session");
                Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/SCHEDULE/Autograph_session"));
                Main_controll._child.transform.SetParent(GameObject.Find("G_2").transform);
                Main_controll._child.transform.localPosition = Main_controll._child2.transform.localPosition;
                Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
                sche_month_G[1] = 4;
                month_save();
            }

            if (rand == 1)
            {
                Main_controll._child2 = (GameObject)Resources.Load("Prefab/SCHEDULE/FcountDwon");
                Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/SCHEDULE/FcountDwon"));
                Main_controll._child.transform.SetParent(GameObject.Find("G_2").transform);
                Main_controll._child.transform.localPosition = Main_controll._child2.transform.localPosition;
                Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
                sche_month_G[1] = 5;
                month_save();
            }

            if (rand == 2)
            {
                Main_controll._child2 = (GameObject)Resources.Load("Prefab/SCHEDULE/visible_radio");
                Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/SCHEDULE/visible_radio"));
                Main_controll._child.transform.SetParent(GameObject.Find("G_2").transform);
                Main_controll._child.transform.localPosition = Main_controll._child2.transform.localPosition;
                Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
                sche_month_G[1] = 6;
                month_save();
            }
        }
    }

    /// <summary>
    /// rank_controll calls it from bands of 1000 and above. In 1000..29999 there are four outcomes:
    /// codes 4, 5, 6, or on 3 no prefab and group_N_int drops to 2, so a quarter of such months
    /// keep two group slots. From 30000 up it always places Festival_M, first_pitch or Radio (codes
    /// 7-9).
    /// </summary>
    public void G_3_controll()
    {
        if (1000 <= test_tatal_rank & test_tatal_rank < 30000)
        {
            var rand = Random.Range(0, 4);
            if (rand == 0)
            {
                Main_controll._child2 = (GameObject)Resources.Load("Prefab/SCHEDULE/Autograph_session");
                Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/SCHEDULE/Autograph_session"));
                Main_controll._child.transform.SetParent(GameObject.Find("G_3").transform);
                Main_controll._child.transform.localPosition = Main_controll._child2.transform.localPosition;
                Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
                sche_month_G[2] = 4;
                month_save();
            }

            if (rand == 1)
            {
                Main_controll._child2 = (GameObject)Resources.Load("Prefab/SCHEDULE/FcountDwon");
                Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/SCHEDULE/FcountDwon"));
                Main_controll._child.transform.SetParent(GameObject.Find("G_3").transform);
                Main_controll._child.transform.localPosition = Main_controll._child2.transform.localPosition;
                Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
                sche_month_G[2] = 5;
                month_save();
            }

            if (rand == 2)
            {
                Main_controll._child2 = (GameObject)Resources.Load("Prefab/SCHEDULE/visible_radio");
                Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/SCHEDULE/visible_radio"));
                Main_controll._child.transform.SetParent(GameObject.Find("G_3").transform);
                Main_controll._child.transform.localPosition = Main_controll._child2.transform.localPosition;
                Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
                sche_month_G[2] = 6;
                month_save();
            }

            // The list size rank_controll sets for this band equals the two-slot size, so only the
            // count needs changing.
            if (rand == 3)
            {
                group_N_int = 2;
            }
        }
        else
        {
            var rand = Random.Range(0, 3);
            if (rand == 0)
            {
                Main_controll._child2 = (GameObject)Resources.Load("Prefab/SCHEDULE/Festival_M");
                Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/SCHEDULE/Festival_M"));
                Main_controll._child.transform.SetParent(GameObject.Find("G_3").transform);
                Main_controll._child.transform.localPosition = Main_controll._child2.transform.localPosition;
                Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
                sche_month_G[2] = 7;
                month_save();
            }

            if (rand == 1)
            {
                Main_controll._child2 = (GameObject)Resources.Load("Prefab/SCHEDULE/first_pitch ");
                Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/SCHEDULE/first_pitch "));
                Main_controll._child.transform.SetParent(GameObject.Find("G_3").transform);
                Main_controll._child.transform.localPosition = Main_controll._child2.transform.localPosition;
                Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
                sche_month_G[2] = 8;
                month_save();
            }


            if (rand == 2)
            {
                Main_controll._child2 = (GameObject)Resources.Load("Prefab/SCHEDULE/Radio");
                Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/SCHEDULE/Radio"));
                Main_controll._child.transform.SetParent(GameObject.Find("G_3").transform);
                Main_controll._child.transform.localPosition = Main_controll._child2.transform.localPosition;
                Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
                sche_month_G[2] = 9;
                month_save();
            }
        }
    }

    /// <summary>
    /// In 30000..199999: codes 7, 8 or 9, or on 3 no prefab, with the list shrunk to three slots
    /// and group_N_int set to 3. Outside that band, rolls 0 and 1 both place Beverage_CF (code 11,
    /// two chances in three) and roll 2 places Knowing_sis (code 10).
    /// </summary>
    public void G_4_controll()
    {
        if (30000 <= test_tatal_rank & test_tatal_rank < 200000)
        {
            var rand = Random.Range(0, 4);
            if (rand == 0)
            {
                Main_controll._child2 = (GameObject)Resources.Load("Prefab/SCHEDULE/Festival_M");
                Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/SCHEDULE/Festival_M"));
                Main_controll._child.transform.SetParent(GameObject.Find("G_4").transform);
                Main_controll._child.transform.localPosition = Main_controll._child2.transform.localPosition;
                Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
                sche_month_G[3] = 7;
                month_save();
            }

            if (rand == 1)
            {
                Main_controll._child2 = (GameObject)Resources.Load("Prefab/SCHEDULE/first_pitch ");
                Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/SCHEDULE/first_pitch "));
                Main_controll._child.transform.SetParent(GameObject.Find("G_4").transform);
                Main_controll._child.transform.localPosition = Main_controll._child2.transform.localPosition;
                Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
                sche_month_G[3] = 8;
                month_save();
            }


            if (rand == 2)
            {
                Main_controll._child2 = (GameObject)Resources.Load("Prefab/SCHEDULE/Radio");
                Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/SCHEDULE/Radio"));
                Main_controll._child.transform.SetParent(GameObject.Find("G_4").transform);
                Main_controll._child.transform.localPosition = Main_controll._child2.transform.localPosition;
                Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
                sche_month_G[3] = 9;
                month_save();
            }

            // Empty roll: the layout and count fall back to the three-slot values.
            if (rand == 3)
            {
                GameObject.Find("Group_list").GetComponent<RectTransform>().sizeDelta = new Vector2(1732.9f, 1253f);
                GameObject.Find("Group_list").GetComponent<RectTransform>()
                    .localPosition = new Vector3(-1.5f, 0f, 0f);
                group_N_int = 3;
            }
        }
        else
        {
            var rand = Random.Range(0, 3);
            if (rand == 0)
            {
                Main_controll._child2 = (GameObject)Resources.Load("Prefab/SCHEDULE/Beverage_CF");
                Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/SCHEDULE/Beverage_CF"));
                Main_controll._child.transform.SetParent(GameObject.Find("G_4").transform);
                Main_controll._child.transform.localPosition = Main_controll._child2.transform.localPosition;
                Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
                sche_month_G[3] = 11;
                month_save();
            }

            if (rand == 1)
            {
                Main_controll._child2 = (GameObject)Resources.Load("Prefab/SCHEDULE/Beverage_CF");
                Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/SCHEDULE/Beverage_CF"));
                Main_controll._child.transform.SetParent(GameObject.Find("G_4").transform);
                Main_controll._child.transform.localPosition = Main_controll._child2.transform.localPosition;
                Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
                sche_month_G[3] = 11;
                month_save();
            }


            if (rand == 2)
            {
                Main_controll._child2 = (GameObject)Resources.Load("Prefab/SCHEDULE/Knowing_sis");
                Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/SCHEDULE/Knowing_sis"));
                Main_controll._child.transform.SetParent(GameObject.Find("G_4").transform);
                Main_controll._child.transform.localPosition = Main_controll._child2.transform.localPosition;
                Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
                sche_month_G[3] = 10;
                month_save();
            }
        }
    }

    /// <summary>
    /// In 200000..2999999: Beverage_CF on 0 or 1 (code 11), Knowing_sis on 2 (code 10), or on 3 no
    /// prefab, with the four-slot list and count. From 3000000 up: Festival_M (7), Cinematography
    /// (14) or Audiostar (13), one third each.
    /// </summary>
    public void G_5_controll()
    {
        if (200000 <= test_tatal_rank & test_tatal_rank < 3000000)
        {
            var rand = Random.Range(0, 4);
            if (rand == 0)
            {
                Main_controll._child2 = (GameObject)Resources.Load("Prefab/SCHEDULE/Beverage_CF");
                Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/SCHEDULE/Beverage_CF"));
                Main_controll._child.transform.SetParent(GameObject.Find("G_5").transform);
                Main_controll._child.transform.localPosition = Main_controll._child2.transform.localPosition;
                Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
                sche_month_G[4] = 11;
                month_save();
            }

            if (rand == 1)
            {
                Main_controll._child2 = (GameObject)Resources.Load("Prefab/SCHEDULE/Beverage_CF");
                Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/SCHEDULE/Beverage_CF"));
                Main_controll._child.transform.SetParent(GameObject.Find("G_5").transform);
                Main_controll._child.transform.localPosition = Main_controll._child2.transform.localPosition;
                Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
                sche_month_G[4] = 11;
                month_save();
            }


            if (rand == 2)
            {
                Main_controll._child2 = (GameObject)Resources.Load("Prefab/SCHEDULE/Knowing_sis");
                Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/SCHEDULE/Knowing_sis"));
                Main_controll._child.transform.SetParent(GameObject.Find("G_5").transform);
                Main_controll._child.transform.localPosition = Main_controll._child2.transform.localPosition;
                Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
                sche_month_G[4] = 10;
                month_save();
            }

            if (rand == 3)
            {
                GameObject.Find("Group_list").GetComponent<RectTransform>().sizeDelta = new Vector2(1732.9f, 1566.1f);
                GameObject.Find("Group_list").GetComponent<RectTransform>()
                    .localPosition = new Vector3(-1.5f, -122.65f, 0f);
                group_N_int = 4;
            }
        }
        else
        {
            var rand = Random.Range(0, 3);
            if (rand == 0)
            {
                Main_controll._child2 = (GameObject)Resources.Load("Prefab/SCHEDULE/Festival_M");
                Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/SCHEDULE/Festival_M"));
                Main_controll._child.transform.SetParent(GameObject.Find("G_5").transform);
                Main_controll._child.transform.localPosition = Main_controll._child2.transform.localPosition;
                Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
                sche_month_G[4] = 7;
                month_save();
            }

            if (rand == 1)
            {
                Main_controll._child2 = (GameObject)Resources.Load("Prefab/SCHEDULE/Cinematography");
                Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/SCHEDULE/Cinematography"));
                Main_controll._child.transform.SetParent(GameObject.Find("G_5").transform);
                Main_controll._child.transform.localPosition = Main_controll._child2.transform.localPosition;
                Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
                sche_month_G[4] = 14;
                month_save();
            }


            if (rand == 2)
            {
                Main_controll._child2 = (GameObject)Resources.Load("Prefab/SCHEDULE/Audiostar");
                Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/SCHEDULE/Audiostar"));
                Main_controll._child.transform.SetParent(GameObject.Find("G_5").transform);
                Main_controll._child.transform.localPosition = Main_controll._child2.transform.localPosition;
                Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
                sche_month_G[4] = 13;
                month_save();
            }
        }
    }

    /// <summary>
    /// In 3000000..19999999: Festival_M (7), Cinematography (14), Audiostar (13), or an empty
    /// fourth outcome. From 20000000 up: Running_woman (17) or Mobile_phone CF (16), one half each.
    /// </summary>
    public void G_6_controll()
    {
        if (3000000 <= test_tatal_rank & test_tatal_rank < 20000000)
        {
            var rand = Random.Range(0, 4);
            if (rand == 0)
            {
                Main_controll._child2 = (GameObject)Resources.Load("Prefab/SCHEDULE/Festival_M");
                Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/SCHEDULE/Festival_M"));
                Main_controll._child.transform.SetParent(GameObject.Find("G_6").transform);
                Main_controll._child.transform.localPosition = Main_controll._child2.transform.localPosition;
                Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
                sche_month_G[5] = 7;
                month_save();
            }

            if (rand == 1)
            {
                Main_controll._child2 = (GameObject)Resources.Load("Prefab/SCHEDULE/Cinematography");
                Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/SCHEDULE/Cinematography"));
                Main_controll._child.transform.SetParent(GameObject.Find("G_6").transform);
                Main_controll._child.transform.localPosition = Main_controll._child2.transform.localPosition;
                Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
                sche_month_G[5] = 14;
                month_save();
            }


            if (rand == 2)
            {
                Main_controll._child2 = (GameObject)Resources.Load("Prefab/SCHEDULE/Audiostar");
                Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/SCHEDULE/Audiostar"));
                Main_controll._child.transform.SetParent(GameObject.Find("G_6").transform);
                Main_controll._child.transform.localPosition = Main_controll._child2.transform.localPosition;
                Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
                sche_month_G[5] = 13;
                month_save();
            }

            // An empty roll shrinks the list to the 5-slot size and records 5 slots.
            if (rand == 3)
            {
                GameObject.Find("Group_list").GetComponent<RectTransform>().sizeDelta = new Vector2(1732.9f, 1947.9f);
                GameObject.Find("Group_list").GetComponent<RectTransform>()
                    .localPosition = new Vector3(-1.5f, -348.8f, 0f);
                group_N_int = 5;
            }
        }
        else
        {
            // This band has two outcomes and neither leaves the slot empty.
            var rand = Random.Range(0, 2);
            if (rand == 0)
            {
                Main_controll._child2 = (GameObject)Resources.Load("Prefab/SCHEDULE/Running_woman");
                Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/SCHEDULE/Running_woman"));
                Main_controll._child.transform.SetParent(GameObject.Find("G_6").transform);
                Main_controll._child.transform.localPosition = Main_controll._child2.transform.localPosition;
                Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
                sche_month_G[5] = 17;
                month_save();
            }

            if (rand == 1)
            {
                Main_controll._child2 = (GameObject)Resources.Load("Prefab/SCHEDULE/Mobile_phone CF");
                Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/SCHEDULE/Mobile_phone CF"));
                Main_controll._child.transform.SetParent(GameObject.Find("G_6").transform);
                Main_controll._child.transform.localPosition = Main_controll._child2.transform.localPosition;
                Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
                sche_month_G[5] = 16;
                month_save();
            }
        }
    }

    /// <summary>
    /// In 20000000..199999999: Running_woman (17), Mobile_phone CF (16), or on 2 no prefab with a
    /// six-slot list. Otherwise: University_f_F (18), University_f_S (19) or the same empty
    /// outcome, one third each.
    /// </summary>
    public void G_7_controll()
    {
        if (20000000 <= test_tatal_rank & test_tatal_rank < 200000000)
        {
            var rand = Random.Range(0, 3);
            if (rand == 0)
            {
                Main_controll._child2 = (GameObject)Resources.Load("Prefab/SCHEDULE/Running_woman");
                Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/SCHEDULE/Running_woman"));
                Main_controll._child.transform.SetParent(GameObject.Find("G_7").transform);
                Main_controll._child.transform.localPosition = Main_controll._child2.transform.localPosition;
                Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
                sche_month_G[6] = 17;
                month_save();
            }

            if (rand == 1)
            {
                Main_controll._child2 = (GameObject)Resources.Load("Prefab/SCHEDULE/Mobile_phone CF");
                Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/SCHEDULE/Mobile_phone CF"));
                Main_controll._child.transform.SetParent(GameObject.Find("G_7").transform);
                Main_controll._child.transform.localPosition = Main_controll._child2.transform.localPosition;
                Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
                sche_month_G[6] = 16;
                month_save();
            }

            if (rand == 2)
            {
                GameObject.Find("Group_list").GetComponent<RectTransform>().sizeDelta = new Vector2(1732.9f, 2343.9f);
                GameObject.Find("Group_list").GetComponent<RectTransform>()
                    .localPosition = new Vector3(-1.5f, -511.9f, 0f);
                group_N_int = 6;
            }
        }
        else
        {
            var rand = Random.Range(0, 3);
            if (rand == 0)
            {
                Main_controll._child2 = (GameObject)Resources.Load("Prefab/SCHEDULE/University_f_F");
                Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/SCHEDULE/University_f_F"));
                Main_controll._child.transform.SetParent(GameObject.Find("G_7").transform);
                Main_controll._child.transform.localPosition = Main_controll._child2.transform.localPosition;
                Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
                sche_month_G[6] = 18;
                month_save();
            }

            if (rand == 1)
            {
                Main_controll._child2 = (GameObject)Resources.Load("Prefab/SCHEDULE/University_f_S");
                Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/SCHEDULE/University_f_S"));
                Main_controll._child.transform.SetParent(GameObject.Find("G_7").transform);
                Main_controll._child.transform.localPosition = Main_controll._child2.transform.localPosition;
                Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
                sche_month_G[6] = 19;
                month_save();
            }


            // Both bands can therefore end a month with six group slots.
            if (rand == 2)
            {
                GameObject.Find("Group_list").GetComponent<RectTransform>().sizeDelta = new Vector2(1732.9f, 2343.9f);
                GameObject.Find("Group_list").GetComponent<RectTransform>()
                    .localPosition = new Vector3(-1.5f, -511.9f, 0f);
                group_N_int = 6;
            }
        }
    }

    /// <summary>
    /// Fills sG_1 with one of five solo events, codes 20-24, one fifth each. It never leaves the
    /// slot empty, and in every band its month_save stores the group count after all group slots
    /// are rolled.
    /// </summary>
    public void S_1_controll()
    {
        var rand = Random.Range(0, 5);
        if (rand == 0)
        {
            Main_controll._child2 = (GameObject)Resources.Load("Prefab/SCHEDULE/WApp_s");
            Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/SCHEDULE/WApp_s"));
            Main_controll._child.transform.SetParent(GameObject.Find("sG_1").transform);
            Main_controll._child.transform.localPosition = Main_controll._child2.transform.localPosition;
            Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
            sche_month_S[0] = 20;
            month_save();
        }

        if (rand == 1)
        {
            Main_controll._child2 = (GameObject)Resources.Load("Prefab/SCHEDULE/Fan_meeting_s");
            Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/SCHEDULE/Fan_meeting_s"));
            Main_controll._child.transform.SetParent(GameObject.Find("sG_1").transform);
            Main_controll._child.transform.localPosition = Main_controll._child2.transform.localPosition;
            Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
            sche_month_S[0] = 21;
            month_save();
        }

        if (rand == 2)
        {
            Main_controll._child2 = (GameObject)Resources.Load("Prefab/SCHEDULE/Autograph_session_s");
            Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/SCHEDULE/Autograph_session_s"));
            Main_controll._child.transform.SetParent(GameObject.Find("sG_1").transform);
            Main_controll._child.transform.localPosition = Main_controll._child2.transform.localPosition;
            Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
            sche_month_S[0] = 22;
            month_save();
        }

        if (rand == 3)
        {
            Main_controll._child2 = (GameObject)Resources.Load("Prefab/SCHEDULE/FcountDwon_s");
            Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/SCHEDULE/FcountDwon_s"));
            Main_controll._child.transform.SetParent(GameObject.Find("sG_1").transform);
            Main_controll._child.transform.localPosition = Main_controll._child2.transform.localPosition;
            Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
            sche_month_S[0] = 23;
            month_save();
        }

        if (rand == 4)
        {
            Main_controll._child2 = (GameObject)Resources.Load("Prefab/SCHEDULE/visible_radio_s");
            Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/SCHEDULE/visible_radio_s"));
            Main_controll._child.transform.SetParent(GameObject.Find("sG_1").transform);
            Main_controll._child.transform.localPosition = Main_controll._child2.transform.localPosition;
            Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
            sche_month_S[0] = 24;
            month_save();
        }
    }

    /// <summary>
    /// Below 1000 and in 1000..29999 it draws the same five events as S_1 (codes 20-24). From 30000
    /// up it draws first_pitch_s (25), Radio_s (26), Knowing_sis_s (27), or Beverage_CF_s (28) on
    /// rolls 3 and 4, so code 28 comes up two times in five. A negative rank matches no band and
    /// places nothing.
    /// </summary>
    public void S_2_controll()
    {
        if (0 <= test_tatal_rank & test_tatal_rank < 1000)
        {
            var rand = Random.Range(0, 5);
            if (rand == 0)
            {
                Main_controll._child2 = (GameObject)Resources.Load("Prefab/SCHEDULE/WApp_s");
                Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/SCHEDULE/WApp_s"));
                Main_controll._child.transform.SetParent(GameObject.Find("sG_2").transform);
                Main_controll._child.transform.localPosition = Main_controll._child2.transform.localPosition;
                Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
                sche_month_S[1] = 20;
                month_save();
            }

            if (rand == 1)
            {
                Main_controll._child2 = (GameObject)Resources.Load("Prefab/SCHEDULE/Fan_meeting_s");
                Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/SCHEDULE/Fan_meeting_s"));
                Main_controll._child.transform.SetParent(GameObject.Find("sG_2").transform);
                Main_controll._child.transform.localPosition = Main_controll._child2.transform.localPosition;
                Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
                sche_month_S[1] = 21;
                month_save();
            }

            if (rand == 2)
            {
                Main_controll._child2 = (GameObject)Resources.Load("Prefab/SCHEDULE/Autograph_session_s");
                Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/SCHEDULE/Autograph_session_s"));
                Main_controll._child.transform.SetParent(GameObject.Find("sG_2").transform);
                Main_controll._child.transform.localPosition = Main_controll._child2.transform.localPosition;
                Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
                sche_month_S[1] = 22;
                month_save();
            }

            if (rand == 3)
            {
                Main_controll._child2 = (GameObject)Resources.Load("Prefab/SCHEDULE/FcountDwon_s");
                Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/SCHEDULE/FcountDwon_s"));
                Main_controll._child.transform.SetParent(GameObject.Find("sG_2").transform);
                Main_controll._child.transform.localPosition = Main_controll._child2.transform.localPosition;
                Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
                sche_month_S[1] = 23;
                month_save();
            }

            if (rand == 4)
            {
                Main_controll._child2 = (GameObject)Resources.Load("Prefab/SCHEDULE/visible_radio_s");
                Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/SCHEDULE/visible_radio_s"));
                Main_controll._child.transform.SetParent(GameObject.Find("sG_2").transform);
                Main_controll._child.transform.localPosition = Main_controll._child2.transform.localPosition;
                Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
                sche_month_S[1] = 24;
                month_save();
            }
        }

        // Same draw as the band below 1000.
        if (1000 <= test_tatal_rank & test_tatal_rank < 30000)
        {
            var rand = Random.Range(0, 5);
            if (rand == 0)
            {
                Main_controll._child2 = (GameObject)Resources.Load("Prefab/SCHEDULE/WApp_s");
                Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/SCHEDULE/WApp_s"));
                Main_controll._child.transform.SetParent(GameObject.Find("sG_2").transform);
                Main_controll._child.transform.localPosition = Main_controll._child2.transform.localPosition;
                Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
                sche_month_S[1] = 20;
                month_save();
            }

            if (rand == 1)
            {
                Main_controll._child2 = (GameObject)Resources.Load("Prefab/SCHEDULE/Fan_meeting_s");
                Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/SCHEDULE/Fan_meeting_s"));
                Main_controll._child.transform.SetParent(GameObject.Find("sG_2").transform);
                Main_controll._child.transform.localPosition = Main_controll._child2.transform.localPosition;
                Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
                sche_month_S[1] = 21;
                month_save();
            }

            if (rand == 2)
            {
                Main_controll._child2 = (GameObject)Resources.Load("Prefab/SCHEDULE/Autograph_session_s");
                Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/SCHEDULE/Autograph_session_s"));
                Main_controll._child.transform.SetParent(GameObject.Find("sG_2").transform);
                Main_controll._child.transform.localPosition = Main_controll._child2.transform.localPosition;
                Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
                sche_month_S[1] = 22;
                month_save();
            }

            if (rand == 3)
            {
                Main_controll._child2 = (GameObject)Resources.Load("Prefab/SCHEDULE/FcountDwon_s");
                Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/SCHEDULE/FcountDwon_s"));
                Main_controll._child.transform.SetParent(GameObject.Find("sG_2").transform);
                Main_controll._child.transform.localPosition = Main_controll._child2.transform.localPosition;
                Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
                sche_month_S[1] = 23;
                month_save();
            }

            if (rand == 4)
            {
                Main_controll._child2 = (GameObject)Resources.Load("Prefab/SCHEDULE/visible_radio_s");
                Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/SCHEDULE/visible_radio_s"));
                Main_controll._child.transform.SetParent(GameObject.Find("sG_2").transform);
                Main_controll._child.transform.localPosition = Main_controll._child2.transform.localPosition;
                Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
                sche_month_S[1] = 24;
                month_save();
            }
        }

        if (30000 <= test_tatal_rank)
        {
            var rand = Random.Range(0, 5);
            if (rand == 0)
            {
                Main_controll._child2 = (GameObject)Resources.Load("Prefab/SCHEDULE/first_pitch_s");
                Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/SCHEDULE/first_pitch_s"));
                Main_controll._child.transform.SetParent(GameObject.Find("sG_2").transform);
                Main_controll._child.transform.localPosition = Main_controll._child2.transform.localPosition;
                Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
                sche_month_S[1] = 25;
                month_save();
            }

            if (rand == 1)
            {
                Main_controll._child2 = (GameObject)Resources.Load("Prefab/SCHEDULE/Radio_s");
                Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/SCHEDULE/Radio_s"));
                Main_controll._child.transform.SetParent(GameObject.Find("sG_2").transform);
                Main_controll._child.transform.localPosition = Main_controll._child2.transform.localPosition;
                Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
                sche_month_S[1] = 26;
                month_save();
            }

            if (rand == 2)
            {
                Main_controll._child2 = (GameObject)Resources.Load("Prefab/SCHEDULE/Knowing_sis_s");
                Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/SCHEDULE/Knowing_sis_s"));
                Main_controll._child.transform.SetParent(GameObject.Find("sG_2").transform);
                Main_controll._child.transform.localPosition = Main_controll._child2.transform.localPosition;
                Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
                sche_month_S[1] = 27;
                month_save();
            }

            if (rand == 3)
            {
                Main_controll._child2 = (GameObject)Resources.Load("Prefab/SCHEDULE/Beverage_CF_s");
                Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/SCHEDULE/Beverage_CF_s"));
                Main_controll._child.transform.SetParent(GameObject.Find("sG_2").transform);
                Main_controll._child.transform.localPosition = Main_controll._child2.transform.localPosition;
                Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
                sche_month_S[1] = 28;
                month_save();
            }

            if (rand == 4)
            {
                Main_controll._child2 = (GameObject)Resources.Load("Prefab/SCHEDULE/Beverage_CF_s");
                Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/SCHEDULE/Beverage_CF_s"));
                Main_controll._child.transform.SetParent(GameObject.Find("sG_2").transform);
                Main_controll._child.transform.localPosition = Main_controll._child2.transform.localPosition;
                Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
                sche_month_S[1] = 28;
                month_save();
            }
        }
    }

    /// <summary>
    /// rank_controll calls it from bands of 200000 and above. In 200000..2999999, Range(0, 10)
    /// gives ten outcomes: 0-2 place codes 25-27, 3 and 4 place 28, and 5-9 place nothing and set
    /// solo_N_int to 2, so half these months keep two solo slots. From 3000000 up: Audiostar_s
    /// (30), Cinematography_s (31), Mobile_phone CF_s (32) or Running_woman_s (33), one quarter
    /// each.
    /// </summary>
    public void S_3_controll()
    {
        if (200000 <= test_tatal_rank & test_tatal_rank < 3000000)
        {
            var rand = Random.Range(0, 10);
            if (rand == 0)
            {
                Main_controll._child2 = (GameObject)Resources.Load("Prefab/SCHEDULE/first_pitch_s");
                Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/SCHEDULE/first_pitch_s"));
                Main_controll._child.transform.SetParent(GameObject.Find("sG_3").transform);
                Main_controll._child.transform.localPosition = Main_controll._child2.transform.localPosition;
                Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
                sche_month_S[2] = 25;
                month_save();
            }

            if (rand == 1)
            {
                Main_controll._child2 = (GameObject)Resources.Load("Prefab/SCHEDULE/Radio_s");
                Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/SCHEDULE/Radio_s"));
                Main_controll._child.transform.SetParent(GameObject.Find("sG_3").transform);
                Main_controll._child.transform.localPosition = Main_controll._child2.transform.localPosition;
                Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
                sche_month_S[2] = 26;
                month_save();
            }

            if (rand == 2)
            {
                Main_controll._child2 = (GameObject)Resources.Load("Prefab/SCHEDULE/Knowing_sis_s");
                Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/SCHEDULE/Knowing_sis_s"));
                Main_controll._child.transform.SetParent(GameObject.Find("sG_3").transform);
                Main_controll._child.transform.localPosition = Main_controll._child2.transform.localPosition;
                Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
                sche_month_S[2] = 27;
                month_save();
            }

            if (rand == 3)
            {
                Main_controll._child2 = (GameObject)Resources.Load("Prefab/SCHEDULE/Beverage_CF_s");
                Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/SCHEDULE/Beverage_CF_s"));
                Main_controll._child.transform.SetParent(GameObject.Find("sG_3").transform);
                Main_controll._child.transform.localPosition = Main_controll._child2.transform.localPosition;
                Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
                sche_month_S[2] = 28;
                month_save();
            }

            if (rand == 4)
            {
                Main_controll._child2 = (GameObject)Resources.Load("Prefab/SCHEDULE/Beverage_CF_s");
                Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/SCHEDULE/Beverage_CF_s"));
                Main_controll._child.transform.SetParent(GameObject.Find("sG_3").transform);
                Main_controll._child.transform.localPosition = Main_controll._child2.transform.localPosition;
                Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
                sche_month_S[2] = 28;
                month_save();
            }

            if (rand >= 5)
            {
                solo_N_int = 2;
            }
        }
        else
        {
            var rand = Random.Range(0, 4);

            if (rand == 0)
            {
                Main_controll._child2 = (GameObject)Resources.Load("Prefab/SCHEDULE/Audiostar_s");
                Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/SCHEDULE/Audiostar_s"));
                Main_controll._child.transform.SetParent(GameObject.Find("sG_3").transform);
                Main_controll._child.transform.localPosition = Main_controll._child2.transform.localPosition;
                Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
                sche_month_S[2] = 30;
                month_save();
            }

            if (rand == 1)
            {
                Main_controll._child2 = (GameObject)Resources.Load("Prefab/SCHEDULE/Cinematography_s");
                Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/SCHEDULE/Cinematography_s"));
                Main_controll._child.transform.SetParent(GameObject.Find("sG_3").transform);
                Main_controll._child.transform.localPosition = Main_controll._child2.transform.localPosition;
                Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
                sche_month_S[2] = 31;
                month_save();
            }

            if (rand == 2)
            {
                Main_controll._child2 = (GameObject)Resources.Load("Prefab/SCHEDULE/Mobile_phone CF_s");
                Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/SCHEDULE/Mobile_phone CF_s"));
                Main_controll._child.transform.SetParent(GameObject.Find("sG_3").transform);
                Main_controll._child.transform.localPosition = Main_controll._child2.transform.localPosition;
                Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
                sche_month_S[2] = 32;
                month_save();
            }

            if (rand == 3)
            {
                Main_controll._child2 = (GameObject)Resources.Load("Prefab/SCHEDULE/Running_woman_s");
                Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/SCHEDULE/Running_woman_s"));
                Main_controll._child.transform.SetParent(GameObject.Find("sG_3").transform);
                Main_controll._child.transform.localPosition = Main_controll._child2.transform.localPosition;
                Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
                sche_month_S[2] = 33;
                month_save();
            }
        }
    }

    /// <summary>
    /// Adds the award MC slot (code 34) in sG_4 and raises the solo count to 4, which makes
    /// solo_position_controll use the taller list. It acts only at a rank of 200000000 or more; in
    /// that band rank_controll calls it only in month 12.
    /// </summary>
    public void S_4_controll()
    {
        if (test_tatal_rank >= 200000000)
        {
            // Set before month_save, so the count of 4 is stored together with code 34.
            solo_N_int = 4;

            Main_controll._child2 = (GameObject)Resources.Load("Prefab/SCHEDULE/AwardCeremonyMC_s");
            Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/SCHEDULE/AwardCeremonyMC_s"));
            Main_controll._child.transform.SetParent(GameObject.Find("sG_4").transform);
            Main_controll._child.transform.localPosition = Main_controll._child2.transform.localPosition;
            Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
            sche_month_S[3] = 34;
            month_save();
        }
    }

    /// <summary>
    /// Plays the click sound. While Tutorial_N is 0 the tab does not switch; otherwise the group
    /// tab is marked selected and its panel drawn over the solo panel.
    /// </summary>
    public void btn_group_controll()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        if (Tutorial_controll.Tutorial_N != 0)
        {
            btn_group.GetComponent<Image>().sprite = Resources.Load<Sprite>("_60");
            btn_solo.GetComponent<Image>().sprite = Resources.Load<Sprite>("_61");
            panel_group.transform.SetAsLastSibling();
        }
    }

    /// <summary>
    /// Switches to the solo tab. During the tutorial this works only at step 62, where it also
    /// advances the tutorial; outside the tutorial it always works. Both paths then size Solo_list
    /// for the current solo count.
    /// </summary>
    public void btn_solo_controll()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        if (Tutorial_controll.Tutorial_N == 0 && TUTORIAL.Tuto_Step_N == 62)
        {
            GameObject.Find("TUTORIAL(Clone)").GetComponent<TUTORIAL>().NextBtn();

            btn_group.GetComponent<Image>().sprite = Resources.Load<Sprite>("_61");
            btn_solo.GetComponent<Image>().sprite = Resources.Load<Sprite>("_60");
            panel_solo.transform.SetAsLastSibling();
            solo_position_controll();
        }

        if (Tutorial_controll.Tutorial_N != 0)
        {
            btn_group.GetComponent<Image>().sprite = Resources.Load<Sprite>("_61");
            btn_solo.GetComponent<Image>().sprite = Resources.Load<Sprite>("_60");
            panel_solo.transform.SetAsLastSibling();
            solo_position_controll();
        }
    }

    /// <summary>
    /// Up to three solo slots use the short list size. Four slots, reached only through
    /// S_4_controll, use the taller size and offset also used for four group slots.
    /// </summary>
    public void solo_position_controll()
    {
        if (solo_N_int < 4)
        {
            GameObject.Find("Solo_list").GetComponent<RectTransform>().localPosition = new Vector3(-1.5f, 0f, 0f);
            GameObject.Find("Solo_list").GetComponent<RectTransform>().sizeDelta = new Vector2(1732.9f, 1253f);
        }

        if (solo_N_int >= 4)
        {
            GameObject.Find("Solo_list").GetComponent<RectTransform>().sizeDelta = new Vector2(1732.9f, 1566.1f);
            GameObject.Find("Solo_list").GetComponent<RectTransform>()
                .localPosition = new Vector3(-1.5f, -122.65f, 0f);
        }
    }

    /// <summary>
    /// In the tutorial all four weeks must be chosen: any zero shows notifi_7. Otherwise the month
    /// starts, the tutorial step is set to 64 and the tutorial advances. Outside the tutorial
    /// RealBtn_go runs directly and makes its own check. The single | evaluates every comparison,
    /// but for bools the result equals ||.
    /// </summary>
    public void btn_go()
    {
        if (Tutorial_controll.Tutorial_N == 0)
        {
            if (choice_N[0] == 0 | choice_N[1] == 0 | choice_N[2] == 0 | choice_N[3] == 0)
                Main_controll.notifi_7();
            else
            {
                RealBtn_go();
                TUTORIAL.Tuto_Step_N = 64;
                GameObject.Find("TUTORIAL(Clone)").GetComponent<TUTORIAL>().NextBtn();
            }
        }

        if (Tutorial_controll.Tutorial_N != 0)
        {
            RealBtn_go();
        }
    }

    /// <summary>
    /// Starts the month. It copies the choices to the instance arrays and sets the week to 1 and
    /// saves it. If any week is unchosen it shows notifi_7 and stays on the planning panel.
    /// Otherwise it switches music and panels, stops the icon refresh, removes the undo, exit and
    /// info buttons, starts the week highlight, and saves experience and the fan buff total. Hiding
    /// the trophy, loading HP and showing thumbnails run in both cases.
    /// </summary>
    public void RealBtn_go()
    {
        Main_controll.GameOBJ_name = "NowSchedule";
        for (var i = 0; i < 4; i++)
        {
            choice_N_Idol_N_int[i] = choice_N_Idol_N[i];
            choice_N_int[i] = choice_N[i];
        }

        what_week_int = 1;
        PlayerPrefs.SetInt("what_week_int", what_week_int);
        if (choice_N[0] == 0 | choice_N[1] == 0 | choice_N[2] == 0 | choice_N[3] == 0)
        {
            Main_controll.notifi_7();
        }
        else
        {
            GameObject.Find("BGM_cont").GetComponent<audio_controll>().concept_song();
            // Stopping update_class freezes the icon sprites once the plan is locked;
            // week_controll handles their tint from here.
            CancelInvoke("update_class");
            panel_controll[0].SetActive(false);
            panel_controll[1].SetActive(true);
            Destroy(GameObject.Find("Button_undo"));
            // Retints the week icons every half second until week four.
            InvokeRepeating("week_controll", 0.5f, 0.5f);

            PlayerPrefs.SetFloat("save_week_exp[0]", save_week_exp[0]);
            PlayerPrefs.SetFloat("save_week_exp[1]", save_week_exp[1]);
            PlayerPrefs.SetFloat("save_week_exp[2]", save_week_exp[2]);
            PlayerPrefs.SetFloat("save_week_exp[3]", save_week_exp[3]);

            PlayerPrefs.SetFloat("total_fan_buff", total_fan_buff);

            // The auto icon appears only when a month actually starts with BUFF_AUTO set to 1.
            if (shop_controll.BUFF_AUTO == 1)
            {
                auto_icon.SetActive(true);
            }

            // The exit and info buttons are removed when the month starts, as the undo button was.
            Destroy(GameObject.Find("btn_sche_exit"));
            Destroy(GameObject.Find("btn_sche_i"));
            
        }
        
        // GetHPFirst must run before SetIdolThumnails, whose delayed HPBarSetting reads Idol_HP.
        trophy_iocn.SetActive(false);
        GetHPFirst();
        SetIdolThumnails();
    }

    /// <summary>
    /// Tints the current week's two icons white and all others gray (130 of 255). It reads
    /// what_week_int on every call, so a change to it shows within half a second. The nested loops
    /// repeat the same assignments but end in that state. At week 4 it cancels its own repeat, so
    /// later changes are not drawn. A value outside 1 to 4 changes nothing.
    /// </summary>
    public void week_controll()
    {
        if (what_week_int == 1)
            for (var o = 0; o < week_img_array1.Length; o++)
            for (var n = 0; n < week_img_array2.Length; n++)
            {
                week_img_array1[o].GetComponent<Image>().color
                    = new Color32(130, 130, 130, 255);
                week_img_array2[n].GetComponent<Image>().color
                    = new Color32(130, 130, 130, 255);
                week_img_array1[0].GetComponent<Image>().color
                    = new Color32(255, 255, 255, 255);
                week_img_array2[0].GetComponent<Image>().color
                    = new Color32(255, 255, 255, 255);
            }

        if (what_week_int == 2)
            for (var o = 0; o < week_img_array1.Length; o++)
            for (var n = 0; n < week_img_array2.Length; n++)
            {
                week_img_array1[o].GetComponent<Image>().color
                    = new Color32(130, 130, 130, 255);
                week_img_array2[n].GetComponent<Image>().color
                    = new Color32(130, 130, 130, 255);
                week_img_array1[1].GetComponent<Image>().color
                    = new Color32(255, 255, 255, 255);
                week_img_array2[1].GetComponent<Image>().color
                    = new Color32(255, 255, 255, 255);
            }

        if (what_week_int == 3)
            for (var o = 0; o < week_img_array1.Length; o++)
            for (var n = 0; n < week_img_array2.Length; n++)
            {
                week_img_array1[o].GetComponent<Image>().color
                    = new Color32(130, 130, 130, 255);
                week_img_array2[n].GetComponent<Image>().color
                    = new Color32(130, 130, 130, 255);
                week_img_array1[2].GetComponent<Image>().color
                    = new Color32(255, 255, 255, 255);
                week_img_array2[2].GetComponent<Image>().color
                    = new Color32(255, 255, 255, 255);
            }

        if (what_week_int == 4)
        {
            for (var o = 0; o < week_img_array1.Length; o++)
            for (var n = 0; n < week_img_array2.Length; n++)
            {
                week_img_array1[o].GetComponent<Image>().color
                    = new Color32(130, 130, 130, 255);
                week_img_array2[n].GetComponent<Image>().color
                    = new Color32(130, 130, 130, 255);
                week_img_array1[3].GetComponent<Image>().color
                    = new Color32(255, 255, 255, 255);
                week_img_array2[3].GetComponent<Image>().color
                    = new Color32(255, 255, 255, 255);
            }

            CancelInvoke("week_controll");
        }
    }

    /// <summary>
    /// Outside the tutorial, hides every week icon and clears the four choices, the week money and
    /// the fan buff total in memory only; nothing is written to PlayerPrefs here. update_class
    /// keeps running, and with the choices at 0 it leaves the images hidden.
    /// </summary>
    public void undo()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        if (Tutorial_controll.Tutorial_N != 0)
        {
            for (var o = 0; o < week_img_array1.Length; o++)
            for (var n = 0; n < week_img_array2.Length; n++)
            {
                week_img_array1[o].GetComponent<Image>().enabled
                    = false;
                week_img_array2[n].GetComponent<Image>().enabled
                    = false;
            }

            for (var i = 0; i < choice_N.Length; i++) choice_N[i] = 0;
            for (var i = 0; i < save_week_money.Length; i++) save_week_money[i] = 0;
            total_fan_buff = 0;
        }
    }

    /// <summary>
    /// Fills the eight labels from text_controll.data. The first index selects the text entry and
    /// lang_int, a string loaded in Start, selects the language, so lang_int must be set before
    /// this runs.
    /// </summary>
    public void change_lang()
    {
        schedule_text.text = $"{text_controll.data[5][setting_controll.lang_int]}";
        _1week_text.text = $"{text_controll.data[288][setting_controll.lang_int]}";
        _2week_text.text = $"{text_controll.data[289][setting_controll.lang_int]}";
        _3week_text.text = $"{text_controll.data[290][setting_controll.lang_int]}";
        _4week_text.text = $"{text_controll.data[291][setting_controll.lang_int]}";
        group_text.text = $"{text_controll.data[292][setting_controll.lang_int]}";
        solo_text.text = $"{text_controll.data[293][setting_controll.lang_int]}";
        GO_text.text = $"{text_controll.data[294][setting_controll.lang_int]}";
    }

    /// <summary>
    /// Writes the eleven slot codes and the two slot counts under keys ending in the group number.
    /// Only NowGroup_N values 0 to 4 have a branch; for any other value nothing is written.
    /// </summary>
    public void month_save()
    {
        if (IdolGroup.NowGroup_N == 0)
        {
            PlayerPrefs.SetInt("sche_month_G[0]_0", sche_month_G[0]);
            PlayerPrefs.SetInt("sche_month_G[1]_0", sche_month_G[1]);
            PlayerPrefs.SetInt("sche_month_G[2]_0", sche_month_G[2]);
            PlayerPrefs.SetInt("sche_month_G[3]_0", sche_month_G[3]);
            PlayerPrefs.SetInt("sche_month_G[4]_0", sche_month_G[4]);
            PlayerPrefs.SetInt("sche_month_G[5]_0", sche_month_G[5]);
            PlayerPrefs.SetInt("sche_month_G[6]_0", sche_month_G[6]);
            PlayerPrefs.SetInt("sche_month_S[0]_0", sche_month_S[0]);
            PlayerPrefs.SetInt("sche_month_S[1]_0", sche_month_S[1]);
            PlayerPrefs.SetInt("sche_month_S[2]_0", sche_month_S[2]);
            PlayerPrefs.SetInt("sche_month_S[3]_0", sche_month_S[3]);
            PlayerPrefs.SetInt("group_N_int_0", group_N_int);
            PlayerPrefs.SetInt("solo_N_int_0", solo_N_int);
        }

        if (IdolGroup.NowGroup_N == 1)
        {
            PlayerPrefs.SetInt("sche_month_G[0]_1", sche_month_G[0]);
            PlayerPrefs.SetInt("sche_month_G[1]_1", sche_month_G[1]);
            PlayerPrefs.SetInt("sche_month_G[2]_1", sche_month_G[2]);
            PlayerPrefs.SetInt("sche_month_G[3]_1", sche_month_G[3]);
            PlayerPrefs.SetInt("sche_month_G[4]_1", sche_month_G[4]);
            PlayerPrefs.SetInt("sche_month_G[5]_1", sche_month_G[5]);
            PlayerPrefs.SetInt("sche_month_G[6]_1", sche_month_G[6]);
            PlayerPrefs.SetInt("sche_month_S[0]_1", sche_month_S[0]);
            PlayerPrefs.SetInt("sche_month_S[1]_1", sche_month_S[1]);
            PlayerPrefs.SetInt("sche_month_S[2]_1", sche_month_S[2]);
            PlayerPrefs.SetInt("sche_month_S[3]_1", sche_month_S[3]);
            PlayerPrefs.SetInt("group_N_int_1", group_N_int);
            PlayerPrefs.SetInt("solo_N_int_1", solo_N_int);
        }

        if (IdolGroup.NowGroup_N == 2)
        {
            PlayerPrefs.SetInt("sche_month_G[0]_2", sche_month_G[0]);
            PlayerPrefs.SetInt("sche_month_G[1]_2", sche_month_G[1]);
            PlayerPrefs.SetInt("sche_month_G[2]_2", sche_month_G[2]);
            PlayerPrefs.SetInt("sche_month_G[3]_2", sche_month_G[3]);
            PlayerPrefs.SetInt("sche_month_G[4]_2", sche_month_G[4]);
            PlayerPrefs.SetInt("sche_month_G[5]_2", sche_month_G[5]);
            PlayerPrefs.SetInt("sche_month_G[6]_2", sche_month_G[6]);
            PlayerPrefs.SetInt("sche_month_S[0]_2", sche_month_S[0]);
            PlayerPrefs.SetInt("sche_month_S[1]_2", sche_month_S[1]);
            PlayerPrefs.SetInt("sche_month_S[2]_2", sche_month_S[2]);
            PlayerPrefs.SetInt("sche_month_S[3]_2", sche_month_S[3]);
            PlayerPrefs.SetInt("group_N_int_2", group_N_int);
            PlayerPrefs.SetInt("solo_N_int_2", solo_N_int);
        }

        if (IdolGroup.NowGroup_N == 3)
        {
            PlayerPrefs.SetInt("sche_month_G[0]_3", sche_month_G[0]);
            PlayerPrefs.SetInt("sche_month_G[1]_3", sche_month_G[1]);
            PlayerPrefs.SetInt("sche_month_G[2]_3", sche_month_G[2]);
            PlayerPrefs.SetInt("sche_month_G[3]_3", sche_month_G[3]);
            PlayerPrefs.SetInt("sche_month_G[4]_3", sche_month_G[4]);
            PlayerPrefs.SetInt("sche_month_G[5]_3", sche_month_G[5]);
            PlayerPrefs.SetInt("sche_month_G[6]_3", sche_month_G[6]);
            PlayerPrefs.SetInt("sche_month_S[0]_3", sche_month_S[0]);
            PlayerPrefs.SetInt("sche_month_S[1]_3", sche_month_S[1]);
            PlayerPrefs.SetInt("sche_month_S[2]_3", sche_month_S[2]);
            PlayerPrefs.SetInt("sche_month_S[3]_3", sche_month_S[3]);
            PlayerPrefs.SetInt("group_N_int_3", group_N_int);
            PlayerPrefs.SetInt("solo_N_int_3", solo_N_int);
        }

        if (IdolGroup.NowGroup_N == 4)
        {
            PlayerPrefs.SetInt("sche_month_G[0]_4", sche_month_G[0]);
            PlayerPrefs.SetInt("sche_month_G[1]_4", sche_month_G[1]);
            PlayerPrefs.SetInt("sche_month_G[2]_4", sche_month_G[2]);
            PlayerPrefs.SetInt("sche_month_G[3]_4", sche_month_G[3]);
            PlayerPrefs.SetInt("sche_month_G[4]_4", sche_month_G[4]);
            PlayerPrefs.SetInt("sche_month_G[5]_4", sche_month_G[5]);
            PlayerPrefs.SetInt("sche_month_G[6]_4", sche_month_G[6]);
            PlayerPrefs.SetInt("sche_month_S[0]_4", sche_month_S[0]);
            PlayerPrefs.SetInt("sche_month_S[1]_4", sche_month_S[1]);
            PlayerPrefs.SetInt("sche_month_S[2]_4", sche_month_S[2]);
            PlayerPrefs.SetInt("sche_month_S[3]_4", sche_month_S[3]);
            PlayerPrefs.SetInt("group_N_int_4", group_N_int);
            PlayerPrefs.SetInt("solo_N_int_4", solo_N_int);
        }
    }

    /// <summary>
    /// Copies the template's local position and scale onto the new instance. Both _child and
    /// _child2 must already be set, and this must run after SetParent so the values are kept
    /// relative to the slot.
    /// </summary>
    public void set_position()
    {
        Main_controll._child.transform.localPosition = Main_controll._child2.transform.localPosition;
        Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
    }

    /// <summary>
    /// Opens help page 1. HELP.Help_N is set before the HELP prefab is instantiated, then the copy
    /// is parented under Money_panel with the prefab's local placement.
    /// </summary>
    public void InstantHelp()
    {
        HELP.Help_N = 1;

        GameObject _child3;
        var _child2 = (GameObject)Resources.Load("Prefab/HELP");
        _child3 = (GameObject)Instantiate(Resources.Load("Prefab/HELP"));
        _child3.transform.SetParent(GameObject.Find("Money_panel").transform);
        _child3.transform.localPosition = _child2.transform.localPosition;
        _child3.transform.localScale = _child2.transform.localScale;
    }

    /// <summary>
    /// Leaves the schedule screen. It restores the main music, resets events, clears the planned
    /// weeks and saves them as zeros, and zeroes the week money and saves it for groups 0 to 4. It
    /// then destroys SCHEDULE(Clone). what_week_int returns to 0, so code that indexes by week must
    /// not run afterwards.
    /// </summary>
    public void btn_exit()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().main_song();
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();

        Event_controller.NoEventFalse();
        Main_controll.GameOBJ_name = string.Empty;
        // Reset in memory; the total_fan_buff key saved by RealBtn_go is left untouched.
        total_fan_buff = 0;
        for (var i = 0; i < choice_N.Length; i++) choice_N[i] = 0;
        PlayerPrefs.SetInt("choice_N[0]", choice_N[0]);
        PlayerPrefs.SetInt("choice_N[1]", choice_N[1]);
        PlayerPrefs.SetInt("choice_N[2]", choice_N[2]);
        PlayerPrefs.SetInt("choice_N[3]", choice_N[3]);

        for (var i = 0; i < save_week_money.Length; i++) save_week_money[i] = 0;
        if (IdolGroup.NowGroup_N == 0)
        {
            PlayerPrefs.SetInt("save_week_money[0]_0", save_week_money[0]);
            PlayerPrefs.SetInt("save_week_money[1]_0", save_week_money[1]);
            PlayerPrefs.SetInt("save_week_money[2]_0", save_week_money[2]);
            PlayerPrefs.SetInt("save_week_money[3]_0", save_week_money[3]);
        }

        if (IdolGroup.NowGroup_N == 1)
        {
            PlayerPrefs.SetInt("save_week_money[0]_1", save_week_money[0]);
            PlayerPrefs.SetInt("save_week_money[1]_1", save_week_money[1]);
            PlayerPrefs.SetInt("save_week_money[2]_1", save_week_money[2]);
            PlayerPrefs.SetInt("save_week_money[3]_1", save_week_money[3]);
        }

        if (IdolGroup.NowGroup_N == 2)
        {
            PlayerPrefs.SetInt("save_week_money[0]_2", save_week_money[0]);
            PlayerPrefs.SetInt("save_week_money[1]_2", save_week_money[1]);
            PlayerPrefs.SetInt("save_week_money[2]_2", save_week_money[2]);
            PlayerPrefs.SetInt("save_week_money[3]_2", save_week_money[3]);
        }

        if (IdolGroup.NowGroup_N == 3)
        {
            PlayerPrefs.SetInt("save_week_money[0]_3", save_week_money[0]);
            PlayerPrefs.SetInt("save_week_money[1]_3", save_week_money[1]);
            PlayerPrefs.SetInt("save_week_money[2]_3", save_week_money[2]);
            PlayerPrefs.SetInt("save_week_money[3]_3", save_week_money[3]);
        }

        if (IdolGroup.NowGroup_N == 4)
        {
            PlayerPrefs.SetInt("save_week_money[0]_4", save_week_money[0]);
            PlayerPrefs.SetInt("save_week_money[1]_4", save_week_money[1]);
            PlayerPrefs.SetInt("save_week_money[2]_4", save_week_money[2]);
            PlayerPrefs.SetInt("save_week_money[3]_4", save_week_money[3]);
        }

        Destroy(GameObject.Find("SCHEDULE(Clone)"));
        what_week_int = 0;
    }

    /// <summary>
    /// Recomputes speed_buff_f from the saved shop values. BUFF_SPEED keeps its current value when
    /// no key is stored, and ven_speed defaults to 0. Example: ven_speed 20 gives 0.5 + 0.2 = 0.7
    /// with the speed buff on, and 0.2 with it off.
    /// </summary>
    public static void buff_check()
    {
        shop_controll.BUFF_SPEED = PlayerPrefs.GetInt("BUFF_SPEED", shop_controll.BUFF_SPEED);
        shop_controll.ven_speed = PlayerPrefs.GetFloat("ven_speed");
        if (shop_controll.BUFF_SPEED == 1)
            speed_buff_f = 0.5f + shop_controll.ven_speed * 0.01f;
        else
            speed_buff_f = 0 + shop_controll.ven_speed * 0.01f;
    }
}
