using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Game;

public class CalendarTests
{
    const string Select = "AhYukDae_Select(Clone)";
    const string Games = "AkYukDae(Clone)";

    // A saved game past the tutorial (the keys GroupTests sets): group 0 "Alpha" with idols 15 (1,500 fans, passion 50)
    // and 16 (2,700 fans) in the given month, with the office the start opens carrying its scripts and tier-0 rooms.
    // more adds to the save.
    static void StartSaved(int month, Action more = null)
    {
        Game.StartSaved(() =>
        {
            PlayerPrefs.SetInt("MadeFirstGroup", 2);
            PlayerPrefs.SetInt("alone", 1000);
            Game.Group(0, "Alpha", "15", "16");
            PlayerPrefs.SetInt("month_0", month);
            PlayerPrefs.SetString("Char_N_15_fan", "1500");
            PlayerPrefs.SetString("Char_N_16_fan", "2700");
            PlayerPrefs.SetFloat("Me_Idol_Passion_15", 50);
            Game.RoomLevels();
            more?.Invoke();
        });
        StandInPlayer.Run(1);
    }

    // The sports-day screen that the calendar opened.
    static AhYukDae_Select OpenSportsDay()
    {
        StandInPlayer.Run(0.1f);   // the screen, then its member cards
        return GameObject.Find(Select).GetComponent<AhYukDae_Select>();
    }

    // One archery round: the player's shot (the moving bar touching the gold ring, or nothing), then the rival's.
    static void Shoot(bool gold)
    {
        if (gold) StandInPlayer.Contact(Games + "/Bar_Point", Games + "/archery_obj/Yellow", true);
        Tap(Games, "AhYukDae", "GameBtn");
        StandInPlayer.Run(4.1f);
    }

    [Fact]
    public void Sports_day_in_february_gold_in_archery_pays_gems_exp_fans_passion_and_a_trophy()
    {
        StartSaved(2, () => { PlayerPrefs.SetFloat("Me_Idol_Passion_16", 80); PlayerPrefs.SetString("Me_Idol_stagename16", "St{a}r"); });
        AhYukDae_Select select = OpenSportsDay();
        Assert.Equal(2, select.Idol_parent.transform.childCount);   // a card for each member

        Tap("Idol/1/16", "Member_AhYukDae", "Btn");     // the second member takes part
        Tap(Select, "AhYukDae_Select", "Btn_Archery");
        Tap(Select, "AhYukDae_Select", "StartBtn");
        StandInPlayer.Frame();
        Assert.EndsWith(Text(594) + "\n" + Text(729), GameObject.Find("AhYukDae_confirm(Clone)").GetComponent<AkYukDae_confirm>().Content_t.text);
        Tap("AhYukDae_confirm(Clone)", "AkYukDae_confirm", "OkBtn");
        StandInPlayer.Run(6.1f);   // the countdown, then the rival shoots first
        Assert.Null(GameObject.Find(Select));
        AhYukDae game = GameObject.Find(Games).GetComponent<AhYukDae>();
        Assert.Equal("St{a}r", game.Me_Name_t.text);   // the saved stage name, braces and all

        for (int stage = 1; stage <= 3; stage++)
        {
            for (int shot = 0; shot < 5; shot++) Shoot(true);   // 50 points a stage, the rival at most 45
            Assert.Equal("50", game.Me_Result_t.text);
            Assert.Equal(Text(744), game.Finish_t.text);
            Assert.Equal(stage < 3, game.Next_Btn.activeSelf);
            if (stage < 3) { Tap(Games, "AhYukDae", "NextBtn"); StandInPlayer.Run(6.1f); }
        }
        Assert.Equal(1100, PlayerPrefs.GetInt("alone"));
        Assert.Equal(20f, PlayerPrefs.GetFloat("Company_Exp"));
        Assert.InRange(long.Parse(PlayerPrefs.GetString("Char_N_16_fan")), 2700 + 10000, 2700 + 49999);
        Assert.Equal(100f, PlayerPrefs.GetFloat("Me_Idol_Passion_16"));   // 80 + 30, held at 100
        Assert.Equal("1500", PlayerPrefs.GetString("Char_N_15_fan"));
        Assert.Equal(1, PlayerPrefs.GetInt("AkYukDaeApear_0"));
        Assert.Equal(1, PlayerPrefs.GetInt("HowManyGold"));

        Tap(Games, "AhYukDae", "GameEnd_Btn");
        Assert.True(game.Gold_medal.activeSelf);
        Assert.Equal(1, PlayerPrefs.GetInt("NumofTrophy"));
        Assert.Equal("0/1/1/0/2/Alpha/16", PlayerPrefs.GetString("TrophyInfo0"));
        Tap(Games, "AhYukDae", "RewardPanelExitBtn");
        StandInPlayer.Frame();
        Assert.Null(GameObject.Find(Games));
        Assert.False(Event_controller.NowEvent);
        Assert.True(Main_controll.OFFICE_OBj.activeSelf);
        Assert.Equal(0, StandInPlayer.Exceptions);
    }

    [Fact]
    public void Sports_day_needs_an_event_a_first_round_loss_is_out_of_rank_and_a_skip_ends_it_for_the_month()
    {
        StartSaved(9, () => PlayerPrefs.SetFloat("Me_Idol_Passion_15", 5));
        OpenSportsDay();
        Tap(Select, "AhYukDae_Select", "StartBtn");      // no event picked
        Assert.Equal(17, Notice());
        Assert.Null(GameObject.Find("AhYukDae_confirm(Clone)"));

        Tap(Select, "AhYukDae_Select", "Btn_Archery");
        Tap(Select, "AhYukDae_Select", "StartBtn");
        StandInPlayer.Frame();
        Tap("AhYukDae_confirm(Clone)", "AkYukDae_confirm", "OkBtn");
        StandInPlayer.Run(6.1f);   // the countdown, then the rival shoots first
        for (int shot = 0; shot < 5; shot++) Shoot(false);  // every arrow misses
        AhYukDae game = GameObject.Find(Games).GetComponent<AhYukDae>();
        Assert.Equal(Text(745), game.Finish_t.text);
        Assert.Equal(Text(742), game.TotalRank_t.text);
        Assert.False(game.Next_Btn.activeSelf);
        Assert.Equal(1010, PlayerPrefs.GetInt("alone"));
        Assert.Equal(1f, PlayerPrefs.GetFloat("Company_Exp"));
        Assert.Equal(0f, PlayerPrefs.GetFloat("Me_Idol_Passion_15"));      // 5 - 10, held at 0
        Tap(Games, "AhYukDae", "GameEnd_Btn");
        Assert.Equal(0, PlayerPrefs.GetInt("NumofTrophy"));
        Tap(Games, "AhYukDae", "RewardPanelExitBtn");

        // Next year's September: the player passes on it.
        PlayerPrefs.SetInt("AkYukDaeApear_0", 0);
        date_controll.date_update();
        StandInPlayer.Frame();
        Tap(Select, "AhYukDae_Select", "ExitBtn");
        StandInPlayer.Frame();
        Assert.Equal(Text(728), GameObject.Find("AhYukDae_confirm(Clone)").GetComponent<AkYukDae_confirm>().Content_t.text);
        Tap("AhYukDae_confirm(Clone)", "AkYukDae_confirm", "OkBtn");
        StandInPlayer.Frame();
        Assert.Null(GameObject.Find(Select));
        Assert.Null(GameObject.Find(Games));
        Assert.Equal(1, PlayerPrefs.GetInt("AkYukDaeApear_0"));
        date_controll.date_update();
        StandInPlayer.Frame();
        Assert.Null(GameObject.Find(Select));
        Assert.Equal(1010, PlayerPrefs.GetInt("alone"));
        Assert.Equal(0, StandInPlayer.Exceptions);
    }

    static string Date() => GameObject.Find("Text_cont").GetComponent<date_controll>().date_text.text;

    // The calendar's one-month step (the month results save the next month and call date_update the same way).
    static void NextMonth()
    {
        Tap("Text_cont", "date_controll", "test_date_plus");
        StandInPlayer.Frame();
    }

    [Fact]
    public void Calendar_rolls_over_the_group_year_ages_idols_on_their_birthday_and_opens_the_month_events()
    {
        StartSaved(12, () =>
        {
            PlayerPrefs.SetInt("Operate_month", 12);
            PlayerPrefs.SetString("Me_Idol_birthday_15", "1/3");
            PlayerPrefs.SetInt("Me_Idol_PlusedAge_15", 1);    // aged last January
            PlayerPrefs.SetString("Me_Idol_birthday_16", "2/14");
            PlayerPrefs.SetInt("Me_Idol_age_16", 19);
            PlayerPrefs.SetInt("month_1", 7);                   // another group keeps its own date
            PlayerPrefs.SetInt("year_1", 3);
        });
        Assert.Equal("0" + Text(389) + ",12" + Text(390), Date());
        Assert.Equal(255, ((Color32)GameObject.Find("award_icon").GetComponent<Image>().color).a);   // December's awards
        Assert.NotNull(GameObject.Find("Main_panel/RandomShop(Clone)"));                               // the merchant in 6 and 12
        Assert.NotNull(GameObject.Find("Money_panel/NewTopic(Clone)"));                                // the company's first December
        Assert.Equal(1, PlayerPrefs.GetInt("Topic_10"));
        UnityEngine.Object.Destroy(GameObject.Find("Money_panel/NewTopic(Clone)"));

        NextMonth();
        Assert.Equal("1" + Text(389) + ",1" + Text(390), Date());
        Assert.Equal(new[] { 1, 1, 1 }, new[] { "year_0", "month_0", "ContractYear0" }.Select(k => PlayerPrefs.GetInt(k)));
        Assert.Equal(new[] { 7, 3 }, new[] { "month_1", "year_1" }.Select(k => PlayerPrefs.GetInt(k)));
        Assert.Equal(0, ((Color32)GameObject.Find("award_icon").GetComponent<Image>().color).a);
        Assert.Equal(0, PlayerPrefs.GetInt("Me_Idol_PlusedAge_15"));
        Assert.Null(GameObject.Find("Money_panel/NewTopic(Clone)"));                                   // topic 10 comes once
        date_controll.HappyBirthday();
        date_controll.HappyBirthday();
        Assert.Equal(17, PlayerPrefs.GetInt("Me_Idol_age_15"));                                        // once a year
        Assert.Equal(19, PlayerPrefs.GetInt("Me_Idol_age_16"));
        Assert.Null(GameObject.Find("Money_panel/AhYukDae_Select(Clone)"));

        NextMonth();
        Assert.NotNull(GameObject.Find("Money_panel/AhYukDae_Select(Clone)"));                        // sports day in 2 and 9
        date_controll.HappyBirthday();
        Assert.Equal(20, PlayerPrefs.GetInt("Me_Idol_age_16"));
        Assert.Equal(1, PlayerPrefs.GetInt("Topic_36"));                                               // the first idol of 20
        Assert.Equal(36, NewTopic.NewTopic_N);
        Assert.NotNull(GameObject.Find("Money_panel/NewTopic(Clone)"));
        Assert.Equal(0, StandInPlayer.Exceptions);
    }

    [Fact]
    public void Five_contract_years_open_the_ending_which_shows_the_group_by_fans_before_a_crowd()
    {
        StartSaved(12, () => { PlayerPrefs.SetInt("year_0", 4); PlayerPrefs.SetInt("ContractYear0", 4); PlayerPrefs.SetInt("SanginApear_0", 1); });
        Assert.False(Event_controller.NowEvent);
        NextMonth();                                            // the fifth contract year begins
        Assert.Equal(5, PlayerPrefs.GetInt("ContractYear0"));
        Assert.True(Event_controller.NowEvent);                 // no office events from now on
        Assert.Null(GameObject.Find("ENDING(Clone)"));
        StandInPlayer.Run(0.5f);
        Assert.NotNull(GameObject.Find("Money_panel/ENDING(Clone)"));

        // The ending scene the ending screen shows, with its idol rows and fan floor.
        const string Scene = "Money_panel/ENDING(Clone)/ending_8(Clone)";
        ending_controll ending = GameObject.Find(Scene).GetComponent<ending_controll>();
        Assert.Equal(Text(1320), ending.ending_8_1.text);
        Assert.Equal(new[] { "16", "15" }, ending.IDolNumberslist);                                   // most fans first
        Transform row = GameObject.Find(Scene + "/idol_box").transform;
        Assert.Equal(new[] { "sche_idol_1/16", "sche_idol_1/15" }, row.Cast<Transform>().Select(t => t.name));
        Assert.Equal(new Vector3(109, 0, 0), row.localPosition);                                       // two members, centred
        StandInPlayer.Run(15);
        Assert.Equal(22, GameObject.Find(Scene + "/Down_fan").transform.childCount);                   // three rows of fans
        Assert.Equal(0, StandInPlayer.Exceptions);
    }
}
