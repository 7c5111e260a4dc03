using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Script of the CONCERT prefab, found as "CONCERT(Clone)" next to Concert. The prefab is opened
/// twice. First (concert_notifi.concert_chcek_int 0) it is the line-up panel: Concert and
/// concert_member pick the members and call ticket_price_controll after every change; GoConcert
/// opens the manager's confirmation (concert_notifi), whose go_2 opens the pre-sale screen
/// (concert_sell) and closes this panel. concert_sell.concert_go opens it again with
/// concert_chcek_int 2: the stage. The concert then runs by itself, the fans' love gem and EXP
/// bubbles (love_gem_stone_controll) add to concert_love_gem and concert_exp, and at the end the
/// result (CONCERT_RESULT, concert_result_cont) books it all.
/// </summary>
public class concert_controll : MonoBehaviour
{
    /// <summary>
    /// The company's share of the takings in tenths (0 to 10; 11 takes even more). The result pays
    /// the members the other (10 - idol_ratio) tenths, and CONCERT_RATIO changes their passion by
    /// it. 5 splits evenly and changes nothing.
    /// </summary>
    public static int idol_ratio;
    /// <summary>Venue, 1 to 12. Selling one out unlocks the next (concert_result_cont.avenu_check).</summary>
    public static int avenu_check;
    public static int member_N;
    public static int concert_exp;
    public static int concert_love_gem;
    /// <summary>Seconds since the stage opened: 0 is the opening, at 5 the members jump.</summary>
    public static int con_time;
    /// <summary>Seats of the venue; spec_real_string is the same number as saved text.</summary>
    public static long spec_real_int;
    public static long concert_income;
    public static long concert_spectator;
    /// <summary>Rate of the pre-sale (concert_sell.fan_get) and the manager's line in concert_notifi.</summary>
    public static float concert_buff_check;
    public static string spec_real_string;
    public static string goods_profit;

    // Nothing in the game names the seats of each venue; they grow from a small hall to a stadium.
    public static long[] avenu_seat = new long[] { 100, 300, 500, 1000, 3000, 5000, 10000, 20000, 30000, 50000, 70000, 100000 };

    public GameObject concert_panel_1;
    public GameObject concert_panel_2;
    public Text ticket_price_text;
    public Text spectator_text;
    public Text income_text;
    public Text ratio_text;
    public Text love_gem_text;
    public Text exp_text;

    long ticket_price;
    long total_buget;

    void Start()
    {
        setting_controll.lang_int = PlayerPrefs.GetString("lang_int");
        if (concert_notifi.concert_chcek_int == 2)
        {
            concert_panel_1.SetActive(false);
            concert_panel_2.SetActive(true);
            StartConcert();
        }
        else
        {
            concert_panel_1.SetActive(true);
            concert_panel_2.SetActive(false);
            ratio_btn_text(5);
            ticket_price_controll();
        }
    }

    /// <summary>
    /// Works out the concert from the chosen members (Concert's totals and member_N): the venue,
    /// its seats and rent, the ticket price, the audience and the ticket income.
    /// </summary>
    public void ticket_price_controll()
    {
        // The biggest venue unlocked so far; all_sell_check is 0 before the first sell-out.
        avenu_check = PlayerPrefs.GetInt("all_sell_check");
        if (avenu_check < 1)
            avenu_check = 1;
        if (avenu_check > avenu_seat.Length)
            avenu_check = avenu_seat.Length;
        spec_real_int = avenu_seat[avenu_check - 1];
        spec_real_string = spec_real_int.ToString();
        // The venue's rent, paid out of the takings at the result. No caller gives it: 100 a seat.
        total_buget = spec_real_int * 100L;

        if (member_N > 0)
        {
            // The ticket costs what one pre-order brings at the members' average fan count (the
            // tiers of concert_sell.get_pre_order), since nothing else names a ticket price.
            long fan_average = Concert.Fan_p / member_N;
            if (fan_average < 500)
                ticket_price = 15000;
            else if (fan_average < 10000)
                ticket_price = 30000;
            else if (fan_average < 100000)
                ticket_price = 60000;
            else if (fan_average < 1000000)
                ticket_price = 120000;
            else if (fan_average < 10000000)
                ticket_price = 240000;
            else if (fan_average < 100000000)
                ticket_price = 360000;
            else
                ticket_price = 720000;

            // The audience is the one Concert shows (Concert.spec, a tenth of the fans), at most
            // the seats; a full venue is a sell-out.
            concert_spectator = Concert.Fan_p / 10;
            if (concert_spectator > spec_real_int)
                concert_spectator = spec_real_int;
            if (concert_spectator < 0)
                concert_spectator = 0;
        }
        else
        {
            ticket_price = 0;
            concert_spectator = 0;
        }
        concert_income = concert_spectator * ticket_price;
        // Nothing in the game raises or lowers it: 1 is the plain rate.
        concert_buff_check = 1f;

        ticket_price_text.text = string.Format("{0:n0}{1}", ticket_price, text_controll.G_text);
        spectator_text.text = string.Format("{0:n0} / {1:n0}", concert_spectator, spec_real_int);
        income_text.text = string.Format("{0:n0}{1}", concert_income, text_controll.G_text);
        GetComponent<Concert>().Budget_t.text = string.Format("{0:n0}{1}", total_buget, text_controll.G_text);
    }

    /// <summary>
    /// The share buttons of the line-up panel (0 to 11, see idol_ratio).
    /// </summary>
    public void ratio_btn(int ratio)
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        ratio_btn_text(ratio);
        // The tutorial's steps 92 and 93 (no Next button) wait for the player to set the share.
        if (Tutorial_controll.Tutorial_N == 0 && (TUTORIAL.Tuto_Step_N == 92 || TUTORIAL.Tuto_Step_N == 93))
            GameObject.Find("TUTORIAL(Clone)").GetComponent<TUTORIAL>().NextBtn();
    }

    void ratio_btn_text(int ratio)
    {
        if (ratio < 0)
            ratio = 0;
        if (ratio > 11)
            ratio = 11;
        idol_ratio = ratio;
        // Members' tenths : company's tenths; at 11 the members get nothing.
        ratio_text.text = string.Format("{0} : {1}", idol_ratio > 10 ? 0 : 10 - idol_ratio, idol_ratio);
    }

    /// <summary>
    /// The go button of the line-up panel. A share of 6 or more first opens the warning
    /// (concert_notifi_2), whose go calls this again while it is still up; then the concert is
    /// saved for the screens that follow and the manager's confirmation opens.
    /// </summary>
    public void GoConcert()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        // concert_sell divides by the member count, so a concert needs at least one member.
        if (member_N <= 0)
        {
            Main_controll.notifi_7();
            return;
        }
        if (idol_ratio > 5 && !GameObject.Find("concert_notifi_2(Clone)"))
        {
            OpenWindow("Prefab/CONCERT/concert_notifi_2");
            return;
        }

        // concert_sell and concert_result_cont read these back after this panel is gone.
        PlayerPrefs.SetInt("avenu_check", avenu_check);
        PlayerPrefs.SetString("spec_real_string", spec_real_string);
        PlayerPrefs.SetInt("ticket_price_int", (int)ticket_price);
        PlayerPrefs.SetString("total_buget_string", total_buget.ToString());
        PlayerPrefs.SetFloat("concert_buff_check", concert_buff_check);
        OpenWindow("Prefab/CONCERT/concert_notifi");
    }

    /// <summary>
    /// Shows the love gems and EXP caught so far and saves them, since concert_result_cont reads
    /// them from PlayerPrefs.
    /// </summary>
    public void concert_panel_2_data_2()
    {
        love_gem_text.text = string.Format("{0:n0}", concert_love_gem);
        exp_text.text = string.Format("{0:n0}", concert_exp);
        PlayerPrefs.SetInt("concert_love_gem", concert_love_gem);
        PlayerPrefs.SetInt("concert_exp", concert_exp);
    }

    /// <summary>
    /// The stage opens: the goods sold in the pre-sale are saved for the result, the counters start
    /// at 0 and the fans' talk begins.
    /// </summary>
    void StartConcert()
    {
        member_N = PlayerPrefs.GetInt("member_N");
        goods_profit = sell_motion_concert.concert_sell_profit.ToString();
        PlayerPrefs.SetString("goods_profit", goods_profit);
        concert_exp = 0;
        concert_love_gem = 0;
        con_time = 0;
        concert_notifi.concert_chcek_int_ending = 0;
        concert_panel_2_data_2();
        GameObject.Find("talk_box").GetComponent<talk_box_controll>().start_2();
        InvokeRepeating("concert_time", 1f, 1f);
    }

    /// <summary>
    /// Once a second. No caller gives the length of the show: after 30 seconds it ends (the fans
    /// stop sending bubbles and the members say goodbye), 3 seconds later the result opens. In the
    /// tutorial the result waits for step 104, where the tutorial waits for it.
    /// </summary>
    public void concert_time()
    {
        con_time++;
        if (con_time == 30)
        {
            concert_notifi.concert_chcek_int_ending = 1;
        }
        if (con_time >= 33)
        {
            if (Tutorial_controll.Tutorial_N == 0 && TUTORIAL.Tuto_Step_N != 104)
            {
                return;
            }
            CancelInvoke("concert_time");
            Main_controll._child2 = (GameObject)Resources.Load("Prefab/CONCERT_RESULT");
            Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/CONCERT_RESULT"));
            Main_controll._child.transform.SetParent(GameObject.Find("Main_panel").transform);
            Main_controll._child.transform.localPosition = new Vector3(0f, 0f, 0f);
            Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
            if (Tutorial_controll.Tutorial_N == 0)
            {
                GameObject.Find("TUTORIAL(Clone)").GetComponent<TUTORIAL>().NextBtn();
            }
        }
    }

    void OpenWindow(string path)
    {
        Main_controll._child2 = (GameObject)Resources.Load(path);
        Main_controll._child = (GameObject)Instantiate(Resources.Load(path));
        Main_controll._child.transform.SetParent(GameObject.Find("Main_panel").transform);
        Main_controll._child.transform.localPosition = Main_controll._child2.transform.localPosition;
        Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
    }
}
