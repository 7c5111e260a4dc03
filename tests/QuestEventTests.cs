/*
 * Drives the game end to end through its saved-game start and taps on named objects and their
 * scripts, then checks reward flows: quests, the item book, trophies, random office events, the
 * timed gem panel, the daily check-in, mail, the notice board and coupons. Each test seeds
 * PlayerPrefs in the StartSaved callback or straight after it and sets the static gem count. It
 * then opens a window through a helper that calls the same method the main panel's button calls.
 * Finally it taps buttons and reads both PlayerPrefs and the window's own fields. Helpers advance
 * a frame before looking the new clone up by its path, and most tests end by requiring that
 * StandInPlayer logged no exceptions, reporting Errors() if it did.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Game;

public class QuestEventTests
{
    // A saved game after the tutorial that already had today's daily reset, started a second time.
    static void StartSaved(System.Action save = null) => Game.StartSaved(() =>
    {
        // This runs before the caller's own save step, so a caller may still overwrite SavedTime
        // or any other key set here.
        PlayerPrefs.SetString("SavedTime", System.DateTime.Now.ToString());   // today's daily reset is done
        // Tests with nothing extra to save pass no action, so the null-conditional call skips it.
        save?.Invoke();
    });

    // A group "Stars" of the given idols, placed in the office as the OFFICE prefab's setIdolsinOffice places them.
    static void GroupInOffice(params string[] idols)
    {
        PlayerPrefs.SetString("GroupName_0", "Stars");
        Game.Members(0, idols);
        // The office's placement is rerun by hand so the members just written show up without
        // restarting the scene.
        GameObject.Find("Office_Parent/OFFICE(Clone)").GetComponent<setIdolsinOffice>().GetArray();
        StandInPlayer.Frame();
    }

    // The quest window as Main_controll.open_quest opens it.
    static QUEST OpenQuest()
    {
        // Taps the same method the main panel's quest button calls, and the frame lets the window
        // start before its fields are read.
        StandInPlayer.Tap("Main_panel", "Main_controll", "open_quest");
        StandInPlayer.Frame();
        return GameObject.Find("Main_panel/QUEST(Clone)").GetComponent<QUEST>();
    }

    [Fact]
    public void Quest_rewards_pay_gems_raise_the_next_target_and_stay_locked_until_reached()
    {
        // No extra save step, so the quest counters are written after the start and are read only
        // when the window opens.
        StartSaved();
        PlayerPrefs.SetFloat("TQ_0_traineePick_pt", 12);   // 12 of 10 trainees cast
        PlayerPrefs.SetFloat("TQ_1_schedule_pt", 3);       // 3 of 10 schedules
        PlayerPrefs.SetFloat("TQ_0_main_pt", 9);           // one short of the main goal
        PlayerPrefs.SetFloat("DQ_0_schedule_pt", 5);       // today's schedules done
        foreach (string k in new[] { "DQ_1_adWatch_i", "DQ_2_luckybox_i", "DQ_3_acess_i", "DQ_4_playtime_i" })
            PlayerPrefs.SetInt(k, 1);                      // four daily rewards already taken
        // The static gem count is set directly, while the checks read the PlayerPrefs key "alone",
        // which each reward tap is expected to write.
        Money_controll.alone = 100;
        QUEST quest = OpenQuest();

        // Trainee quest 0 is claimable at 12 of 10, quest 1 is not at 3 of 10, and the main goal
        // is not at 9 of 10.
        Assert.True(quest.Tq_Btn[0].interactable);
        Assert.False(quest.Tq_Btn[1].interactable);
        Assert.False(quest.Tq_main_Btn.interactable);
        // Quest_Tq holds 1 while some trainee reward can be taken, and it drops to 0 once none is
        // left.
        Assert.Equal(1, PlayerPrefs.GetInt("Quest_Tq"));

        Tap("Main_panel/QUEST(Clone)", "QUEST", "Btn_Tq_0");
        // Claiming trainee quest 0 pays 10 gems: 100 + 10 = 110.
        Assert.Equal(110, PlayerPrefs.GetInt("alone"));
        Assert.Equal(80f, PlayerPrefs.GetFloat("TQ_0_traineePick_max"));
        // The progress of 12 is kept and only the target moves, from 10 to 80, so the bar reads
        // 12/80 and the button locks again.
        Assert.Equal("12/80", quest.Tq_Bar_t[0].text);
        Assert.False(quest.Tq_Btn[0].interactable);
        Assert.True(quest.Tq_main_Btn.interactable);      // the claim was the tenth step of the main goal

        Tap("Main_panel/QUEST(Clone)", "QUEST", "Btn_Tq_main");
        // The main reward pays 100 gems (110 + 100 = 210), its target rises from 10 to 30, and the
        // reward shown for the next step is 200.
        Assert.Equal(210, PlayerPrefs.GetInt("alone"));
        Assert.Equal(30f, PlayerPrefs.GetFloat("TQ_0_main_max"));
        Assert.Equal("200", quest.Tq_main_reward_text.text);
        Assert.Equal(0, PlayerPrefs.GetInt("Quest_Tq"));

        // Switches to the daily tab, where schedule progress 5 makes reward 0 claimable.
        Tap("Main_panel/QUEST(Clone)", "QUEST", "DailyQuest_Btn");
        Assert.True(quest.Dq_Btn[0].interactable);
        Assert.False(quest.Dq_main_Btn.interactable);
        Tap("Main_panel/QUEST(Clone)", "QUEST", "Btn_Dq_0");
        // The daily schedule reward pays 10 gems (210 + 10 = 220) and marks itself taken with
        // DQ_0_schedule_i = 1.
        Assert.Equal(220, PlayerPrefs.GetInt("alone"));
        Assert.Equal(1, PlayerPrefs.GetInt("DQ_0_schedule_i"));
        Assert.False(quest.Dq_Btn[0].interactable);
        Assert.True(quest.Dq_main_Btn.interactable);       // five of six daily rewards taken
        Tap("Main_panel/QUEST(Clone)", "QUEST", "Btn_Dq_main");
        // The daily main reward pays 250 gems: 220 + 250 = 470.
        Assert.Equal(470, PlayerPrefs.GetInt("alone"));
        Assert.Equal(1, PlayerPrefs.GetInt("DQ_0_main_i"));
        Assert.False(quest.Dq_main_Btn.interactable);
        // Errors() supplies the failure message, so a failing run shows the logged exceptions.
        Assert.True(0 == StandInPlayer.Exceptions, Errors());
    }

    [Fact]
    public void Mended_quest_targets_count_from_the_shown_goal_and_trainee_collections_pay_once()
    {
        // The company level and the access days are written inside the save step, so they are
        // already in place when the game starts.
        StartSaved(() => { PlayerPrefs.SetInt("Company_Lv", 10); PlayerPrefs.SetFloat("TQ_8_GameAcess_pt", 4); });
        // Flagging idols 25, 66, 78 and 80 as collected completes the first trainee collection.
        foreach (int n in new[] { 25, 66, 78, 80 }) PlayerPrefs.SetInt("Quest_Idol_N_" + n, 1);   // the first collection is complete
        Money_controll.alone = 0;
        QUEST quest = OpenQuest();
        // The trainee collection tab is a second script on the same quest window object.
        QUEST_Trainee trainee = quest.GetComponent<QUEST_Trainee>();

        // The company level quest is claimable because level 10 is at or above its current goal.
        Assert.True(quest.Tq_Btn[6].interactable);
        Tap("Main_panel/QUEST(Clone)", "QUEST", "Btn_Tq_6");
        Assert.Equal(15f, PlayerPrefs.GetFloat("TQ_6_companyLv_max"));   // level 10 reached: next goal 15, not 8
        Assert.False(quest.Tq_Btn[6].interactable);
        Assert.False(quest.Tq_Btn[8].interactable);                       // 4 of 5 days

        // Complete_0_i = 1 means complete but not yet paid, and the claim below turns it into 2.
        Assert.Equal(1, PlayerPrefs.GetInt("Complete_0_i"));
        Assert.True(trainee.Quest_Btn_Lv1[0].interactable);
        Assert.False(trainee.Quest_Btn_Lv1[1].interactable);
        Tap("Main_panel/QUEST(Clone)", "QUEST_Trainee", "Btn_Quest_0");
        // The collection pays 20 gems once: 0 + 20 = 20.
        Assert.Equal(20, PlayerPrefs.GetInt("alone"));
        Assert.Equal(2, PlayerPrefs.GetInt("Complete_0_i"));
        Assert.False(trainee.Quest_Btn_Lv1[0].interactable);
        Assert.True(0 == StandInPlayer.Exceptions, Errors());
    }

    // The quest window's item book (slot 3 of the girls' cool hair shows the catalogue's hair 103).
    static QUEST_ITEM OpenItemBook()
    {
        // The item book script sits on the quest window, so its reference is taken before the tab
        // is switched.
        QUEST_ITEM book = OpenQuest().GetComponent<QUEST_ITEM>();
        Tap("Main_panel/QUEST(Clone)", "QUEST", "TraineeBook_Btn");
        return book;
    }

    [Fact]
    public void The_item_book_lights_an_owned_hair_whose_gem_pays_5_once()
    {
        // One owned hair, catalogue number 103, is saved before the start.
        StartSaved(() => { PlayerPrefs.SetInt("NumOfHair", 1); PlayerPrefs.SetInt("MyHair_0", 103); });
        Money_controll.alone = 0;
        QUEST_ITEM book = OpenItemBook();
        // An owned slot is drawn white and slot 4, which is not owned, is not.
        Assert.Equal(Color.white, book.W_HAIR_COOL[3].color);
        Assert.NotEqual(Color.white, book.W_HAIR_COOL[4].color);
        // The gem is a child object under QUESTGEM/W_HAIR_COOL/3, and its GetGem pays 5 gems,
        // writes W_HAIR_COOL3 = 1 and removes itself.
        StandInPlayer.Tap("QUESTGEM/W_HAIR_COOL/3", "QUESTGEM", "GetGem");
        StandInPlayer.Frame();
        Assert.Equal(5, PlayerPrefs.GetInt("alone"));
        Assert.Equal(1, PlayerPrefs.GetInt("W_HAIR_COOL3"));
        Assert.Null(GameObject.Find("QUESTGEM/W_HAIR_COOL/3"));

        // Closing and reopening the book rebuilds it from PlayerPrefs, so the W_HAIR_COOL3 flag
        // alone decides whether the gem returns.
        Tap("Main_panel/QUEST(Clone)", "QUEST", "ExitBtn");
        StandInPlayer.Frame();
        OpenItemBook();
        Assert.Null(GameObject.Find("QUESTGEM/W_HAIR_COOL/3"));           // claimed: no gem the second time
        Assert.True(0 == StandInPlayer.Exceptions, Errors());
    }

    [Fact]
    public void Trophy_window_lists_the_saved_trophies_and_a_deleted_one_closes_the_gap()
    {
        StartSaved(() =>
        {
            // Three trophies are saved as slash-separated entries TrophyInfo0 to TrophyInfo2, and
            // the second one has one field fewer than the others.
            PlayerPrefs.SetInt("NumofTrophy", 3);
            PlayerPrefs.SetString("TrophyInfo0", "0/1/1/1/3/Stars/5");
            PlayerPrefs.SetString("TrophyInfo1", "1/2/7/2/12/Stars");
            PlayerPrefs.SetString("TrophyInfo2", "0/0/2/3/9/Stars/7");
        });
        // Run(0.1f) gives the trophy window time to open and lay out one Trophy object per saved
        // entry.
        Tap("Trophy_btn(Clone)", "Trophy_btn", "TrophyBtn");              // the office's trophy button
        StandInPlayer.Run(0.1f);
        Trophy_controll window = GameObject.Find("Main_panel/Trophy_window(Clone)").GetComponent<Trophy_controll>();
        Assert.Equal("3", window.NumofTrophy_t.text);
        Assert.Equal("t585_5 : t594_5 1t462_5 t587_5", GameObject.Find("Trophy/0").GetComponent<Trophy>().Title_t.text);   // sports day, gold
        // The info line is built from the second entry's numbers and its group name.
        Assert.Equal("2t389_5 12t390_5 : Stars", GameObject.Find("Trophy/1").GetComponent<Trophy>().Info_t.text);

        // Without TrophyDeleteAsk_i the first tap only opens a confirmation window and the count
        // stays 3.
        Tap("Trophy/1", "Trophy", "ReallyExpulsion_notice");               // asks first
        Assert.NotNull(GameObject.Find("Main_panel/ReallyExpulsion(Clone)"));
        Assert.Equal(3, PlayerPrefs.GetInt("NumofTrophy"));

        PlayerPrefs.SetInt("TrophyDeleteAsk_i", 1);                        // "don't ask again"
        // With TrophyDeleteAsk_i = 1 the same tap deletes the entry at once.
        Tap("Trophy/1", "Trophy", "ReallyExpulsion_notice");
        StandInPlayer.Frame();
        Assert.Equal(2, PlayerPrefs.GetInt("NumofTrophy"));
        // Entries after the deleted one move down by one: the old TrophyInfo2 becomes TrophyInfo1
        // and the last key is emptied, so NumofTrophy goes from 3 to 2.
        Assert.Equal("0/0/2/3/9/Stars/7", PlayerPrefs.GetString("TrophyInfo1"));
        Assert.Equal("", PlayerPrefs.GetString("TrophyInfo2"));
        Assert.Equal("2", window.NumofTrophy_t.text);
        // The window also removes the deleted object, leaving two children under its parent.
        Assert.Equal(2, window.Parent.transform.childCount);
        Assert.True(0 == StandInPlayer.Exceptions, Errors());
    }

    // Runs the controller's random event check until it opens the event window.
    static Event RollEvent(string check)
    {
        // The event checks are random, so the check is repeated up to 3000 times until an EVENT
        // clone exists; if none appears, the lookup below finds nothing and the test fails with an
        // exception there.
        for (int i = 0; i < 3000 && !GameObject.Find("EVENT(Clone)"); i++) StandInPlayer.Tap("Main_panel", "Event_controller", check);
        StandInPlayer.Frame();
        return GameObject.Find("Money_panel/EVENT(Clone)").GetComponent<Event>();
    }

    [Fact]
    public void Office_events_open_their_own_story_and_the_answer_pays_or_charges_the_right_wallet()
    {
        // Idol 21 gets a special hair and passion 50 before the start, so the idol's own event can
        // pick them up.
        StartSaved(() => { PlayerPrefs.SetString("IdolSpHair21", "Sh_co_1"); PlayerPrefs.SetFloat("Me_Idol_Passion_21", 50); });
        GroupInOffice("21");
        Money_controll.alone = 1500;
        // living is a long, since 7,000,000,000 does not fit in an int.
        Money_controll.living = 7000000000;

        Event ev = RollEvent("EventFromIdol");                             // idol 21's one-time event
        Assert.Equal(51, Event.Event_N);
        // eventFromIdol_51 = 1 marks the idol event as used, so it is not offered again.
        Assert.Equal(1, PlayerPrefs.GetInt("eventFromIdol_51"));
        Assert.StartsWith("Stage021t996_", ev.Content_t.text);
        Assert.Equal("Sh_co_1_b", ev.SpHair_1.sprite.name);              // EventType 1 draws the special hair on its own layer
        Assert.Null(ev.SpHair.sprite);
        Tap("Money_panel/EVENT(Clone)", "Event", "Ok_Btn");
        // Answering OK pays 5 gems: 1500 + 5 = 1505.
        Assert.Equal(1505, PlayerPrefs.GetInt("alone"));
        Tap("Money_panel/EVENT(Clone)", "Event", "ExitBtn");
        StandInPlayer.Frame();
        Tap("NewTopic(Clone)", "NewTopic", "ExitBtn");                     // the topic event 51 opens holds events off until closed, and pays 50
        StandInPlayer.Frame();
        // Closing the topic pays 50 more: 1505 + 50 = 1555.
        Assert.Equal(1555, PlayerPrefs.GetInt("alone"));

        ev = RollEvent("EventFromAlbum");                                  // the paid article, 1000 gems
        Assert.Equal(44, Event.Event_N);
        Assert.Equal("1,000", ev.Price_t.text);
        Tap("Money_panel/EVENT(Clone)", "Event", "Yes_Btn");
        // Accepting the article costs 1000 gems (1555 − 1000 = 555) and leaves living untouched.
        Assert.Equal(555, PlayerPrefs.GetInt("alone"));
        Assert.Equal("7000000000", PlayerPrefs.GetString("living_text"));
        Tap("Money_panel/EVENT(Clone)", "Event", "ExitBtn");
        StandInPlayer.Frame();

        ev = RollEvent("EventFromAlbum");
        // The same article again needs 1000 gems but only 555 remain, so nothing is charged and
        // the offer to watch an ad follows.
        Tap("Money_panel/EVENT(Clone)", "Event", "Yes_Btn");               // 555 gems are not enough
        Assert.Equal(555, PlayerPrefs.GetInt("alone"));
        StandInPlayer.Frame();                                             // offers to accept by watching an ad
        // The ad path is taken only with the network reported reachable.
        StandInPlayer.Reachability = NetworkReachability.ReachableViaLocalAreaNetwork;
        Tap("Money_panel/NOTIFICATION_AD(Clone)", "NOTIFICATION_AD", "AD_btn");
        // One second lets the ad finish and the event accept without charging gems.
        StandInPlayer.Run(1);
        Assert.Equal(555, PlayerPrefs.GetInt("alone"));
        Assert.StartsWith("Starst877_", ev.Content_t.text);               // accepted: the group's fans +3%
        Assert.Null(GameObject.Find("NOTIFICATION_AD(Clone)"));
        Tap("Money_panel/EVENT(Clone)", "Event", "ExitBtn");
        StandInPlayer.Frame();

        RollEvent("EventFromAlbum");
        float passion = PlayerPrefs.GetFloat("Me_Idol_Passion_21");
        // Declining charges no gems and lowers each member's passion by 10 from the value read
        // just before.
        Tap("Money_panel/EVENT(Clone)", "Event", "NO_Btn");                // declined: the members lose 10 passion
        Assert.Equal(passion - 10, PlayerPrefs.GetFloat("Me_Idol_Passion_21"));
        Assert.Equal(555, PlayerPrefs.GetInt("alone"));
        Assert.True(0 == StandInPlayer.Exceptions, Errors());
    }

    [Fact]
    public void The_timed_gem_panel_pays_a_stage_when_its_countdown_ends_and_a_holiday_token_adds_a_point()
    {
        // The save starts the panel at its first stage with 30 seconds left.
        StartSaved(() => { PlayerPrefs.SetInt("time_first_check", 1); PlayerPrefs.SetInt("event_time", 30); PlayerPrefs.SetInt("fill_int", 3570); });
        Money_controll.alone = 0;
        event_time_quest panel = GameObject.Find("event_time_quest").GetComponent<event_time_quest>();   // the main screen's timed reward panel
        Assert.False(panel.btn_get.GetComponent<Button>().enabled);      // 30 s left when the main scene loaded
        Assert.Equal(0, PlayerPrefs.GetInt("alone"));
        StandInPlayer.Run(30);
        // Once the 30 s have run out, time_first_check moves to 2 and the claim button is turned
        // on.
        Assert.Equal(2, PlayerPrefs.GetInt("time_first_check"));
        Assert.True(panel.btn_get.GetComponent<Button>().enabled);
        Tap("event_time_quest", "event_time_quest", "btn_click");
        // The stage pays 50 gems, _how_num counts one claim and the next stage shows 100 gems.
        Assert.Equal(50, PlayerPrefs.GetInt("alone"));
        Assert.Equal(1, PlayerPrefs.GetInt("_how_num"));
        Assert.Equal("100", panel.gem.text);
        StandInPlayer.Run(2);
        Assert.False(panel.btn_get.GetComponent<Button>().enabled);   // the 2-hour stage runs
        // Two seconds into the next stage, event_time lies between 7190 and 7199, so its countdown
        // started near 7200 s.
        Assert.InRange(PlayerPrefs.GetInt("event_time"), 7190, 7199);

        while (!GameObject.Find("event_new_year(Clone)")) StandInPlayer.Frame();   // the token week_event_controll drops every 35 s, for 5 s
        Tap("event_panel/event_new_year(Clone)", "event_new_year", "_click");
        StandInPlayer.Frame();
        // Tapping the holiday token adds one point and removes the token.
        Assert.Equal(1, PlayerPrefs.GetInt("x_mas_point"));
        Assert.Null(GameObject.Find("event_new_year(Clone)"));
        Assert.True(0 == StandInPlayer.Exceptions, Errors());
    }

    [Fact]
    public void The_daily_check_in_opens_on_a_new_day_and_pays_growing_gems_then_a_gacha_idol_on_day_7()
    {
        // Five days are already checked in and four access days counted, so today's check-in is
        // day 6 and day 5 of the access quest.
        StartSaved(() => { PlayerPrefs.SetInt("AttendanceCheck_N", 5); PlayerPrefs.SetInt("AloneLv", 5); PlayerPrefs.SetFloat("TQ_8_GameAcess_pt", 4); });
        Money_controll.alone = 0;
        ATTENDANCE window = CheckInNextDay();
        Tap("Money_panel/ATTENDANCE(Clone)", "ATTENDANCE", "GetBtn");
        Assert.Equal(60, PlayerPrefs.GetInt("alone"));                     // sixth day: 6 x 10
        Assert.Equal(6, PlayerPrefs.GetInt("AttendanceCheck_N"));
        Assert.Equal(22, notification_controll.notifi_N);
        // After a claim the window's OK button is locked for the rest of the day.
        Assert.False(window.OkBtn.interactable);
        Assert.Equal(1, PlayerPrefs.GetInt("Quest_Tq"));                   // the 5-day access quest is reached
        Tap("Money_panel/ATTENDANCE(Clone)", "ATTENDANCE", "ExitBtn");
        StandInPlayer.Run(4);                                              // the notice closes
        CallTime.GetNetworkTime();                                         // later the same day: no window
        Assert.Null(GameObject.Find("ATTENDANCE(Clone)"));
        Assert.True(0 == StandInPlayer.Exceptions, Errors());

        // Moving SavedTime back a day again makes the same check open day 7.
        CheckInNextDay();
        Tap("Money_panel/ATTENDANCE(Clone)", "ATTENDANCE", "GetBtn");
        // Day 7 pays no gems, so the count stays at 60.
        Assert.Equal(60, PlayerPrefs.GetInt("alone"));
        Assert.Equal(1, PlayerPrefs.GetInt("NumofTrainees"));              // day 7: an A-rank trainee instead
        int idol = int.Parse(PlayerPrefs.GetString("Trainee_Numbers_0"));
        Assert.InRange(idol, 110, 129);
        // Six seconds let the trainee result card open.
        StandInPlayer.Run(6);
        Assert.NotNull(GameObject.Find("Money_panel/ResultCard_trainee(Clone)"));
    }

    // The game's daily time check on the day after the last play (the device clock, offline) opens the check-in.
    static ATTENDANCE CheckInNextDay()
    {
        // Setting SavedTime to a day before now makes the next time check see a new day.
        PlayerPrefs.SetString("SavedTime", System.DateTime.Now.AddDays(-1).ToString());
        CallTime.GetNetworkTime();
        StandInPlayer.Frame();
        return GameObject.Find("Money_panel/ATTENDANCE(Clone)").GetComponent<ATTENDANCE>();
    }

    [Fact]
    public void The_mail_pays_its_200_gems_once_and_the_notice_board_gives_each_free_special_hair_once()
    {
        StartSaved();
        Money_controll.alone = 0;
        Main_controll main = GameObject.Find("Main_panel").GetComponent<Main_controll>();
        Assert.True(main.MailNotice.activeSelf);                           // Mail_14 not yet taken
        mail_text mail = OpenMail();
        Assert.Equal("200", mail.Gem_t.text);
        // Tapping the mail entry selects it before its award is taken.
        Tap("Mail_0", "mails", "mails_Btn");
        Tap("Main_panel/MAIL(Clone)", "mail_text", "GetAwards");
        StandInPlayer.Frame();
        // The mail pays 200 gems once, writes Mail_14 = 1, hides the main panel's mail notice and
        // shows "-" for the gem amount.
        Assert.Equal(200, PlayerPrefs.GetInt("alone"));
        Assert.Equal(1, PlayerPrefs.GetInt("Mail_14"));
        Assert.False(main.MailNotice.activeSelf);
        Assert.Equal("-", mail.Gem_t.text);
        Tap("Main_panel/MAIL(Clone)", "mail_text", "btn_exit");
        StandInPlayer.Frame();
        mail = OpenMail();
        // After reopening, the taken mail is no longer listed.
        Assert.Null(GameObject.Find("Mail_0"));
        Tap("Main_panel/MAIL(Clone)", "mail_text", "GetAwards");          // nothing left to take
        Assert.Equal(200, PlayerPrefs.GetInt("alone"));

        // open_notice is called as a static method, not through a tap.
        Main_controll.open_notice();
        StandInPlayer.Frame();
        notice_controll notice = GameObject.Find("Money_panel/NOTICE(Clone)").GetComponent<notice_controll>();
        Assert.True(notice.AppleBtn.interactable);
        Tap("Money_panel/NOTICE(Clone)", "notice_controll", "GetAppleHair");
        Tap("Money_panel/NOTICE(Clone)", "notice_controll", "Get10ManHairBand");
        Assert.Equal(2, PlayerPrefs.GetInt("NumOfSHair"));
        // Each free special hair is added at the next slot in order: hair 11 in slot 0 and hair 13
        // in slot 1, with NumOfSHair counting 2.
        Assert.Equal(11, PlayerPrefs.GetInt("MySHair_0"));
        Assert.Equal(13, PlayerPrefs.GetInt("MySHair_1"));
        Assert.False(notice.AppleBtn.interactable);
        Assert.False(notice.ManhairBandBtn.interactable);
        Assert.NotNull(GameObject.Find("Money_panel/SanginResultCard(Clone)"));
        // A second tap once the hair is owned adds nothing, so the count stays 2.
        Tap("Money_panel/NOTICE(Clone)", "notice_controll", "GetAppleHair");
        Assert.Equal(2, PlayerPrefs.GetInt("NumOfSHair"));
        Assert.True(0 == StandInPlayer.Exceptions, Errors());
    }

    static mail_text OpenMail()
    {
        StandInPlayer.Tap("Main_panel", "Main_controll", "open_mail2");
        // A tenth of a second lets the mail window open and list its entries before it is looked
        // up.
        StandInPlayer.Run(0.1f);
        return GameObject.Find("Main_panel/MAIL(Clone)").GetComponent<mail_text>();
    }

    // The coupon window opened from the settings window, with the code typed in.
    static void EnterCoupon(string code)
    {
        // Settings is opened only when no SETTING clone exists, so repeated calls reuse the open
        // window.
        if (!GameObject.Find("SETTING(Clone)"))
        {
            StandInPlayer.Tap("Main_panel", "Main_controll", "open_setting");
            StandInPlayer.Frame();
        }
        StandInPlayer.Tap("Money_panel/SETTING(Clone)", "setting_controll", "btn_Counpon");
        StandInPlayer.Frame();
        // The code is written into the input field directly before OK is tapped.
        GameObject.Find("SETTING(Clone)/_parent/COUPON(Clone)").GetComponent<coupon_controll>().Coupon_Number.text = code;
        StandInPlayer.Tap("SETTING(Clone)/_parent/COUPON(Clone)", "coupon_controll", "btn_okey");
        StandInPlayer.Frame();
    }

    [Fact]
    public void The_built_in_coupon_pays_once_and_an_unknown_code_is_refused()
    {
        StartSaved();
        Money_controll.alone = 0;
        EnterCoupon(Main_controll.key3);
        // The built-in code pays 50 gems and stores 1 under a PlayerPrefs key named after the code
        // itself.
        Assert.Equal(50, PlayerPrefs.GetInt("alone"));
        Assert.Equal(1, PlayerPrefs.GetInt(Main_controll.key3));
        Assert.Equal(5, notification_controll.notifi_N);
        Assert.Null(GameObject.Find("COUPON(Clone)"));

        EnterCoupon(Main_controll.key3);                                   // used
        Assert.Equal(50, PlayerPrefs.GetInt("alone"));
        // Each outcome raises its own notification number: 5 after a grant, 3 for a used code and
        // 4 for an unknown one.
        Assert.Equal(3, notification_controll.notifi_N);
        EnterCoupon("NOT-A-CODE");                                         // no coupon server answers: invalid
        Assert.Equal(4, notification_controll.notifi_N);
        Assert.Equal(50, PlayerPrefs.GetInt("alone"));
        Assert.True(0 == StandInPlayer.Exceptions, Errors());
    }

    [Fact]
    public void A_code_the_coupon_server_knows_pays_once_and_its_second_use_is_refused()
    {
        // The server lives only inside this using block and is disposed when the test ends.
        using (new StandInServer())
        {
            StartSaved();
            Money_controll.alone = 0;
            EnterCoupon("GEMS-100-TEST");
            // The server's code pays 100 gems once, with the same notification numbers as the
            // built-in code.
            Assert.Equal(100, PlayerPrefs.GetInt("alone"));
            Assert.Equal(5, notification_controll.notifi_N);
            EnterCoupon("GEMS-100-TEST");                                  // used
            Assert.Equal(3, notification_controll.notifi_N);
            EnterCoupon("NOT-A-CODE");                                     // the server knows no such code
            Assert.Equal(4, notification_controll.notifi_N);
            Assert.Equal(100, PlayerPrefs.GetInt("alone"));
            Assert.True(0 == StandInPlayer.Exceptions, Errors());
        }
    }

    [Fact]
    public void A_package_coupon_gives_1000_gems_and_the_hairs_and_clothes_226_to_235_and_closes_the_window()
    {
        using (new StandInServer())
        {
            StartSaved(() =>
            {
                Game.Members(0, "3");
                // Idol 12 is put on hair 226 inside the save step, so the package's hair 226
                // arrives while that hair is already worn.
                Game.Members(1, "7", "12");                            // a larger second group; idol 12 wears hair 226
                PlayerPrefs.SetString("IdolHair12", PlayerPrefs.GetString("Hair_N_226_HairID"));
            });
            // The expected cute total is the idol's saved value plus hair 226's bonus added once.
            long cute = long.Parse(PlayerPrefs.GetString("Char_N_12_cute")) + MainPlayerprefs.BHD_cute[226];
            Money_controll.alone = 0;
            EnterCoupon("PACKAGE-TEST");
            Assert.Equal(cute, long.Parse(PlayerPrefs.GetString("Char_N_12_cute")));   // the second hair 226 is a duplicate
            Assert.Equal(1000, PlayerPrefs.GetInt("alone"));
            // The package gives ten hairs numbered 226 to 235, with 226 in the first slot, and the
            // clothes 226 to 235, with 235 in the last of ten slots.
            Assert.Equal(10, PlayerPrefs.GetInt("NumOfHair"));
            Assert.Equal(226, PlayerPrefs.GetInt("MyHair_0"));
            Assert.Equal(235, PlayerPrefs.GetInt("MyClo_9"));
            Assert.Equal(5, notification_controll.notifi_N);
            Assert.Null(GameObject.Find("COUPON(Clone)"));
            Assert.True(0 == StandInPlayer.Exceptions, Errors());
        }
    }

    [Fact]
    public void A_quest_reward_before_its_goal_takes_no_click()
    {
        StartSaved();
        Money_controll.alone = 100;
        OpenQuest();
        // With 0 of 10 trainees cast the button is not interactable, so the tap is refused and
        // logged instead of paying.
        Tap("Main_panel/QUEST(Clone)/Tq_Btn_0", "QUEST", "Btn_Tq_0");   // 0 of 10 trainees cast
        Assert.Equal(100, Money_controll.alone);
        Assert.Contains("Tap refused: Main_panel/QUEST(Clone)/Tq_Btn_0 is not interactable", StandInPlayer.Log);
    }
}
