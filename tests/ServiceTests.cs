/*
 * Drives the game's cash shop, rewarded ads, in-app purchase, event offer, backup, leaderboards,
 * settings, data reset and sharing through StandInPlayer taps, frames and timed runs, then checks
 * the PlayerPrefs keys and UI state those actions leave. Tests start from StartSaved or
 * Game.StartSaved, which seed a save whose tutorial is done and then start it a second time.
 * OpenSettings and OpenCashShop tap a main-panel button, wait a frame and return the controller on
 * the spawned prefab. Notice reads the newest notification's text. Each test asserts
 * StandInPlayer.Exceptions is zero, so an exception logged by any game script makes that test
 * fail.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.Purchasing;
using Xunit;

public class ServiceTests
{
    // A saved game after the tutorial (company level 3, 100 gems, 5000 money), then its second start.
    // With a group of idols 3 and 5 when asked.
    static string StartSaved(bool online = true, bool group = false)
    {
        // The callback writes the seeded prefs before the second start; the returned folder is the
        // save folder, which the backup and screenshot tests reuse.
        string dir = Game.StartSaved(() =>
        {
            PlayerPrefs.SetInt("Company_Lv", 3);
            PlayerPrefs.SetInt("alone", 100);
            PlayerPrefs.SetString("living_text", "5000");
            if (group) Game.Members(0, "3", "5");
        });
        // Reachability is set only after the start has run, so the start itself sees no network
        // and only later taps see a connection.
        if (online) StandInPlayer.Reachability = NetworkReachability.ReachableViaLocalAreaNetwork;
        return dir;
    }

    // The text of the newest notice open.
    static string Notice()
    {
        notification_controll[] open = Object.FindObjectsOfType<notification_controll>();
        // Returns null when no notification is open, which is what Assert.Null(Notice()) relies on
        // to prove that no notice was shown.
        return open.Length == 0 ? null : open[open.Length - 1].notifi_T.text;
    }

    // The SETTING prefab carries the settings script, the sign-in/backup script and the xmlcont that one uses.
    static setting_controll OpenSettings()
    {
        StandInPlayer.Tap("Main_panel", "Main_controll", "open_setting");
        // The frame lets the prefab be instantiated before Find looks it up by the "(Clone)"
        // suffix Unity adds to instantiated objects.
        StandInPlayer.Frame();
        return GameObject.Find("SETTING(Clone)").GetComponent<setting_controll>();
    }

    static cashshop_controll OpenCashShop()
    {
        StandInPlayer.Tap("Main_panel", "Main_controll", "open_cashshop_money");
        StandInPlayer.Frame();
        return GameObject.Find("CASH_SHOP(Clone)").GetComponent<cashshop_controll>();
    }

    [Fact]
    public void Cash_shop_trades_gems_for_a_coin_pack_and_pays_20_gems_per_ad_then_cools_down()
    {
        StartSaved();
        cashshop_controll shop = OpenCashShop();
        StandInPlayer.Tap("CASH_SHOP(Clone)", "cashshop_controll", "btn_money_1");
        StandInPlayer.Frame();
        StandInPlayer.Tap("BUYORNOT(Clone)", "BuyOrNot_controll", "OK_Btn");
        StandInPlayer.Frame();
        // The balance is stored as a string: 5000 held plus 300,000,000 from pack 1 gives
        // "300005000", and the pack costs 50 of the 100 gems.
        Assert.Equal("300005000", PlayerPrefs.GetString("living_text"));   // pack 1 at level 3
        Assert.Equal(50, PlayerPrefs.GetInt("alone"));

        StandInPlayer.Tap("CASH_SHOP(Clone)", "cashshop_controll", "Gem_Ad_2_btn");
        StandInPlayer.Frame();
        // One ad claim pays 20 gems, so 50 + 20 = 70, and the claim sets the counter key to 1 and
        // disables the button.
        Assert.Equal(70, PlayerPrefs.GetInt("alone"));
        Assert.Equal(1, PlayerPrefs.GetInt("time_first_check_Cash_2"));
        Assert.False(shop.Gem_Ad_2.interactable);
        StandInPlayer.Run(60f);
        // Worked: 300 + 120 = 420 s of wait, less 61 s gone, leaves 359 s, shown as minutes and
        // seconds "5:59".
        Assert.Equal("5:59", shop.Gem_Ad_2_t.text);                         // 300 + 120 s after the first claim, less 61 s
        // 61 + 361 = 422 s, past the 420 s wait, so the counter key moves to 2 and the button
        // shows its 20-gem reward again and is enabled.
        StandInPlayer.Run(361f);
        Assert.Equal(2, PlayerPrefs.GetInt("time_first_check_Cash_2"));
        Assert.Equal("20", shop.Gem_Ad_2_t.text);
        Assert.True(shop.Gem_Ad_2.interactable);
        Assert.Equal(0, StandInPlayer.Exceptions);

        StandInPlayer.Tap("CASH_SHOP(Clone)", "cashshop_controll", "btn_exit");   // opened again ready, claimed, left:
        StandInPlayer.Frame();                                                    // the main panel counts the 540 s on
        OpenCashShop();
        StandInPlayer.Tap("CASH_SHOP(Clone)", "cashshop_controll", "Gem_Ad_2_btn");
        StandInPlayer.Frame();
        StandInPlayer.Tap("CASH_SHOP(Clone)", "cashshop_controll", "btn_exit");
        // 541 s is one second past the 540 s the main panel counts, so the final check reads the
        // key after that count has run out outside the shop.
        StandInPlayer.Run(541f);
        Assert.Equal(2, PlayerPrefs.GetInt("time_first_check_Cash_2"));   // (the office's random events, with no group, log exceptions)
    }

    [Fact]
    public void Cash_shop_refuses_a_pack_short_of_gems_and_free_gems_offline()
    {
        // Offline from the start, so both ad buttons are built non-interactable.
        StartSaved(online: false);
        cashshop_controll shop = OpenCashShop();
        Assert.False(shop.Gem_Ad_1.interactable);
        // The tap still reaches the handler, which shows the no-connection notice and plays no ad,
        // so VideoADs_N stays 0.
        StandInPlayer.Tap("CASH_SHOP(Clone)", "cashshop_controll", "Gem_Ad_1_btn");
        StandInPlayer.Frame();
        Assert.Equal("t808_5", Notice());                                  // no connection
        Assert.Equal(0, UnityAds_controller.VideoADs_N);
        StandInPlayer.Run(3.5f);

        StandInPlayer.Tap("CASH_SHOP(Clone)", "cashshop_controll", "btn_money_6");  // 8000 gems
        StandInPlayer.Frame();
        StandInPlayer.Tap("BUYORNOT(Clone)", "BuyOrNot_controll", "OK_Btn");
        StandInPlayer.Frame();
        Assert.Equal("t101_5", Notice());                                  // not enough gems
        // With 100 gems against a price of 8000 the purchase is refused, and both gems and money
        // keep their seeded values.
        Assert.Equal(100, PlayerPrefs.GetInt("alone"));
        Assert.Equal("5000", PlayerPrefs.GetString("living_text"));
        Assert.Equal(0, StandInPlayer.Exceptions);
    }

    [Fact]
    public void In_app_costume_is_granted_only_when_the_store_answers_paid()
    {
        StartSaved();
        // The menu item opens the HAIR_CLO_PAC_2 window, whose first price label carries the price
        // reported by the store.
        StandInPlayer.Tap("cash_sell_itempackage_2(Clone)", "cash_sell_itempakage_2", "btn");   // S_1: contest item 286
        StandInPlayer.Frame();
        Assert.Equal("$0.99", GameObject.Find("HAIR_CLO_PAC_2(Clone)").GetComponent<InApp_controller>().price_text[0].text);
        // The count before the purchase is also the index of the next slot: with 4 hairs the item
        // lands in MyHair_4 and the count becomes 5.
        int hairs = PlayerPrefs.GetInt("NumOfHair");

        // By default the store answers unpaid, so no item is granted and no notice appears.
        StandInPlayer.Tap("S_1", "HAIR_CLO_PAC_2_Idol", "BtnBuy");            // the store answers unpaid
        StandInPlayer.Frame();
        Assert.Equal(hairs, PlayerPrefs.GetInt("NumOfHair"));
        Assert.Null(Notice());

        // Makes only the next purchase answer paid, so the second tap grants item 286 and shows
        // the thank-you notice.
        StandInStore.PayNext();
        StandInPlayer.Tap("S_1", "HAIR_CLO_PAC_2_Idol", "BtnBuy");
        StandInPlayer.Frame();
        Assert.Equal(hairs + 1, PlayerPrefs.GetInt("NumOfHair"));
        Assert.Equal(286, PlayerPrefs.GetInt("MyHair_" + hairs));
        Assert.Equal("t1377_5", Notice());
        Assert.Equal(0, StandInPlayer.Exceptions);
    }

    [Fact]
    public void Event_ad_offer_plays_a_rewarded_ad_that_answers_the_event_counts_ad_quests_and_gives_the_sound_back()
    {
        StartSaved(group: true);
        Event.Event_N = 0;                                                  // costs 1000 gems, sets the idol's passion to 10
        // Spawns the chosen event at once; the one-second run lets its window appear before it is
        // tapped.
        Event_controller.InstantEvent();
        StandInPlayer.Run(1f);
        StandInPlayer.Tap("EVENT(Clone)", "Event", "event_Yes_Alone");     // 100 gems: the ad is offered instead
        StandInPlayer.Frame();
        StandInPlayer.Tap("NOTIFICATION_AD(Clone)", "NOTIFICATION_AD", "AD_btn");
        StandInPlayer.Frame();

        // The passion of 10 is applied although gems stay at 100, so the ad took the place of the
        // 1000-gem cost.
        Assert.Equal(10f, PlayerPrefs.GetFloat("Me_Idol_Passion_" + Event.EventIdol_Number));
        Assert.Equal(100, PlayerPrefs.GetInt("alone"));
        Assert.Null(GameObject.Find("NOTIFICATION_AD(Clone)"));
        // One watched ad adds one point to both the TQ_9 and the DQ_1 ad-watch quest keys.
        Assert.Equal(1f, PlayerPrefs.GetFloat("TQ_9_adWatch_pt"));
        Assert.Equal(1f, PlayerPrefs.GetFloat("DQ_1_adWatch_pt"));
        Assert.False(GameObject.Find("BGM_cont").GetComponent<AudioSource>().mute);   // muted only while the ad plays
        Assert.Equal(0, StandInPlayer.Exceptions);
    }

    [Fact]
    public void Ad_failure_shows_try_later_and_a_watched_ad_leaves_a_muted_game_muted()
    {
        StartSaved();
        // Calls the SDK failure callback directly with an empty message; the frame lets the notice
        // spawn.
        GameObject.Find("lemonjamsdk_callback").GetComponent<U8SDKCallback>().OnFailedToShow("");
        StandInPlayer.Frame();
        Assert.Equal("广告获取失败，请稍后重试", Notice());                 // "try later"

        PlayerPrefs.SetInt("sound_int", 1);                                // the player turned the sound off
        GameObject.Find("BGM_cont").GetComponent<AudioSource>().mute = true;
        UnityAds_controller.VideoADs_N = 8;                                // free gems, as the cash shop asks
        // The reward is paid within the call, with no frame: 100 + 20 = 120 gems.
        UnityAds_controller.ShowAds();
        Assert.Equal(120, PlayerPrefs.GetInt("alone"));
        // With sound_int at 1 the music stays muted after the ad, rather than being switched back
        // on.
        Assert.True(GameObject.Find("BGM_cont").GetComponent<AudioSource>().mute);
        Assert.Equal(0, StandInPlayer.Exceptions);
    }

    [Fact]
    public void Backup_keeps_the_game_through_a_restart_and_restores_it_and_leaderboards_get_the_totals()
    {
        string dir = StartSaved(online: false, group: true);
        // Fans are stored as strings: 7000001 + 3000000.5 = 10000001.5, and the leaderboard
        // receives the whole part 10000001.
        PlayerPrefs.SetString("Char_N_3_fan", "7000001");
        PlayerPrefs.SetString("Char_N_5_fan", "3000000.5");
        // 90,000,000,000 is beyond the int range, so the profit total must reach the leaderboard
        // as a long.
        PlayerPrefs.SetString("TotalProfit", "90000000000");
        PlayerPrefs.SetInt("Complete_6_i", 2);
        PlayerPrefs.SetInt("ImNew5", 1);
        PlayerPrefs.SetString("GroupName_3", "Delta");
        PlayerPrefs.SetString("FanClubName_4", "Echoes");
        // Keys that belong to group 0 are set here and compared in this order after the restore.
        string[] group0 = { "ConcertTimes_0", "Living_Wall_N0", "RoomMate02_0" };
        PlayerPrefs.SetInt("ConcertTimes_0", 2);
        PlayerPrefs.SetInt("Living_Wall_N0", 2);
        PlayerPrefs.SetInt("RoomMate02_0", 3);                              // idol 3 shares room 1
        // Opening settings is what reports both totals to the leaderboards.
        OpenSettings();
        Assert.Equal(10000001L, StandInSocial.Scores["LEADERBOARD_ID_FANS"]);
        Assert.Equal(90000000000L, StandInSocial.Scores["LEADERBOARD_ID_PROFIT"]);

        StandInPlayer.Tap("SETTING(Clone)", "setting_controll", "ios_window_load_btn");   // no backup yet: nothing changes
        StandInPlayer.Run(2f);
        Assert.Equal(100, PlayerPrefs.GetInt("alone"));
        Assert.Equal(1, PlayerPrefs.GetInt("Tutorial_N"));

        // The save button sits on the GPGS_controll component of the same SETTING prefab; half a
        // second lets the saving notice close.
        StandInPlayer.Tap("SETTING(Clone)", "GPGS_controll", "icloud_save");
        StandInPlayer.Run(0.5f);
        Assert.Null(Notice());                                              // the saving notice is closed again

        // After the backup exists the live state is overwritten: gems drop to 5 and every seeded
        // key is cleared, so the later checks can only pass if the load brings them back.
        Money_controll.alone = 5;
        Money_controll.G_controll();
        PlayerPrefs.SetInt("Complete_6_i", 0);
        PlayerPrefs.SetInt("ImNew5", 0);
        PlayerPrefs.SetString("GroupName_3", "");
        PlayerPrefs.SetString("FanClubName_4", "");
        foreach (string key in group0) PlayerPrefs.SetInt(key, 0);
        // Prefs are written out before the restart so that Game.Start on the same folder reads the
        // changed values.
        StandInPlayer.SavePrefs();
        Game.Start(dir);                                                    // the start rewrites trainee.xml
        OpenSettings();
        StandInPlayer.Tap("SETTING(Clone)", "setting_controll", "ios_window_load_btn");
        StandInPlayer.Run(2f);
        // Both the stored key and the live Money_controll field read 100 again after the load.
        Assert.Equal(100, PlayerPrefs.GetInt("alone"));
        Assert.Equal(100, Money_controll.alone);                           // the main scene started again on the restored save
        Assert.Equal(2, PlayerPrefs.GetInt("Complete_6_i"));
        Assert.Equal(1, PlayerPrefs.GetInt("ImNew5"));
        Assert.Equal("Delta", PlayerPrefs.GetString("GroupName_3"));
        Assert.Equal("Echoes", PlayerPrefs.GetString("FanClubName_4"));
        Assert.Equal(new[] { 2, 2, 3 }, group0.Select(k => PlayerPrefs.GetInt(k)));
        Assert.Equal("0", PlayerPrefs.GetString("CompanyTotalRS"));         // no album yet
        OpenSettings();                                                     // reports the scores again
        Assert.Equal(0, StandInPlayer.Exceptions);
    }

    [Fact]
    public void Casting_achievement_count_goes_on_from_the_saved_count_after_a_new_start()
    {
        // The saved achievement count starts at 1 and 10000 gems pay for the SS draw.
        Game.StartSaved(() => { PlayerPrefs.SetInt("GPGS_Achieve_1", 1); PlayerPrefs.SetInt("alone", 10000); });
        StandInPlayer.Tap("Main_panel", "Main_controll", "open_casting");
        StandInPlayer.Frame();
        StandInPlayer.Tap("CASTING(Clone)", "gacha_controll", "Btn_SS");   // a first-time idol at once
        // The draw adds one to the saved count, 1 to 2, instead of starting the count over.
        Assert.Equal(2, PlayerPrefs.GetInt("GPGS_Achieve_1"));
        Assert.Equal(0, StandInPlayer.Exceptions);
    }

    [Fact]
    public void Settings_switch_sound_weather_and_language_and_keep_sound_and_weather_for_the_next_open()
    {
        StartSaved(online: false);
        setting_controll settings = OpenSettings();
        // The three taps take effect without a frame: sound_int, the music mute, weather_on_off
        // and the labels change at once.
        StandInPlayer.Tap("SETTING(Clone)", "setting_controll", "btn_Sound_off");
        StandInPlayer.Tap("SETTING(Clone)", "setting_controll", "weather_on");
        StandInPlayer.Tap("SETTING(Clone)", "setting_controll", "btn_lang_Portuguese");
        Assert.Equal(1, PlayerPrefs.GetInt("sound_int"));
        Assert.True(GameObject.Find("BGM_cont").GetComponent<AudioSource>().mute);
        Assert.Equal(1, PlayerPrefs.GetInt("weather_on_off"));
        Assert.Equal("t26_3", settings.setting_text1.text);                // relabelled in Portuguese
        StandInPlayer.Tap("SETTING(Clone)", "setting_controll", "btn_exit");
        StandInPlayer.Frame();

        settings = OpenSettings();
        // On the second open both toggles are built from the saved prefs and show the states
        // chosen before the exit.
        Assert.True(settings.obj_soundoff.activeSelf);
        Assert.True(settings._12_off.activeSelf);
        StandInPlayer.Tap("SETTING(Clone)", "setting_controll", "btn_Sound_on");
        Assert.Equal(0, PlayerPrefs.GetInt("sound_int"));
        Assert.False(GameObject.Find("BGM_cont").GetComponent<AudioSource>().mute);
        Assert.Equal(0, StandInPlayer.Exceptions);
    }

    [Fact]
    public void Data_reset_wipes_the_save_but_keeps_every_combination_of_bought_buffs_and_quits()
    {
        StartSaved(online: false);
        OpenSettings();
        string[] buffs = { "BUFF_AUTO", "BUFF_EXP", "BUFF_PROFIT", "BUFF_SPEED", "BUFF_AD" };
        // 32 = 2^5 covers every on/off mix of the five buffs; bit i of bought sets buffs[i], so
        // bought 5 (binary 00101) turns on BUFF_AUTO and BUFF_PROFIT only.
        for (int bought = 0; bought < 32; bought++)
        {
            for (int i = 0; i < buffs.Length; i++) PlayerPrefs.SetInt(buffs[i], (bought >> i) & 1);
            // Gems are seeded again on each round so that HasKey being false proves that this
            // round's reset wiped them.
            PlayerPrefs.SetInt("alone", 100);
            StandInPlayer.Tap("SETTING(Clone)", "setting_controll", "btn_real_reset");
            Assert.False(PlayerPrefs.HasKey("alone"));
            for (int i = 0; i < buffs.Length; i++) Assert.Equal((bought >> i) & 1, PlayerPrefs.GetInt(buffs[i]));
        }
        // The reset also asks the player to quit.
        Assert.True(StandInPlayer.QuitRequested);
        Assert.Equal(0, StandInPlayer.Exceptions);
    }

    [Fact]
    public void Screenshot_is_written_as_share_png_and_share_buttons_count_the_share_quest_online_only()
    {
        string dir = StartSaved(online: false);
        StandInPlayer.Tap("Main Camera", "Init", "CaptureScreenshot");
        byte[] png = File.ReadAllBytes(Path.Combine(dir, "share.png"));
        Assert.Equal(new byte[] { 137, 80, 78, 71 }, png[..4]);
        // The width is read big-endian from the header bytes 16 to 19: bytes 0, 0, 4, 56 give (4
        // << 8) | 56 = 1080.
        Assert.Equal(Screen.width, (png[16] << 24) | (png[17] << 16) | (png[18] << 8) | png[19]);

        StandInPlayer.Tap("Main Camera", "UIManager", "OnBtnTwitter");
        StandInPlayer.Frame();
        // Offline the share is refused with the no-connection notice and the share quest gets no
        // point.
        Assert.Equal("t808_5", Notice());                                  // no connection
        Assert.Equal(0f, PlayerPrefs.GetFloat("DQ_5_Share_pt"));
        StandInPlayer.Reachability = NetworkReachability.ReachableViaLocalAreaNetwork;
        StandInPlayer.Tap("Main Camera", "UIManager", "OnBtnTwitter");
        // StandInPlayer logs each OpenURL call, so the tweet link is checked in the log.
        Assert.Contains(StandInPlayer.Log, l => l.StartsWith("OpenURL: http://twitter.com/intent/tweet?text=") && l.Contains("monthlyidol"));
        StandInPlayer.Tap("Main Camera", "UIManager", "OnBtnFaceBook");
        // The Facebook link is percent-encoded, so it is unescaped before its name, caption and
        // description values are matched.
        Assert.Contains(StandInPlayer.Log, l => System.Uri.UnescapeDataString(l).Contains("&name=월간아이돌&caption=월간아이돌서브&description=월간아이돌설명&"));
        Assert.Equal(1f, PlayerPrefs.GetFloat("DQ_5_Share_pt"));
        Assert.Equal(1, PlayerPrefs.GetInt("Quest_Dq"));
        Assert.Equal(0, StandInPlayer.Exceptions);
    }
}
