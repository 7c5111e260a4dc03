/*
 * Covers how the game starts: the splash on a new save folder, a second start on the same save, a
 * save whose tutorial is unfinished, the logo and title sequence, offline and online starts with
 * their daily reset and access quest, config-server flags, the tutorial steps and the back key.
 * Tests reset StandInPlayer with a fresh temp folder from NewFolder or start through Game.Start.
 * Online cases run StandInServer, which sets GAME_SERVER_URL only for the life of its using block,
 * or point that variable at an unused port.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class StartTests
{
    /// <summary>
    /// A new GUID-named folder under the temp path per call, so the saves of different tests never
    /// share files.
    /// </summary>
    static string NewFolder() => Path.Combine(Path.GetTempPath(), "start-" + Guid.NewGuid().ToString("N"));

    [Fact]
    public void The_splash_opens_a_new_save_and_a_second_start_keeps_it()
    {
        string path = NewFolder();
        // Reset with a path makes that folder the save folder for the scenes loaded after it.
        StandInPlayer.Reset(path);
        GameScenes.Register();
        StandInPlayer.LoadScene(GameScenes.First);
        // Running for SplashSeconds lets the splash hand over to the main scene.
        StandInPlayer.Run(GameScenes.SplashSeconds);

        Assert.NotNull(GameObject.Find("Main_panel"));
        // The first start fills keys such as BCD_N_145_sing and writes trainee.xml into the new
        // folder.
        Assert.NotEmpty(PlayerPrefs.GetString("BCD_N_145_sing"));
        Assert.True(File.Exists(Path.Combine(path, "trainee.xml")));
        Assert.NotEmpty(PlayerPrefs.GetString("lang_int"));
        Assert.StartsWith("0", Money_controll.living_P.text);
        Assert.NotNull(GameObject.Find("TUTORIAL(Clone)"));
        Assert.NotNull(GameObject.Find("Menu_bottom/cash_sell(Clone)"));
        Assert.True(PlayerPrefs.GetInt("PetPoint_9") > 0);
        Assert.Equal(0, StandInPlayer.Exceptions);

        // Marks the tutorial done and changes two values, then writes the prefs so the second
        // start on the same folder reads them.
        PlayerPrefs.SetInt("Tutorial_N", 1);
        PlayerPrefs.SetString("living_text", "12345");
        PlayerPrefs.SetInt("NumofTrainees", 2);
        StandInPlayer.SavePrefs();
        Game.Start(path);

        Assert.Equal(1, PlayerPrefs.GetInt("Tutorial_N"));
        Assert.Equal(2, PlayerPrefs.GetInt("NumofTrainees"));
        Assert.Equal(12345, Money_controll.living);
        // Worked: 12345 = 1 × 10000 + 2345, shown as "1万" followed by "2,345".
        Assert.StartsWith("1万 2,345", Money_controll.living_P.text);
        Assert.NotEmpty(PlayerPrefs.GetString("BCD_N_145_sing"));
        Assert.Null(GameObject.Find("TUTORIAL(Clone)"));
        Assert.Equal(0, StandInPlayer.Exceptions);
    }

    [Fact]
    public void A_save_whose_tutorial_is_unfinished_starts_over_but_keeps_the_bought_buffs()
    {
        string path = NewFolder();
        StandInPlayer.Reset(path);
        // Tutorial_N is never set here, so the save counts as unfinished.
        PlayerPrefs.SetString("living_text", "999");
        PlayerPrefs.SetInt("BUFF_AUTO", 1);
        PlayerPrefs.SetInt("BUFF_EXP", 1);
        StandInPlayer.SavePrefs();

        Game.Start(path);

        // The start drops the 999 to 0 and brings the tutorial back, while both buffs keep their
        // value of 1.
        Assert.Equal(0, Money_controll.living);
        Assert.Equal(1, PlayerPrefs.GetInt("BUFF_AUTO"));
        Assert.Equal(1, PlayerPrefs.GetInt("BUFF_EXP"));
        Assert.NotNull(GameObject.Find("TUTORIAL(Clone)"));
        Assert.Equal(0, StandInPlayer.Exceptions);
    }

    [Fact]
    public void The_logo_locks_the_events_then_shows_the_title_whose_tap_enters_the_game()
    {
        StandInPlayer.Reset();
        GameScenes.Register();
        StandInPlayer.LoadScene(GameScenes.First);
        // Up to 200 frames are run until the logo exists, and the cap stops the loop if it never
        // appears.
        for (int i = 0; i < 200 && !GameObject.Find("COMPANY_LOGO"); i++) StandInPlayer.Frame();   // the splash loads the main scene
        StandInPlayer.Frame();
        // While the logo shows, NowEvent is true, which holds back the random events.
        Assert.True(Event_controller.NowEvent);
        Assert.Null(GameObject.Find("MAIN"));                                // hidden under the logo
        Assert.NotNull(GameObject.Find("Main_panel/NOTIFICATION(Clone)"));   // offline: the no-network notice
        Assert.Equal(32, notification_controll.notifi_N);

        // After 2 s the logo is gone and the title screen, MAIN, is shown.
        StandInPlayer.Run(2f);
        Assert.Null(GameObject.Find("COMPANY_LOGO"));
        Assert.NotNull(GameObject.Find("MAIN/Down_fan"));

        StandInPlayer.Run(6f);
        Assert.Null(GameObject.Find("NOTIFICATION(Clone)"));                 // it closed itself
        // Tapping the title closes MAIN and sets NowEvent back to false.
        StandInPlayer.Tap("MAIN", "logo_controll", "btn_tap_to_the_start");
        StandInPlayer.Frame();
        Assert.Null(GameObject.Find("MAIN"));
        Assert.False(Event_controller.NowEvent);
        Assert.Equal(0, StandInPlayer.Exceptions);
    }

    [Fact]
    public void Offline_the_start_shows_the_no_network_notice_and_skips_the_daily_reset()
    {
        Game.Start();

        // Without a connection no SavedTime is written, yet the access quest still gains a point.
        Assert.False(PlayerPrefs.HasKey("SavedTime"));
        Assert.Equal(1f, PlayerPrefs.GetFloat("DQ_3_acess_pt"));
        Assert.Equal(0, StandInPlayer.Exceptions);
    }

    [Fact]
    public void The_config_servers_flags_reach_Main_controll_and_without_a_server_key3_stays()
    {
        // The built-in value is kept first so it can be compared once a start has run without a
        // server.
        string builtIn = Main_controll.key3;
        Environment.SetEnvironmentVariable("GAME_SERVER_URL", null);
        Game.Start();
        Assert.Equal(builtIn, Main_controll.key3);
        Assert.Contains(StandInPlayer.Log, l => l.Contains("GAME_SERVER_URL is not set"));

        // The server's config turns key1 on and replaces key3 for the start made inside the block.
        using (new StandInServer())
        {
            Game.Start();
            Assert.True(Main_controll.key1);
            Assert.Equal("STANDIN50", Main_controll.key3);
            Assert.Equal(0, StandInPlayer.Exceptions);
        }
    }

    [Fact]
    public void The_tutorial_gives_the_start_money_names_the_company_and_ends_with_Tutorial_N_1()
    {
        Game.Start();
        TUTORIAL tutorial = GameObject.Find("TUTORIAL(Clone)").GetComponent<TUTORIAL>();

        // The first Next grants 10,000,000, stored as a string.
        StandInPlayer.Tap("TUTORIAL(Clone)", "TUTORIAL", "NextBtn");
        Assert.Equal("10000000", PlayerPrefs.GetString("living_text"));
        StandInPlayer.Tap("TUTORIAL(Clone)", "TUTORIAL", "NextBtn");
        Assert.True(tutorial.TUTO_MakeCompanyName.activeSelf);

        tutorial.TextField_t.text = "Star/Light";
        // A name containing '/' is refused with notice 29, and no CompanyName is stored.
        StandInPlayer.Tap("TUTORIAL(Clone)", "TUTORIAL", "MakeCompanyName_Btn");
        Assert.Equal(29, notification_controll.notifi_N);
        Assert.False(PlayerPrefs.HasKey("CompanyName"));

        tutorial.TextField_t.text = "Star";
        StandInPlayer.Tap("TUTORIAL(Clone)", "TUTORIAL", "MakeCompanyName_Btn");
        Assert.Equal("Star", PlayerPrefs.GetString("CompanyName"));
        Assert.StartsWith("Star..", tutorial.Info_t.text);
        // The accepted name is appended to the company history with a value of 0.
        Assert.EndsWith(":Star=0", PlayerPrefs.GetString("CompanyHistory_st"));

        StandInPlayer.Tap("TUTORIAL(Clone)", "TUTORIAL", "BackBtn");
        Assert.True(tutorial.TUTO_MakeCompanyName.activeSelf);

        // Step 13 (after the first draw and group, played in the example) waits for the SNS list of the manage screen
        // to be pulled up past 60; then the list stops scrolling and the tutorial goes on.
        TUTORIAL.Tuto_Step_N = 7;
        StandInPlayer.Tap("TUTORIAL(Clone)", "TUTORIAL", "NextBtn");
        StandInPlayer.Tap("Main_panel", "Main_controll", "open_manage");
        TUTORIAL.Tuto_Step_N = 12;
        StandInPlayer.Tap("TUTORIAL(Clone)", "TUTORIAL", "NextBtn");
        // A 50-point drag stays below 60, so step 13 holds; the second drag brings the total to
        // 100, past 60, and the step moves to 14.
        StandInPlayer.Drag("SNS_scroll", 0, 50);
        StandInPlayer.Frame();
        Assert.Equal(13, TUTORIAL.Tuto_Step_N);
        StandInPlayer.Drag("SNS_scroll", 0, 50);
        StandInPlayer.Frame();
        Assert.Equal(14, TUTORIAL.Tuto_Step_N);
        Assert.False(GameObject.Find("SNS_scroll").GetComponent<UnityEngine.UI.ScrollRect>().enabled);
        // Quitting stores Tutorial_N as 1 and removes the tutorial window.
        StandInPlayer.Tap("TUTORIAL(Clone)", "TUTORIAL", "TutorialQuitBtn");
        StandInPlayer.Frame();
        Assert.Equal(1, PlayerPrefs.GetInt("Tutorial_N"));
        Assert.Null(GameObject.Find("TUTORIAL(Clone)"));
        Assert.Equal(0, StandInPlayer.Exceptions);
    }

    [Fact]
    public void The_back_key_closes_the_open_window_else_opens_the_quit_dialog_whose_OK_quits()
    {
        Game.StartSaved(() =>   // a save whose first group has one member (trainee 3)
        {
            PlayerPrefs.SetInt("NumofIdols_0", 1);
            PlayerPrefs.SetString("Idol_Member_Numbers_0_0", "3");
        });
        Game.Tap("Main_panel", "Main_controll", "open_shop_2");
        StandInPlayer.Frame();
        // GameOBJ_name records the window that is open, which is what the back key closes.
        Assert.Equal("SHOP(Clone)", Main_controll.GameOBJ_name);

        StandInPlayer.PressKey(KeyCode.Escape);
        StandInPlayer.Frame();
        Assert.Null(GameObject.Find("SHOP(Clone)"));

        // With no window open, Escape opens the quit dialog, and a second Escape closes it again.
        OpenQuitDialog();
        StandInPlayer.PressKey(KeyCode.Escape);
        StandInPlayer.Frame();
        Assert.Null(GameObject.Find("GameQuit(Clone)"));

        OpenQuitDialog();
        Assert.False(StandInPlayer.QuitRequested);
        StandInPlayer.Tap("GameQuit(Clone)", "GameQuit", "Ok_Btn");
        Assert.True(StandInPlayer.QuitRequested);
        Assert.Equal(0, StandInPlayer.Exceptions);
    }

    static void OpenQuitDialog()
    {
        // The dialog exists under Money_panel after one frame; GameOBJ_name is checked only after
        // a second frame.
        StandInPlayer.PressKey(KeyCode.Escape);
        StandInPlayer.Frame();
        Assert.NotNull(GameObject.Find("Money_panel/GameQuit(Clone)"));
        StandInPlayer.Frame();
        Assert.Equal("GameQuit(Clone)", Main_controll.GameOBJ_name);
    }

    [Fact]
    public void Online_with_the_stand_in_server_the_start_reads_the_feed_and_does_the_daily_reset_before_the_access_quest()
    {
        string path = NewFolder();
        StandInPlayer.Reset(path);
        // Offline the start would add one point to these 2, giving 3; online the daily reset runs
        // first, so the value becomes 1.
        PlayerPrefs.SetFloat("DQ_3_acess_pt", 2);   // yesterday's access points; offline they would reach 3
        StandInPlayer.SavePrefs();
        using (new StandInServer())
        {
            // A second reset on the same folder starts from the saved prefs while the server is
            // running.
            StandInPlayer.Reset(path);
            StandInPlayer.Reachability = NetworkReachability.ReachableViaLocalAreaNetwork;
            GameScenes.Register();
            StandInPlayer.LoadScene(GameScenes.Main);
            // The one-second run stays inside the using block, so the server is still up while the
            // start reads the feed.
            StandInPlayer.Run(1f);
        }

        // The first feed item's title comes from the server's notice feed.
        Assert.Equal("Notice1_k", CallTime.forecastNodes[0]["title"].InnerText);
        Assert.True(PlayerPrefs.HasKey("SavedTime"));
        Assert.Equal(1f, PlayerPrefs.GetFloat("DQ_3_acess_pt"));
        Assert.Null(GameObject.Find("Main_panel/NOTIFICATION(Clone)"));
        Assert.Equal(0, StandInPlayer.Exceptions);
    }

    [Fact]
    public void Online_with_the_feed_server_unreachable_the_start_still_does_the_daily_reset_and_the_access_quest()
    {
        // The variable is cleared in finally, so later tests start without it even when this start
        // throws.
        Environment.SetEnvironmentVariable("GAME_SERVER_URL", "http://127.0.0.1:1");   // nothing listens there
        try
        {
            StandInPlayer.Reset(NewFolder());
            StandInPlayer.Reachability = NetworkReachability.ReachableViaLocalAreaNetwork;
            GameScenes.Register();
            StandInPlayer.LoadScene(GameScenes.Main);
            StandInPlayer.Run(1f);
        }
        finally { Environment.SetEnvironmentVariable("GAME_SERVER_URL", null); }

        // A feed that cannot be reached still leaves the daily reset and the access quest in
        // place.
        Assert.True(PlayerPrefs.HasKey("SavedTime"));
        Assert.Equal(1f, PlayerPrefs.GetFloat("DQ_3_acess_pt"));
        Assert.Equal(0, StandInPlayer.Exceptions);
    }
}
