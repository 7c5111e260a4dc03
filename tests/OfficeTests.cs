/*
 * Drives the office, cafeteria, training, stamina-drink and shop screens through StandInPlayer
 * taps and simulated seconds, then checks PlayerPrefs keys, static counters and scene objects
 * found by path. Each test starts from StartWithGroup, which writes a saved game with idols 3 and
 * 5 in group 0 and starts it again, so the asserts measure changes from those seeded values. Shop
 * tests go through OpenShop to reach the shop_controll component. Every test ends by requiring
 * that no exception was recorded, with Errors() as the message.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Game;

public class OfficeTests
{
    /// <summary>
    /// Scene path of the instantiated office prefab; paths for taps on idols and buttons inside it
    /// are built from this prefix.
    /// </summary>
    const string Office = "Office_Parent/OFFICE(Clone)";

    // A saved game after the tutorial with one group of idols 3 and 5 (idol 3 short of stamina) and the given keys,
    // then its second start.
    static void StartWithGroup(long money = 1000000, int gems = 0, params (string key, int value)[] ints) => Game.StartSaved(() =>
    {
        PlayerPrefs.SetString("GroupName_0", "Stars");
        Game.Members(0, "3", "5");
        Game.RoomLevels();
        // Stamina 40 leaves idol 3 room to rise in the refill and drink tests and to fall in the
        // lesson test.
        PlayerPrefs.SetFloat("Me_Idol_HP_3", 40f);
        PlayerPrefs.SetString("living_text", money.ToString());
        PlayerPrefs.SetInt("alone", gems);
        // The optional keys are written last, so a passed key replaces any value the lines above
        // stored under the same key.
        foreach (var (key, value) in ints) PlayerPrefs.SetInt(key, value);
    });

    /// <summary>
    /// Sums idol n's six stat strings as longs, so a test can see that some stat rose without
    /// knowing which one training picked.
    /// </summary>
    static long Stats(string n)
    {
        long sum = 0;
        foreach (string st in new[] { "dance", "sing", "variety", "act", "write", "comp" })
            sum += long.Parse(PlayerPrefs.GetString("Char_N_" + n + "_" + st));
        return sum;
    }

    const string Shop = "Main_panel/SHOP(Clone)";

    // The SHOP screen that Main_controll.open_shop_2 opens (its prefab carries its scripts).
    static shop_controll OpenShop()
    {
        // The 0.1 s run lets the opened prefab appear before GameObject.Find looks it up by path.
        StandInPlayer.Tap("Main_panel", "Main_controll", "open_shop_2");
        StandInPlayer.Run(0.1f);
        return GameObject.Find(Shop).GetComponent<shop_controll>();
    }

    [Fact]
    public void Office_life_places_teachers_refills_stamina_trains_by_itself_and_gives_sns_and_pet_gifts()
    {
        // Pet 0 brings 10 gems every 180 s; idol 3's video channel at level 100 a gem every 10 s.
        StartWithGroup(ints: new[] { ("HavePet", 1), ("SNS_have_You3", 1), ("SNS_You_Lv3", 100) });
        // The baselines are read after the start, so only the 182 s run below is measured.
        int gems = Money_controll.alone;
        long stats = Stats("3");

        // Office_N 0 is the first building tier, the 0 in room names such as Prac_0_1.
        Assert.Equal(0, office_controll.Office_N);
        Assert.NotNull(GameObject.Find("Prac_0_1(Clone)/prac_parent/Prac_teacher"));
        Assert.NotNull(GameObject.Find("Reco_0_1(Clone)/reco_parent/Reco_teacher"));
        Assert.NotNull(GameObject.Find("Idols_grp/Me_Idol_AI_/0/3"));
        Assert.NotNull(GameObject.Find("Idols_grp/Me_Idol_AI_/1/5"));
        Assert.NotNull(GameObject.Find("Idols_grp/PET"));

        // 182 s covers one 180 s pet gift, 15 stamina ticks (182 / 12 rounded down) and the video
        // channel's gem rolls.
        StandInPlayer.Run(182f);
        Assert.Equal(40f + 15, PlayerPrefs.GetFloat("Me_Idol_HP_3"));   // +1 every 12 s
        Assert.Equal(100f, PlayerPrefs.GetFloat("Me_Idol_HP_5"));       // full stays full
        Assert.True(Stats("3") > stats);
        Assert.Equal(gems + 18 + 10, Money_controll.alone);       // 18 rolls after the first, one gift
        // The pet's popup text shows the amount of the last gift.
        Assert.Equal("+10", GameObject.Find("Idols_grp/PET").GetComponent<PET>().PlusPoint_T.text);
        Assert.True(StandInPlayer.Exceptions == 0, Errors());
    }

    [Fact]
    public void Selecting_an_idol_keeps_its_sns_rolls_going()
    {
        StartWithGroup(ints: new[] { ("SNS_have_You3", 1), ("SNS_You_Lv3", 100) });
        StandInPlayer.Tap(Office + "/Idols_grp/Me_Idol_AI_/0/3", "Select_IdolInOffice", "SelectBtn");
        // The gem count is read after the selecting tap, so only rolls in the next 31 s count: 31
        // / 10 rounded down gives 3.
        int gems = Money_controll.alone;
        StandInPlayer.Run(31f);
        Assert.Equal(gems + 3, Money_controll.alone);   // a gem every 10 s after the tap too
        Assert.True(StandInPlayer.Exceptions == 0, Errors());
    }

    [Fact]
    public void Cat_comes_to_the_office_within_300_s_and_its_gift_pays_a_gem()
    {
        StartWithGroup(gems: 5);
        // Polls one second at a time and stops as soon as the GotoLiving popup exists, so the time
        // spent is whatever the cat needs, up to 300 s.
        for (int s = 0; s < 300 && !GameObject.Find("LuckyBox_parent/GotoLiving(Clone)"); s++) StandInPlayer.Run(1);
        StandInPlayer.Tap("GotoLiving(Clone)", "GotoLiving", "Btn");
        // A frame after each tap lets the next popup appear and the tapped one go before the next
        // lookup.
        StandInPlayer.Frame();
        StandInPlayer.Tap("SCHE_NOTIFI(Clone)", "sche_notifi_controll", "Go_To_living");
        StandInPlayer.Frame();

        // Starting from 5 gems, the gift adds one; the count is read from PlayerPrefs, so it must
        // have been saved, not only held in Money_controll.alone.
        Assert.Equal(6, PlayerPrefs.GetInt("alone"));
        Assert.Equal(1, PlayerPrefs.GetInt("cat_love"));
        Assert.Null(GameObject.Find("GotoLiving(Clone)"));
        Assert.Null(GameObject.Find("SCHE_NOTIFI(Clone)"));
        Assert.False(Event_controller.NowEvent);                  // office events are no longer held back
        StandInPlayer.PressKey(KeyCode.Escape);                   // nothing is open: the back key offers to quit
        StandInPlayer.Frame();
        Assert.NotNull(GameObject.Find("GameQuit(Clone)"));
        Assert.True(StandInPlayer.Exceptions == 0, Errors());
    }

    [Fact]
    public void Cafeteria_meal_fills_its_bar_over_the_meal_and_adds_one_max_stamina()
    {
        StartWithGroup(ints: ("Office_N", 5));   // the cafeteria button shows at the top tier
        StandInPlayer.Tap(Office + "/CafeteriaBtn_Obj", "office_controll", "Btn_Cafeteria");
        const string Cafe = "Office_Parent/CAFETERIA(Clone)";
        StandInPlayer.Run(0.1f);
        const string Idol = Cafe + "/CAFETERIAIdols_grp/Me_Idol_AI_/0/3";

        // The idol is selected before the kitchen button is tapped, and the meal asserts below
        // follow this idol.
        StandInPlayer.Tap(Idol, "Select_IdolInOffice", "SelectBtn");
        StandInPlayer.Tap(Cafe, "CAFETERIA", "BtnKitchen");
        Select_IdolInOffice eater = GameObject.Find(Idol).GetComponent<Select_IdolInOffice>();
        eater.HomeTimeBar.fillAmount = 0f;   // the prefab's empty bar
        // 14.5 s before the meal plus 2 s into it: 2 / 4.7 is about 0.43, inside the range
        // asserted below.
        StandInPlayer.Run(14.5f + 2f);
        Assert.True(eater.NowEating);
        Assert.InRange(eater.HomeTimeBar.fillAmount, 0.3f, 0.6f);   // about 2 s of a 4.7 s meal, without the speed buff
        // 3.5 s more makes 20 s in all, past 19.2 s, where a 4.7 s meal that began at 14.5 s ends;
        // max stamina then goes from 100 to 101.
        StandInPlayer.Run(3.5f);
        Assert.False(eater.NowEating);
        Assert.Equal(101f, PlayerPrefs.GetFloat("Me_Idol_HPmax_3"));
        Assert.True(StandInPlayer.Exceptions == 0, Errors());
    }

    [Fact]
    public void Cafeteria_meal_ends_even_if_the_eating_idol_is_tapped()
    {
        StartWithGroup(ints: ("Office_N", 5));
        StandInPlayer.Tap(Office + "/CafeteriaBtn_Obj", "office_controll", "Btn_Cafeteria");
        const string Cafe = "Office_Parent/CAFETERIA(Clone)";
        StandInPlayer.Run(0.1f);
        const string Idol = Cafe + "/CAFETERIAIdols_grp/Me_Idol_AI_/0/3";

        StandInPlayer.Tap(Idol, "Select_IdolInOffice", "SelectBtn");
        StandInPlayer.Tap(Cafe, "CAFETERIA", "BtnKitchen");
        StandInPlayer.Run(14.5f + 2f);
        // A tap while the idol eats must neither end the meal early nor cancel the extra max
        // stamina.
        StandInPlayer.Tap(Idol, "Select_IdolInOffice", "SelectBtn");   // tapped at the table
        StandInPlayer.Run(3.5f);
        Assert.False(GameObject.Find(Idol).GetComponent<Select_IdolInOffice>().NowEating);
        Assert.Equal(101f, PlayerPrefs.GetFloat("Me_Idol_HPmax_3"));
        Assert.True(StandInPlayer.Exceptions == 0, Errors());
    }

    [Fact]
    public void Lesson_needs_stamina_then_raises_the_skill_and_spends_the_trainer_level_in_stamina()
    {
        StartWithGroup();
        // Set after the start, so idol 5 has 0 stamina when it is selected.
        PlayerPrefs.SetFloat("Me_Idol_HP_5", 0f);
        Main_controll main = GameObject.Find("Main_panel").GetComponent<Main_controll>();

        // Idol 5 has no stamina: the lesson is refused with the notice.
        StandInPlayer.Tap(Office + "/Idols_grp/Me_Idol_AI_/1/5", "Select_IdolInOffice", "SelectBtn");
        const string Btns = Office + "/Train_Btns/Train_Btn";
        // A frame lets the training buttons take up the new selection before Prac_Btn is tapped.
        StandInPlayer.Frame();
        StandInPlayer.Tap(Btns, "Train_Btn", "Prac_Btn");
        Assert.True(main.Notice.activeSelf);
        Assert.Equal(Text(490), main.Notice_t.text);
        // The refused lesson leaves the first practice button disabled and idol 5's dance at 10.
        Assert.False(GameObject.Find(Btns + "/Prac_Btn_0").GetComponent<Button>().interactable);
        Assert.Equal("10", PlayerPrefs.GetString("Char_N_5_dance"));

        // Idol 3 takes the dance lesson: after the lesson time the skill rises and stamina falls by the trainer level 1.
        StandInPlayer.Tap(Office + "/Idols_grp/Me_Idol_AI_/0/3", "Select_IdolInOffice", "SelectBtn");
        StandInPlayer.Frame();
        StandInPlayer.Tap(Btns, "Train_Btn", "Prac_Btn");
        Assert.Null(GameObject.Find("Idols_grp/Me_Idol_AI_/0/3"));   // in the practice room meanwhile
        Assert.True(Train_Btn.Prac_Btn_b);
        // Running 0.1 s past PracTrain_time lets the lesson end, which brings the idol back to the
        // office and clears the static Train_Btn.Prac_Btn_b.
        StandInPlayer.Run(training_controll.PracTrain_time + 0.1f);
        Assert.Equal("11", PlayerPrefs.GetString("Char_N_3_dance"));
        Assert.Equal(39f, PlayerPrefs.GetFloat("Me_Idol_HP_3"));
        Assert.True(GameObject.Find("Idols_grp/Me_Idol_AI_/0/3").activeSelf);
        Assert.False(Train_Btn.Prac_Btn_b);
        Assert.True(StandInPlayer.Exceptions == 0, Errors());
    }

    [Fact]
    public void Stamina_drink_costs_the_beverage_level_and_refuses_a_full_idol_or_an_empty_wallet()
    {
        // Beverage level 3 prices one drink at 3 × 5000 = 15000 and makes it restore 2 × 3 = 6
        // stamina.
        StartWithGroup(money: 170000, ints: ("beverage_lv", 3));
        Main_controll main = GameObject.Find("Main_panel").GetComponent<Main_controll>();
        const string Idol3 = Office + "/Idols_grp/Me_Idol_AI_/0/3";

        // Idol 5 is full, so the drink is refused and nothing is charged.
        StandInPlayer.Tap(Office + "/Idols_grp/Me_Idol_AI_/1/5", "Select_IdolInOffice", "SelectBtn");
        StandInPlayer.Tap("Main_panel", "Main_controll", "HPBtn");
        Assert.Equal(Text(415), main.Notice_t.text);   // already full
        Assert.Equal(170000, Money_controll.living);

        StandInPlayer.Tap(Idol3, "Select_IdolInOffice", "SelectBtn");
        StandInPlayer.Tap("Main_panel", "Main_controll", "HPBtn");
        Assert.Equal(170000 - 3 * 5000, Money_controll.living);
        Assert.Equal(40f + 2 * 3, PlayerPrefs.GetFloat("Me_Idol_HP_3"));

        // Idol 3 is now at 46 after the first drink.
        StandInPlayer.Tap(Idol3, "Select_IdolInOffice", "SelectBtn");
        StandInPlayer.Tap("Main_panel", "Main_controll", "All_HPBtn");
        // Filling 46 to 100 needs 54 stamina, billed as 54 / 2 = 27 units of 5000, so 135000,
        // which leaves 20000.
        Assert.Equal(155000 - 54 / 2 * 5000, Money_controll.living);
        Assert.Equal(100f, PlayerPrefs.GetFloat("Me_Idol_HP_3"));
        // living_text in PlayerPrefs matches the balance, so the purchase was saved too.
        Assert.Equal("20000", PlayerPrefs.GetString("living_text"));

        // 1000 is below the 15000 a single drink costs at this level.
        Money_controll.living = 1000;
        StandInPlayer.Tap("Main_panel", "Main_controll", "HPBtn");
        Assert.Equal(Text(100), main.Notice_t.text);   // not enough money
        Assert.Equal(1000, Money_controll.living);
        Assert.True(StandInPlayer.Exceptions == 0, Errors());
    }

    [Fact]
    public void Shop_hires_trainers_and_upgrades_van_rooms_furniture_food_drinks_and_buffs()
    {
        // vocalT_lv 100 is one below the level at which the label reads MAX, so one upgrade
        // reaches it.
        StartWithGroup(money: 2000000000000, gems: 6000, ("vocalT_lv", 100));
        shop_controll shop = OpenShop();
        // Holds the expected balance: each purchase below subtracts its price, and the sum is
        // checked once at the end.
        long money = Money_controll.living;

        Assert.Equal(10000000, shop.job_offer_money[0]);          // company level 1
        StandInPlayer.Tap(Shop, "shop_controll", "btn_vocl_upgade");
        StandInPlayer.Tap(Shop, "shop_controll", "btn_ven_upgade");
        Assert.Equal(101, PlayerPrefs.GetInt("vocalT_lv"));
        Assert.Equal(2, PlayerPrefs.GetInt("Reco_T_Lv"));
        Assert.Equal(1.05f, PlayerPrefs.GetFloat("Reco_T_pt"), 3);
        Assert.Equal("MAX", shop.job_offer_text_label[0].text);
        Assert.False(shop.job_offer_up_btn[0].activeSelf);
        Assert.Equal(1, PlayerPrefs.GetInt("venT_lv"));
        // The vocal trainer and the van each cost 10000000 at company level 1.
        money -= 2 * 10000000;

        // The office room upgrade costs 500000 and raises Off_N along with officeS_lv.
        StandInPlayer.Tap(Shop, "shop_controll", "btn_officeR_upgade");
        Assert.Equal(2, PlayerPrefs.GetInt("officeS_lv"));
        Assert.Equal(2, PlayerPrefs.GetInt("Off_N"));
        money -= 500000;

        StandInPlayer.Tap(Shop, "shop_controll", "btn_furniture_shop");
        StandInPlayer.Tap(Shop, "shop_controll", "btn_up_living");
        Assert.Equal(2, PlayerPrefs.GetInt("living_lv"));
        // Raising the living level from 1 to 2 costs 50000000000.
        money -= 50000000000;

        StandInPlayer.Tap(Shop, "shop_controll", "btn_COOL");
        // Food for idol 3 is bought in three taps: the item, the member, then OK.
        StandInPlayer.Tap(Shop + "/Idol_Parent/FoodMember/0/3", "foodshopMember", "SelectMember");
        StandInPlayer.Tap(Shop, "FoodShop_controll", "OK_btn");
        Assert.Equal("11", PlayerPrefs.GetString("Char_N_3_cool"));
        money -= 10000000;

        StandInPlayer.Tap(Shop, "shop_controll", "bever_upgrade");
        Assert.Equal(2, PlayerPrefs.GetInt("beverage_lv"));
        money -= 10000000;

        StandInPlayer.Tap(Shop, "shop_controll", "btn_buff_HP");
        StandInPlayer.Tap(Shop, "shop_controll", "btn_buy_body");
        Assert.Equal(1, PlayerPrefs.GetInt("BUFF_HP"));
        // 6000 gems minus the 5000 the HP buff costs.
        Assert.Equal(1000, PlayerPrefs.GetInt("alone"));
        Assert.Equal(money, Money_controll.living);

        // Closing the shop rebuilds the office room at the officeS_lv bought above, swapping
        // Off_0_1 for Off_0_2.
        StandInPlayer.Tap(Shop, "shop_controll", "btn_exit");
        StandInPlayer.Frame();
        Assert.Null(GameObject.Find(Shop));
        Assert.NotNull(GameObject.Find("backgroundImg/Off_0_2(Clone)"));   // the office room rebuilt at its new level
        Assert.Null(GameObject.Find("backgroundImg/Off_0_1(Clone)"));
        Assert.True(StandInPlayer.Exceptions == 0, Errors());
    }

    [Fact]
    public void Shop_refuses_what_money_or_gems_do_not_cover_and_a_pill_for_full_passion()
    {
        // 15000000 with no gems falls short of the living upgrade (50000000000 in the test above)
        // and of the 5000-gem buff.
        StartWithGroup(money: 15000000);
        OpenShop();

        StandInPlayer.Tap(Shop, "shop_controll", "btn_furniture_shop");
        StandInPlayer.Tap(Shop, "shop_controll", "btn_up_living");
        // notification_controll.notifi_N holds the number of the last notice shown; after this
        // refusal it is 1.
        Assert.Equal(1, notification_controll.notifi_N);
        // The default 1 keeps this true when the key was never written.
        Assert.Equal(1, PlayerPrefs.GetInt("living_lv", 1));

        StandInPlayer.Tap(Shop, "shop_controll", "btn_pill");
        StandInPlayer.Tap(Shop + "/Idol_Parent/FoodMember/0/3", "foodshopMember", "SelectMember");
        StandInPlayer.Tap(Shop, "FoodShop_controll", "OK_btn");
        Assert.Equal(18, notification_controll.notifi_N);   // passion is full already
        Assert.Equal(100f, PlayerPrefs.GetFloat("Me_Idol_Passion_3"));

        // Reset so the next assert sees only the buff's notice.
        notification_controll.notifi_N = 0;
        StandInPlayer.Tap(Shop, "shop_controll", "btn_buff_HP");
        Assert.Equal(2, notification_controll.notifi_N);    // 5000 gems needed
        Assert.Equal(0, PlayerPrefs.GetInt("BUFF_HP"));
        Assert.Equal(15000000, Money_controll.living);
        Assert.True(StandInPlayer.Exceptions == 0, Errors());
    }

    [Fact]
    public void Room_upgrade_that_crosses_a_building_tier_rebuilds_every_room_at_the_new_tier()
    {
        // Building tier 3 with every room but the recording room at its cap, and the company level the next tier needs.
        StartWithGroup(10000000000, 0, ("Office_N", 3), ("Company_Lv", 40), ("officeS_lv", 40), ("danceS_lv", 40), ("vocalS_lv", 39),
                       ("enterS_lv", 30), ("actingS_lv", 20), ("lyrS_lv", 10));
        // The tier 3 rooms, such as write_3_1, exist before the upgrade.
        Assert.NotNull(GameObject.Find("backgroundImg/write_3_1(Clone)"));
        OpenShop();

        // This one purchase lifts the last capped room, so Office_N goes from 3 to 4 within the
        // following frame.
        StandInPlayer.Tap(Shop, "shop_controll", "btn_voclR_upgade");
        StandInPlayer.Frame();
        Assert.Equal(4, office_controll.Office_N);
        Assert.Equal(4, PlayerPrefs.GetInt("Office_N"));
        foreach (string room in new[] { "Off", "Prac", "Vera", "act", "write", "comp" })
            Assert.NotNull(GameObject.Find("backgroundImg/" + room + "_4_1(Clone)"));
        Assert.NotNull(GameObject.Find("backgroundImg/Reco_4_10(Clone)"));          // the bought recording level, until the shop closes
        // Scans every child of backgroundImg, so a stale room of any kind would fail.
        foreach (Transform room in GameObject.Find("backgroundImg").transform)
            Assert.DoesNotContain("_3_", room.name);                                // no room of the old tier is left
        Assert.True(StandInPlayer.Exceptions == 0, Errors());
    }
}
