/*
 * Runs the month-end schedule result screen. Start clears the outcome effects and reads buff flags
 * and the group's fan average from PlayerPrefs. From that average it picks a per-member spending
 * rate and random fan-gift popups, then fills the income, spending, profit, fan and experience
 * labels. Profit text is built by money_text or money_text_2, which split the number into unit
 * groups chosen by language. btn_exit commits the month: it saves trophies, experience, profit
 * totals and quest counters, advances the month, applies fanGain to each member's stored fans,
 * runs event checks and destroys the result and schedule screens. Start must run before btn_exit,
 * because btn_exit reads fanGain and spending_long from it.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Text;

/// <summary>
/// Start stores this object's name in Main_controll.GameOBJ_name and btn_exit sets it back to an
/// empty string, so the name marks the result screen as open in between.
/// </summary>
public class sche_result_controll : MonoBehaviour
{
    public Text sche_result_text;
    public Text income_text;
    public Text spending_text;
    public Text total_profit_text;
    public Text incresed_fan_text;
    public Text total_exp_text_text;
    /// <summary>
    /// incomeT_text, spendingT_text, total_profitT_text and plus_fanT_text receive computed figures
    /// in Start, while income_text, spending_text, total_profit_text and incresed_fan_text only get
    /// captions in change_lang.
    /// </summary>
    public Text incomeT_text;
    public Text spendingT_text;
    public Text total_profitT_text;
    public Text plus_fanT_text;
    public Text total_exp_text;
    public Text fan_gift_text;
    public Text _preparing_text;
    public Text fan_buff_text;
    public Text operating_text;
    public Text activity_text;
    /// <summary>
    /// act_member_T, oper_T and act_T form the spending breakdown: member count, operating cost and
    /// members times rate.
    /// </summary>
    public Text act_member_T;
    public Text oper_T;
    public Text act_T;
    /// <summary>
    /// Shown only when schedule_controll.total_fan_buff is above zero, next to the "+N%" text in
    /// fan_buff_text.
    /// </summary>
    public GameObject fan_buff_img;
    /// <summary>
    /// Shown when shop_controll.BUFF_PROFIT is 1, but Start hides it again when income minus
    /// spending is negative.
    /// </summary>
    public GameObject total_profit_buff;
    public GameObject total_exp_buff;
    public GameObject panel_2;
    /// <summary>
    /// Two toggles that panel_2_open and panel_2_close swap, one active and one inactive; both
    /// slots must be assigned in the inspector or SetActive throws.
    /// </summary>
    public GameObject[] panel_open = new GameObject[2];
    /// <summary>
    /// Set in Start to members times rank_spending_money plus operating_long, then read again in
    /// btn_exit to work out the month's profit.
    /// </summary>
    public long spending_long;
    public long total_ptofit_long;
    /// <summary>
    /// Set in Start as Company_controll.Company_Lv times 100000, so level 3 costs 300,000 a month.
    /// </summary>
    public long operating_long;

    public static int plus_fan_int;
    /// <summary>
    /// Member count used for spending in Start; btn_exit sets it to 0 after the month is committed.
    /// </summary>
    public static int sche_member_N;
    /// <summary>
    /// Chosen in Start from the fan-average tier. A negative average matches no tier, so the
    /// previous value stays; btn_exit resets it to 0.
    /// </summary>
    public long rank_spending_money; // 멤버당 식비

    /// <summary>
    /// Holds total_fan_buff divided by 100. Only its integer part is added to the fan gain, and
    /// Start clears it at the end.
    /// </summary>
    private float buffFans; //float
    private int fanGain; //int
    public Text iron_t;
    public Text brick_t;
    public Text apple_t;
    /// <summary>
    /// Income minus spending for the month; money_text formats this value and leaves its sign in
    /// place.
    /// </summary>
    public long realreal_profit;
    /// <summary>
    /// Holds the same value as realreal_profit because Start adds it times zero; money_text_2
    /// formats it.
    /// </summary>
    public long realreal_profit_2;
    /// <summary>
    /// Static list of trophy strings that persists across screens. btn_exit writes each entry to
    /// PlayerPrefs and then clears the list, so entries are saved once.
    /// </summary>
    public static List<string> PrizeInfo = new List<string>();
    public Text _dg;//디버깅용 텍스트

    /// <summary>
    /// Parent of the idol objects whose HP prefs are refreshed in btn_exit; picked from whichever
    /// room is showing.
    /// </summary>
    private GameObject ParentObj;
    /// <summary>
    /// Loaded from PlayerPrefs in Random_Review and only nonzero values block the review popup.
    /// </summary>
    private int Review_i;

    /// <summary>
    /// Removes the confetti, G_SUCCESS and bbanbbare instances by name. The loop repeats the same
    /// Find calls once per child of SCHEDULE(Clone), and that object must exist or the .transform
    /// access throws.
    /// </summary>
    public void great_suc_go()
    {
        foreach (Transform child in GameObject.Find("SCHEDULE(Clone)").transform)
        {
            Destroy(GameObject.Find("Confetti(Clone)"));
            Destroy(GameObject.Find("G_SUCCESS(Clone)"));
            Destroy(GameObject.Find("bbanbbare(Clone)"));
        }
    }

    /// <summary>
    /// Same pattern as great_suc_go for a plain success: confetti and SUCCESS(Clone) are destroyed
    /// by name.
    /// </summary>
    public void suc_go()
    {
        foreach (Transform child in GameObject.Find("SCHEDULE(Clone)").transform)
        {
            Destroy(GameObject.Find("Confetti(Clone)"));
            Destroy(GameObject.Find("SUCCESS(Clone)"));
        }
    }

    /// <summary>
    /// Failure case: only FAIL(Clone) is destroyed, again once per child of SCHEDULE(Clone).
    /// </summary>
    public void fail_go()
    {
        foreach (Transform child in GameObject.Find("SCHEDULE(Clone)").transform)
        {
            Destroy(GameObject.Find("FAIL(Clone)"));
        }
    }

    /// <summary>
    /// Invoked by Start 3.5 seconds after the screen opens during tutorial step 0. It places the
    /// tutorial arrow, adds the TUTO_manage_Exit guide and turns on Gray_panel; btn_exit destroys
    /// the guide and hides the panel again.
    /// </summary>
    public void TutorialArrowSet()
    {
        TUTORIAL.TutorialArrow.SetActive(true);
        TUTORIAL.TutorialArrow.transform.localPosition = new Vector3(663f, 1014f, 0f);

        GameObject TutorialOBJ, TutorialPreb;
        GameObject _TutoObj = GameObject.Find("TUTORIAL(Clone)");

        // The prefab is loaded once as a reference for its scale and again for the instance.
        // SetParent keeps world position, so local position and scale are set after reparenting.
        TutorialPreb = (GameObject)Resources.Load("Prefab/TUTORIAL/TUTO_manage_Exit");
        TutorialOBJ = Instantiate((GameObject)Resources.Load("Prefab/TUTORIAL/TUTO_manage_Exit"));
        TutorialOBJ.transform.SetParent(_TutoObj.transform);
        TutorialOBJ.transform.localPosition = new Vector3(663f, 863f, 0f);
        TutorialOBJ.transform.localScale = TutorialPreb.transform.localScale;
        // Gray_panel must be reached through the component because GameObject.Find does not find
        // inactive objects.
        TUTORIAL _TUTORIAL = GameObject.Find("TUTORIAL(Clone)").GetComponent<TUTORIAL>();
        _TUTORIAL.Gray_panel.SetActive(true);
    }

    /// <summary>
    /// Spawns one gift popup under gitf_window at y -111. The loaded prefab goes to
    /// Main_controll._child2 and the instance to Main_controll._child, overwriting any earlier
    /// values.
    /// </summary>
    public void fan_gift()
    {
        Main_controll._child2 = (GameObject)Resources.Load("Prefab/gift_pref");
        Main_controll._child = Instantiate((GameObject)Resources.Load("Prefab/gift_pref"));
        Main_controll._child.transform.SetParent(GameObject.Find("gitf_window").transform);
        Main_controll._child.transform.localPosition = new Vector3(0, -111, 0);
        Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
    }

    /// <summary>
    /// Spawns a second gift popup lower down at y -515.65. In the higher tiers Start calls this
    /// before fan_gift, so Main_controll._child ends up on the fan_gift instance.
    /// </summary>
    public void fan_gift_2()
    {
        Main_controll._child2 = (GameObject)Resources.Load("Prefab/gift_pref");
        Main_controll._child = Instantiate((GameObject)Resources.Load("Prefab/gift_pref"));
        Main_controll._child.transform.SetParent(GameObject.Find("gitf_window").transform);
        Main_controll._child.transform.localPosition = new Vector3(0, -515.6531f, 0);
        Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
    }

    /// <summary>
    /// Copies the iron, brick and apple amounts gathered this schedule from Get_iron's static
    /// fields into their labels.
    /// </summary>
    public void iron_result()
    {

        iron_t.text = string.Format("{0}", Get_iron.sche_iron);
        brick_t.text = string.Format("{0}", Get_iron.sche_brick);
        apple_t.text = string.Format("{0}", Get_iron.sche_apple);

    }

    void Start()
    {

        // Sets the camera background to an opaque orange-yellow while the result screen is shown.
        GameObject.Find("Main Camera").GetComponent<Camera>().backgroundColor = new Color32(255, 191, 15, 255);

        // In tutorial step 0 the tutorial moves on a step now, and the exit guide appears 3.5
        // seconds later through TutorialArrowSet.
        if (Tutorial_controll.Tutorial_N == 0)
        {
            GameObject.Find("TUTORIAL(Clone)").GetComponent<TUTORIAL>().NextBtn();
            Invoke("TutorialArrowSet", 3.5f);
        }
        Main_controll.GameOBJ_name = gameObject.name;
        // The resource labels are filled before any buff or money logic so they appear whatever
        // the outcome.
        iron_result();

        // A missing key reads as 0, so each buff counts as active only when its stored value is
        // exactly 1.
        shop_controll.BUFF_EXP = PlayerPrefs.GetInt("BUFF_EXP");
        shop_controll.BUFF_PROFIT = PlayerPrefs.GetInt("BUFF_PROFIT");
        shop_controll.BUFF_AD = PlayerPrefs.GetInt("BUFF_AD");

        // suc_fail_N selects which effect cleanup runs: 1 great success, 2 success, 3 failure. Any
        // other value removes no effects.
        if (sche_notifi_controll.suc_fail_N == 1)
        {
            great_suc_go();
        }
        if (sche_notifi_controll.suc_fail_N == 2)
        {
            suc_go();
        }

        if (sche_notifi_controll.suc_fail_N == 3)
        {
            fail_go();
        }

        if (schedule_controll.total_fan_buff > 0)
        {
            fan_buff_img.SetActive(true);
            
            // For a total_fan_buff of 25 the label reads "+25%".
            fan_buff_text.text = string.Format("+{0}%", schedule_controll.total_fan_buff);
        }
        else
        {
            fan_buff_img.SetActive(false);
        }
        if (shop_controll.BUFF_EXP == 1)
        {
            total_exp_buff.SetActive(true);
        }
        else
        {
            total_exp_buff.SetActive(false);
        }
        if (shop_controll.BUFF_PROFIT == 1)
        {
            total_profit_buff.SetActive(true);
        }
        else
        {
            total_profit_buff.SetActive(false);
        }

        // Language is reloaded first, then Text_cont's CustomProcess_2 runs, and only then does
        // change_lang read text_controll.data with that language key.
        setting_controll.lang_int = PlayerPrefs.GetString("lang_int");
        GameObject.Find("Text_cont").GetComponent<text_controll>().CustomProcess_2();
        change_lang();

        // The "n0" format adds group separators and drops decimals, so an income of 1234567 shows
        // as 1,234,567 followed by text_controll.G_text.
        incomeT_text.text = string.Format("{0:n0}{1}", income_controll.income_long, text_controll.G_text);

        // Arguments are swapped in the format: the row 1439 text goes in parentheses, then "X" and
        // the member count, so 4 members read "(…) X4".
        act_member_T.text = string.Format("({1}) X{0:n0}", sche_member_N, text_controll.data[1439][setting_controll.lang_int]);
        // The group's stored fan average must parse as a number or float.Parse throws. The cast to
        // long drops the fraction, so "1234.9" becomes 1234 and lands in the 500–10,000 tier.
        string AllFanAverage = PlayerPrefs.GetString("AllFanAverage_" + IdolGroup.NowGroup_N);
        float AllFanAverage_bridge = float.Parse(AllFanAverage);
        schedule_controll.test_tatal_rank = (long)AllFanAverage_bridge;

        // Tiers by fan average: below 500 each member costs 5,000, then 10,000, 50,000, 100,000,
        // 200,000, 500,000, and 1,000,000 from 100,000,000 up. Each tier also rolls for gift
        // popups.
        if (0 <= schedule_controll.test_tatal_rank && schedule_controll.test_tatal_rank < 500)
        {
            rank_spending_money = 5000;

            // Random.Range with int arguments excludes the upper bound, so this draws 0–9 and a
            // match on 0 is a one-in-ten chance.
            int gift_ran = UnityEngine.Random.Range(0, 10);
            if (gift_ran == 0)
            {
                fan_gift();
            }
        }
        if (500 <= schedule_controll.test_tatal_rank && schedule_controll.test_tatal_rank < 10000)
        {
            rank_spending_money = 10000;

            int gift_ran = UnityEngine.Random.Range(0, 10);
            // Draws 0 and 1 pass, giving a 20% gift chance in this tier; the next two tiers use
            // 30% and 40%.
            if (gift_ran >= 0 && gift_ran < 2)
            {
                fan_gift();
            }
        }
        if (10000 <= schedule_controll.test_tatal_rank && schedule_controll.test_tatal_rank < 100000)
        {
            rank_spending_money = 50000;

            int gift_ran = UnityEngine.Random.Range(0, 10);
            if (gift_ran >= 0 && gift_ran < 3)
            {
                fan_gift();
            }
        }
        if (100000 <= schedule_controll.test_tatal_rank && schedule_controll.test_tatal_rank < 1000000)
        {
            rank_spending_money = 100000;

            int gift_ran = UnityEngine.Random.Range(0, 10);
            if (gift_ran >= 0 && gift_ran < 4)
            {
                fan_gift();
            }
        }
        if (1000000 <= schedule_controll.test_tatal_rank && schedule_controll.test_tatal_rank < 10000000)
        {
            rank_spending_money = 200000;

            int gift_ran = UnityEngine.Random.Range(0, 10);
            // From a fan average of 1,000,000 a 40% roll grants the normal gift, and within that a
            // second 10% roll adds the lower gift, so both appear 4% of the time.
            if (gift_ran >= 0 && gift_ran < 4)
            {
                int gift_ran_2 = UnityEngine.Random.Range(0, 10);
                if (gift_ran_2 == 0)
                {
                    fan_gift_2();
                }
                fan_gift();
            }
        }
        if (10000000 <= schedule_controll.test_tatal_rank && schedule_controll.test_tatal_rank < 100000000)
        {
            rank_spending_money = 500000;

            int gift_ran = UnityEngine.Random.Range(0, 10);
            // Same two-step roll with a 20% inner chance: 40% get a gift and 8% get both.
            if (gift_ran >= 0 && gift_ran < 4)
            {
                int gift_ran_2 = UnityEngine.Random.Range(0, 10);
                if (gift_ran_2 >= 0 && gift_ran_2 < 2)
                {
                    fan_gift_2();
                }
                fan_gift();
            }
        }
        if (100000000 <= schedule_controll.test_tatal_rank)
        {
            rank_spending_money = 1000000;

            int gift_ran = UnityEngine.Random.Range(0, 10);
            // Top tier: 50% get a gift and 20% of those also get the second one, 10% overall.
            if (gift_ran >= 0 && gift_ran < 5)
            {
                int gift_ran_2 = UnityEngine.Random.Range(0, 10);
                if (gift_ran_2 >= 0 && gift_ran_2 < 2)
                {
                    fan_gift_2();
                }
                fan_gift();
            }
        }
        // Operating cost grows linearly with company level: level 5 gives 500,000.
        operating_long = Company_controll.Company_Lv * 100000; //자본금
        // With 4 members at 10,000 each and level 3, spending is 40,000 + 300,000 = 340,000.
        spending_long = sche_member_N * rank_spending_money + operating_long;

        // Spending is shown as a positive number with thousands separators and
        // text_controll.G_text; the third argument does not appear in the format.
        spendingT_text.text = string.Format("{0:n0}{1}", spending_long, text_controll.G_text, text_controll.data[1339][setting_controll.lang_int]);
        // The breakdown lines carry a leading minus sign: 4 members at 10,000 show "-40,000" plus
        // text_controll.G_text.
        act_T.text = string.Format("-{0:n0}{1}", (rank_spending_money * sche_member_N), text_controll.G_text);
        oper_T.text = string.Format("-{0:n0}{1}", operating_long, text_controll.G_text);

        // Income 500,000 with spending 340,000 leaves a profit of 160,000; this may be negative.
        realreal_profit = income_controll.income_long - spending_long;

        // The added term is multiplied by zero, so realreal_profit_2 equals realreal_profit here.
        realreal_profit_2 = realreal_profit + realreal_profit * 0;

        // With the profit buff, a profit of zero or more goes through money_text_2. A loss uses
        // money_text and hides the buff badge, so a loss never shows the buff.
        if (shop_controll.BUFF_PROFIT == 1)
        {
            if (income_controll.income_long - spending_long >= 0)
            {
                money_text_2();
            }
            else
            {
                money_text();
                total_profit_buff.SetActive(false);
            }
        }
        else
        {
            money_text();
        }
        // Runs after money_text or money_text_2, so this color is the one that stays: black for
        // zero or more, red for a loss.
        if (income_controll.income_long - spending_long >= 0)
        {
            total_profitT_text.GetComponent<Text>().color = new Color(0, 0, 0, 255f);
        }
        else
        {
            total_profitT_text.GetComponent<Text>().color = new Color(255f, 0, 0, 255f);
        }

        // A total_fan_buff of 250 gives 2.5 or 2 depending on its type; either way the int cast
        // below adds 2 fans. With fan_N at 1,000 the label and fanGain become 1,002.
        buffFans = schedule_controll.total_fan_buff / 100;
        plus_fanT_text.text = string.Format("{0:n0}", bad_controll.fan_N + (int)buffFans);
        // The fan gain is copied into fanGain before bad_controll.fan_N is cleared below. btn_exit
        // adds fanGain to every member's fans, so the order matters.
        fanGain = bad_controll.fan_N + (int)buffFans;

        // The experience label shows the sum of the four weeks in save_week_exp, doubled when
        // BUFF_EXP is 1: weeks 10, 20, 30 and 40 show 200.
        if (shop_controll.BUFF_EXP == 1)
        {
            total_exp_text.text = string.Format("{0}", 2 * (schedule_controll.save_week_exp[0] + schedule_controll.save_week_exp[1] + schedule_controll.save_week_exp[2] + schedule_controll.save_week_exp[3]));
        }
        else
        {
            total_exp_text.text = string.Format("{0}", schedule_controll.save_week_exp[0] + schedule_controll.save_week_exp[1] + schedule_controll.save_week_exp[2] + schedule_controll.save_week_exp[3]);
        }

        // The color follows the raw bad_controll.fan_N and not the buffed total, so a raw gain of
        // zero shows red even if the buff adds fans.
        if (bad_controll.fan_N > 0)
        {
            plus_fanT_text.GetComponent<Text>().color = new Color(0, 0, 0, 255f);
        }
        else
        {
            plus_fanT_text.GetComponent<Text>().color = new Color(255f, 0, 0, 255f);
        }

        bad_controll.fan_N = 0;

        buffFans = 0;
    }

    /// <summary>
    /// Fills the static captions from text_controll.data, each row indexed by
    /// setting_controll.lang_int, so the key loaded in Start picks the language.
    /// </summary>
    public void change_lang()
    {
        sche_result_text.text = string.Format("{0}", text_controll.data[335][setting_controll.lang_int]);
        income_text.text = string.Format("{0}", text_controll.data[336][setting_controll.lang_int]);
        spending_text.text = string.Format("{0}", text_controll.data[337][setting_controll.lang_int]);
        total_profit_text.text = string.Format("{0}", text_controll.data[338][setting_controll.lang_int]);
        incresed_fan_text.text = string.Format("{0}", text_controll.data[339][setting_controll.lang_int]);
        total_exp_text_text.text = string.Format("{0}", text_controll.data[391][setting_controll.lang_int]);

        operating_text.text = string.Format("{0}", text_controll.data[444][setting_controll.lang_int]);
        activity_text.text = string.Format("{0}", text_controll.data[445][setting_controll.lang_int]);

        fan_gift_text.text = string.Format("{0}", text_controll.data[1424][setting_controll.lang_int]);   //text
        _preparing_text.text = string.Format("{0}", text_controll.data[1425][setting_controll.lang_int]);   //text

    }

    /// <summary>
    /// Slides panel_2 down to y -563 and swaps the two panel_open toggles; panel_2_close restores y
    /// -288.24 and the opposite toggle states.
    /// </summary>
    public void panel_2_open()
    {
        panel_2.GetComponent<Transform>().localPosition = new Vector3(0, -563f, 0);
        panel_open[0].SetActive(false);
        panel_open[1].SetActive(true);
    }
    public void panel_2_close()
    {
        panel_2.GetComponent<Transform>().localPosition = new Vector3(0, -288.24f, 0);
        panel_open[0].SetActive(true);
        panel_open[1].SetActive(false);
    }
    /// <summary>
    /// Commits the month when the result screen is closed. It saves progress, moves the calendar
    /// on, applies fan changes to every member, runs event checks, then tears down the screens.
    /// Start must have run first so that spending_long and fanGain hold this month's values.
    /// </summary>
    public void btn_exit()
    {
        // The guide is removed only if it exists, so pressing exit before the 3.5 second Invoke
        // fires skips this cleanup.
        if (Tutorial_controll.Tutorial_N == 0)
        {
            if (GameObject.Find("TUTO_manage_Exit(Clone)"))
            {
                Destroy(GameObject.Find("TUTO_manage_Exit(Clone)"));
                GameObject.Find("Gray_panel").SetActive(false);
            }
        }
        // _dg receives a step marker as the method runs, so if an exception stops it the last
        // marker shown tells which step was reached.
        _dg.text = string.Format("{0}", "1");
        // Plays the button sound and then switches to the main song through the BGM_cont object,
        // which must exist.
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().main_song();


        // Event_controller.NoEventFalse is called before any of the event checks further down.
        Event_controller.NoEventFalse();

        Main_controll.GameOBJ_name = string.Empty;

        _dg.text = string.Format("{0}", "2");
        // Trophy keys are numbered from the running count. With NumofTrophy at 3 and two prizes,
        // entries go to TrophyInfo3 and TrophyInfo4 and the count saved is 5.
        for (int i = 0; i < PrizeInfo.Count; i++)
        {
            PlayerPrefs.SetString("TrophyInfo" + Trophy_controll.NumofTrophy, PrizeInfo[i]); //트로피 저장
            Trophy_controll.NumofTrophy++; //트로피 갯수 하나 올려주기 
            PlayerPrefs.SetInt("NumofTrophy", Trophy_controll.NumofTrophy); //트로피 갯수 저장 
        }
        _dg.text = string.Format("{0}", "3");
        // Cleared after saving so the same trophies are not written again on the next result
        // screen.
        PrizeInfo.Clear(); //리스트 초기화
        _dg.text = string.Format("{0}", "4");
        talk_box_controll.result_talk_N = 0;
        talk_box_talk_controll.award_int = 0f;

        // The award check is reset both in memory and in PlayerPrefs so it starts at 0 next month.
        schedule_controll_2.award_check = 0;
        PlayerPrefs.SetInt("award_check", schedule_controll_2.award_check);
        _dg.text = string.Format("{0}", "5");
        // Each of the four chosen schedules gains one experience point. Each line reads the value
        // the one before it wrote, so a schedule chosen twice gains 2.
        schedule_controll.sche_exp[schedule_controll.choice_N[0]] = schedule_controll.sche_exp[schedule_controll.choice_N[0]] + 1;
        schedule_controll.sche_exp[schedule_controll.choice_N[1]] = schedule_controll.sche_exp[schedule_controll.choice_N[1]] + 1;
        schedule_controll.sche_exp[schedule_controll.choice_N[2]] = schedule_controll.sche_exp[schedule_controll.choice_N[2]] + 1;
        schedule_controll.sche_exp[schedule_controll.choice_N[3]] = schedule_controll.sche_exp[schedule_controll.choice_N[3]] + 1;

        _dg.text = string.Format("{0}", "5");
        // Each saved key embeds the schedule index, such as "sche_exp[7]"; a duplicate choice just
        // writes the same key twice with the same value.
        PlayerPrefs.SetInt("sche_exp[" + schedule_controll.choice_N[0] + "]", schedule_controll.sche_exp[schedule_controll.choice_N[0]]);
        PlayerPrefs.SetInt("sche_exp[" + schedule_controll.choice_N[1] + "]", schedule_controll.sche_exp[schedule_controll.choice_N[1]]);
        PlayerPrefs.SetInt("sche_exp[" + schedule_controll.choice_N[2] + "]", schedule_controll.sche_exp[schedule_controll.choice_N[2]]);
        PlayerPrefs.SetInt("sche_exp[" + schedule_controll.choice_N[3] + "]", schedule_controll.sche_exp[schedule_controll.choice_N[3]]);

        // Clears the current group's Sche_Made flag.
        PlayerPrefs.SetInt("Sche_Made_" + IdolGroup.NowGroup_N, 0);

        // Lifetime and per-group profit totals are kept as strings and parsed with long.Parse, so
        // a stored value that is not a whole number would throw.
        string str = PlayerPrefs.GetString("TotalProfit", "0");
        string str_g = PlayerPrefs.GetString("Group_TotalProfit_" + IdolGroup.NowGroup_N, "0");
        _dg.text = string.Format("{0}", "6");
        if (shop_controll.BUFF_PROFIT == 1)
        {
            if (income_controll.income_long - spending_long >= 0)
            {
                // With the profit buff and a profit of 1,000,000, the label is rewritten as
                // 1,300,000 plus text_controll.G_text.
                total_profitT_text.text = string.Format("{0:n0}{1}", (income_controll.income_long - spending_long + (income_controll.income_long - spending_long) * 0.3), text_controll.G_text);
                Money_controll.living = Money_controll.living + (income_controll.income_long - spending_long + (income_controll.income_long - spending_long) * 0);
                Money_controll.G_controll();

                // _gp is added to both the group total and the overall total, so a group at
                // 2,000,000 with a profit of 160,000 is saved as 2,160,000.
                long _gp = income_controll.income_long - spending_long + (income_controll.income_long - spending_long) * 0;
                long _str = long.Parse(str_g) + _gp;
                PlayerPrefs.SetString("Group_TotalProfit_" + IdolGroup.NowGroup_N, _str.ToString());
                long _str_sum = long.Parse(str) + _gp;
                PlayerPrefs.SetString("TotalProfit", _str_sum.ToString());
            }
            else
            {
                // A loss is subtracted from the money balance and from both saved totals in the
                // same way as a profit.
                Money_controll.living = Money_controll.living + (income_controll.income_long - spending_long);
                Money_controll.G_controll();

                long _gp = income_controll.income_long - spending_long;
                long _str = long.Parse(str_g) + _gp;
                PlayerPrefs.SetString("Group_TotalProfit_" + IdolGroup.NowGroup_N, _str.ToString());
                long _str_sum = long.Parse(str) + _gp;
                PlayerPrefs.SetString("TotalProfit", _str_sum.ToString());
            }
        }
        else
        {
            Money_controll.living = Money_controll.living + (income_controll.income_long - spending_long);
            Money_controll.G_controll();

            long _gp = income_controll.income_long - spending_long;
            long _str = long.Parse(str_g) + _gp;
            PlayerPrefs.SetString("Group_TotalProfit_" + IdolGroup.NowGroup_N, _str.ToString());
            long _str_sum = long.Parse(str) + _gp;
            PlayerPrefs.SetString("TotalProfit", _str_sum.ToString());
        }

        _dg.text = string.Format("{0}", "7");

        // The overall total just saved is read back as a float for quest TQ_7. Reaching its
        // maximum, 1,000,000 when unset, raises the quest notice through Main_panel.
        str = PlayerPrefs.GetString("TotalProfit", "0"); 
        QUEST.TQ_7_companyIncome_pt = long.Parse(str);
        PlayerPrefs.SetFloat("TQ_7_companyIncome_pt", QUEST.TQ_7_companyIncome_pt);
        QUEST.TQ_7_companyIncome_pt = PlayerPrefs.GetFloat("TQ_7_companyIncome_pt", 0);
        QUEST.TQ_7_companyIncome_max = PlayerPrefs.GetFloat("TQ_7_companyIncome_max", 1000000);
        if (QUEST.TQ_7_companyIncome_pt >= QUEST.TQ_7_companyIncome_max)
        {
            PlayerPrefs.SetInt("Quest_Tq", 1);
            GameObject.Find("Main_panel").GetComponent<Main_controll>().SetQuestNotice();
        }
        _dg.text = string.Format("{0}", "8");

        // PetPoint_1 counts one more finished schedule month.
        int PetPointCount = PlayerPrefs.GetInt("PetPoint_1", 0);
        PetPointCount++;
        PlayerPrefs.SetInt("PetPoint_1", PetPointCount);

        // TQ_1 counts schedules, with a default goal of 10. The value is saved and then read back,
        // so the comparison uses what PlayerPrefs holds.
        QUEST.TQ_1_schedule_pt = PlayerPrefs.GetFloat("TQ_1_schedule_pt", 0);
        QUEST.TQ_1_schedule_pt++;
        PlayerPrefs.SetFloat("TQ_1_schedule_pt", QUEST.TQ_1_schedule_pt);
        QUEST.TQ_1_schedule_pt = PlayerPrefs.GetFloat("TQ_1_schedule_pt", 0);
        QUEST.TQ_1_schedule_max = PlayerPrefs.GetFloat("TQ_1_schedule_max", 10);
        if (QUEST.TQ_1_schedule_pt >= QUEST.TQ_1_schedule_max)
        {
            PlayerPrefs.SetInt("Quest_Tq", 1);
            GameObject.Find("Main_panel").GetComponent<Main_controll>().SetQuestNotice();
        }
        _dg.text = string.Format("{0}", "9");

        // The daily schedule quest counts only while DQ_0_schedule_i is 0. Its points stop rising
        // at the maximum, 5 by default, and reaching it sets Quest_Dq and shows the notice.
        QUEST.DQ_0_schedule_i = PlayerPrefs.GetInt("DQ_0_schedule_i", 0);
        if (QUEST.DQ_0_schedule_i == 0)
        {
            QUEST.DQ_0_schedule_pt = PlayerPrefs.GetFloat("DQ_0_schedule_pt", 0);
            QUEST.DQ_0_schedule_max = PlayerPrefs.GetFloat("DQ_0_schedule_max", 5);
            if (QUEST.DQ_0_schedule_pt < QUEST.DQ_0_schedule_max)
            {
                QUEST.DQ_0_schedule_pt++;
                PlayerPrefs.SetFloat("DQ_0_schedule_pt", QUEST.DQ_0_schedule_pt);
            }
            QUEST.DQ_0_schedule_pt = PlayerPrefs.GetFloat("DQ_0_schedule_pt", 0);
            QUEST.DQ_0_schedule_max = PlayerPrefs.GetFloat("DQ_0_schedule_max", 5);
            if (QUEST.DQ_0_schedule_pt >= QUEST.DQ_0_schedule_max)
            {
                PlayerPrefs.SetInt("Quest_Dq", 1);
                GameObject.Find("Main_panel").GetComponent<Main_controll>().SetQuestNotice();
            }
        }
        _dg.text = string.Format("{0}", "10");

        // Clears the four saved schedule choices so the next month starts with none.
        PlayerPrefs.SetInt("choice_N[0]", 0);
        PlayerPrefs.SetInt("choice_N[1]", 0);
        PlayerPrefs.SetInt("choice_N[2]", 0);
        PlayerPrefs.SetInt("choice_N[3]", 0);
        _dg.text = string.Format("{0}", "11");

        // Resets the per-schedule static counters of the other controllers so the next month
        // starts from zero.
        pre_Autograph_session.gift_sco = 0;
        schedule_controll_2.solo_check = 0;
        love_controll.love_check = 0;
        income_controll.in_sche_click_earn = 0;
        schedule_controll.paper_destory_int = 0;
        bad_controll.random_minus_fan = 0;
        // Both month arrays are zeroed in memory before being saved under the current group's
        // suffix below.
        for (int i = 0; i < schedule_controll.sche_month_G.Length; i++)
        {
            schedule_controll.sche_month_G[i] = 0;
        }
        for (int i = 0; i < schedule_controll.sche_month_S.Length; i++)
        {
            schedule_controll.sche_month_S[i] = 0;
        }
        _dg.text = string.Format("{0}", "12");
        // Only groups 0, 1 and 2 have their arrays written; seven G entries and four S entries are
        // saved, and the arrays must be at least that long.
        if (IdolGroup.NowGroup_N == 0)
        {
            PlayerPrefs.SetInt("sche_month_G[0]_0", schedule_controll.sche_month_G[0]);
            PlayerPrefs.SetInt("sche_month_G[1]_0", schedule_controll.sche_month_G[1]);
            PlayerPrefs.SetInt("sche_month_G[2]_0", schedule_controll.sche_month_G[2]);
            PlayerPrefs.SetInt("sche_month_G[3]_0", schedule_controll.sche_month_G[3]);
            PlayerPrefs.SetInt("sche_month_G[4]_0", schedule_controll.sche_month_G[4]);
            PlayerPrefs.SetInt("sche_month_G[5]_0", schedule_controll.sche_month_G[5]);
            PlayerPrefs.SetInt("sche_month_G[6]_0", schedule_controll.sche_month_G[6]);
            PlayerPrefs.SetInt("sche_month_S[0]_0", schedule_controll.sche_month_S[0]);
            PlayerPrefs.SetInt("sche_month_S[1]_0", schedule_controll.sche_month_S[1]);
            PlayerPrefs.SetInt("sche_month_S[2]_0", schedule_controll.sche_month_S[2]);
            PlayerPrefs.SetInt("sche_month_S[3]_0", schedule_controll.sche_month_S[3]);
        }
        if (IdolGroup.NowGroup_N == 1)
        {
            PlayerPrefs.SetInt("sche_month_G[0]_1", schedule_controll.sche_month_G[0]);
            PlayerPrefs.SetInt("sche_month_G[1]_1", schedule_controll.sche_month_G[1]);
            PlayerPrefs.SetInt("sche_month_G[2]_1", schedule_controll.sche_month_G[2]);
            PlayerPrefs.SetInt("sche_month_G[3]_1", schedule_controll.sche_month_G[3]);
            PlayerPrefs.SetInt("sche_month_G[4]_1", schedule_controll.sche_month_G[4]);
            PlayerPrefs.SetInt("sche_month_G[5]_1", schedule_controll.sche_month_G[5]);
            PlayerPrefs.SetInt("sche_month_G[6]_1", schedule_controll.sche_month_G[6]);
            PlayerPrefs.SetInt("sche_month_S[0]_1", schedule_controll.sche_month_S[0]);
            PlayerPrefs.SetInt("sche_month_S[1]_1", schedule_controll.sche_month_S[1]);
            PlayerPrefs.SetInt("sche_month_S[2]_1", schedule_controll.sche_month_S[2]);
            PlayerPrefs.SetInt("sche_month_S[3]_1", schedule_controll.sche_month_S[3]);
        }
        if (IdolGroup.NowGroup_N == 2)
        {
            PlayerPrefs.SetInt("sche_month_G[0]_2", schedule_controll.sche_month_G[0]);
            PlayerPrefs.SetInt("sche_month_G[1]_2", schedule_controll.sche_month_G[1]);
            PlayerPrefs.SetInt("sche_month_G[2]_2", schedule_controll.sche_month_G[2]);
            PlayerPrefs.SetInt("sche_month_G[3]_2", schedule_controll.sche_month_G[3]);
            PlayerPrefs.SetInt("sche_month_G[4]_2", schedule_controll.sche_month_G[4]);
            PlayerPrefs.SetInt("sche_month_G[5]_2", schedule_controll.sche_month_G[5]);
            PlayerPrefs.SetInt("sche_month_G[6]_2", schedule_controll.sche_month_G[6]);
            PlayerPrefs.SetInt("sche_month_S[0]_2", schedule_controll.sche_month_S[0]);
            PlayerPrefs.SetInt("sche_month_S[1]_2", schedule_controll.sche_month_S[1]);
            PlayerPrefs.SetInt("sche_month_S[2]_2", schedule_controll.sche_month_S[2]);
            PlayerPrefs.SetInt("sche_month_S[3]_2", schedule_controll.sche_month_S[3]);
        }
        _dg.text = string.Format("{0}", "13");
        // Both side-activity profit counters are reset in memory and in PlayerPrefs.
        WApp.profit_N_wapp = 0;
        PlayerPrefs.SetInt("profit_N_wapp", WApp.profit_N_wapp);

        Autograph_session.profit_N_Autofragh_seccion = 0;
        PlayerPrefs.SetInt("profit_N_Autofragh_seccion", Autograph_session.profit_N_Autofragh_seccion);
        _dg.text = string.Format("{0}", "14");
        // The month counter and operating months both advance by one. The two appearance flags for
        // the current group are cleared and the new month is saved under the group key.
        date_controll.month++;

        manage_company.Operate_month++; //운영달을 늘리자
        PlayerPrefs.SetInt("SanginApear_" + IdolGroup.NowGroup_N, 0);
        PlayerPrefs.SetInt("AkYukDaeApear_" + IdolGroup.NowGroup_N, 0);
        PlayerPrefs.SetInt("Operate_month", manage_company.Operate_month);
        PlayerPrefs.SetInt("month_" + IdolGroup.NowGroup_N, date_controll.month);

        // date_update, weather_controll and HappyBirthday run after the month increment, so they
        // see the new month.
        date_controll.date_update();
        GameObject.Find("Text_cont").GetComponent<date_controll>().weather_controll();
        date_controll.HappyBirthday();
        _dg.text = string.Format("{0}", "15");


        // Company experience is the four weekly values summed, tripled when BUFF_EXP is 1: 10 + 20
        // + 30 + 40 gives 300 with the buff and 100 without.
        float _companyExp;
        if (shop_controll.BUFF_EXP == 1)
        {
            _companyExp = 3 * (schedule_controll.save_week_exp[0] + schedule_controll.save_week_exp[1] + schedule_controll.save_week_exp[2] + schedule_controll.save_week_exp[3]);
        }
        else
        {
            _companyExp = schedule_controll.save_week_exp[0] + schedule_controll.save_week_exp[1] + schedule_controll.save_week_exp[2] + schedule_controll.save_week_exp[3];
        }
        _dg.text = string.Format("{0}", "16");
        Company_controll.Company_Exp = Company_controll.Company_Exp + _companyExp;
        _companyExp = 0;
        PlayerPrefs.SetFloat("Company_Exp", Company_controll.Company_Exp);
        // canvas_controll._info_check runs after the new company experience is saved.
        canvas_controll._info_check();
        _dg.text = string.Format("{0}", "17");
        // The money and experience animations are spawned under the content object, each using its
        // prefab's scale after reparenting.
        Main_controll._child2 = (GameObject)Resources.Load("Prefab/money_ani");
        Main_controll._child = Instantiate((GameObject)Resources.Load("Prefab/money_ani"));
        Main_controll._child.transform.SetParent(GameObject.Find("content").transform);
        Main_controll._child.transform.localPosition = new Vector3(222, -235, 0);
        Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;

        Main_controll._child2 = (GameObject)Resources.Load("Prefab/exp_ani");
        Main_controll._child = Instantiate((GameObject)Resources.Load("Prefab/exp_ani"));
        Main_controll._child.transform.SetParent(GameObject.Find("content").transform);
        Main_controll._child.transform.localPosition = new Vector3(-790, -449, 0);
        Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
        _dg.text = string.Format("{0}", "18");
        // The weekly experience values saved in PlayerPrefs are zeroed now that they have been
        // added to the company.
        PlayerPrefs.SetFloat("save_week_exp[0]", 0);
        PlayerPrefs.SetFloat("save_week_exp[1]", 0);
        PlayerPrefs.SetFloat("save_week_exp[2]", 0);
        PlayerPrefs.SetFloat("save_week_exp[3]", 0);

        // Clears the member count and rate so a later result screen cannot reuse this month's
        // spending.
        sche_member_N = 0;
        rank_spending_money = 0;

        _dg.text = string.Format("{0}", "19");
        float idols_passion_int;
        Event_controller Event_controller_script = GameObject.Find("Main_panel").GetComponent<Event_controller>();
        // Counts schedule months toward the home-master event while its flag is 0; the check below
        // fires the event once the count reaches 10.
        int EventHomemaster = PlayerPrefs.GetInt("EventHomeMaster" + IdolGroup.NowGroup_N, 0);
        int EventHomemaster_E = PlayerPrefs.GetInt("EventHomMaster_b" + IdolGroup.NowGroup_N, 0);
        if (EventHomemaster_E == 0)
        {
            EventHomemaster++;
            PlayerPrefs.SetInt("EventHomeMaster" + IdolGroup.NowGroup_N, EventHomemaster);
        }
        _dg.text = string.Format("{0}", "20");
        // Member count comes from PlayerPrefs for the current group, and
        // schedule_controll.IDolNumberslist, Idol_HP and Idol_HPMax must each hold at least that
        // many entries.
        int member = PlayerPrefs.GetInt("NumofIdols_" + IdolGroup.NowGroup_N);
        for (int i = 0; i < member; i++)
        {
            // Passion is read for member i; the checks below can start at most a chain of events,
            // each one skipped once NowEvent is true.
            idols_passion_int = PlayerPrefs.GetFloat("Me_Idol_Passion_" + schedule_controll.IDolNumberslist[i]);
            // Months 2 and 9, counted after this month's increment, skip every event check in this
            // loop.
            if (date_controll.month != 2 && date_controll.month != 9)
            {
                if (!Event_controller.NowEvent && EventHomemaster_E == 0 && EventHomemaster >= 10)
                {
                    Event_controller_script.EventFromHomeMaster();
                }

                // The one-shot event flags are consumed as they fire: each is reset to 0 only when
                // its event is started here.
                if (!Event_controller.NowEvent && Event_controller.Shooting_event == 1)
                {
                    Event_controller_script.EventFromShooting();
                    Event_controller.Shooting_event = 0;
                }

                if (!Event_controller.NowEvent && Event_controller.Veriaty_event == 1)
                {
                    Event_controller_script.EventFromVeraPyojung();
                    Event_controller.Veriaty_event = 0;
                }

                if (!Event_controller.NowEvent && Event_controller.Fcountdown_event == 1)
                {
                    Event_controller_script.EventFromFcountdown();
                    Event_controller.Fcountdown_event = 0;
                }

                if (!Event_controller.NowEvent && Event_controller.Radio_event == 1)
                {
                    Event_controller_script.EventFromRadio();
                    Event_controller.Radio_event = 0;
                }

                if (!Event_controller.NowEvent && Event_controller.FirstPitch_event == 1)
                {
                    Event_controller_script.EventFromFirstPitch_s();
                    Event_controller.FirstPitch_event = 0;
                }

                // The festival event needs a counter of at least 100 and an unset Eventfestival_b
                // flag for the current group.
                int EventFestival = PlayerPrefs.GetInt("Eventfestival" + IdolGroup.NowGroup_N, 0);
                int EventFestival_b = PlayerPrefs.GetInt("Eventfestival_b" + IdolGroup.NowGroup_N, 0);

                if (!Event_controller.NowEvent && EventFestival_b == 0 && EventFestival >= 100)
                {
                    Event_controller_script.EventFromFestival();
                }
                _dg.text = string.Format("{0}", "21");
                // A per-idol variety event is checked only for idols whose number matches one of
                // the four schedule slots in choice_N_Idol_N, and that idol's counter must be at
                // least 100.
                for (int i2 = 0; i2 < member; i2++)
                {
                    for (int j = 0; j < 4; j++)
                    {
                        if (schedule_controll.choice_N_Idol_N[j] == int.Parse(schedule_controll.IDolNumberslist[i2]))
                        {
                            int EventVera_s = PlayerPrefs.GetInt("EventVera_s" + schedule_controll.IDolNumberslist[i2], 0);
                            int EventVera_s_b = PlayerPrefs.GetInt("EventVera_s_b" + schedule_controll.IDolNumberslist[i2], 0);

                            if (EventVera_s_b == 0 && EventVera_s >= 100 && !Event_controller.NowEvent)
                            {
                                Event.EventIdol_Number = int.Parse(schedule_controll.IDolNumberslist[i2]);
                                Event_controller_script.EventFromVeriaty_s();
                            }
                        }
                    }
                }


                // The group-wide variety event needs EventVera of at least 100 and an unset
                // EventVera_b flag.
                if (!Event_controller.NowEvent)
                {
                    int EventVera = PlayerPrefs.GetInt("EventVera" + IdolGroup.NowGroup_N, 0);
                    int EventVera_b = PlayerPrefs.GetInt("EventVera_b" + IdolGroup.NowGroup_N, 0);
                    if (EventVera_b == 0 && EventVera >= 100)
                    {
                        Event_controller_script.EventFromVeriaty();
                    }
                }

                // Passion below 1 triggers the zero-passion event and passion up to 20 triggers
                // the low-passion one. Either ends the member loop through break, but only if no
                // event is already running.
                if (idols_passion_int <= 20)
                {
                    if (idols_passion_int < 1)
                    {
                        if (!Event_controller.NowEvent)
                        {
                            Event.EventType = 0;
                            Event.YesOrNot = 0;
                            Event_controller.PassionZeroEvent();
                            DebugExtension.DebugLog("BREAK TEST_IdolPassion<1");
                            break;
                        }
                    }
                    else
                    {
                        if (!Event_controller.NowEvent)
                        {
                            Event.EventType = 0;
                            Event.YesOrNot = 0;
                            Event_controller.Passion20Event();
                            DebugExtension.DebugLog("BREAK TEST_Passion20Event<1");
                            break;
                        }
                    }
                }
                DebugExtension.DebugLog("BREAK TEST");
                // HP values are read by loop position i, so Idol_HP and Idol_HPMax must follow the
                // same order as IDolNumberslist.
                Event_controller.EventHP = schedule_controll.Idol_HP[i];
                Event_controller.EventHPmax = schedule_controll.Idol_HPMax[i];

                // An idol at or below 10% of max HP starts the HP event and ends the loop: with a
                // max of 200, HP 20 triggers it and HP 21 does not.
                if (Event_controller.EventHP <= Event_controller.EventHPmax * 0.1f && !Event_controller.NowEvent)
                {
                    Event.EventIdol_Number = int.Parse(schedule_controll.IDolNumberslist[i]);
                    Event_controller_script.EventFromHP();
                    break;
                }
            }
        }
        _dg.text = string.Format("{0}", "22");

        // Second pass over all members: passion drops by one, HP is saved, and the month's fan
        // gain is applied.
        for (int i = 0; i < member; i++)
        {
            idols_passion_int = PlayerPrefs.GetFloat("Me_Idol_Passion_" + schedule_controll.IDolNumberslist[i]);

            string _str = PlayerPrefs.GetString("Char_N_" + schedule_controll.IDolNumberslist[i] + "_fan");
            // Stored fan counts must parse as numbers or float.Parse throws; the value is
            // truncated to long before fanGain is added.
            float _strToFloat = float.Parse(_str);

            // Passion loses 1 per month but never goes below 0: 15 becomes 14, 1.5 becomes 0.5,
            // and 0.7 becomes 0.
            if (idols_passion_int <= 1)
            {
                PlayerPrefs.SetFloat("Me_Idol_Passion_" + schedule_controll.IDolNumberslist[i], 0);
            }
            else
            {
                PlayerPrefs.SetFloat("Me_Idol_Passion_" + schedule_controll.IDolNumberslist[i], idols_passion_int - 1);
            }

            // HP and max HP are saved by idol number, taken from the schedule arrays at the same
            // position i.
            PlayerPrefs.SetFloat("Me_Idol_HP_" + schedule_controll.IDolNumberslist[i], schedule_controll.Idol_HP[i]);
            PlayerPrefs.SetFloat("Me_Idol_HPmax_" + schedule_controll.IDolNumberslist[i], schedule_controll.Idol_HPMax[i]);

            // Before saving, each member's fans are changed by the month's gain (fanGain). Totals
            // above 9×10^17 are held at that cap so the string stays within long range.
            if (fanGain + (long)_strToFloat > 900000000000000000)
            {
                PlayerPrefs.SetString("Char_N_" + schedule_controll.IDolNumberslist[i] + "_fan", "900000000000000000");
            }
            else if (fanGain + (long)_strToFloat < -10000)
            {
                // The lower bound is -10,000: stored fans of 5,000 with a fanGain of -20,000 give
                // -15,000, which is saved as "-10000".
                PlayerPrefs.SetString("Char_N_" + schedule_controll.IDolNumberslist[i] + "_fan", "-10000");
            }
            else
            {
                PlayerPrefs.SetString("Char_N_" + schedule_controll.IDolNumberslist[i] + "_fan", (fanGain + (long)_strToFloat).ToString());
            }
        }
        _dg.text = string.Format("{0}", "23");

        // Once the autograph game has been played 100 times, topic 27 is shown once, as long as
        // its Topic_27 flag is still 0 and no event is running.
        int handshake_score = PlayerPrefs.GetInt("HowManyPlayAutograph", 0);

        if (handshake_score >= 100 && !Event_controller.NowEvent)
        {
            int topic_tmp = PlayerPrefs.GetInt("Topic_27", 0);
            if (topic_tmp == 0)
            {
                NewTopic.NewTopic_N = 27;
                date_controll.InstantNewTopic();
            }
        }

        _dg.text = string.Format("{0}", "23_1");

        // A random timed event is scheduled only outside months 2 and 9 and only when no event
        // started above.
        if (date_controll.month != 2 && date_controll.month != 9 && !Event_controller.NowEvent)
        {
            Event_controller_script.InvokeRandomTimeFromSche();

        }

        _dg.text = string.Format("{0}", "23_2");
        // Idols are refreshed in the office if it is active, otherwise in the home or cafeteria
        // room. If neither clone exists, ParentObj keeps the value from an earlier call.
        if (Main_controll.OFFICE_OBj.activeInHierarchy)
        {
            ParentObj = GameObject.Find("Idols_grp");
        }
        else
        {
            if (GameObject.Find("IDOLHOME(Clone)"))
            {
                ParentObj = GameObject.Find("HOMEIdols_grp");
            }
            if (GameObject.Find("CAFETERIA(Clone)"))
            {
                ParentObj = GameObject.Find("CAFETERIAIdols_grp");
            }
        }
        _dg.text = string.Format("{0}", "23_3");
        // Every child except one named PET must carry Select_IdolInOffice, since SettingHPrefs is
        // called on each one.
        foreach (Transform IndolObj in ParentObj.transform)
        {
            if (IndolObj.name != "PET")
                IndolObj.GetComponent<Select_IdolInOffice>().SettingHPrefs();
        }
        _dg.text = string.Format("{0}", "23_4");
        // fanGain is cleared only after every member's fans have been updated with it.
        fanGain = 0;
        _dg.text = string.Format("{0}", "24");
        // In tutorial step 0 the tutorial advances again after the month has been committed.
        if (Tutorial_controll.Tutorial_N == 0)
        {
            GameObject.Find("TUTORIAL(Clone)").GetComponent<TUTORIAL>().NextBtn();
        }


        // The schedule achievement counter grows by one per month and reports to Achieve_schedule
        // only at exactly 10, 30, 60 and 100.
        GPGS_controll.GPGS_Achieve_2 = PlayerPrefs.GetInt("GPGS_Achieve_2", 0);
        GPGS_controll.GPGS_Achieve_2++;
        PlayerPrefs.SetInt("GPGS_Achieve_2", GPGS_controll.GPGS_Achieve_2);
        if (GPGS_controll.GPGS_Achieve_2 == 10 || GPGS_controll.GPGS_Achieve_2 == 30 || GPGS_controll.GPGS_Achieve_2 == 60 || GPGS_controll.GPGS_Achieve_2 == 100)
        {
            GPGS_controll.Achieve_schedule();
        }
        // Forces a garbage collection before the screens are torn down.
        GC.Collect();

        // Unity destroys objects at the end of the frame, so the code after these calls still runs
        // in this method.
        Destroy(GameObject.Find("SCHE_RESULT(Clone)"));
        Destroy(GameObject.Find("SCHEDULE(Clone)"));
        _dg.text = string.Format("{0}", "25");
        // The office idol list is rebuilt through setIdolsinOffice.GetArray after the fan and HP
        // prefs above are saved.
        Main_controll.OFFICE_OBj.GetComponent<setIdolsinOffice>().GetArray();

        // The review popup is skipped during the tutorial.
        if (Tutorial_controll.Tutorial_N != 0)
        {
            Random_Review();
        }
        _dg.text = string.Format("{0}", "26");

        // A final pass raises each member's saved fans by gift_pref.fan_plus_gift percent, after
        // fanGain was applied: 10,000 fans with a value of 5 become 10,500, truncated to a whole
        // number.
        for (int i = 0; i < member; i++)
        {
            string _str = PlayerPrefs.GetString("Char_N_" + schedule_controll.IDolNumberslist[i] + "_fan");
            float _strToFloat = float.Parse(_str);

            _strToFloat = _strToFloat + _strToFloat * gift_pref.fan_plus_gift / 100;
            long _strToLong = (long)_strToFloat;
            PlayerPrefs.SetString("Char_N_" + schedule_controll.IDolNumberslist[i] + "_fan", _strToLong.ToString());
        }
    }

    /// <summary>
    /// Shows the review prompt under Money_panel when Review_i and TodayReview in PlayerPrefs are
    /// both 0 and no event is running.
    /// </summary>
    public void Random_Review()
    {
        Review_i = PlayerPrefs.GetInt("Review_i");
        Review.TodayReview = PlayerPrefs.GetInt("TodayReview");

        int RandomReview = UnityEngine.Random.Range(0, 5);
        // RandomReview is set to 0 before the test, so only Review_i, TodayReview and NowEvent
        // decide whether the prompt appears.
        RandomReview = 0;
        if (RandomReview == 0 && Review_i == 0 && Review.TodayReview == 0 && !Event_controller.NowEvent)
        {
            GameObject Main_OBJ;
            GameObject rp_homeObj = (GameObject)Resources.Load("Prefab/Review");
            Main_OBJ = (GameObject)Instantiate(Resources.Load("Prefab/Review"));
            Main_OBJ.transform.SetParent(GameObject.Find("Money_panel").transform);
            Main_OBJ.transform.localPosition = rp_homeObj.transform.localPosition;
            Main_OBJ.transform.localScale = rp_homeObj.transform.localScale;
        }
    }

    /// <summary>
    /// Formats realreal_profit into total_profitT_text as unit groups, picking the range by the
    /// size of the value. The remainders keep the sign of a negative profit, so the lower parts are
    /// multiplied by -1 to print as positive numbers after a negative leading part.
    /// </summary>
    public void money_text()
    {
        // Language keys "1", "4", "5" and "6" split the value into groups of 10^4, 10^8 and 10^12;
        // every other key uses groups of 10^3, 10^6 and 10^9.
        if (setting_controll.lang_int == "1" | setting_controll.lang_int == "4" | setting_controll.lang_int == "5" | setting_controll.lang_int == "6")
        {
            long J_long = Money_controll.living % 1000000000000;
            // g_long_0 is the value modulo 10^8 and s_long_0 modulo 10^4. For 123,456,789 they are
            // 23,456,789 and 6,789.
            long g_long_0 = realreal_profit % 100000000;
            long s_long_0 = realreal_profit % 10000;
            long an_long_0 = realreal_profit % 1;

            // A negative profit turns the label red here, but Start sets the color again after
            // this call returns.
            if (realreal_profit < 0)
            {
                total_profitT_text.GetComponent<Text>().color = new Color32(255, 0, 0, 255);
            }

            if (realreal_profit <= -1000000000000)
            {
                // Within a range the ifs are not chained with else, so a later match overwrites an
                // earlier one and the all-nonzero case at the end takes priority.
                if (s_long_0 == 0)
                {
                    total_profitT_text.text = String.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5}{6}", realreal_profit / 1000000000000, Money_controll.jo_s, J_long / 100000000 * -1, Money_controll.eok_s, g_long_0 / 10000 * -1, Money_controll.man_s, text_controll.G_text);
                }
                if (g_long_0 == 0)
                {
                    total_profitT_text.text = String.Format("{0:n0}{1} {2:n0}{3}{4}", realreal_profit / 1000000000000, Money_controll.jo_s, J_long / 100000000 * -1, Money_controll.eok_s, text_controll.G_text);
                }
                if (J_long == 0)
                {
                    total_profitT_text.text = String.Format("{0:n0}{1}{2}", realreal_profit / 1000000000000, Money_controll.jo_s, text_controll.G_text);
                }
                if (s_long_0 != 0 && g_long_0 != 0 && J_long != 0)
                {
                    total_profitT_text.text = String.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5} {6:n0}{7}", realreal_profit / 1000000000000, Money_controll.jo_s, J_long / 100000000 * -1, Money_controll.eok_s, g_long_0 / 10000 * -1, Money_controll.man_s, s_long_0 * -1, text_controll.G_text);
                }
            }
            // Example: -123,456,789 gives -1 from the division, 2,345 from -23,456,789 / 10^4
            // times -1, and 6,789 from s_long_0 times -1, read as "-1{eok_s} 2,345{man_s} 6,789".
            if (realreal_profit > -1000000000000 && (realreal_profit <= -100000000))
            {
                if (s_long_0 == 0)
                {
                    total_profitT_text.text = String.Format("{0:n0}{1} {2:n0}{3}{4}", realreal_profit / 100000000, Money_controll.eok_s, g_long_0 / 10000 * -1, Money_controll.man_s, text_controll.G_text);
                }
                if (g_long_0 == 0)
                {
                    total_profitT_text.text = String.Format("{0:n0}{1}{2}", realreal_profit / 100000000, Money_controll.eok_s, text_controll.G_text);
                }
                if ((s_long_0 != 0 && g_long_0 != 0))
                {
                    total_profitT_text.text = String.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5}", realreal_profit / 100000000, Money_controll.eok_s, g_long_0 / 10000 * -1, Money_controll.man_s, s_long_0 * -1, text_controll.G_text);
                }
            }
            // Example: -56,789 gives -5 and 6,789, shown as "-5{man_s} 6,789"; exactly -50,000 has
            // no remainder and shows "-5{man_s}" plus text_controll.G_text.
            if (realreal_profit > -100000000 && (realreal_profit <= -10000))
            {
                if (s_long_0 == 0)
                {
                    total_profitT_text.text = String.Format("{0:n0}{1}{2}", realreal_profit / 10000, Money_controll.man_s, text_controll.G_text);
                }
                else
                {
                    total_profitT_text.text = String.Format("{0:n0}{1} {2:n0}{3}", realreal_profit / 10000, Money_controll.man_s, s_long_0 * -1, text_controll.G_text);
                }
            }
            // Values from -9,999 up to 0 are printed whole with separators, such as "-9,999".
            if (realreal_profit <= 0 && realreal_profit > -10000)
            {
                total_profitT_text.text = String.Format("{0:n0}{1}", realreal_profit, text_controll.G_text);
            }

            if (realreal_profit >= 1000000000000)
            {
                if (s_long_0 == 0)
                {
                    total_profitT_text.text = String.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5}{6}", realreal_profit / 1000000000000, Money_controll.jo_s, J_long / 100000000, Money_controll.eok_s, g_long_0 / 10000, Money_controll.man_s, text_controll.G_text);
                }
                if (g_long_0 == 0)
                {
                    total_profitT_text.text = String.Format("{0:n0}{1} {2:n0}{3}{4}", realreal_profit / 1000000000000, Money_controll.jo_s, J_long / 100000000, Money_controll.eok_s, text_controll.G_text);
                }
                if (J_long == 0)
                {
                    total_profitT_text.text = String.Format("{0:n0}{1}{2}", realreal_profit / 1000000000000, Money_controll.jo_s, text_controll.G_text);
                }
                if (s_long_0 != 0 && g_long_0 != 0 && J_long != 0)
                {
                    total_profitT_text.text = String.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5} {6:n0}{7}", realreal_profit / 1000000000000, Money_controll.jo_s, J_long / 100000000, Money_controll.eok_s, g_long_0 / 10000, Money_controll.man_s, s_long_0, text_controll.G_text);
                }
            }
            // Example: exactly 100,000,000 first writes "1{eok_s} 0{man_s}", then the g_long_0 ==
            // 0 case overwrites it with "1{eok_s}" plus text_controll.G_text.
            if (realreal_profit < 1000000000000 && (realreal_profit >= 100000000))
            {
                if (s_long_0 == 0)
                {
                    total_profitT_text.text = String.Format("{0:n0}{1} {2:n0}{3}{4}", realreal_profit / 100000000, Money_controll.eok_s, g_long_0 / 10000, Money_controll.man_s, text_controll.G_text);
                }
                if (g_long_0 == 0)
                {
                    total_profitT_text.text = String.Format("{0:n0}{1}{2}", realreal_profit / 100000000, Money_controll.eok_s, text_controll.G_text);
                }
                if ((s_long_0 != 0 && g_long_0 != 0))
                {
                    total_profitT_text.text = String.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5}", realreal_profit / 100000000, Money_controll.eok_s, g_long_0 / 10000, Money_controll.man_s, s_long_0, text_controll.G_text);
                }
            }
            // Example: 12,345 shows "1{man_s} 2,345", while 10,000 shows "1{man_s}" plus
            // text_controll.G_text.
            if (realreal_profit < 100000000 && (realreal_profit >= 10000))
            {
                if (s_long_0 == 0)
                {
                    total_profitT_text.text = String.Format("{0:n0}{1}{2}", realreal_profit / 10000, Money_controll.man_s, text_controll.G_text);
                }
                else
                {
                    total_profitT_text.text = String.Format("{0:n0}{1} {2:n0}{3}", realreal_profit / 10000, Money_controll.man_s, s_long_0, text_controll.G_text);
                }
            }
            // Values from 0 to 9,999 are printed whole, so 9,999 shows "9,999" with
            // text_controll.G_text.
            if (realreal_profit >= 0 && realreal_profit < 10000)
            {
                total_profitT_text.text = String.Format("{0:n0}{1}", realreal_profit, text_controll.G_text);
            }
        }
        else
        {
            // The language key is read again from PlayerPrefs here, although Start already loaded
            // it before calling this method.
            setting_controll.lang_int = PlayerPrefs.GetString("lang_int");
            // Groups of 10^9, 10^6 and 10^3: for 1,234,567 the remainders are 1,234,567, 234,567
            // and 567.
            long g_long_0 = realreal_profit % 1000000000;
            long s_long_0 = realreal_profit % 1000000;
            long an_long_0 = realreal_profit % 1000;
            long gobn = realreal_profit % 1;


            if (realreal_profit <= -1000000000)
            {
                if (an_long_0 == 0)
                {
                    total_profitT_text.text = String.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5}{6}", realreal_profit / 1000000000, Money_controll.jo_s, g_long_0 / 1000000, Money_controll.eok_s, s_long_0 / 1000, Money_controll.man_s, text_controll.G_text);
                }
                if (s_long_0 == 0)
                {
                    total_profitT_text.text = String.Format("{0:n0}{1} {2:n0}{3}{4}", realreal_profit / 1000000000, Money_controll.jo_s, g_long_0 / 1000000, Money_controll.eok_s, text_controll.G_text);
                }
                if (g_long_0 == 0)
                {
                    total_profitT_text.text = String.Format("{0:n0}{1}{2}", realreal_profit / 1000000000, Money_controll.jo_s, text_controll.G_text);
                }
                if (an_long_0 != 0 && s_long_0 != 0 && g_long_0 != 0)
                {
                    total_profitT_text.text = String.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5} {6:n0}{7}", realreal_profit / 1000000000, Money_controll.jo_s, g_long_0 / 1000000, Money_controll.eok_s, s_long_0 / 1000, Money_controll.man_s, an_long_0, text_controll.G_text);
                }
            }
            if (realreal_profit > -1000000000 && (realreal_profit <= -1000000))
            {
                if (an_long_0 == 0)
                {
                    // Example: -1,234,567 gives -1, then 234 from -234,567 / 1000 times -1, then
                    // 567, read as "-1{eok_s} 234{man_s} 567".
                    total_profitT_text.text = String.Format("{0:n0}{1} {2:n0}{3}{4}", realreal_profit / 1000000, Money_controll.eok_s, s_long_0 / 1000 * -1, Money_controll.man_s, text_controll.G_text);
                }
                if (s_long_0 == 0)
                {
                    total_profitT_text.text = String.Format("{0:n0}{1}{2}", realreal_profit / 1000000, Money_controll.eok_s, text_controll.G_text);
                }
                if ((an_long_0 != 0 && s_long_0 != 0))
                {
                    total_profitT_text.text = String.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5}", realreal_profit / 1000000, Money_controll.eok_s, s_long_0 / 1000 * -1, Money_controll.man_s, an_long_0 * -1, text_controll.G_text);
                }
            }
            // Example: -12,345 shows "-12{man_s} 345"; exactly -12,000 shows "-12{man_s}" plus
            // text_controll.G_text.
            if (realreal_profit > -1000000 && (realreal_profit <= -1000))
            {
                if (an_long_0 == 0)
                {
                    total_profitT_text.text = String.Format("{0:n0}{1}{2}", realreal_profit / 1000, Money_controll.man_s, text_controll.G_text);
                }
                else
                {
                    total_profitT_text.text = String.Format("{0:n0}{1} {2:n0}{3}", realreal_profit / 1000, Money_controll.man_s, an_long_0 * -1, text_controll.G_text);
                }
            }
            // Values from -999 up to 0 are printed whole with text_controll.G_text.
            if (realreal_profit <= 0 && realreal_profit > -1000)
            {
                total_profitT_text.text = String.Format("{0:n0}{1}", realreal_profit, text_controll.G_text);
            }

            if (realreal_profit >= 1000000000)
            {
                if (an_long_0 == 0)
                {
                    total_profitT_text.text = String.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5}{6}", realreal_profit / 1000000000, Money_controll.jo_s, g_long_0 / 1000000, Money_controll.eok_s, s_long_0 / 1000, Money_controll.man_s, text_controll.G_text);
                }
                if (s_long_0 == 0)
                {
                    total_profitT_text.text = String.Format("{0:n0}{1} {2:n0}{3}{4}", realreal_profit / 1000000000, Money_controll.jo_s, g_long_0 / 1000000, Money_controll.eok_s, text_controll.G_text);
                }
                if (g_long_0 == 0)
                {
                    total_profitT_text.text = String.Format("{0:n0}{1}{2}", realreal_profit / 1000000000, Money_controll.jo_s, text_controll.G_text);
                }
                if (an_long_0 != 0 && s_long_0 != 0 && g_long_0 != 0)
                {
                    total_profitT_text.text = String.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5} {6:n0}{7}", realreal_profit / 1000000000, Money_controll.jo_s, g_long_0 / 1000000, Money_controll.eok_s, s_long_0 / 1000, Money_controll.man_s, an_long_0, text_controll.G_text);
                }
            }
            // Example: 1,234,567 shows "1{eok_s} 234{man_s} 567"; exactly 1,000,000 ends on
            // "1{eok_s}" because the s_long_0 == 0 case overwrites the first one.
            if (realreal_profit < 1000000000 && (realreal_profit >= 1000000))
            {
                if (an_long_0 == 0)
                {
                    total_profitT_text.text = String.Format("{0:n0}{1} {2:n0}{3}{4}", realreal_profit / 1000000, Money_controll.eok_s, s_long_0 / 1000, Money_controll.man_s, text_controll.G_text);
                }
                if (s_long_0 == 0)
                {
                    total_profitT_text.text = String.Format("{0:n0}{1}{2}", realreal_profit / 1000000, Money_controll.eok_s, text_controll.G_text);
                }
                if ((an_long_0 != 0 && s_long_0 != 0))
                {
                    total_profitT_text.text = String.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5}", realreal_profit / 1000000, Money_controll.eok_s, s_long_0 / 1000, Money_controll.man_s, an_long_0, text_controll.G_text);
                }
            }
            // Example: 12,345 shows "12{man_s} 345", and 12,000 shows "12{man_s}".
            if (realreal_profit < 1000000 && (realreal_profit >= 1000))
            {
                if (an_long_0 == 0)
                {
                    total_profitT_text.text = String.Format("{0:n0}{1}{2}", realreal_profit / 1000, Money_controll.man_s, text_controll.G_text);
                }
                else
                {
                    total_profitT_text.text = String.Format("{0:n0}{1} {2:n0}{3}", realreal_profit / 1000, Money_controll.man_s, an_long_0, text_controll.G_text);
                }
            }
            // Values from 0 to 999 are printed whole.
            if (realreal_profit >= 0 && realreal_profit < 1000)
            {
                total_profitT_text.text = String.Format("{0:n0}{1}", realreal_profit, text_controll.G_text);
            }
        }
    }

    /// <summary>
    /// Same unit-group formatting as money_text, used by Start when the profit buff is on and the
    /// profit is zero or more. Range tests use realreal_profit_2, and many leading divisions read
    /// realreal_profit, which holds the same value.
    /// </summary>
    public void money_text_2()
    {
        if (setting_controll.lang_int == "1" | setting_controll.lang_int == "4" | setting_controll.lang_int == "5" | setting_controll.lang_int == "6")
        {
            long J_long = Money_controll.living % 1000000000000;
            long g_long_0 = realreal_profit_2 % 100000000;
            long s_long_0 = realreal_profit_2 % 10000;
            long an_long_0 = realreal_profit_2 % 1;

            // Start sends only non-negative profits here, so this red branch and the negative
            // ranges below do not run from Start.
            if (realreal_profit_2 < 0)
            {
                total_profitT_text.GetComponent<Text>().color = new Color32(255, 0, 0, 255);
            }

            // The same overwrite order holds as in money_text: the all-nonzero case at the end of
            // each range wins over the earlier ones.
            if (realreal_profit_2 <= -1000000000000)
            {
                if (s_long_0 == 0)
                {
                    total_profitT_text.text = String.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5}{6}", realreal_profit / 1000000000000, Money_controll.jo_s, J_long / 100000000 * -1, Money_controll.eok_s, g_long_0 / 10000 * -1, Money_controll.man_s, text_controll.G_text);
                }
                if (g_long_0 == 0)
                {
                    total_profitT_text.text = String.Format("{0:n0}{1} {2:n0}{3}{4}", realreal_profit / 1000000000000, Money_controll.jo_s, J_long / 100000000 * -1, Money_controll.eok_s, text_controll.G_text);
                }
                if (J_long == 0)
                {
                    total_profitT_text.text = String.Format("{0:n0}{1}{2}", realreal_profit / 1000000000000, Money_controll.jo_s, text_controll.G_text);
                }
                if (s_long_0 != 0 && g_long_0 != 0 && J_long != 0)
                {
                    total_profitT_text.text = String.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5} {6:n0}{7}", realreal_profit / 1000000000000, Money_controll.jo_s, J_long / 100000000 * -1, Money_controll.eok_s, g_long_0 / 10000 * -1, Money_controll.man_s, s_long_0 * -1, text_controll.G_text);
                }
            }
            if (realreal_profit_2 > -1000000000000 && (realreal_profit_2 <= -100000000))
            {
                if (s_long_0 == 0)
                {
                    total_profitT_text.text = String.Format("{0:n0}{1} {2:n0}{3}{4}", realreal_profit / 100000000, Money_controll.eok_s, g_long_0 / 10000 * -1, Money_controll.man_s, text_controll.G_text);
                }
                if (g_long_0 == 0)
                {
                    total_profitT_text.text = String.Format("{0:n0}{1}{2}", realreal_profit / 100000000, Money_controll.eok_s, text_controll.G_text);
                }
                if ((s_long_0 != 0 && g_long_0 != 0))
                {
                    total_profitT_text.text = String.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5}", realreal_profit / 100000000, Money_controll.eok_s, g_long_0 / 10000 * -1, Money_controll.man_s, s_long_0 * -1, text_controll.G_text);
                }
            }
            if (realreal_profit_2 > -100000000 && (realreal_profit_2 <= -10000))
            {
                if (s_long_0 == 0)
                {
                    total_profitT_text.text = String.Format("{0:n0}{1}{2}", realreal_profit / 10000, Money_controll.man_s, text_controll.G_text);
                }
                else
                {
                    total_profitT_text.text = String.Format("{0:n0}{1} {2:n0}{3}", realreal_profit / 10000, Money_controll.man_s, s_long_0 * -1, text_controll.G_text);
                }
            }
            if (realreal_profit_2 <= 0 && realreal_profit_2 > -10000)
            {
                // Zero is the only value from Start that takes this branch, printed as "0" plus
                // text_controll.G_text.
                total_profitT_text.text = String.Format("{0:n0}{1}", realreal_profit_2, text_controll.G_text);
            }

            if (realreal_profit_2 >= 1000000000000)
            {
                if (s_long_0 == 0)
                {
                    total_profitT_text.text = String.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5}{6}", realreal_profit / 1000000000000, Money_controll.jo_s, J_long / 100000000, Money_controll.eok_s, g_long_0 / 10000, Money_controll.man_s, text_controll.G_text);
                }
                if (g_long_0 == 0)
                {
                    total_profitT_text.text = String.Format("{0:n0}{1} {2:n0}{3}{4}", realreal_profit / 1000000000000, Money_controll.jo_s, J_long / 100000000, Money_controll.eok_s, text_controll.G_text);
                }
                if (J_long == 0)
                {
                    total_profitT_text.text = String.Format("{0:n0}{1}{2}", realreal_profit / 1000000000000, Money_controll.jo_s, text_controll.G_text);
                }
                if (s_long_0 != 0 && g_long_0 != 0 && J_long != 0)
                {
                    total_profitT_text.text = String.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5} {6:n0}{7}", realreal_profit / 1000000000000, Money_controll.jo_s, J_long / 100000000, Money_controll.eok_s, g_long_0 / 10000, Money_controll.man_s, s_long_0, text_controll.G_text);
                }
            }
            // Example: 160,000,000 gives 1 from the division and g_long_0 of 60,000,000, shown as
            // "1{eok_s} 6,000{man_s}" because s_long_0 is 0.
            if (realreal_profit_2 < 1000000000000 && (realreal_profit_2 >= 100000000))
            {
                if (s_long_0 == 0)
                {
                    total_profitT_text.text = String.Format("{0:n0}{1} {2:n0}{3}{4}", realreal_profit / 100000000, Money_controll.eok_s, g_long_0 / 10000, Money_controll.man_s, text_controll.G_text);
                }
                if (g_long_0 == 0)
                {
                    total_profitT_text.text = String.Format("{0:n0}{1}{2}", realreal_profit / 100000000, Money_controll.eok_s, text_controll.G_text);
                }
                if ((s_long_0 != 0 && g_long_0 != 0))
                {
                    total_profitT_text.text = String.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5}", realreal_profit / 100000000, Money_controll.eok_s, g_long_0 / 10000, Money_controll.man_s, s_long_0, text_controll.G_text);
                }
            }
            if (realreal_profit_2 < 100000000 && (realreal_profit_2 >= 10000))
            {
                if (s_long_0 == 0)
                {
                    total_profitT_text.text = String.Format("{0:n0}{1}{2}", realreal_profit / 10000, Money_controll.man_s, text_controll.G_text);
                }
                else
                {
                    total_profitT_text.text = String.Format("{0:n0}{1} {2:n0}{3}", realreal_profit / 10000, Money_controll.man_s, s_long_0, text_controll.G_text);
                }
            }
            // A profit from 0 to 9,999 in this language group is printed whole.
            if (realreal_profit_2 >= 0 && realreal_profit_2 < 10000)
            {
                total_profitT_text.text = String.Format("{0:n0}{1}", realreal_profit_2, text_controll.G_text);
            }
        }
        else
        {
            // Same 10^3, 10^6 and 10^9 grouping as money_text for the other languages, applied to
            // realreal_profit_2.
            setting_controll.lang_int = PlayerPrefs.GetString("lang_int");
            long g_long_0 = realreal_profit_2 % 1000000000;
            long s_long_0 = realreal_profit_2 % 1000000;
            long an_long_0 = realreal_profit_2 % 1000;
            long gobn = realreal_profit_2 % 1;


            if (realreal_profit_2 <= -1000000000)
            {
                if (an_long_0 == 0)
                {
                    total_profitT_text.text = String.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5}{6}", realreal_profit_2 / 1000000000, Money_controll.jo_s, g_long_0 / 1000000, Money_controll.eok_s, s_long_0 / 1000, Money_controll.man_s, text_controll.G_text);
                }
                if (s_long_0 == 0)
                {
                    total_profitT_text.text = String.Format("{0:n0}{1} {2:n0}{3}{4}", realreal_profit_2 / 1000000000, Money_controll.jo_s, g_long_0 / 1000000, Money_controll.eok_s, text_controll.G_text);
                }
                if (g_long_0 == 0)
                {
                    total_profitT_text.text = String.Format("{0:n0}{1}{2}", realreal_profit_2 / 1000000000, Money_controll.jo_s, text_controll.G_text);
                }
                if (an_long_0 != 0 && s_long_0 != 0 && g_long_0 != 0)
                {
                    total_profitT_text.text = String.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5} {6:n0}{7}", realreal_profit_2 / 1000000000, Money_controll.jo_s, g_long_0 / 1000000, Money_controll.eok_s, s_long_0 / 1000, Money_controll.man_s, an_long_0, text_controll.G_text);
                }
            }
            if (realreal_profit_2 > -1000000000 && (realreal_profit_2 <= -1000000))
            {
                if (an_long_0 == 0)
                {
                    total_profitT_text.text = String.Format("{0:n0}{1} {2:n0}{3}{4}", realreal_profit_2 / 1000000, Money_controll.eok_s, s_long_0 / 1000 * -1, Money_controll.man_s, text_controll.G_text);
                }
                if (s_long_0 == 0)
                {
                    total_profitT_text.text = String.Format("{0:n0}{1}{2}", realreal_profit_2 / 1000000, Money_controll.eok_s, text_controll.G_text);
                }
                if ((an_long_0 != 0 && s_long_0 != 0))
                {
                    total_profitT_text.text = String.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5}", realreal_profit_2 / 1000000, Money_controll.eok_s, s_long_0 / 1000 * -1, Money_controll.man_s, an_long_0 * -1, text_controll.G_text);
                }
            }
            if (realreal_profit_2 > -1000000 && (realreal_profit_2 <= -1000))
            {
                if (an_long_0 == 0)
                {
                    total_profitT_text.text = String.Format("{0:n0}{1}{2}", realreal_profit_2 / 1000, Money_controll.man_s, text_controll.G_text);
                }
                else
                {
                    total_profitT_text.text = String.Format("{0:n0}{1} {2:n0}{3}", realreal_profit_2 / 1000, Money_controll.man_s, an_long_0 * -1, text_controll.G_text);
                }
            }
            if (realreal_profit_2 <= 0 && realreal_profit_2 > -1000)
            {
                total_profitT_text.text = String.Format("{0:n0}{1}", realreal_profit_2, text_controll.G_text);
            }

            if (realreal_profit_2 >= 1000000000)
            {
                if (an_long_0 == 0)
                {
                    total_profitT_text.text = String.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5}{6}", realreal_profit_2 / 1000000000, Money_controll.jo_s, g_long_0 / 1000000, Money_controll.eok_s, s_long_0 / 1000, Money_controll.man_s, text_controll.G_text);
                }
                if (s_long_0 == 0)
                {
                    total_profitT_text.text = String.Format("{0:n0}{1} {2:n0}{3}{4}", realreal_profit_2 / 1000000000, Money_controll.jo_s, g_long_0 / 1000000, Money_controll.eok_s, text_controll.G_text);
                }
                if (g_long_0 == 0)
                {
                    total_profitT_text.text = String.Format("{0:n0}{1}{2}", realreal_profit_2 / 1000000000, Money_controll.jo_s, text_controll.G_text);
                }
                if (an_long_0 != 0 && s_long_0 != 0 && g_long_0 != 0)
                {
                    total_profitT_text.text = String.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5} {6:n0}{7}", realreal_profit_2 / 1000000000, Money_controll.jo_s, g_long_0 / 1000000, Money_controll.eok_s, s_long_0 / 1000, Money_controll.man_s, an_long_0, text_controll.G_text);
                }
            }
            // Example: 2,500,000 has s_long_0 of 500,000 and an_long_0 of 0, shown as "2{eok_s}
            // 500{man_s}".
            if (realreal_profit_2 < 1000000000 && (realreal_profit_2 >= 1000000))
            {
                if (an_long_0 == 0)
                {
                    total_profitT_text.text = String.Format("{0:n0}{1} {2:n0}{3}{4}", realreal_profit_2 / 1000000, Money_controll.eok_s, s_long_0 / 1000, Money_controll.man_s, text_controll.G_text);
                }
                if (s_long_0 == 0)
                {
                    total_profitT_text.text = String.Format("{0:n0}{1}{2}", realreal_profit_2 / 1000000, Money_controll.eok_s, text_controll.G_text);
                }
                if ((an_long_0 != 0 && s_long_0 != 0))
                {
                    total_profitT_text.text = String.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5}", realreal_profit_2 / 1000000, Money_controll.eok_s, s_long_0 / 1000, Money_controll.man_s, an_long_0, text_controll.G_text);
                }
            }
            if (realreal_profit_2 < 1000000 && (realreal_profit_2 >= 1000))
            {
                if (an_long_0 == 0)
                {
                    total_profitT_text.text = String.Format("{0:n0}{1}{2}", realreal_profit_2 / 1000, Money_controll.man_s, text_controll.G_text);
                }
                else
                {
                    total_profitT_text.text = String.Format("{0:n0}{1} {2:n0}{3}", realreal_profit_2 / 1000, Money_controll.man_s, an_long_0, text_controll.G_text);
                }
            }
            // Profits from 0 to 999 are printed whole, so a break-even month reads "0" plus
            // text_controll.G_text.
            if (realreal_profit_2 >= 0 && realreal_profit_2 < 1000)
            {
                total_profitT_text.text = String.Format("{0:n0}{1}", realreal_profit_2, text_controll.G_text);
            }

        }
    }
}
