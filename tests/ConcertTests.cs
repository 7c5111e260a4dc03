using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Game;

public class ConcertTests
{
    const string C = "Main_panel/CONCERT(Clone)";
    const string Sell = "_Concert_sell/Concert_sell(Clone)";

    // A saved game after the tutorial, in English, with the ad-free buff: group 0 "Stars" with idols 3, 7 and 12
    // (3,000, 5,000 and 12,000 fans; idol 3 at half passion), then its second start with the office and the promo
    // button the main screen opens (and the scripts their prefabs carry).
    static void StartSaved()
    {
        Game.StartSaved(() =>
        {
            PlayerPrefs.SetString("lang_int", "2");
            PlayerPrefs.SetInt("BUFF_AD", 1);
            string[] idols = { "3", "7", "12" }, fans = { "3000", "5000", "12000" };
            Game.Group(0, "Stars", idols);
            for (int i = 0; i < idols.Length; i++) PlayerPrefs.SetString("Char_N_" + idols[i] + "_fan", fans[i]);
            PlayerPrefs.SetFloat("Me_Idol_Passion_3", 50f);
            Game.RoomLevels();
            PlayerPrefs.SetString("living_text", "100000000");
        });
        StandInPlayer.Run(1);
    }

    // The CONCERT screen and the member cards it lays out.
    static void OpenConcert()
    {
        Tap("Main_panel", "Main_controll", "concert_open");
        StandInPlayer.Run(0.1f);
    }

    // Members 3 and 7 (one tapped, all, then 12 tapped off) at the company's share, confirmed with the manager;
    // then the pre-sale screen that the confirmation opens.
    static concert_sell LineUpAndConfirm(string share)
    {
        Tap(C + "/Idol_parent/Idol/0/3", "concert_member", "RealCheckIdol");
        Tap(C, "Concert", "AllBtn");
        Tap(C + "/Idol_parent/Idol/2/12", "concert_member", "RealCheckIdol");
        Tap(C, "concert_controll", "ratio_btn", share);
        Tap(C, "concert_controll", "GoConcert");
        StandInPlayer.Frame();
        Tap("concert_notifi(Clone)", "concert_notifi", "go_1");
        Tap("concert_notifi(Clone)", "concert_notifi", "go_2");
        StandInPlayer.Frame();
        return GameObject.Find(Sell).GetComponent<concert_sell>();
    }

    // The stage that concert_go opens (the CONCERT prefab again), every love gem and EXP bubble the fans send caught
    // (counted in caught), the show to its end and the result screen it opens.
    static concert_result_cont Stage(int[] caught)
    {
        Tap(Sell, "concert_sell", "concert_go");
        for (int frame = 0; frame < 35 * 20; frame++)
        {
            StandInPlayer.Frame();
            string[] bubbles = { "love_gem_stone(Clone)", "EXP_talk(Clone)" };
            for (int i = 0; i < bubbles.Length; i++)
                if (GameObject.Find(bubbles[i]) != null)
                {
                    Tap(bubbles[i], "love_gem_stone_controll", "btn_love");
                    caught[i]++;
                }
        }
        return GameObject.Find("Main_panel/CONCERT_RESULT(Clone)").GetComponent<concert_result_cont>();
    }

    [Fact]
    public void A_concert_sells_tickets_and_goods_pays_the_company_its_share_and_the_members_rate_it()
    {
        StartSaved();
        OpenConcert();
        concert_sell sale = LineUpAndConfirm("3");                  // the company keeps 3 tenths
        Assert.Equal(2, PlayerPrefs.GetInt("member_N"));
        Assert.Equal("7", PlayerPrefs.GetString("ConcertMemberNumber1"));
        Assert.Equal(30000, PlayerPrefs.GetInt("ticket_price_int")); // 4,000 fans on average
        Assert.Null(GameObject.Find("CONCERT(Clone)"));

        Tap(Sell, "concert_sell", "btn_1");                          // panel down, then the canvas lays it out again
        GameObject.Find("Canvas").GetComponent<canvas_controll>().Start();
        Assert.Equal(new Vector3(0, 697.16f, 0), sale.up_panel.transform.localPosition);
        StandInPlayer.Run(21);
        Assert.True(sale.concert_start_btn.activeSelf);
        StandInPlayer.Run(60);                                       // the fans walk to the goods stand; one in two buys
        Assert.True(sell_motion_concert.concert_sell_profit > 0);

        int[] caught = new int[2];
        concert_result_cont result = Stage(caught);
        long money = Money_controll.living;
        int pink = Money_controll.idol;
        float exp = Company_controll.Company_Exp;
        Assert.Equal("100 / 100", result.total_spec_T.text);        // sold out
        Tap("CONCERT_RESULT(Clone)", "concert_result_cont", "exit");
        Assert.Equal(money + result.total_profit_ong, Money_controll.living);
        Assert.True(caught[0] > 0);
        Assert.Equal(pink + caught[0], PlayerPrefs.GetInt("idol"));
        Assert.Equal(exp + caught[1], PlayerPrefs.GetFloat("Company_Exp"));
        Assert.Equal(1, PlayerPrefs.GetInt("ConcertTimes_0"));
        Assert.Equal(2, PlayerPrefs.GetInt("month_0"));
        Assert.Equal(2, PlayerPrefs.GetInt("all_sell_check"));      // the next venue opens

        StandInPlayer.Frame();
        Assert.Equal(54f, PlayerPrefs.GetFloat("Me_Idol_Passion_3"));  // +4 at a 7 : 3 split
        Tap("CONCERT_RATIO(Clone)", "CONCERT_RATIO", "Exit_Btn");
        Assert.Equal(0, PlayerPrefs.GetInt("member_N"));
        Assert.Equal("", PlayerPrefs.GetString("ConcertMemberNumber0"));
        Assert.True(StandInPlayer.Exceptions == 0, Errors());
    }

    [Fact]
    public void A_concert_needs_members_asks_before_taking_more_than_half_and_an_even_split_skips_the_rating()
    {
        StartSaved();
        OpenConcert();
        Tap(C, "concert_controll", "GoConcert");
        notification_controll notice = GameObject.Find("Main_panel/NOTIFICATION(Clone)").GetComponent<notification_controll>();
        StandInPlayer.Frame();
        Assert.Equal(Text(220), notice.notifi_T.text);
        Assert.Null(GameObject.Find("concert_notifi(Clone)"));

        Tap(C, "Concert", "AllBtn");
        Tap(C, "concert_controll", "ratio_btn", "8");
        Tap(C, "concert_controll", "GoConcert");
        StandInPlayer.Frame();
        concert_notifi_2 warning = GameObject.Find("Main_panel/concert_notifi_2(Clone)").GetComponent<concert_notifi_2>();
        Assert.Equal(Text(1422), warning.content_texxt.text);
        Assert.Null(GameObject.Find("concert_notifi(Clone)"));
        Tap("concert_notifi_2(Clone)", "concert_notifi_2", "_go");
        StandInPlayer.Frame();
        Tap("concert_notifi(Clone)", "concert_notifi", "exit");     // back to the line-up, split evenly this time
        StandInPlayer.Frame();
        LineUpAndConfirm("5");
        StandInPlayer.Run(21);
        Stage(new int[2]);
        Tap("CONCERT_RESULT(Clone)", "concert_result_cont", "exit");
        StandInPlayer.Frame();
        Assert.Null(GameObject.Find("CONCERT_RATIO(Clone)"));
        Assert.Equal(50f, PlayerPrefs.GetFloat("Me_Idol_Passion_3"));
        Assert.Equal("", PlayerPrefs.GetString("ConcertMemberNumber0"));
        Assert.True(StandInPlayer.Exceptions == 0, Errors());
    }

    // In the tutorial the line-up's steps 92 and 93 have no Next button: setting the share moves each on.
    [Fact]
    public void In_the_tutorial_setting_the_share_moves_steps_92_and_93_on()
    {
        Game.Start();
        TUTORIAL.Tuto_Step_N = 1;
        Tap("TUTORIAL(Clone)", "TUTORIAL", "NextBtn");          // step 2 puts up the tutorial's arrow
        TUTORIAL.Tuto_Step_N = 87;
        Tap("Main_panel", "Main_controll", "concert_open");
        StandInPlayer.Frame();
        TUTORIAL.Tuto_Step_N = 91;
        Tap("TUTORIAL(Clone)", "TUTORIAL", "NextBtn");
        Tap(C, "concert_controll", "ratio_btn", "4");
        Assert.Equal(93, TUTORIAL.Tuto_Step_N);
        Tap(C, "concert_controll", "ratio_btn", "5");
        Tap(C, "concert_controll", "ratio_btn", "5");
        Assert.Equal(94, TUTORIAL.Tuto_Step_N);
        Assert.True(StandInPlayer.Exceptions == 0, Errors());
    }
}
