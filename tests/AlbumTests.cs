using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Game;

public class AlbumTests
{
    /// <summary>
    /// The root name of the instantiated PRODUCING screen; the member-slot paths the tests tap lie
    /// below it.
    /// </summary>
    const string P = "PRODUCING(Clone)";

    // A saved game after the tutorial, in English: group 0 "Stars" with idols 3, 7 and 12, then its second start
    // with the office the scene opens (and the scripts its prefab carries). more adds to the save.
    static void StartSaved(long money, Action more = null)
    {
        // Qualified because this class's own StartSaved hides the Game method of that name that
        // the using static import brings in.
        Game.StartSaved(() =>
        {
            PlayerPrefs.SetString("lang_int", "2");
            Game.Group(0, "Stars", "3", "7", "12");
            Game.RoomLevels();
            // The money is saved as a decimal string; the tests later compare
            // Money_controll.living against this amount.
            PlayerPrefs.SetString("living_text", money.ToString());
            more?.Invoke();
        });
        // One second of game time runs before any tap, so the scene has started when the test
        // begins pressing buttons.
        StandInPlayer.Run(1);
    }

    // The PRODUCING screen and the member cards it lays out.
    static Producing_controll OpenProducing()
    {
        Tap("Main_panel", "Main_controll", "open_Producing2");
        // A tenth of a second passes so the opened screen is there before GameObject.Find looks
        // for it by name.
        StandInPlayer.Run(0.1f);
        return GameObject.Find(P).GetComponent<Producing_controll>();
    }

    // The title (the default one), topic slot n and a concept, as the player picks them.
    static void PickTitleTopicConcept(int topicSlot, string concept)
    {
        Tap(P, "Producing_controll", "open_title");
        // One frame passes between opening each picker and tapping in it, so the picker's clone
        // can be found.
        StandInPlayer.Frame();
        Tap("ALBUM_TITLE(Clone)", "album_title_controll", "btn_okey");
        Tap(P, "Producing_controll", "open_topic");
        StandInPlayer.Frame();
        Tap("TOPIC(Clone)", "topic_pick_controll", "topic_select_" + topicSlot);
        Tap(P, "Producing_controll", "btn_concept_" + concept);
    }

    // The best-idol teacher cards of a step (0 vocal, 1 dance, 2 lyrics, 3 composition), chosen.
    static void PickIdolTeachers(params string[] rows)
    {
        // A frame runs before the cards are tapped, so the step's teacher cards are laid out.
        StandInPlayer.Frame();
        foreach (string row in rows) Tap(row, "produce_Idol_T", "SelectBtn");
    }

    static Text Notice()
    {
        // The component is taken first and a frame is run before its text is returned, so the
        // caller reads the text as it stands after that frame.
        notification_controll notice = GameObject.Find("Main_panel/NOTIFICATION(Clone)").GetComponent<notification_controll>();
        StandInPlayer.Frame();
        return notice.notifi_T;
    }

    [Fact]
    public void Producing_an_album_saves_members_teachers_and_budget_and_records_for_sixty_seconds()
    {
        StartSaved(100000000);
        Producing_controll producing = OpenProducing();
        PickTitleTopicConcept(0, "PRETTY");                        // topic 0 has no story with PRETTY: straight on
        Tap(P + "/Idol_Parent/IdolMember/0/3", "produce_member", "CheckIdol");
        Tap(P + "/Idol_Parent/IdolMember/1/7", "produce_member", "CheckIdol");
        // Two members are chosen here; step 1 also needs the title, topic and concept picked
        // before, as the second test shows.
        Tap(P, "Producing_controll", "btn_next1_controll");
        Assert.True(producing.panel_step2.activeSelf);
        PickIdolTeachers("VocalT_p/Idol_T/0", "DanceT_p/Idol_T/1");
        Tap(P, "Producing_controll", "btn_next2_controll");
        PickIdolTeachers("LyricT_p/Idol_T/2", "CompT_p/Idol_T/3");
        Tap(P, "Producing_controll", "btn_next3_controll");
        StandInPlayer.Frame();
        // The concept screen that step 3 opens is confirmed before the last step starts the
        // recording.
        Tap("PRODU_CONCEPT(Clone)", "produ_concept_cotroll", "btn_okey");
        Tap(P, "Producing_controll", "btn_next4_controll");
        StandInPlayer.Frame();

        Assert.Null(GameObject.Find(P));
        Assert.Equal(1, PlayerPrefs.GetInt("ProducingNow"));
        Assert.Equal(59, PlayerPrefs.GetInt("Producing_Sec"));   // saved as 60, the main screen counts its first second at once
        Assert.Equal(2, PlayerPrefs.GetInt("NumofProduce"));
        Assert.Equal("3", PlayerPrefs.GetString("ProduceIdolNumbers_0"));
        Assert.Equal("7", PlayerPrefs.GetString("ProduceIdolNumbers_1"));
        Assert.Equal("PRETTY", PlayerPrefs.GetString("concetp_string"));
        Assert.NotEqual("PRETTY", PlayerPrefs.GetString("sub_concept"));
        // Each idol teacher costs 50,000: four give 200,000 here, and two give 100,000 in the next
        // test.
        Assert.Equal("200000", PlayerPrefs.GetString("budget_total_string"));   // four idol teachers
        Assert.Equal(100000000, Money_controll.living);                            // paid out of the takings

        // Sixty-one seconds cover the 59 left on the counter, after which the recording is done
        // and the stage moves to 2.
        StandInPlayer.Run(61);
        Assert.Equal(2, PlayerPrefs.GetInt("ProducingNow"));
        Assert.True(StandInPlayer.Exceptions == 0, Errors());
    }

    [Fact]
    public void Producing_refuses_to_go_on_without_a_title_and_when_the_budget_is_more_than_the_money()
    {
        StartSaved(50000);
        Producing_controll producing = OpenProducing();
        Tap(P + "/Idol_Parent/IdolMember/0/3", "produce_member", "CheckIdol");
        Tap(P, "Producing_controll", "btn_next1_controll");
        // Only a member was chosen, with no title, so the refusal is Text(220).
        Assert.Equal(Text(220), Notice().text);
        Assert.True(producing.panel_step1.activeSelf);
        // Four seconds of game time pass before the second attempt.
        StandInPlayer.Run(4);

        PickTitleTopicConcept(0, "PRETTY");
        Tap(P, "Producing_controll", "btn_next1_controll");
        PickIdolTeachers("VocalT_p/Idol_T/0", "DanceT_p/Idol_T/1");     // 100,000 of budget for 50,000 of money
        Tap(P, "Producing_controll", "btn_next2_controll");
        Assert.Equal(Text(100), Notice().text);
        Assert.True(producing.panel_step2.activeSelf);
        // A refused step saves no production stage at all.
        Assert.False(PlayerPrefs.HasKey("ProducingNow"));
        Assert.True(StandInPlayer.Exceptions == 0, Errors());
    }

    // What a finished production leaves in the save: members 3, 7 and 12, CUTE with COOL on topic 29, the default
    // title and four idol teachers' budget, the recording done.
    static void Produced()
    {
        // Stage 2: recorded and waiting to be released.
        PlayerPrefs.SetInt("ProducingNow", 2);
        PlayerPrefs.SetInt("NumofProduce", 3);
        string[] members = { "3", "7", "12" };
        for (int i = 0; i < members.Length; i++) PlayerPrefs.SetString("ProduceIdolNumbers_" + i, members[i]);
        foreach (string k in new[] { "vocal_Sco", "dance_Sco", "lyr_Sco", "com_Sco" }) PlayerPrefs.SetString(k, "55");
        foreach (string k in new[] { "vocal_Sco_av", "Dance_p", "Vera_p", "com_Sco_av" }) PlayerPrefs.SetString(k, "18");
        foreach (string k in new[] { "COOL_Sco", "CUTE_Sco", "PRETTY_Sco", "SEXY_Sco" }) PlayerPrefs.SetInt(k, 30);
        PlayerPrefs.SetString("concetp_string", "CUTE");
        PlayerPrefs.SetString("sub_concept", "COOL");
        PlayerPrefs.SetInt("topic_select_N", 29);
        PlayerPrefs.SetString("title_text", "Summer");
        // The result screen later shows this budget negated as the production cost, -200,000.
        PlayerPrefs.SetString("budget_total_string", "200000");
        PlayerPrefs.SetFloat("pro_buff", 0f);
    }

    [Fact]
    public void Releasing_grades_the_album_takes_pre_orders_sells_for_ten_minutes_and_books_the_profit()
    {
        StartSaved(100000000, Produced);
        int gems = Money_controll.alone;
        Tap("Main_panel", "Main_controll", "open_Producing2");
        const string Done = "Main_panel/PRODUCING_DONE(Clone)";
        StandInPlayer.Frame();
        album_completion_controll grades = GameObject.Find(Done).GetComponent<album_completion_controll>();
        Assert.Equal(3, GameObject.Find(Done + "/IdolParent").transform.childCount);   // the members' figures
        Assert.Equal("F-", grades.ability_Sco_T[2].text);     // vocal average 18
        Assert.Equal("F+", grades.ability_Sco_T[5].text);     // cute 30
        Assert.Equal("360", PlayerPrefs.GetString("journal_string"));

        Tap(Done, "album_completion_controll", "btn_exit");    // topic 29 sung CUTE finds topic 22
        StandInPlayer.Frame();
        Assert.Equal(2, PlayerPrefs.GetInt("album_N0"));
        Assert.Equal(22, PlayerPrefs.GetInt("TopicList_4"));
        Assert.Equal(5, PlayerPrefs.GetInt("concept_count"));
        Tap("NewTopic(Clone)", "NewTopic", "ExitBtn");
        // Closing the new-topic screen adds 50 to alone, read here from the save rather than from
        // Money_controll.alone.
        Assert.Equal(gems + 50, PlayerPrefs.GetInt("alone"));

        StandInPlayer.Run(5);                                   // the notice closes and the sale opens
        Assert.Equal(3, PlayerPrefs.GetInt("ProducingNow"));
        const string Sell = "_Album_sell/Album_sell(Clone)";
        album_sell_controll sale = GameObject.Find(Sell).GetComponent<album_sell_controll>();
        // Pre-orders are taken for sixty-one seconds of game time before the sale button shows.
        StandInPlayer.Run(61);
        Assert.True(sale.btn_sale_GO.activeSelf);
        Assert.True(long.Parse(PlayerPrefs.GetString("pre_record_sales_text_string")) > 0);

        Tap(Sell, "album_sell_controll", "album_sell_go");
        // Ten minutes of selling plus one second, so the sale has ended before album_set is read.
        StandInPlayer.Run(601);
        Assert.Equal(3, PlayerPrefs.GetInt("album_set"));
        Assert.True(long.Parse(PlayerPrefs.GetString("Music_sales_string_long")) > 0);

        Tap(Sell, "album_sell_controll", "sell_end");
        StandInPlayer.Frame();
        produ_result_controll result = GameObject.Find("Main_panel/PRODU_RESULT(Clone)").GetComponent<produ_result_controll>();
        Assert.StartsWith("-200,000", result.prodution_cost_long_text.text);
        long money = Money_controll.living;
        Tap("PRODU_RESULT(Clone)", "produ_result_controll", "exit");
        // Exit books real_totla_profit: the money before exit plus that profit is the new amount,
        // and the same number is saved as TotalProfit.
        Assert.Equal(money + result.real_totla_profit, Money_controll.living);
        Assert.Equal(result.real_totla_profit.ToString(), PlayerPrefs.GetString("TotalProfit"));
        Assert.Equal(0, PlayerPrefs.GetInt("ProducingNow"));
        // The topic just used, 29 from Produced, is kept as the previous topic.
        Assert.Equal(29, PlayerPrefs.GetInt("Before_topic"));
        Assert.True(StandInPlayer.Exceptions == 0, Errors());
    }

    [Fact]
    public void A_second_album_adds_only_its_own_sales_to_the_company_keeps_both_milestones_and_clears_the_concept_scores()
    {
        StartSaved(100000000, () =>
        {
            PlayerPrefs.SetString("all_RS_0", "500000");          // the first album's sales
            PlayerPrefs.SetString("CompanyTotalRS", "500000");
        });
        // These statics stand for what a finished sale counted; they are set after the game starts
        // and before the result screen is made.
        album_sell_controll.all_RS = 1000000;                     // what this album's sale counted
        album_sell_controll.all_MS = 0;
        album_sell_controll.all_YV = 0;
        Producing_controll.COOL_Sco = 30;
        // The result screen is made directly instead of through a sale, and it is put under
        // Main_panel, where the first test finds it.
        UnityEngine.Object.Instantiate(Resources.Load<GameObject>("Prefab/PRODU_RESULT"))   // the result screen that the sale's end opens
            .transform.SetParent(GameObject.Find("Main_panel").transform);
        // After one frame the screen has added this sale: the 500,000 already saved plus 1,000,000
        // gives 1,500,000 in both totals.
        StandInPlayer.Frame();
        Assert.Equal("1500000", PlayerPrefs.GetString("all_RS_0"));
        Assert.Equal("1500000", PlayerPrefs.GetString("CompanyTotalRS"));

        Tap("PRODU_RESULT(Clone)", "produ_result_controll", "exit");
        string history = PlayerPrefs.GetString("CompanyHistory_st");
        Assert.Contains("]=4", history);                         // 100,000 sold
        Assert.Contains("]=5", history);                         // 1,000,000 sold
        // Closing the result screen set COOL_Sco, 30 before, back to 0.
        Assert.Equal(0, Producing_controll.COOL_Sco);
        Assert.True(StandInPlayer.Exceptions == 0, Errors());
    }
}
