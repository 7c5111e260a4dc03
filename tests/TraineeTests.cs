using System.Linq;
using UnityEngine;
using Xunit;
using static Game;

public class TraineeTests
{
    // A saved game past the tutorial with the player's state written into it: group 0 of idol 140, roster = trainee
    // numbers, all with the base stats the new save holds.
    static void StartSaved(int gems, long money, params string[] roster)
    {
        // The callback writes the starting state. Money goes into "living_text" as a decimal
        // string and gems into "alone" as an int, the same forms the assertions later read back.
        Game.StartSaved(() =>
        {
            PlayerPrefs.SetInt("alone", gems);
            PlayerPrefs.SetString("living_text", money.ToString());
            Game.Members(0, "140");
            PlayerPrefs.SetInt("NumofTrainees", roster.Length);
            // NumofTrainees says how many numbered slots the roster has, so the count and the
            // per-slot number and sex keys must agree. Every trainee here is saved as "m".
            for (int i = 0; i < roster.Length; i++)
            {
                PlayerPrefs.SetString("Trainee_Numbers_" + i, roster[i]);
                PlayerPrefs.SetString("Trainee_Sex_" + i, "m");
            }
        });
    }

    // The notice on screen (then closed, so the next one is read alone).
    static string Notice()
    {
        // One frame lets a pending notice be instantiated before it is looked up. Null means no
        // notice appeared. Destroying it and stepping another frame clears it, so a second call in
        // the same test reads only the next notice.
        StandInPlayer.Frame();
        GameObject n = GameObject.Find("NOTIFICATION(Clone)");
        if (n == null) return null;
        string text = n.GetComponent<notification_controll>().notifi_T.text;
        UnityEngine.Object.Destroy(n);
        StandInPlayer.Frame();
        return text;
    }

    static void OpenCasting()
    {
        // The extra second lets the casting panel finish opening before any button is tapped.
        StandInPlayer.Tap("Main_panel", "Main_controll", "open_casting");
        StandInPlayer.Run(1);
    }

    /// <summary>
    /// Calls the named casting_controll method on the open panel, as its button would.
    /// </summary>
    static void Cast(string method) => StandInPlayer.Tap("CASTING(Clone)", "casting_controll", method);

    [Fact]
    public void Casting_signs_trainees_when_the_draw_fires_and_shows_the_result_card()
    {
        // 12,000 gems and 40,000,000 money cover one premium draw and seven 5,000,000 internet
        // draws.
        StartSaved(12000, 40000000);
        OpenCasting();

        Cast("InternetCasting");
        // At 8.5 s nothing has been charged yet. By 9.5 s the draw has fired and taken 5,000,000,
        // so the charge is made at the draw and not at the tap.
        StandInPlayer.Run(8.5f);
        Assert.Equal("40000000", PlayerPrefs.GetString("living_text"));
        StandInPlayer.Run(1);
        Assert.Equal("35000000", PlayerPrefs.GetString("living_text"));
        Assert.Equal(1, PlayerPrefs.GetInt("NumofTrainees"));
        string n = PlayerPrefs.GetString("Trainee_Numbers_0");
        Assert.InRange(int.Parse(n), 0, 59);
        // One more second brings up the result card, whose name is read from the name table at the
        // drawn number.
        StandInPlayer.Run(1);
        Assert.Equal(MainPlayerprefs.BCD_name_ch_str[int.Parse(n)],
            GameObject.Find("ResultCard_trainee(Clone)").GetComponent<resultcard_trainee>().Name_t.text);

        // Six draws for one charge of six times the price, after 30 s; a number drawn twice is signed once.
        Cast("_10_times_on");
        Cast("InternetCasting");
        StandInPlayer.Run(30.5f);
        // The six-draw mode costs 6 × 5,000,000 = 30,000,000, leaving 35,000,000 − 30,000,000 =
        // 5,000,000. The casting log then holds the first draw plus six more, seven numbers in
        // total.
        Assert.Equal("5000000", PlayerPrefs.GetString("living_text"));
        Assert.Equal(7, PlayerPrefs.GetInt("numofCasting"));
        int distinct = Enumerable.Range(0, 7).Select(i => PlayerPrefs.GetString("CastedNumer" + i)).Distinct().Count();
        Assert.Equal(distinct, PlayerPrefs.GetInt("NumofTrainees"));

        // The premium draw: 10,000 gems, an A, S or SS trainee at once.
        Cast("_10_times_off");
        // The premium button takes 10,000 gems, so 12,000 leaves 2,000. It signs at once, placing
        // the new trainee in the slot after the distinct ones.
        StandInPlayer.Tap("CASTING(Clone)", "gacha_controll", "Btn_SS");
        Assert.Equal(2000, PlayerPrefs.GetInt("alone"));
        Assert.Equal(distinct + 1, PlayerPrefs.GetInt("NumofTrainees"));
        Assert.InRange(int.Parse(PlayerPrefs.GetString("Trainee_Numbers_" + distinct)), 110, 145);
        Assert.Equal(0, StandInPlayer.Exceptions);
    }

    [Fact]
    public void A_drawn_trainee_already_signed_gains_the_base_stats_again()
    {
        // Every number the audition can draw (0-59) is already signed.
        StartSaved(0, 5000000, Enumerable.Range(0, 60).Select(i => i.ToString()).ToArray());
        // With 60 trainees signed, raising the cap to 100 keeps the roster from counting as full,
        // so the draw is not refused.
        PlayerPrefs.SetInt("TraineeMaxint", 100);
        OpenCasting();
        Cast("InternetCasting");
        StandInPlayer.Run(9.5f);

        Assert.Equal(60, PlayerPrefs.GetInt("NumofTrainees"));
        int n = int.Parse(PlayerPrefs.GetString("CastedNumer0"));
        // The drawn number is already on the roster, so no slot is added and its singing stat
        // doubles: the base value plus the base value again.
        Assert.Equal((2 * MainPlayerprefs.BCD_sing[n]).ToString(), PlayerPrefs.GetString("Char_N_" + n + "_sing"));
        Assert.Equal("0", PlayerPrefs.GetString("living_text"));
        Assert.Equal(0, StandInPlayer.Exceptions);
    }

    [Fact]
    public void A_drawn_group_member_shows_its_saved_stage_name_on_the_card()
    {
        // Every number the audition can draw (0-59) is a member of group 1, each with a stage name holding braces.
        string[] all = Enumerable.Range(0, 60).Select(i => i.ToString()).ToArray();
        StartSaved(0, 5000000);
        Game.Members(1, all);
        foreach (string n in all) PlayerPrefs.SetString("Me_Idol_stagename" + n, "St{a}r");
        OpenCasting();
        Cast("InternetCasting");
        // 14 s covers the roughly 9 s the draw takes, the result card, and the member text that
        // replaces the card's name.
        StandInPlayer.Run(14);   // the draw, the card, then its member text

        Assert.Equal("St{a}r", GameObject.Find("ResultCard_trainee(Clone)").GetComponent<resultcard_trainee>().Name_t.text);
        Assert.Equal(0, StandInPlayer.Exceptions);
    }

    [Fact]
    public void Casting_is_refused_with_a_notice_when_money_is_short_or_the_roster_is_full()
    {
        // 9,999 gems is one short of the premium price, 100,000,000 money is below the domestic
        // audition's price, and 28 trainees leave room for only two more under the default cap of
        // 30.
        StartSaved(9999, 100000000, Enumerable.Range(0, 28).Select(i => i.ToString()).ToArray());
        OpenCasting();

        Cast("DomesticAuditon");              // 500,000,000
        Assert.Equal(Text(100), Notice());
        StandInPlayer.Tap("CASTING(Clone)", "gacha_controll", "Btn_SS");
        Assert.Equal(Text(101), Notice());

        Cast("_10_times_on");
        Cast("InternetCasting");              // 28 + 6 > 30
        Assert.Equal(Text(418), Notice());
        Cast("_10_times_off");
        // A full roster refuses even a single draw with the same notice as the six-draw overflow.
        PlayerPrefs.SetInt("NumofTrainees", 30);
        Cast("InternetCasting");
        Assert.Equal(Text(418), Notice());

        // After 30 s, no refused draw has fired late: the roster, money and gems are all
        // unchanged.
        StandInPlayer.Run(30);
        Assert.Equal(30, PlayerPrefs.GetInt("NumofTrainees"));
        Assert.Equal("100000000", PlayerPrefs.GetString("living_text"));
        Assert.Equal(9999, PlayerPrefs.GetInt("alone"));
        Assert.Equal(0, StandInPlayer.Exceptions);
    }

    [Fact]
    public void The_ad_draw_signs_a_trainee_once_the_ad_is_watched_then_locks_for_ten_minutes()
    {
        StartSaved(0, 0);
        // A reachable network is what lets the ad draw run.
        StandInPlayer.Reachability = NetworkReachability.ReachableViaLocalAreaNetwork;
        OpenCasting();

        Cast("CastingByAds");
        Assert.Equal(1, PlayerPrefs.GetInt("NumofTrainees"));
        Assert.NotNull(GameObject.Find("ResultCard_trainee(Clone)"));
        Assert.Equal(1, PlayerPrefs.GetInt("time_first_check_Casting"));
        Assert.False(GameObject.Find("CASTING(Clone)").GetComponent<casting_controll>().cast_button.interactable);
        StandInPlayer.Run(60);
        // About 600 − 60 = 540 seconds of the ten-minute lock remain after a minute, with one
        // second of slack either way.
        Assert.InRange(PlayerPrefs.GetInt("event_time_Casting"), 539, 541);
        Assert.Equal(1f, PlayerPrefs.GetFloat("TQ_9_adWatch_pt"));
        Assert.Equal(0, StandInPlayer.Exceptions);
    }

    static manage_Trainee OpenManage()
    {
        StandInPlayer.Tap("Main_panel", "Main_controll", "open_manage");
        // The manage_Trainee component is fetched right after the tap. The following second then
        // lets the trainee list fill.
        var m = GameObject.Find("MANAGE(Clone)").GetComponent<manage_Trainee>();
        StandInPlayer.Run(1);
        return m;
    }

    // The dialog's buttons, which OK hides.
    static void Confirm()
    {
        // One frame lets the confirmation dialog appear before OK is tapped. The six seconds that
        // follow let the dismissal or transfer finish before PlayerPrefs are read.
        StandInPlayer.Frame();
        StandInPlayer.Tap("ReallyExpulsion(Clone)", "ReallyExpulsion", "OK_Btn");
        StandInPlayer.Run(6);
    }

    /// <summary>
    /// Boxes are named "TraineeBox/position/number", as the taps show, so the third part is the
    /// trainee number. Child order gives the displayed order.
    /// </summary>
    static string[] Boxes(manage_Trainee m) =>
        m.TraineeBox_parent.transform.Cast<Transform>().Select(t => t.name.Split('/')[2]).ToArray();

    /// <summary>
    /// Unlike Boxes, this reads the saved roster order, which sorting does not change.
    /// </summary>
    static string[] Roster() =>
        Enumerable.Range(0, PlayerPrefs.GetInt("NumofTrainees")).Select(i => PlayerPrefs.GetString("Trainee_Numbers_" + i)).ToArray();

    [Fact]
    public void The_list_shows_each_trainee_once_and_its_window_dismisses_or_hands_on_abilities()
    {
        StartSaved(0, 0, "27", "29", "38", "18");
        PlayerPrefs.SetInt("Array_fan_i", 1);      // sorted by fans, ties kept in roster order
        PlayerPrefs.SetString("Char_N_38_fan", "50");
        PlayerPrefs.SetString("Char_N_18_fan", "50");
        manage_Trainee m = OpenManage();
        // 38 and 18 each have 50 fans and the others have none saved, so those two lead in roster
        // order, followed by 27 and 29.
        Assert.Equal(new[] { "38", "18", "27", "29" }, Boxes(m));
        // The label shows count/cap, and the cap defaults to 30 when TraineeMaxint is unset.
        Assert.Equal("4/30", m.NumofTrainee_t.text);

        StandInPlayer.Tap("TraineeBox/3/29", "TraineeBox", "SelectBtn");
        StandInPlayer.Frame();
        StandInPlayer.Tap("Trainee_window(Clone)", "Trainee_window", "ExpulsionBtn");
        Confirm();
        Assert.Equal(new[] { "27", "38", "18" }, Roster());
        // Dismissal removes 29 from the saved roster without reordering it. The boxes are then
        // rebuilt in fan order.
        Assert.Equal(new[] { "38", "18", "27" }, Boxes(m));
        Assert.Null(GameObject.Find("Trainee_window(Clone)"));

        // Trainee 38 hands half of each skill to idol 140 and leaves.
        long sing = long.Parse(PlayerPrefs.GetString("Char_N_140_sing"));
        // Integer division: an odd stat gives up its lower half.
        long half = long.Parse(PlayerPrefs.GetString("Char_N_38_sing")) / 2;
        StandInPlayer.Tap("TraineeBox/0/38", "TraineeBox", "SelectBtn");
        StandInPlayer.Frame();
        StandInPlayer.Tap("Trainee_window(Clone)", "Trainee_window", "PlusAbilityBtn");
        StandInPlayer.Frame();
        StandInPlayer.Tap("Trainee_window(Clone)", "Trainee_window", "SelectIdolBtn");
        Assert.Null(GameObject.Find("ReallyExpulsion(Clone)"));     // no idol checked yet
        StandInPlayer.Tap("AbilityIdol/0/140", "AbilityIdol_member", "SelectIdol");
        StandInPlayer.Tap("Trainee_window(Clone)", "Trainee_window", "SelectIdolBtn");
        Confirm();
        Assert.Equal((sing + half).ToString(), PlayerPrefs.GetString("Char_N_140_sing"));
        Assert.Equal(new[] { "27", "18" }, Roster());
        Assert.Equal("2/30", m.NumofTrainee_t.text);
        Assert.Equal(0, StandInPlayer.Exceptions);
    }

    [Fact]
    public void The_window_makes_its_trainee_the_special_idol_the_office_guest_until_dismissed()
    {
        StartSaved(0, 0, "27", "29");
        OpenManage();
        StandInPlayer.Tap("TraineeBox/1/29", "TraineeBox", "SelectBtn");
        StandInPlayer.Frame();
        StandInPlayer.Tap("Trainee_window(Clone)", "Trainee_window", "SpecialIdolBtn");
        Assert.Equal(1, PlayerPrefs.GetInt("SpecialIdol_Int"));
        Assert.Equal("29", PlayerPrefs.GetString("SpecialIdol_Numbers"));
        StandInPlayer.Frame();
        // The office places the special idol at index 1 under a name ending in group 1 and the
        // trainee number.
        Assert.Equal("Me_Idol_AI_/1/29", GameObject.Find("OFFICE(Clone)").GetComponent<setIdolsinOffice>().IdolsObjs[1].name);

        // Dismissing the special idol warns with line 398 and ends the role.
        StandInPlayer.Tap("Trainee_window(Clone)", "Trainee_window", "ExpulsionBtn");
        StandInPlayer.Frame();
        Assert.Contains(Text(398), GameObject.Find("ReallyExpulsion(Clone)").GetComponent<ReallyExpulsion>().Main_t.text);
        Confirm();
        // Confirming the dismissal clears the special-idol flag along with the roster slot.
        Assert.Equal(0, PlayerPrefs.GetInt("SpecialIdol_Int"));
        Assert.Equal(new[] { "27" }, Roster());
        Assert.Equal(0, StandInPlayer.Exceptions);
    }

    [Fact]
    public void The_window_closes_and_a_box_opens_it_again_and_its_idol_list_stays_in_its_panel()
    {
        StartSaved(0, 0, "27", "29");
        OpenManage();
        StandInPlayer.Tap("TraineeBox/1/29", "TraineeBox", "SelectBtn");
        StandInPlayer.Frame();
        StandInPlayer.Tap("Trainee_window(Clone)", "Trainee_window", "ExitBtn");
        StandInPlayer.Frame();
        Assert.Null(GameObject.Find("Trainee_window(Clone)"));

        // Left open after MANAGE closes (as the tutorial leaves it), the window keeps its idol list hidden, so "IdolParent" is PRODUCING_DONE's.
        StandInPlayer.Tap("TraineeBox/1/29", "TraineeBox", "SelectBtn");
        StandInPlayer.Tap("MANAGE(Clone)", "manage_controll", "btn_exit");
        StandInPlayer.Frame();
        Assert.NotNull(GameObject.Find("Trainee_window(Clone)"));
        Assert.Null(GameObject.Find("IdolParent"));
        StandInPlayer.Tap("Trainee_window(Clone)", "Trainee_window", "PlusAbilityBtn");
        // The idol list appears under the window's own panel and shows idol 140 from group 0.
        Assert.NotNull(GameObject.Find("Trainee_window(Clone)/SelectIdolPanel/IdolParent/AbilityIdol/0/140"));
        Assert.Equal(0, StandInPlayer.Exceptions);
    }

    [Fact]
    public void Selected_trainees_are_dismissed_or_fed_together_and_the_hundredth_transfer_opens_topic_26()
    {
        StartSaved(0, 0, "27", "29", "38", "18", "55");
        // Starting the transfer counter at 98 means two trainees fed in one confirmation bring it
        // to exactly 100.
        PlayerPrefs.SetInt("PlusAbility_i", 98);
        manage_Trainee m = OpenManage();

        StandInPlayer.Tap("MANAGE(Clone)", "manage_Trainee", "SelectExpulsion");
        StandInPlayer.Tap("TraineeBox/1/29", "TraineeBox", "SelectBtn");
        StandInPlayer.Tap("TraineeBox/4/55", "TraineeBox", "SelectBtn");
        StandInPlayer.Tap("MANAGE(Clone)", "manage_Trainee", "Select_Ok_Btn");
        Confirm();
        Assert.Equal(new[] { "27", "38", "18" }, Roster());
        Assert.Equal(new[] { "27", "38", "18" }, Boxes(m));       // one box each, not one set per dismissal

        StandInPlayer.Tap("MANAGE(Clone)", "manage_Trainee", "SelectAbilityTransfer");
        StandInPlayer.Tap("TraineeBox/1/38", "TraineeBox", "SelectBtn");
        StandInPlayer.Tap("TraineeBox/2/18", "TraineeBox", "SelectBtn");
        StandInPlayer.Tap("MANAGE(Clone)", "manage_Trainee", "Select_Ok_Btn");
        StandInPlayer.Frame();
        StandInPlayer.Tap("AbilityIdol/0/140", "AbilityIdol_member", "SelectIdol");
        StandInPlayer.Tap("MANAGE(Clone)", "manage_Trainee", "SelectBtn");
        Confirm();
        Assert.Equal(new[] { "27" }, Roster());
        Assert.Equal(new[] { "27" }, Boxes(m));
        // 98 + 2 = 100: each transferred trainee counts once, and reaching 100 sets topic 26 and
        // shows its popup.
        Assert.Equal(100, PlayerPrefs.GetInt("PlusAbility_i"));
        Assert.Equal(26, NewTopic.NewTopic_N);
        Assert.NotNull(GameObject.Find("NewTopic(Clone)"));
        Assert.Equal(0, StandInPlayer.Exceptions);
    }

    [Fact]
    public void Five_more_roster_slots_cost_1000_gems_times_the_purchase_number()
    {
        StartSaved(2500, 0);
        manage_Trainee m = OpenManage();

        // The first purchase costs 1,000 × 1, so 2,500 gems become 1,500, and the cap grows from
        // 30 to 35.
        m.BuyOrnot();
        StandInPlayer.Frame();
        StandInPlayer.Tap("BUYORNOT(Clone)", "BuyOrNot_controll", "OK_Btn");
        Assert.Equal(35, PlayerPrefs.GetInt("TraineeMaxint"));
        Assert.Equal(1500, PlayerPrefs.GetInt("alone"));
        Assert.Equal("0/35", m.NumofTrainee_t.text);
        // The next purchase is the second, so its price is 1,000 × 2, shown with a thousands
        // separator.
        Assert.Equal("2,000", m.Plus_price_t.text);

        StandInPlayer.Run(5);
        m.BuyOrnot();
        StandInPlayer.Frame();
        StandInPlayer.Tap("BUYORNOT(Clone)", "BuyOrNot_controll", "OK_Btn");
        // 1,500 gems is short of 2,000, so the purchase is refused and neither the cap nor the
        // gems change.
        Assert.Equal(Text(101), Notice());
        Assert.Equal(35, PlayerPrefs.GetInt("TraineeMaxint"));
        Assert.Equal(1500, PlayerPrefs.GetInt("alone"));
        Assert.Equal(0, StandInPlayer.Exceptions);
    }

    [Fact]
    public void The_locked_ad_draw_button_takes_no_click()
    {
        StartSaved(0, 0);
        StandInPlayer.Reachability = NetworkReachability.ReachableViaLocalAreaNetwork;
        OpenCasting();
        Cast("CastingByAds");
        // Tap returns null when the button is not interactable. The log records the refusal, and
        // the roster stays at the one trainee signed by the first ad draw.
        Assert.Null(StandInPlayer.Tap("CASTING(Clone)/cast_button", "casting_controll", "CastingByAds"));
        StandInPlayer.Run(10);
        Assert.Equal(1, PlayerPrefs.GetInt("NumofTrainees"));
        Assert.Contains("Tap refused: CASTING(Clone)/cast_button is not interactable", StandInPlayer.Log);
    }
}
