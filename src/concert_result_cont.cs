/*
 * Shows the end-of-concert result panel and applies its outcome to the game. On Start it reloads
 * the concert figures saved in PlayerPrefs into the static fields of the concert, shop and goods
 * classes. long_controll then derives the settlement and total profit, money_text formats that
 * profit in unit groups, avenu_check raises the saved venue counter and change_lang fills the
 * captions. The profit is kept in total_profit_ong and compared with the best total stored under
 * new_total_profit_string to decide on the record badge. exit pays the results into the shared
 * money, experience, quest, achievement and calendar counters, clears the saved concert keys and
 * destroys the panel with the concert and confetti objects.
 */
using UnityEngine;
using UnityEngine.UI;


/// <summary>
/// Start writes this object's name into Main_controll.GameOBJ_name and exit clears it, so other
/// code can tell whether the result panel is open.
/// </summary>
public class concert_result_cont : MonoBehaviour {

    //테이블 데이터
    public Text concert_result_text;
    /// <summary>
    /// Caption texts, filled only by change_lang from the language table.
    /// </summary>
    public Text exp_Text;
    public Text lovegem_Text;
    public Text total_spec_Text;
    public Text income_text;
    public Text spending_text;
    public Text total_profit_Text;
    public Text goods_text;
    public Text settle_text;
    //실시간 데이터
    public Text exp_T;
    /// <summary>
    /// Value texts written by long_controll and money_text; total_profit_T also turns red when the
    /// profit is negative.
    /// </summary>
    public Text love_gem_T;
    public Text total_spec_T;
    public Text income_T;
    public Text spending_T;
    public Text total_profit_T;
    public Text goods_T;
    public Text settle_T;
    public int exp_int;
    public int love_gem_int;
    public long totla_spectator_long;
    public long lncome_long;
    public long spending_long;
    /// <summary>
    /// Final profit after spending, settlement and profit buff. long_controll sets it, money_text
    /// shows it, Start and exit compare it with new_total_profit, and exit adds it to
    /// Money_controll.living and to the stored profit totals.
    /// </summary>
    public long total_profit_ong;
    public GameObject light_stick;
    /// <summary>
    /// Light stick sprite suffix, read per group in Start; an empty value hides the light stick
    /// image.
    /// </summary>
    string LightStick_ID;
    /// <summary>
    /// Start hides it before the record comparison, and change_lang sets its Text.
    /// </summary>
    public GameObject new_record; //20200826 정산액수가 최고치를 경신했을때 노출되는 이미지
    string total_buget_string;
    /// <summary>
    /// Saved under the key all_sell_check. avenu_check only moves it forward, to the venue after
    /// the current one (at most 12), and only when the hall is full.
    /// </summary>
    public static int all_sell_check;
    public GameObject buff_img_1;
    public GameObject buff_img_2;
    /// <summary>
    /// Best total profit from earlier concerts, parsed from new_total_profit_string; 0 when nothing
    /// is stored.
    /// </summary>
    long new_total_profit;
    string new_total_profit_string;
    /// <summary>
    /// Settlement derived from idol_ratio in long_controll. It is subtracted from the profit,
    /// except at ratio 11 where it is added.
    /// </summary>
    long settle_long;

    // Use this for initialization
    void Start()
    {
        // The talk box and text controller are looked up by name, so objects named talk_box and
        // Text_cont must be in the scene when the panel starts, or GetComponent is called on null
        // and throws.
        GameObject.Find("talk_box").GetComponent<talk_box_controll>().start_4();
        // lang_int is kept as a string. It is used as the column key into text_controll.data and
        // in money_text's language test.
        setting_controll.lang_int = PlayerPrefs.GetString("lang_int");
        GameObject.Find("Text_cont").GetComponent<text_controll>().CustomProcess_2(); ;
        Main_controll.GameOBJ_name = this.gameObject.name;

        // Both buff badges start hidden; long_controll shows each one only when its buff flag
        // equals 1.
        buff_img_1.SetActive(false);
        buff_img_2.SetActive(false);
        shop_controll.BUFF_EXP = PlayerPrefs.GetInt("BUFF_EXP");
        shop_controll.BUFF_PROFIT = PlayerPrefs.GetInt("BUFF_PROFIT");
        // The in-memory avenu_check is passed as the fallback, so a missing key leaves the current
        // value unchanged.
        concert_controll.avenu_check = PlayerPrefs.GetInt("avenu_check", concert_controll.avenu_check);
        all_sell_check = PlayerPrefs.GetInt("all_sell_check");


        // The key carries the current group number, so each group keeps its own result light
        // stick.
        LightStick_ID = PlayerPrefs.GetString("ResultStick_ID_" + IdolGroup.NowGroup_N);
        if (LightStick_ID == string.Empty)
        {
            light_stick.SetActive(false);
        }
        else
        {
            light_stick.SetActive(true);
            // The sprite path is built from the stored ID; Resources.Load returns null when no
            // such sprite exists.
            light_stick.GetComponent<Image>().sprite = Resources.Load<Sprite>("Light_Stick/lightstick_" + LightStick_ID);
        }

        // Spending is stored as a decimal string. Empty means no spending and becomes 0; any other
        // non-numeric text makes long.Parse throw.
        total_buget_string = PlayerPrefs.GetString("total_buget_string");
        concert_controll.concert_exp = PlayerPrefs.GetInt("concert_exp");
        concert_controll.concert_love_gem = PlayerPrefs.GetInt("concert_love_gem");
        concert_controll.goods_profit = PlayerPrefs.GetString("goods_profit");

        // Goods profit is also stored as a string, and empty maps to 0. For example, a stored
        // "15000" sets concert_sell_profit to 15000.
        if (concert_controll.goods_profit == string.Empty)
        {
            sell_motion_concert.concert_sell_profit = 0;
        }
        else
        {
            sell_motion_concert.concert_sell_profit = long.Parse(concert_controll.goods_profit);
        }

        if (total_buget_string == string.Empty)
        {
            spending_long = 0;
        }
        else
        {
            spending_long = long.Parse(total_buget_string);
        }
        // Required spectator count. An empty string gives 0; otherwise the string is parsed and
        // written back through ToString so the string and the number agree, for example "0012"
        // becomes "12".
        concert_controll.spec_real_string = PlayerPrefs.GetString("spec_real_string");
        if (concert_controll.spec_real_string != null)
        {
            if (concert_controll.spec_real_string.Length == 0)
            {
                concert_controll.spec_real_int = 0;
            }
            else
            {
                concert_controll.spec_real_int = long.Parse(concert_controll.spec_real_string);
            }
            concert_controll.spec_real_string = concert_controll.spec_real_int.ToString();
        }
        else
        {
            concert_controll.spec_real_int = 0;
        }
        // Order matters here. long_controll sets total_profit_ong, which the record check below
        // reads, and change_lang sets the badge text before the badge is hidden.
        long_controll();
        change_lang();
        new_record.SetActive(false);

        // The comparison uses strict greater-than, so matching the previous best does not show the
        // badge.
        new_total_profit_string = PlayerPrefs.GetString("new_total_profit_string");
        if (new_total_profit_string == string.Empty)
        {
            new_total_profit = 0;
        }
        else
        {
            new_total_profit = long.Parse(new_total_profit_string);
        }
        if (total_profit_ong > new_total_profit)
            new_record.SetActive(true);

    }
    /// <summary>
    /// Fills the value texts and derives settle_long and total_profit_ong from the static concert
    /// figures. It must run after Start has loaded spending_long, the goods profit and the
    /// spectator target, and it then formats the profit and updates venue progress.
    /// </summary>
    public void long_controll()
    {
        lncome_long = concert_controll.concert_income;
        // The EXP buff shows experience raised by 30 percent. The product is a double and the n0
        // format prints it as a whole number, so 100 shows as 130 and 17 (22.1) shows as 22.
        if (shop_controll.BUFF_EXP == 1)
        {
            exp_T.text = string.Format("{0:n0}", concert_controll.concert_exp + (concert_controll.concert_exp * 0.3));
            buff_img_1.SetActive(true);
        }
        else
            exp_T.text = string.Format("{0:n0}", concert_controll.concert_exp);
        Debug.LogFormat("concert_controll.idol_ratio == {0}", concert_controll.idol_ratio);
        love_gem_T.text = string.Format("{0:n0}", concert_controll.concert_love_gem);
        income_T.text = string.Format("{0:n0}{1}", lncome_long, text_controll.G_text);
        spending_T.text = string.Format("-{0:n0}{1}", spending_long, text_controll.G_text);
        goods_T.text = string.Format("{0:n0}{1}", sell_motion_concert.concert_sell_profit, text_controll.G_text);
        // Actual spectators are shown over the required count, for example "1,200 / 1,500".
        total_spec_T.text = string.Format("{0:n0} / {1:n0}", concert_controll.concert_spectator, concert_controll.spec_real_int);
        Debug.LogFormat("concert_controll.idol_ratio == {0}", 10 - concert_controll.idol_ratio);

        #region
        // A ratio r from 0 to 9 settles (goods + income) × (10 − r) / 10, cast to long with
        // truncation, and shows it with a minus sign. r = 10 gives 0 and leaves settle_T as it
        // was; any value not listed keeps the earlier settle_long. Example: goods 20,000 plus
        // income 80,000 at r = 3 gives 70,000, shown as "-70,000".
        if (10 - concert_controll.idol_ratio == 0)
        {
            settle_long = 0;
        }
        else if (concert_controll.idol_ratio == 0)
        {
            // Ratio 0 settles the whole of income plus goods, which leaves no share of sales in
            // the profit.
            settle_long = (sell_motion_concert.concert_sell_profit + concert_controll.concert_income);
            settle_T.text = string.Format("-{0:n0}{1}", settle_long, text_controll.G_text);
        }
        else if (concert_controll.idol_ratio == 1)
        {
            settle_long = (long)((sell_motion_concert.concert_sell_profit + concert_controll.concert_income) * 0.9);
            settle_T.text = string.Format("-{0:n0}{1}", settle_long, text_controll.G_text);
        }
        else if (concert_controll.idol_ratio == 2)
        {
            settle_long = (long)((sell_motion_concert.concert_sell_profit + concert_controll.concert_income) * 0.8);
            settle_T.text = string.Format("-{0:n0}{1}", settle_long, text_controll.G_text);
        }
        else if (concert_controll.idol_ratio == 3)
        {
            settle_long = (long)((sell_motion_concert.concert_sell_profit + concert_controll.concert_income) * 0.7);
            settle_T.text = string.Format("-{0:n0}{1}", settle_long, text_controll.G_text);
        }
        else if (concert_controll.idol_ratio == 4)
        {
            settle_long = (long)((sell_motion_concert.concert_sell_profit + concert_controll.concert_income) * 0.6);
            settle_T.text = string.Format("-{0:n0}{1}", settle_long, text_controll.G_text);
        }
        else if (concert_controll.idol_ratio == 5)
        {
            settle_long = (long)((sell_motion_concert.concert_sell_profit + concert_controll.concert_income) * 0.5);
            settle_T.text = string.Format("-{0:n0}{1}", settle_long, text_controll.G_text);
        }
        else if (concert_controll.idol_ratio == 6)
        {
            settle_long = (long)((sell_motion_concert.concert_sell_profit + concert_controll.concert_income) * 0.4);
            settle_T.text = string.Format("-{0:n0}{1}", settle_long, text_controll.G_text);
        }
        else if (concert_controll.idol_ratio == 7)
        {
            settle_long = (long)((sell_motion_concert.concert_sell_profit + concert_controll.concert_income) * 0.3);
            settle_T.text = string.Format("-{0:n0}{1}", settle_long, text_controll.G_text);
        }
        else if (concert_controll.idol_ratio == 8)
        {
            settle_long = (long)((sell_motion_concert.concert_sell_profit + concert_controll.concert_income) * 0.2);
            settle_T.text = string.Format("-{0:n0}{1}", settle_long, text_controll.G_text);
        }
        else if (concert_controll.idol_ratio == 9)
        {
            settle_long = (long)((sell_motion_concert.concert_sell_profit + concert_controll.concert_income) * 0.1);
            settle_T.text = string.Format("-{0:n0}{1}", settle_long, text_controll.G_text);
        }
        else if (concert_controll.idol_ratio == 11)
        {
            // Ratio 11 takes the same 10 percent as ratio 9 but shows a plus sign, because this
            // amount is added to the profit below.
            settle_long = (long)((sell_motion_concert.concert_sell_profit + concert_controll.concert_income) * 0.1);
            settle_T.text = string.Format("+{0:n0}{1}", settle_long, text_controll.G_text);
        }
        #endregion

        Debug.LogFormat("sell_motion_concert.concert_sell_profit + concert_controll.concert_income == {0}", sell_motion_concert.concert_sell_profit + concert_controll.concert_income);
        Debug.LogFormat("settle_long == {0}", settle_long);
        // Continuing the example with spending 30,000: ratio 3 gives 80,000 + 20,000 − 30,000 −
        // 70,000 = 0, while ratio 11 gives 100,000 − 30,000 + 10,000 = 80,000.
        if (concert_controll.idol_ratio == 11)
        {
            total_profit_ong = (concert_controll.concert_income + sell_motion_concert.concert_sell_profit - spending_long) + settle_long;
        }
        else
        {
            total_profit_ong = (concert_controll.concert_income + sell_motion_concert.concert_sell_profit - spending_long) - settle_long;
        }

        // The profit buff adds 30 percent, truncated toward zero by the long cast, and it also
        // enlarges a loss: 80,000 becomes 104,000 and −1,000 becomes −1,300.
        if (shop_controll.BUFF_PROFIT == 1)
        {
            total_profit_ong = total_profit_ong + (long)(total_profit_ong * 0.3);
            buff_img_2.SetActive(true);
        }

        // money_text reads total_profit_ong, so it has to follow the profit calculation.
        money_text();
        avenu_check();
    }
    /// <summary>
    /// 20201103 아레나 진입시 해당 회차 해금.
    /// </summary>
    public void avenu_check()
    {
        // Each block tests avenu_check against one venue number, and nothing here changes
        // avenu_check, so at most one block acts. When the hall is full (spectators at or above
        // the required count) and all_sell_check has not passed the current venue, the counter
        // moves to the next venue and is saved. Example: venue 3 with all_sell_check 2 or 3
        // becomes 4, while a stored 6 stays 6. Venue 0, or any value above 12, changes nothing.
        if (concert_controll.avenu_check == 1)
        {
            if (concert_controll.concert_spectator >= concert_controll.spec_real_int)
            {
                if (all_sell_check <= concert_controll.avenu_check)
                {
                    all_sell_check = 2;
                    PlayerPrefs.SetInt("all_sell_check", all_sell_check);

                }
            }
        }

        if (concert_controll.avenu_check == 2)
        {
            if (concert_controll.concert_spectator >= concert_controll.spec_real_int) {

            if (all_sell_check <= concert_controll.avenu_check) {

            all_sell_check = 3;
            PlayerPrefs.SetInt("all_sell_check", all_sell_check);
            }
            }
        }

        if (concert_controll.avenu_check == 3)
        {
            if (concert_controll.concert_spectator >= concert_controll.spec_real_int) {

            if (all_sell_check <= concert_controll.avenu_check) {

            all_sell_check = 4;
            PlayerPrefs.SetInt("all_sell_check", all_sell_check);
            }
            }
        }

        if (concert_controll.avenu_check == 4)
        {
            if (concert_controll.concert_spectator >= concert_controll.spec_real_int) {

            if (all_sell_check <= concert_controll.avenu_check) {

            all_sell_check = 5;
            PlayerPrefs.SetInt("all_sell_check", all_sell_check);
            }
            }
        }

        if (concert_controll.avenu_check == 5)
        {
            if (concert_controll.concert_spectator >= concert_controll.spec_real_int) {

            if (all_sell_check <= concert_controll.avenu_check) {

            all_sell_check = 6;
            PlayerPrefs.SetInt("all_sell_check", all_sell_check);
            }
            }
        }

        if (concert_controll.avenu_check == 6)
        {
            if (concert_controll.concert_spectator >= concert_controll.spec_real_int) {

            if (all_sell_check <= concert_controll.avenu_check) {

            all_sell_check = 7;
            PlayerPrefs.SetInt("all_sell_check", all_sell_check);
            }
            }
        }

        if (concert_controll.avenu_check == 7)
        {
            if (concert_controll.concert_spectator >= concert_controll.spec_real_int) {

            if (all_sell_check <= concert_controll.avenu_check) {

            all_sell_check = 8;
            PlayerPrefs.SetInt("all_sell_check", all_sell_check);
            }
            }
        }

        if (concert_controll.avenu_check == 8)
        {
            if (concert_controll.concert_spectator >= concert_controll.spec_real_int) {

            if (all_sell_check <= concert_controll.avenu_check) {

            all_sell_check = 9;
            PlayerPrefs.SetInt("all_sell_check", all_sell_check);
            }
            }
        }

        if (concert_controll.avenu_check == 9)
        {
            if (concert_controll.concert_spectator >= concert_controll.spec_real_int) {

            if (all_sell_check <= concert_controll.avenu_check) {

            all_sell_check = 10;
            PlayerPrefs.SetInt("all_sell_check", all_sell_check);
            }
            }
        }

        if (concert_controll.avenu_check == 10)
        {
            if (concert_controll.concert_spectator >= concert_controll.spec_real_int) {

            if (all_sell_check <= concert_controll.avenu_check) {

            all_sell_check = 11;
            PlayerPrefs.SetInt("all_sell_check", all_sell_check);
            }
            }
        }

        if (concert_controll.avenu_check == 11)
        {
            if (concert_controll.concert_spectator >= concert_controll.spec_real_int) {

            if (all_sell_check <= concert_controll.avenu_check) {

            all_sell_check = 12;
            PlayerPrefs.SetInt("all_sell_check", all_sell_check);
            }
            }
        }
        // The last venue sets 12 instead of 13, so once the final venue is filled the counter
        // stays at 12.
        if (concert_controll.avenu_check == 12)
        {
            if (concert_controll.concert_spectator >= concert_controll.spec_real_int) {

            if (all_sell_check <= concert_controll.avenu_check) {

            all_sell_check = 12;
            PlayerPrefs.SetInt("all_sell_check", all_sell_check);
            }
            }
        }
    }

    /// <summary>
    /// Fills the captions from text_controll.data using the current lang_int as the column. The
    /// spectator caption joins two entries with a space, and the record badge text comes from
    /// LanguageNative instead of the table.
    /// </summary>
    public void change_lang()
    {
        concert_result_text.text = string.Format("{0}", text_controll.data[770][setting_controll.lang_int]);
        exp_Text.text = string.Format("{0}", text_controll.data[151][setting_controll.lang_int]);
        lovegem_Text.text = string.Format("{0}", text_controll.data[768][setting_controll.lang_int]);
        total_spec_Text.text = string.Format("{0} {1}", text_controll.data[487][setting_controll.lang_int] , text_controll.data[769][setting_controll.lang_int]);
        income_text.text = string.Format("{0}", text_controll.data[336][setting_controll.lang_int]);
        spending_text.text = string.Format("{0}", text_controll.data[337][setting_controll.lang_int]);
        total_profit_Text.text = string.Format("{0}", text_controll.data[338][setting_controll.lang_int]);
        goods_text.text = string.Format("{0}", text_controll.data[766][setting_controll.lang_int]);
        settle_text.text = string.Format("{0}", text_controll.data[489][setting_controll.lang_int]);
        new_record.GetComponent<Text>().text = string.Format("{0}", LanguageNative.instance.GetText("NEW RECORD"));

    }

    /// <summary>
    /// Commits the concert results to the shared game state and closes the panel. The steps run in
    /// order and the panel destroys itself at the end, so this component should not be used after
    /// the call.
    /// </summary>
    public void exit()
    {

        // On the object named BGM_cont, this plays the button sound, switches to the main track
        // and sets the AudioSource pitch to 1.1.
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().main_song();
        GameObject.Find("BGM_cont").GetComponent<AudioSource>().pitch = 1.1f;
        // At tutorial step 0 the tutorial is advanced, so an object named TUTORIAL(Clone) must
        // exist at that point.
        if (Tutorial_controll.Tutorial_N == 0)
        {

            GameObject.Find("TUTORIAL(Clone)").GetComponent<TUTORIAL>().NextBtn();
        }

        // Topic 24 is raised only after a full hall, and only while its stored flag is still 0;
        // the flag is read here but never written.
        if (concert_controll.concert_spectator >= concert_controll.spec_real_int) {

        int topic_24 = PlayerPrefs.GetInt("Topic_24", 0);
        if (topic_24 == 0)
        {
            NewTopic.NewTopic_N = 24;
            date_controll.InstantNewTopic();
        }
        }


        // This branch reads avenu_check before the line below resets it to 0. Venue 12 calls
        // concert_time_start_2 and every other value calls concert_time_start.
        if (concert_controll.avenu_check == 12)
        {
            GameObject.Find("Main_panel").GetComponent<Main_controll>().concert_time_start_2();
        }
        else
        {
            GameObject.Find("Main_panel").GetComponent<Main_controll>().concert_time_start();
        }
        concert_controll.avenu_check = 0;
        concert_controll.con_time = 0;

        Main_controll.GameOBJ_name = string.Empty;
        // This uses the same strict comparison as Start, so the saved record changes only when the
        // badge was shown.
        if (total_profit_ong > new_total_profit)
        {
            new_total_profit_string = total_profit_ong.ToString();
            PlayerPrefs.SetString("new_total_profit_string", new_total_profit_string);
        }
        // The profit is added as it is, so a negative total lowers Money_controll.living.
        Money_controll.idol += concert_controll.concert_love_gem;
        Money_controll.living += total_profit_ong;
        // Experience follows the EXP buff shown in long_controll, but it is added as a float and
        // keeps its fraction (17 adds 22.1), while the display was rounded.
        if (shop_controll.BUFF_EXP == 1)
            Company_controll.Company_Exp += concert_controll.concert_exp + (concert_controll.concert_exp * 0.3f);
        else
            Company_controll.Company_Exp += concert_controll.concert_exp;
        PlayerPrefs.SetInt("idol", Money_controll.idol);
        PlayerPrefs.SetFloat("Company_Exp", Company_controll.Company_Exp);

        //작곡 경험치 & 러브젬 센트 에니접두어 추가
        if (concert_controll.concert_love_gem != 0)
        {
            // Each reward animation is spawned only for a nonzero reward. _child2 holds the loaded
            // prefab so its scale can be copied onto the instance after it is reparented under
            // content.
            Main_controll._child2 = (GameObject)Resources.Load("Prefab/lovegem_ani");
            Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/lovegem_ani"));
            Main_controll._child.transform.SetParent(GameObject.Find("content").transform);
            Main_controll._child.transform.localPosition = new Vector3(-510.0f, -235.1f, 0);
            Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
        }
        if (concert_controll.concert_exp != 0)
        {
            Main_controll._child2 = (GameObject)Resources.Load("Prefab/exp_ani");
            Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/exp_ani"));
            Main_controll._child.transform.SetParent(GameObject.Find("content").transform);
            Main_controll._child.transform.localPosition = new Vector3(-806, 925.0f, 0);
            Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
        }

        canvas_controll._info_check();
        Money_controll.G_controll();
        concert_notifi.concert_chcek_int = 0;
        // Clears the saved concert figures so the next result panel starts from zero; the
        // experience and love gem amounts have already been paid out above.
        PlayerPrefs.SetInt("concert_exp", 0);
        PlayerPrefs.SetInt("concert_love_gem", 0);
        PlayerPrefs.SetInt("ticket_price_int", 0);
        PlayerPrefs.SetInt("spec_real_int", 0);
        PlayerPrefs.SetInt("TotalCool", 0);
        PlayerPrefs.SetInt("TotalCute", 0);
        PlayerPrefs.SetInt("TotalPretty", 0);
        PlayerPrefs.SetInt("TotalSexy", 0);

        // Goods profit is reset in memory and in PlayerPrefs, saved as the string "0", which Start
        // parses back to 0.
        Concert.Fan_p = 0;
        sell_motion_concert.concert_sell_profit = 0;
        concert_controll.goods_profit = sell_motion_concert.concert_sell_profit.ToString();
        PlayerPrefs.SetString("goods_profit", concert_controll.goods_profit);
        concert_notifi.concert_chcek_int_ending = 0;
        concert_controll.concert_spectator = 0;

        // Quest progress is reloaded, incremented, saved and read back. The target defaults to 10,
        // so with nothing stored the tenth concert sets Quest_Tq and raises the quest notice.
        QUEST.TQ_2_concert_pt = PlayerPrefs.GetFloat("TQ_2_concert_pt", 0);
        QUEST.TQ_2_concert_pt += 1;
        PlayerPrefs.SetFloat("TQ_2_concert_pt", QUEST.TQ_2_concert_pt);
        QUEST.TQ_2_concert_pt = PlayerPrefs.GetFloat("TQ_2_concert_pt", 0);
        QUEST.TQ_2_concert_max = PlayerPrefs.GetFloat("TQ_2_concert_max", 10);
        if (QUEST.TQ_2_concert_pt >= QUEST.TQ_2_concert_max)
        {
            PlayerPrefs.SetInt("Quest_Tq", 1);
            GameObject.Find("Main_panel").GetComponent<Main_controll>().SetQuestNotice();
        }

        // Counts concerts for PetPoint_2, starting from 0 when the key is unset.
        int PetPoint_2 = PlayerPrefs.GetInt("PetPoint_2", 0);
        PetPoint_2 = PetPoint_2 + 1;
        PlayerPrefs.SetInt("PetPoint_2", PetPoint_2);

        // Per-group concert count; the new count also goes into the history line below.
        int month_2 = PlayerPrefs.GetInt("ConcertTimes_" + IdolGroup.NowGroup_N, 0);
        month_2 = month_2 + 1;
        PlayerPrefs.SetInt("ConcertTimes_" + IdolGroup.NowGroup_N, month_2);
        string GroupName_Current = PlayerPrefs.GetString("GroupName_" + IdolGroup.NowGroup_N);
        //첫 기업 활동기간 확인 하고 불러오기
        manage_company.Static_CompanyOperateP_setting();
        // Appends one line to the company history: the existing text (default "."), a newline, the
        // operating period, a colon, the group name, two spaces and the count followed by the
        // literal "=7".
        string inter_hi = PlayerPrefs.GetString("CompanyHistory_st", ".");
        PlayerPrefs.SetString("CompanyHistory_st", inter_hi + "\n" + manage_company.CompanyOperatingPeriod + ":" + GroupName_Current + "  " + month_2 + "=7");


        // Lifetime concert counter. Here it is only ever incremented by one, so the achievement
        // call fires once at each of the counts 10, 30, 60 and 100.
        GPGS_controll.GPGS_Achieve_3 = PlayerPrefs.GetInt("GPGS_Achieve_3", 0);
        GPGS_controll.GPGS_Achieve_3++;
        PlayerPrefs.SetInt("GPGS_Achieve_3", GPGS_controll.GPGS_Achieve_3);
        if (GPGS_controll.GPGS_Achieve_3 == 10 || GPGS_controll.GPGS_Achieve_3 == 30 || GPGS_controll.GPGS_Achieve_3 == 60 || GPGS_controll.GPGS_Achieve_3 == 100)
        {
            GPGS_controll.Achieve_concert();
        }

        // Advances both the calendar month and the company operating month, then saves them before
        // the date, weather and birthday updates run.
        date_controll.month++;
        manage_company.Operate_month++;

        //근태시스템 상인 최초전체 출근으로.... :s
        PlayerPrefs.SetInt("SanginApear_" + IdolGroup.NowGroup_N, 0);
        //근태시스템 악유대 최초전체 출근으로....:s
        PlayerPrefs.SetInt("AkYukDaeApear_" + IdolGroup.NowGroup_N, 0);


        PlayerPrefs.SetInt("Operate_month", manage_company.Operate_month);

        PlayerPrefs.SetInt("month_" + IdolGroup.NowGroup_N, date_controll.month);
        date_controll.date_update();
        GameObject.Find("Text_cont").GetComponent<date_controll>().weather_controll();
        date_controll.HappyBirthday();
        /*해당 그룹의 기업 추가 기록 20200101*/
        string CompanyIncome = PlayerPrefs.GetString("TotalProfit", "0");
        string CompanyIncome_2 = PlayerPrefs.GetString("Group_TotalProfit_"+ IdolGroup.NowGroup_N, "0");
        if (shop_controll.BUFF_PROFIT == 1)
        {
            if (income_controll.income_long - spending_long >= 0)
            {
                long TT = total_profit_ong;
                long CI2 = long.Parse(CompanyIncome_2) + TT;
                //해당 그룹의 기업 추가 기록 20200101
                PlayerPrefs.SetString("Group_TotalProfit_" + IdolGroup.NowGroup_N, CI2.ToString());
                long CI = long.Parse(CompanyIncome) + TT;
                PlayerPrefs.SetString("TotalProfit", CI.ToString());
            }
            else
            {
                long TT = total_profit_ong;
                long CI2 = long.Parse(CompanyIncome_2) + TT;
                //해당 그룹의 기업 추가 기록 20200101
                PlayerPrefs.SetString("Group_TotalProfit_" + IdolGroup.NowGroup_N, CI2.ToString());
                long CI = long.Parse(CompanyIncome) + TT;
                PlayerPrefs.SetString("TotalProfit", CI.ToString());
            }
        }
        else
        {
            long TT = total_profit_ong;
            long CI2 = long.Parse(CompanyIncome_2) + TT;
            //해당 그룹의 기업 추가 기록 20200101
            PlayerPrefs.SetString("Group_TotalProfit_" + IdolGroup.NowGroup_N, CI2.ToString());
            long CI = long.Parse(CompanyIncome) + TT;
            PlayerPrefs.SetString("TotalProfit", CI.ToString());
        }
        /*해당 그룹의 기업 추가 기록 20200101*/

        if (concert_controll.idol_ratio != 5)//공연 행동취소(5) 이외에는 정산창으로...
        {
            // For any ratio other than 5 the ratio panel prefab is instantiated under Main_panel
            // at a fixed local position, with the prefab's own scale.
            Main_controll._child2 = (GameObject)Resources.Load("Prefab/CONCERT/CONCERT_RATIO");
            Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/CONCERT/CONCERT_RATIO"));
            Main_controll._child.transform.SetParent(GameObject.Find("Main_panel").transform);
            Main_controll._child.transform.localPosition = new Vector3(0, 17.0f, 0);
            Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
        }
        if (concert_controll.idol_ratio == 5)
        {
            //20211202 공연 전체 취소시 사무실 조무원 제자리로...
            Main_controll.OFFICE_OBj.GetComponent<setIdolsinOffice>().GetArray();
            // Runs after the office idols have been re-read, so the member list is cleared only
            // after the office has been updated.
            ResetConcertData();
        }
        // Unity carries out Destroy only after the current update, so the lines above have all
        // run. The concert and confetti clones are found by name and removed as well.
        Destroy(this.gameObject);
        Destroy(GameObject.Find("CONCERT(Clone)"));
        Destroy(GameObject.Find("Confetti(Clone)"));
    }
    /// <summary>
    /// Clears the saved concert member list and its count in PlayerPrefs and empties the in-memory
    /// Concert.ConcertMember list.
    /// </summary>
    public void ResetConcertData()
    {
        DebugExtension.DebugLog("ResetConcertData");
        PlayerPrefs.SetInt("member_N", 0);
        // The loop uses the list's current Count to overwrite each saved ConcertMemberNumber key,
        // so it must run before Clear; clearing first would make it run zero times.
        for (int i = 0; i < Concert.ConcertMember.Count; i++)
        {
            PlayerPrefs.SetString("ConcertMemberNumber" + i, null);
        }
        Concert.ConcertMember.Clear();
    }

    /// <summary>
    /// Writes total_profit_T with total_profit_ong split into unit groups. Language codes 1, 4, 5
    /// and 6 group by powers of 10,000 (jo_s at 10^12, eok_s at 10^8, man_s at 10^4) and play a
    /// success or failure sound. Other languages group by powers of 1,000 with the same unit
    /// strings and play no sound.
    /// </summary>
    public void money_text()
    {

        if (setting_controll.lang_int == "1" | setting_controll.lang_int == "4" | setting_controll.lang_int == "5" | setting_controll.lang_int == "6")
        {
            // The remainders feed the lower groups: Fenough is what lies below jo_s, Fenough2
            // below eok_s and Fenough3 below man_s. C# % keeps the sign of the dividend, so for a
            // loss these are negative, and the negative branches multiply by −1 to print the lower
            // groups without a sign. Example: 1,234,567,890,123 splits into 1, 2,345, 6,789 and
            // 123, printed as 1[jo_s] 2,345[eok_s] 6,789[man_s] 123[G_text].
            long Fenough = (total_profit_ong % 1000000000000L);
            long Fenough2 = (total_profit_ong % 100000000L);
            long Fenough3 = (total_profit_ong % 10000L);
            long Fenough4 = (total_profit_ong % 1L);
            if (total_profit_ong < 0)
            {
                total_profit_T.GetComponent<Text>().color = new Color32(255, 0, 0, 255);
                GameObject.Find("BGM_cont").GetComponent<audio_controll>().fail();
            }
            // Within a tier the checks run in sequence and a later match overwrites the text. A
            // zero below man_s gives the three-group form, a zero below eok_s the two-group form
            // and a zero below jo_s the top unit alone; the four-group form is used only when all
            // three remainders are nonzero. Example: 5×10^12 matches all three checks and ends as
            // 5[jo_s].
            if (total_profit_ong <= -1000000000000L)
            {
                if (Fenough3 == 0)
                {
                    total_profit_T.text = string.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5}{6}", total_profit_ong / 1000000000000L, Money_controll.jo_s, Fenough / 100000000l * -1, Money_controll.eok_s, Fenough2 / 10000L * -1, Money_controll.man_s, text_controll.G_text);
                }
                if (Fenough2 == 0)
                {
                    total_profit_T.text = string.Format("{0:n0}{1} {2:n0}{3}{4}", total_profit_ong / 1000000000000L, Money_controll.jo_s, Fenough / 100000000l * -1, Money_controll.eok_s, text_controll.G_text);
                }
                if (Fenough == 0)
                {
                    total_profit_T.text = string.Format("{0:n0}{1}{2}", total_profit_ong / 1000000000000L, Money_controll.jo_s, text_controll.G_text);
                }

                if (Fenough3 != 0 && Fenough2 != 0 && Fenough != 0)
                {
                    total_profit_T.text = string.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5} {6:n0}{7}", total_profit_ong / 1000000000000L, Money_controll.jo_s, Fenough / 100000000l * -1, Money_controll.eok_s, Fenough2 / 10000L * -1, Money_controll.man_s, Fenough3 * -1, text_controll.G_text);
                }
            }
            // Example: −123,456,789 gives −1, 2,345 and 6,789, shown as -1[eok_s] 2,345[man_s]
            // 6,789[G_text].
            if (total_profit_ong > -1000000000000L && total_profit_ong <= -100000000L)
            {
                if (Fenough3 == 0)
                {
                    total_profit_T.text = string.Format("{0:n0}{1} {2:n0}{3}{4}", total_profit_ong / 100000000L, Money_controll.eok_s, Fenough2 / 10000 * -1, Money_controll.man_s, text_controll.G_text);
                }
                if (Fenough2 == 0)
                {
                    total_profit_T.text = string.Format("{0:n0}{1}{2}", total_profit_ong / 100000000L, Money_controll.eok_s, text_controll.G_text);
                }
                if (Fenough3 != 0 && Fenough2 != 0)
                {
                    total_profit_T.text = string.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5}", total_profit_ong / 100000000L, Money_controll.eok_s, Fenough2 / 10000 * -1, Money_controll.man_s, Fenough3 * -1, text_controll.G_text);
                }
            }
            // Example: −123,456 prints as -12[man_s] 3,456, while an even −120,000 prints as
            // -12[man_s] alone.
            if (total_profit_ong > -100000000L && total_profit_ong <= -10000L)
            {
                if (Fenough3 == 0)
                {
                    total_profit_T.text = string.Format("{0:n0}{1}{2}", total_profit_ong / 10000, Money_controll.man_s, text_controll.G_text);
                }

                else total_profit_T.text = string.Format("{0:n0}{1} {2:n0}{3}", total_profit_ong / 10000, Money_controll.man_s, Fenough3 * -1, text_controll.G_text);
            }
            // Losses smaller than one man_s are printed whole, with their sign.
            if (0 > total_profit_ong && total_profit_ong > -10000L)
            {
                total_profit_T.text = string.Format("{0:n0}{1}", total_profit_ong, text_controll.G_text);
            }



            // The positive tiers mirror the negative ones without the sign flip, and each plays
            // the yeah sound. Zero falls into the last tier and plays it as well.
            if (total_profit_ong >= 1000000000000L)
            {
                GameObject.Find("BGM_cont").GetComponent<audio_controll>().yeah();
                if (Fenough3 == 0)
                {
                    total_profit_T.text = string.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5}{6}", total_profit_ong / 1000000000000L, Money_controll.jo_s, Fenough / 100000000l, Money_controll.eok_s, Fenough2 / 10000, Money_controll.man_s, text_controll.G_text);
                }
                if (Fenough2 == 0)
                {
                    total_profit_T.text = string.Format("{0:n0}{1} {2:n0}{3}{4}", total_profit_ong / 1000000000000L, Money_controll.jo_s, Fenough / 100000000l, Money_controll.eok_s, text_controll.G_text);
                }
                if (Fenough == 0)
                {
                    total_profit_T.text = string.Format("{0:n0}{1}{2}", total_profit_ong / 1000000000000L, Money_controll.jo_s, text_controll.G_text);
                }

                if (Fenough3 != 0 && Fenough2 != 0 && Fenough != 0)
                {
                    total_profit_T.text = string.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5} {6:n0}{7}", total_profit_ong / 1000000000000L, Money_controll.jo_s, Fenough / 100000000l, Money_controll.eok_s, Fenough2 / 10000, Money_controll.man_s, Fenough3, text_controll.G_text);

                }
            }
            if (total_profit_ong < 1000000000000L && total_profit_ong >= 100000000L)
            {
                GameObject.Find("BGM_cont").GetComponent<audio_controll>().yeah();
                if (Fenough3 == 0)
                {
                    total_profit_T.text = string.Format("{0:n0}{1} {2:n0}{3}{4}", total_profit_ong / 100000000L, Money_controll.eok_s, Fenough2 / 10000, Money_controll.man_s, text_controll.G_text);
                }
                if (Fenough2 == 0)
                {
                    total_profit_T.text = string.Format("{0:n0}{1}{2}", total_profit_ong / 100000000L, Money_controll.eok_s, text_controll.G_text);
                }
                if (Fenough3 != 0 && Fenough2 != 0)
                {
                    total_profit_T.text = string.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5}", total_profit_ong / 100000000L, Money_controll.eok_s, Fenough2 / 10000, Money_controll.man_s, Fenough3, text_controll.G_text);
                }
            }
            if (total_profit_ong < 100000000L && total_profit_ong >= 10000L)
            {
                GameObject.Find("BGM_cont").GetComponent<audio_controll>().yeah();
                if (Fenough3 == 0)
                {
                    total_profit_T.text = string.Format("{0:n0}{1}{2}", total_profit_ong / 10000, Money_controll.man_s, text_controll.G_text);
                }

                else total_profit_T.text = string.Format("{0:n0}{1} {2:n0}{3}", total_profit_ong / 10000, Money_controll.man_s, Fenough3, text_controll.G_text);
            }
            if (total_profit_ong >= 0 && total_profit_ong < 10000L)
            {
                GameObject.Find("BGM_cont").GetComponent<audio_controll>().yeah();
                total_profit_T.text = string.Format("{0:n0}{1}", total_profit_ong, text_controll.G_text);
            }

        }
        else
        {
            // Other languages reload lang_int and use thousand-based groups at 10^9, 10^6 and
            // 10^3. Example: 1,234,567 gives 1, 234 and 567, printed as 1[eok_s] 234[man_s]
            // 567[G_text].
            setting_controll.lang_int = PlayerPrefs.GetString("lang_int");
            long Fenough = (total_profit_ong % 1000000000L);
            long Fenough2 = (total_profit_ong % 1000000L);
            long Fenough3 = (total_profit_ong % 1000L);
            long Fenough4 = (total_profit_ong % 1L);
            if (total_profit_ong <= -1000000000L)
            {
                if (Fenough3 == 0)
                {
                    total_profit_T.text = string.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5}{6}", total_profit_ong / 1000000000L, Money_controll.jo_s, Fenough / 1000000l * -1, Money_controll.eok_s, Fenough2 / 1000L * -1, Money_controll.man_s, text_controll.G_text);
                }
                if (Fenough2 == 0)
                {
                    total_profit_T.text = string.Format("{0:n0}{1} {2:n0}{3}{4}", total_profit_ong / 1000000000L, Money_controll.jo_s, Fenough / 1000000l * -1, Money_controll.eok_s, text_controll.G_text);
                }
                if (Fenough == 0)
                {
                    total_profit_T.text = string.Format("{0:n0}{1}{2}", total_profit_ong / 1000000000L, Money_controll.jo_s, text_controll.G_text);
                }

                if (Fenough3 != 0 && Fenough2 != 0 && Fenough != 0)
                {
                    total_profit_T.text = string.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5} {6:n0}{7}", total_profit_ong / 1000000000L, Money_controll.jo_s, Fenough / 1000000l * -1, Money_controll.eok_s, Fenough2 / 1000L * -1, Money_controll.man_s, Fenough3 * -1, text_controll.G_text);
                }
            }
            if (total_profit_ong > -1000000000L && total_profit_ong <= -1000000L)
            {
                if (Fenough3 == 0)
                {
                    total_profit_T.text = string.Format("{0:n0}{1} {2:n0}{3}{4}", total_profit_ong / 1000000L, Money_controll.eok_s, Fenough2 / 1000L * -1, Money_controll.man_s, text_controll.G_text);
                }
                if (Fenough2 == 0)
                {
                    total_profit_T.text = string.Format("{0:n0}{1}{2}", total_profit_ong / 1000000L, Money_controll.eok_s, text_controll.G_text);
                }
                if (Fenough3 != 0 && Fenough2 != 0)
                {
                    total_profit_T.text = string.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5}", total_profit_ong / 1000000L, Money_controll.eok_s, Fenough2 / 1000L * -1, Money_controll.man_s, Fenough3 * -1, text_controll.G_text);
                }
            }
            // Example: −4,500 gives −4 and a remainder of −500, printed as -4[man_s] 500.
            if (total_profit_ong > -1000000L && total_profit_ong <= -1000L)
            {
                if (Fenough3 == 0)
                {
                    total_profit_T.text = string.Format("{0:n0}{1}{2}", total_profit_ong / 1000L, Money_controll.man_s, text_controll.G_text);
                }

                else total_profit_T.text = string.Format("{0:n0}{1} {2:n0}{3}", total_profit_ong / 1000L, Money_controll.man_s, Fenough3 * -1, text_controll.G_text);
            }
            if (0 > total_profit_ong && total_profit_ong > -1000L)
            {
                total_profit_T.text = string.Format("{0:n0}{1}", total_profit_ong, text_controll.G_text);
            }



            if (total_profit_ong >= 1000000000L)
            {
                if (Fenough3 == 0)
                {
                    total_profit_T.text = string.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5}{6}", total_profit_ong / 1000000000L, Money_controll.jo_s, Fenough / 1000000l, Money_controll.eok_s, Fenough2 / 1000L, Money_controll.man_s, text_controll.G_text);
                }
                if (Fenough2 == 0)
                {
                    total_profit_T.text = string.Format("{0:n0}{1} {2:n0}{3}{4}", total_profit_ong / 1000000000L, Money_controll.jo_s, Fenough / 1000000l, Money_controll.eok_s, text_controll.G_text);
                }
                if (Fenough == 0)
                {
                    total_profit_T.text = string.Format("{0:n0}{1}{2}", total_profit_ong / 1000000000L, Money_controll.jo_s, text_controll.G_text);
                }

                if (Fenough3 != 0 && Fenough2 != 0 && Fenough != 0)
                {
                    total_profit_T.text = string.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5} {6:n0}{7}", total_profit_ong / 1000000000L, Money_controll.jo_s, Fenough / 1000000l, Money_controll.eok_s, Fenough2 / 1000L, Money_controll.man_s, Fenough3, text_controll.G_text);

                }
            }
            if (total_profit_ong < 1000000000L && total_profit_ong >= 1000000L)
            {
                if (Fenough3 == 0)
                {
                    total_profit_T.text = string.Format("{0:n0}{1} {2:n0}{3}{4}", total_profit_ong / 1000000L, Money_controll.eok_s, Fenough2 / 1000L, Money_controll.man_s, text_controll.G_text);
                }
                if (Fenough2 == 0)
                {
                    total_profit_T.text = string.Format("{0:n0}{1}{2}", total_profit_ong / 1000000L, Money_controll.eok_s, text_controll.G_text);
                }
                if (Fenough3 != 0 && Fenough2 != 0)
                {
                    total_profit_T.text = string.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5}", total_profit_ong / 1000000L, Money_controll.eok_s, Fenough2 / 1000L, Money_controll.man_s, Fenough3, text_controll.G_text);
                }
            }
            if (total_profit_ong < 1000000L && total_profit_ong >= 1000L)
            {
                if (Fenough3 == 0)
                {
                    total_profit_T.text = string.Format("{0:n0}{1}{2}", total_profit_ong / 1000L, Money_controll.man_s, text_controll.G_text);
                }

                else total_profit_T.text = string.Format("{0:n0}{1} {2:n0}{3}", total_profit_ong / 1000L, Money_controll.man_s, Fenough3, text_controll.G_text);
            }
            if (total_profit_ong >= 0 && total_profit_ong < 1000L)
            {
                total_profit_T.text = string.Format("{0:n0}{1}", total_profit_ong, text_controll.G_text);
            }
        }
        // Applies red to any loss in either grouping; the 10,000 grouping already did so above,
        // together with the failure sound.
        if (total_profit_ong < 0)
        {
            total_profit_T.GetComponent<Text>().color = new Color32(255, 0, 0, 255);
        }
    }
}
