// Schedules (J15-J18): planning a month with the job cards, playing its four weeks, the month's result and the
// year-end awards. The SCHEDULE screen, its cards, shows and notices carry their scripts and parts as GameScenes lays them out.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ScheduleTests
{
    const string Sched = "Main_panel/SCHEDULE(Clone)/";
    static readonly string[] Idols = { "3", "7", "12" };

    // A saved game past the tutorial whose group g holds idols 3, 7 and 12 (or the members given) with 2000 fans each (rank D).
    static void StartWithGroup(int g = 0, params string[] members)
    {
        if (members.Length == 0) members = Idols;
        Game.StartSaved(() =>
        {
            PlayerPrefs.SetInt("NowGroup_N", g);
            Game.Group(g, "Stars", members);
            foreach (string n in members) PlayerPrefs.SetString("Char_N_" + n + "_fan", "2000");
        });
        StandInPlayer.Run(0.5f);
    }

    // The schedule button opens the SCHEDULE screen.
    static schedule_controll OpenSchedule()
    {
        StandInPlayer.Tap("Main_panel", "Main_controll", "open_schedule2");
        StandInPlayer.Run(0.1f);   // the screen starts, then the cards it lays out
        return GameObject.Find(Sched.TrimEnd('/')).GetComponent<schedule_controll>();
    }

    static readonly Dictionary<string, string> Renamed = new Dictionary<string, string>
    {
        ["FcountDwon"] = "FcountDown", ["Mobile_phone CF"] = "Mobile_CF", ["Mobile_phone CF_s"] = "Mobile_phone_CF_s", ["Running_woman"] = "Running_w",
        ["University_f_F"] = "University_F", ["University_f_S"] = "University_S",
    };

    static string ScriptOf(string prefab) => Renamed.TryGetValue(prefab, out string s) ? s : prefab.Trim();

    static string PathOf(Transform t) => t.parent == null ? t.name : PathOf(t.parent) + "/" + t.name;

    static readonly string[] CardPrefabs =
    {
        "Audiostar", "Audiostar_s", "Autograph_session", "Autograph_session_s", "AwardCeremonyMC_s", "Beverage_CF", "Beverage_CF_s", "Cinematography",
        "Cinematography_s", "Drama_shooting", "Drama_shooting_s", "Fan_meeting", "Fan_meeting_s", "FcountDwon", "FcountDwon_s", "Festival_M", "Festival_S",
        "Knowing_sis", "Knowing_sis_s", "Mobile_phone CF", "Mobile_phone CF_s", "Radio", "Radio_s", "Running_woman", "Running_woman_s", "University_f_F",
        "University_f_S", "WApp", "WApp_s", "first_pitch ", "first_pitch_s", "visible_radio", "visible_radio_s",
    };

    // The cards the screen offers: (path, card script), group slots first.
    static List<(string path, string card)> OfferedCards()
    {
        var cards = new List<(string, string)>();
        foreach (string slot in new[] { "G_1", "G_2", "G_3", "G_4", "G_5", "G_6", "G_7", "sG_1", "sG_2", "sG_3", "sG_4" })
            foreach (Transform c in GameObject.Find(slot).transform) cards.Add((PathOf(c), ScriptOf(c.name.Replace("(Clone)", ""))));
        return cards;
    }

    static void Clean() => Assert.True(StandInPlayer.Exceptions == 0, string.Join("\n", StandInPlayer.Log.FindAll(l => l.Contains("Exception"))));

    static int[] Weeks() => (int[])schedule_controll.choice_N.Clone();
    static int SavedPay(int week, int g = 0) => PlayerPrefs.GetInt("save_week_money[" + week + "]_" + g);

    [Fact]
    public void Planning_a_month_books_each_pick_into_the_first_free_week_and_refuses_a_fifth()
    {
        StartWithGroup();   // rank D: three group offers and two solo offers
        var s = OpenSchedule();
        var cards = OfferedCards();
        Assert.Equal("D", schedule_controll.GroupRank_str);
        Assert.Equal(5, cards.Count);
        Assert.Equal(1, PlayerPrefs.GetInt("Sche_Made_0"));

        StandInPlayer.Tap(Sched.TrimEnd('/'), "schedule_controll", "btn_go");   // nothing planned yet
        Assert.NotNull(GameObject.Find("NOTIFICATION(Clone)"));
        Assert.False(s.panel_controll[1].activeSelf);

        for (int k = 0; k < 4; k++)
        {
            StandInPlayer.Tap(cards[k].path, cards[k].card, "btn_choice");
            Assert.NotEqual(0, schedule_controll.choice_N[k]);
            Assert.True(SavedPay(k) > 0);
            Assert.Equal(schedule_controll.save_week_money[k], SavedPay(k));
            Assert.False(GameObject.Find(cards[k].path + "/btn").GetComponent<Button>().enabled);
        }
        int[] planned = Weeks();
        StandInPlayer.Tap(cards[4].path, cards[4].card, "btn_choice");   // all four weeks are full
        Assert.Equal(planned, Weeks());
        Assert.Equal(new[] { 0, 0, 0, int.Parse(Idols[0]) }, schedule_controll.choice_N_Idol_N);   // rank D: the solo job goes to the top member
        Assert.True(GameObject.Find(cards[4].path + "/btn").GetComponent<Button>().enabled);

        StandInPlayer.Tap(Sched.TrimEnd('/'), "schedule_controll", "btn_go");
        StandInPlayer.Frame();
        Assert.Equal(1, PlayerPrefs.GetInt("what_week_int"));
        Assert.True(s.panel_controll[1].activeSelf);
        Assert.Equal(1, GameObject.Find("sche_mask_panel").transform.childCount);   // week 1's show
        Clean();
    }

    [Fact]
    public void Every_card_books_its_job_and_pay_into_the_first_free_week()
    {
        StartWithGroup();
        OpenSchedule();
        for (int i = 0; i < CardPrefabs.Length; i++)
        {
            int k = i % 4;   // four cards fill a month, then the plan is undone
            if (k == 0) StandInPlayer.Tap(Sched.TrimEnd('/'), "schedule_controll", "undo");
            string card = CardPrefabs[i];
            UnityEngine.Object.Instantiate(Resources.Load("Prefab/SCHEDULE/" + card));
            StandInPlayer.Frame();
            StandInPlayer.Tap(card + "(Clone)", ScriptOf(card), "btn_choice");
            Assert.True(schedule_controll.choice_N[k] != 0, card + " left week " + k + " free");
            for (int later = k + 1; later < 4; later++) Assert.True(schedule_controll.choice_N[later] == 0, card + " booked week " + later);
            Assert.True(SavedPay(k) > 0 && SavedPay(k) == schedule_controll.save_week_money[k], card);
        }
        Clean();
    }

    // A solo card picked when all four weeks are full books nothing, so it adds no fan bonus either.
    [Fact]
    public void A_solo_card_refused_for_a_full_month_adds_no_fan_bonus()
    {
        StartWithGroup();
        OpenSchedule();
        var cards = OfferedCards();
        for (int k = 0; k < 4; k++) StandInPlayer.Tap(cards[k].path, cards[k].card, "btn_choice");
        float buff = schedule_controll.total_fan_buff;
        foreach (string card in new[] { "Fan_meeting_s", "FcountDwon_s" })
        {
            UnityEngine.Object.Instantiate(Resources.Load("Prefab/SCHEDULE/" + card));
            StandInPlayer.Frame();
            StandInPlayer.Tap(card + "(Clone)", card, "btn_choice");
            Assert.True(buff == schedule_controll.total_fan_buff, card + " added its bonus");
        }
        Clean();
    }

    static void RunUntil(Func<bool> done, float seconds = 300)
    {
        for (float t = 0; t < seconds && !done(); t += 0.5f) StandInPlayer.Run(0.5f);
    }

    // Plans the month with the first four offered cards and presses GO.
    static schedule_controll PlanMonth()
    {
        var s = OpenSchedule();
        var cards = OfferedCards();
        for (int k = 0; k < 4; k++) StandInPlayer.Tap(cards[k].path, cards[k].card, "btn_choice");
        StandInPlayer.Tap(Sched.TrimEnd('/'), "schedule_controll", "btn_go");
        StandInPlayer.Frame();
        return s;
    }

    // Plays the open week's show to its result, then the week notice after it, which banks the earning and opens
    // the next week. Returns (outcome, week's pay, earning).
    static (int outcome, long pay, long earned) PlayWeek()
    {
        int week = schedule_controll.what_week_int;
        RunUntil(() => GameObject.Find("SCHE_NOTIFI(Clone)") != null);
        var result = (sche_notifi_controll.suc_fail_N, (long)schedule_controll.save_week_money[week - 1], income_controll.in_sche_earn);
        RunUntil(() => GameObject.Find("SCHE_NOTIFI(Clone)") == null);
        return result;
    }

    [Fact]
    public void Playing_the_month_runs_each_weeks_show_and_banks_its_earning()
    {
        StartWithGroup();
        PlanMonth();
        long banked = 0;
        for (int week = 1; week <= 4; week++)
        {
            Assert.Equal(week, PlayerPrefs.GetInt("what_week_int"));
            var (outcome, pay, earned) = PlayWeek();
            Assert.InRange(outcome, 1, 3);   // 1 great success, 2 success, 3 fail
            if (outcome == 1) Assert.True(earned > pay);
            if (outcome == 2) Assert.Equal(pay, earned);
            if (outcome == 3) Assert.True(earned < pay && earned > 0);
            banked += earned;
            Assert.Equal(banked, income_controll.income_long);
        }
        Assert.Equal(5, PlayerPrefs.GetInt("what_week_int"));
        Assert.NotNull(GameObject.Find("SCHE_RESULT(Clone)"));
        Assert.True(int.Parse(GameObject.Find("SCHE_RESULT(Clone)").GetComponent<sche_result_controll>().plus_fanT_text.text.Replace(",", "")) > 0);
        Clean();
    }

    // The cards named with a space (rank A's phone CF, rank C's first pitch) and their solo forms, from a saved
    // month plan, play their shows (the photo shoot, the first pitch) through to the month's result.
    [Fact]
    public void The_phone_CF_and_first_pitch_cards_play_their_shows()
    {
        StartWithGroup();
        foreach (var (key, job) in new[] { ("G[0]", 1), ("G[2]", 8), ("G[5]", 16), ("S[1]", 25), ("S[2]", 32) })
            PlayerPrefs.SetInt("sche_month_" + key + "_0", job);
        PlayerPrefs.SetInt("Sche_Made_0", 1);
        OpenSchedule();
        foreach (var (path, card) in OfferedCards().FindAll(c => c.path.Contains("first_pitch") || c.path.Contains("Mobile_phone CF")))
            StandInPlayer.Tap(path + "/btn", card, "btn_choice");
        Assert.Equal(new[] { 8, 16, 25, 32 }, Weeks());
        StandInPlayer.Tap(Sched.TrimEnd('/'), "schedule_controll", "btn_go");
        StandInPlayer.Frame();
        for (int week = 1; week <= 4; week++) Assert.InRange(PlayWeek().outcome, 1, 3);
        Assert.NotNull(GameObject.Find("SCHE_RESULT(Clone)"));
        Clean();
    }

    // A rank from ten million up to a hundred million ends the radio show after its sixth wave of fans (43 ticks), not the seventh (50).
    [Fact]
    public void A_show_ends_after_the_last_wave_of_its_rank()
    {
        StartWithGroup(0, "3");
        PlayerPrefs.SetString("Char_N_3_fan", "10000000");
        for (int k = 0; k < 7; k++) { PlayerPrefs.SetInt("sche_month_G[" + k + "]_0", 9); PlayerPrefs.SetInt("sche_month_S[" + k + "]_0", 26); }   // radio offers only
        PlayerPrefs.SetInt("Sche_Made_0", 1);
        OpenSchedule();
        foreach (var (path, card) in OfferedCards().GetRange(0, 4)) StandInPlayer.Tap(path + "/btn", card, "btn_choice");
        StandInPlayer.Tap(Sched.TrimEnd('/'), "schedule_controll", "btn_go");
        StandInPlayer.Frame();
        var show = GameObject.Find("pre_radio(Clone)").GetComponent<pre_radio>();
        RunUntil(() => sche_notifi_controll.suc_fail_N != 0);
        Assert.Equal(43, show.fan_N);
        Clean();
    }

    [Fact]
    public void Stamina_decides_whether_the_month_opens_and_an_exhausted_show_fails()
    {
        StartWithGroup();
        foreach (string n in Idols) { PlayerPrefs.SetFloat("Me_Idol_HPmax_" + n, 10); PlayerPrefs.SetFloat("Me_Idol_HP_" + n, 2); }
        StandInPlayer.Tap("Main_panel", "Main_controll", "open_schedule2");   // 20% of max: too tired
        Assert.NotNull(GameObject.Find("No_HP"));
        Assert.Null(GameObject.Find("SCHEDULE(Clone)"));
        StandInPlayer.Tap("No_HP", "sche_notifi_controll", "btn_hp_full");   // the refill closes the notice and opens the month
        StandInPlayer.Frame();
        Assert.Null(GameObject.Find("No_HP"));
        Assert.Equal(10f, PlayerPrefs.GetFloat("Me_Idol_HP_3"));
        StandInPlayer.Tap(Sched.TrimEnd('/'), "schedule_controll", "btn_exit");
        StandInPlayer.Frame();

        foreach (string n in Idols) PlayerPrefs.SetFloat("Me_Idol_HP_" + n, 3.5f);   // enough to start, not to finish
        PlanMonth();
        var (outcome, pay, earned) = PlayWeek();
        Assert.Equal(3, outcome);
        Assert.True(earned < pay);
        Assert.True(schedule_controll.AllMemberHP <= 0);
        Clean();
    }

    static void PlayMonth()
    {
        PlanMonth();
        for (int week = 1; week <= 4; week++) PlayWeek();
    }

    [Fact]
    public void Month_result_books_the_profit_fans_and_experience_and_turns_the_month()
    {
        StartWithGroup();
        StandInPlayer.SetSeed(6);   // a month whose fans send a gift
        PlayMonth();
        long money = Money_controll.living, income = income_controll.income_long;
        float exp = Company_controll.Company_Exp;
        var r = GameObject.Find("Main_panel/SCHE_RESULT(Clone)").GetComponent<sche_result_controll>();
        Assert.Equal(income.ToString("n0"), r.incomeT_text.text.Substring(0, income.ToString("n0").Length));
        int fans = int.Parse(r.plus_fanT_text.text.Replace(",", ""));
        float monthExp = float.Parse(r.total_exp_text.text);

        StandInPlayer.Tap("Main_panel/SCHE_RESULT(Clone)", "sche_result_controll", "btn_exit");
        StandInPlayer.Frame();
        Assert.Equal(money + income - r.spending_long, Money_controll.living);
        Assert.Equal(Money_controll.living.ToString(), PlayerPrefs.GetString("living_text"));
        Assert.Equal(2, PlayerPrefs.GetInt("month_0"));
        Assert.Equal(exp + monthExp, PlayerPrefs.GetFloat("Company_Exp"));
        foreach (string n in Idols) Assert.Equal((2000 + fans).ToString(), PlayerPrefs.GetString("Char_N_" + n + "_fan"));
        Assert.Equal(1, PlayerPrefs.GetInt("NumofSupport"));   // the fans' gift
        Assert.Equal(0, PlayerPrefs.GetInt("Sche_Made_0"));
        Assert.Null(GameObject.Find("SCHEDULE(Clone)"));
        Clean();
    }

    [Fact]
    public void A_group_averaging_ten_million_fans_pays_the_half_million_food_tier_per_member()
    {
        Game.StartSaved(() =>
        {
            Game.Group(0, "Stars", "3");
            PlayerPrefs.SetString("Char_N_3_fan", "10000000");   // a one-member group: the leaderboards' best fan total stays below other tests'
        });
        StandInPlayer.Run(0.5f);
        PlayMonth();
        var r = GameObject.Find("Main_panel/SCHE_RESULT(Clone)").GetComponent<sche_result_controll>();
        Assert.True(sche_result_controll.sche_member_N > 0);
        Assert.StartsWith("-" + (500000L * sche_result_controll.sche_member_N).ToString("n0"), r.act_T.text);   // between the 200,000 and 1,000,000 tiers
        Clean();
    }

    // The crowd of each week's show pops bubbles into the schedule screen. A tap on a love or music bubble pays its click
    // money into the week's income, a gem bubble pays 1-9 gems, a bad bubble takes fans from those the month has won.
    [Fact]
    public void Tapping_the_crowds_bubbles_pays_click_money_and_gems_or_costs_fans()
    {
        StartWithGroup();
        StandInPlayer.SetSeed(0);   // a month whose crowd pops a gem
        PlanMonth();
        var tapped = new SortedSet<string>();
        RunUntil(() =>
        {
            foreach (var (bubble, script) in new[] { ("love", "love_controll"), ("music", "music_controll"), ("gem_stone", "gem_stone_controll"), ("bad", "bad_controll") })
            {
                string path = "sche_mask_panel/" + bubble + "(Clone)";
                if (GameObject.Find(path) == null || (bubble == "bad" && bad_controll.fan_N <= 0)) continue;
                long income = income_controll.income_long;
                int gems = Money_controll.alone, fans = bad_controll.fan_N;
                StandInPlayer.Tap(path, script, "btn_love");
                if (bubble == "gem_stone") Assert.InRange(PlayerPrefs.GetInt("alone") - gems, 1, 9);
                if (bubble == "bad") Assert.True(bad_controll.fan_N < fans);
                if (bubble == "love" || bubble == "music")
                    Assert.True(income_controll.income_long - income >= 1000 && income_controll.income_long - income == love_controll.click_income_money);
                else Assert.Equal(income, income_controll.income_long);
                tapped.Add(bubble);
            }
            return GameObject.Find("SCHE_RESULT(Clone)") != null;
        }, 400);
        Assert.Equal(new[] { "bad", "gem_stone", "love", "music" }, tapped);
        Clean();
    }

    // The award notice the game opens next; then the player's tap on it.
    static void AwardNotice(string tap)
    {
        RunUntil(() => GameObject.Find("AWARD_NOTIFI(Clone)") != null, 200);
        StandInPlayer.Tap("Money_panel/AWARD_NOTIFI(Clone)", "award_notifi_controll", tap);
        StandInPlayer.Frame();
    }

    // A December whose last week ends in the awards, played up to the ceremony (in year, with the album rank).
    static void PlayDecemberToTheCeremony(int year, int albumRank, params string[] members)
    {
        StartWithGroup(0, members);
        PlayerPrefs.SetInt("month_0", 12);
        PlayerPrefs.SetInt("year_0", year);
        PlayerPrefs.SetInt("rank_award_int", albumRank);
        date_controll.month = 12;
        date_controll.year = year;
        PlanMonth();
        for (int week = 1; week <= 3; week++) PlayWeek();
        PlayWeek();   // week 4 of December ends in the invitation to the awards
        AwardNotice("btn_go");
        AwardNotice("btn_go2");
    }

    // After the ceremony: the closing notice, the month's result and its exit, which files the prizes as trophies.
    static void LeaveTheAwards()
    {
        AwardNotice("BTN_go_btn2_5");
        StandInPlayer.Tap("Money_panel/AWARD_NOTIFI(Clone)", "award_notifi_controll", "btn_go3");
        StandInPlayer.Frame();
        StandInPlayer.Tap("Main_panel/SCHE_RESULT(Clone)", "sche_result_controll", "btn_exit");
        StandInPlayer.Frame();
    }

    [Fact]
    public void Year_end_award_pays_the_won_prize_in_gems_and_adds_a_trophy()
    {
        PlayDecemberToTheCeremony(2, 15, "3", "7", "12", "15", "18");   // album rank 15 in year 2: the second prize of the night; five on stage
        RunUntil(() => GameObject.Find("AWARD_NOTIFI(Clone)") != null, 200);
        Assert.True(StandInPlayer.Exceptions == 0, Game.Errors());
        Assert.Equal(50, Money_controll.alone);   // the save held no gems
        Assert.Equal(50, PlayerPrefs.GetInt("alone"));
        LeaveTheAwards();
        Assert.Equal(1, PlayerPrefs.GetInt("NumofTrophy"));
        Assert.StartsWith("1/4/", PlayerPrefs.GetString("TrophyInfo0"));   // prize 4, the second round
        Assert.EndsWith("/2/12/Stars", PlayerPrefs.GetString("TrophyInfo0"));
        Clean();
    }

    [Fact]
    public void The_rookie_prize_gives_a_trophy_without_gems_and_its_celebration_can_be_skipped()
    {
        PlayDecemberToTheCeremony(1, 15);   // the first year's rookie prize
        RunUntil(() => talk_box_talk_controll.award_int > 10 && talk_box_talk_controll.award_int < 11, 100);
        StandInPlayer.Tap(Sched.TrimEnd('/'), "schedule_controll", "award_skip");   // the live ceremony line says the next step
        Assert.Equal(12, talk_box_talk_controll.award_int);
        LeaveTheAwards();
        Assert.Equal(0, Money_controll.alone);
        Assert.Equal(1, PlayerPrefs.GetInt("NumofTrophy"));
        Assert.StartsWith("1/0/", PlayerPrefs.GetString("TrophyInfo0"));
        Clean();
    }

    // An A-rank month whose sixth group offer rolls empty lists five offers, sized as its reopening lays them out.
    [Fact]
    public void An_A_rank_month_with_an_empty_sixth_offer_keeps_its_list_size_when_reopened()
    {
        StartWithGroup();
        StandInPlayer.SetSeed(5);   // a month whose sixth offer stays empty
        foreach (string n in Idols) PlayerPrefs.SetString("Char_N_" + n + "_fan", "3000000");
        OpenSchedule();
        Assert.Equal("A", schedule_controll.GroupRank_str);
        Assert.Equal(0, GameObject.Find("G_6").transform.childCount);
        Vector2 first = GameObject.Find("Group_list").GetComponent<RectTransform>().sizeDelta;
        StandInPlayer.Tap(Sched.TrimEnd('/'), "schedule_controll", "btn_exit");
        StandInPlayer.Frame();
        OpenSchedule();
        Assert.Equal(0, GameObject.Find("G_6").transform.childCount);
        Assert.Equal(GameObject.Find("Group_list").GetComponent<RectTransform>().sizeDelta, first);
        Clean();
    }

    [Fact]
    public void A_fourth_groups_planned_pay_is_reloaded_when_its_schedule_reopens()
    {
        StartWithGroup(3);
        for (int k = 0; k < 4; k++) PlayerPrefs.SetInt("save_week_money[" + k + "]_3", 10000 * (k + 1));
        OpenSchedule();
        Assert.Equal(new[] { 10000, 20000, 30000, 40000 }, schedule_controll.save_week_money);
        Clean();
    }
}
