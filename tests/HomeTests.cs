/*
 * Drives the places outside the office (the idols' home, its interior screen, the city and the
 * cafeteria) and the travel notice that moves between them and the office. Each test builds a save
 * with group 0 and company level 10, travels through Main_controll.move_btn and a Move_notifi
 * method, and then taps the buttons of each place. It checks PlayerPrefs, static fields such as
 * Move_notifi.NowPLACE and Money_controll.idol, and sprite names. Timed activities are run out
 * with IDOLHOME.ActTime plus 0.2 s, and a failed clean-run check reports the first logged errors
 * through Errors().
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Game;

public class HomeTests
{
    /// <summary>
    /// The home is instantiated under Office_Parent, next to the office.
    /// </summary>
    const string Home = "Office_Parent/IDOLHOME(Clone)";
    /// <summary>
    /// Idol cards below this path are named by card index and then idol number, such as "0/15".
    /// </summary>
    const string Idols = Home + "/HOMEIdols_grp/Me_Idol_AI_/";

    // A saved game past the tutorial (the keys GroupTests sets): group 0 "Alpha" with idols 15 and 16, company
    // level 10 (the home is open). more adds to it.
    static void StartSaved(Action more = null) => Game.StartSaved(() =>
    {
        PlayerPrefs.SetInt("MadeFirstGroup", 2);
        PlayerPrefs.SetInt("Group_N_limit", 2);
        // Level 10 unlocks the home; the travel test shows level 9 keeping its button disabled.
        PlayerPrefs.SetInt("Company_Lv", 10);
        Group(0, "Alpha", "15", "16");
        more?.Invoke();
    });

    /// <summary>
    /// Only the member limit is added here, not the fan club and finance keys that GroupTests sets.
    /// </summary>
    static void Group(int g, string name, params string[] members)
    {
        Game.Group(g, name, members);
        PlayerPrefs.SetInt("Memeber_N_limit_" + g, 5);
    }

    // The travel notice that Main_controll.move_btn opens.
    static void Travel(string method)
    {
        // One frame for the notice to start before its method is tapped, and one after it for the
        // switch of place to take effect.
        Tap("Main_panel", "Main_controll", "move_btn");
        StandInPlayer.Frame();
        Tap("MOVE_NOTIFI(Clone)", "Move_notifi", method);
        StandInPlayer.Frame();
    }

    // The trip home (the home prefab and its idols carry what GameScenes gives them).
    static IDOLHOME GoHome()
    {
        Travel("GotoIdolHome");
        // Half a second of frames lets the home and its idol cards be built before the component
        // is read.
        StandInPlayer.Run(0.5f);
        return GameObject.Find(Home).GetComponent<IDOLHOME>();
    }

    [Fact]
    public void Dorm_activities_raise_the_concept_by_the_room_level_and_cost_as_much_stamina()
    {
        StartSaved(() =>
        {
            // Kitchen level 3 and room 1 level 4 set the gains checked below. Idol 16 has only 2
            // stamina, so its rest drives stamina below zero.
            PlayerPrefs.SetInt("kitchen_lv", 3);
            PlayerPrefs.SetInt("room1_lv", 4);
            PlayerPrefs.SetFloat("Me_Idol_HP_16", 2f);
        });
        IDOLHOME home = GoHome();
        // NowPLACE is 1 at home, 0 at the office and 2 in the city.
        Assert.Equal(1, Move_notifi.NowPLACE);
        Assert.False(Main_controll.OFFICE_OBj.activeSelf);

        // An idol card is selected first; the activity button then sends the selected idol.
        Tap(Idols + "0/15", "Select_IdolInOffice", "SelectBtn");
        Tap(Home, "IDOLHOME", "btn_Kitchen");                 // idol 15 cooks
        Tap(Idols + "1/16", "Select_IdolInOffice", "SelectBtn");
        Tap(Home, "IDOLHOME", "btn_Room0");                   // idol 16 rests in room 1
        // The margin of 0.2 s lets both activities finish before the stats are read.
        StandInPlayer.Run(IDOLHOME.ActTime + 0.2f);

        // Cooking at kitchen level 3 gives cute +3 and costs 3 stamina; the asserted 13 and 97
        // imply starting values of 10 and 100.
        Assert.Equal("13", PlayerPrefs.GetString("Char_N_15_cute"));
        Assert.Equal(97f, PlayerPrefs.GetFloat("Me_Idol_HP_15"));
        // Resting in room 1 at level 4 gives sexy 10 + 4 = 14.
        Assert.Equal("14", PlayerPrefs.GetString("Char_N_16_sexy"));
        Assert.Equal(0f, PlayerPrefs.GetFloat("Me_Idol_HP_16"));   // 2 - 4, held at 0
        // Without stamina (before the hidden office refills a point) an idol is refused with the notice.
        Main_controll main = GameObject.Find("Main_panel").GetComponent<Main_controll>();
        // With 0 stamina the room is refused, and the main panel's notice shows text row 490.
        Tap(Idols + "1/16", "Select_IdolInOffice", "SelectBtn");
        Tap(Home, "IDOLHOME", "btn_Room0");
        Assert.True(main.Notice.activeSelf);
        Assert.Equal(Text(490), main.Notice_t.text);
        StandInPlayer.Run(IDOLHOME.ActTime + 0.2f);
        // The refused idol gained nothing, even after an activity's time has passed.
        Assert.Equal("14", PlayerPrefs.GetString("Char_N_16_sexy"));
        Assert.Equal(2, PlayerPrefs.GetInt("PetPoint_5"));   // one a finished activity
        Assert.True(home.Table_Food_Img.gameObject.activeSelf);     // the meal waits on the table
        Tap(Idols + "0/15", "Select_IdolInOffice", "SelectBtn");
        Tap(Home, "IDOLHOME", "btn_Table");                   // and idol 15 eats it
        StandInPlayer.Run(IDOLHOME.ActTime + 0.2f);
        // Eating the meal gives cute 13 + 3 = 16.
        Assert.Equal("16", PlayerPrefs.GetString("Char_N_15_cute"));
        Assert.Equal(95f, PlayerPrefs.GetFloat("Me_Idol_HP_15"));   // 97 - 3, and +1 from the hidden office's refill (Invoke goes on)
        Assert.False(home.Table_Food_Img.gameObject.activeSelf);

        Assert.True(StandInPlayer.Exceptions == 0, Errors());
    }

    // The gift screen the home opened.
    static play_gift GiftScreen()
    {
        // Two frames pass before the gift screen can be found.
        StandInPlayer.Frame();
        StandInPlayer.Frame();
        return GameObject.Find("Play_gift(Clone)").GetComponent<play_gift>();
    }

    [Fact]
    public void A_room_support_gives_its_points_and_friendship_and_roommates_keep_others_out_of_their_room()
    {
        StartSaved(() =>
        {
            PlayerPrefs.SetString("Room0_Sup0", "sup_co_0");   // room 1's support, worth 3 cool points
            PlayerPrefs.SetInt("sup_co_0", 3);
            PlayerPrefs.SetInt("RoomMate02_0", 16);            // idol 16 lives in room 1
            // Stage names the gift text is expected to quote: "Ari" for the acting idol and "Bibi"
            // for the roommate.
            PlayerPrefs.SetString("Me_Idol_stagename15", "Ari");
            PlayerPrefs.SetString("Me_Idol_stagename16", "Bibi");
        });
        GoHome();

        Tap(Home, "IDOLHOME", "btn_Room0_sup");              // nobody chosen: nothing opens
        Assert.Null(GameObject.Find("Play_gift(Clone)"));
        Tap(Idols + "0/15", "Select_IdolInOffice", "SelectBtn");
        Tap(Home, "IDOLHOME", "btn_Room0_sup");
        // The support's 3 cool points take cool from 10 to 13, and the visit counts once toward
        // PetPoint_6.
        play_gift gift = GiftScreen();
        Assert.Equal("13", PlayerPrefs.GetString("Char_N_15_cool"));
        Assert.Equal(1, PlayerPrefs.GetInt("PetPoint_6"));
        Assert.True(gift.SupportObj[0].activeSelf);
        // Compared to three decimal places, since the values are floats.
        Assert.Equal(0.1f, PlayerPrefs.GetFloat("FriendPoint15"), 3);   // both figures grow closer
        Assert.Equal(0.1f, PlayerPrefs.GetFloat("FriendPoint16"), 3);
        // The text starts with the acting idol's stage name and quotes the support's points and
        // the roommate's stage name.
        Assert.StartsWith("Ari", gift.content_text.text);
        Assert.Contains(" +3", gift.content_text.text);
        Assert.Contains("Bibi", gift.content_text.text);
        Tap("Play_gift(Clone)", "play_gift", "btn_exit");
        StandInPlayer.Frame();

        // Idol 15 is no roommate of room 1 and not close enough: she meets idol 16 there and stays out.
        Tap(Idols + "0/15", "Select_IdolInOffice", "SelectBtn");
        // The same room button that sent idol 16 to rest now opens the gift screen, because
        // another idol lives in the room.
        Tap(Home, "IDOLHOME", "btn_Room0");
        gift = GiftScreen();
        // The static RoomMateType holds the case the screen shows, and closing the screen resets
        // it to 0.
        Assert.Equal(1, play_gift.RoomMateType);
        Assert.True(gift.Feedback[0].activeSelf);
        // The second line of the content is text row 1606.
        Assert.Equal(Text(1606), gift.content_text.text.Split('\n')[1]);
        StandInPlayer.Run(IDOLHOME.ActTime + 0.2f);
        // Sexy stays at 10 although the activity's time ran out: the idol was kept out of the
        // room.
        Assert.Equal("10", PlayerPrefs.GetString("Char_N_15_sexy"));
        Tap("Play_gift(Clone)", "play_gift", "btn_exit");
        Assert.Equal(0, play_gift.RoomMateType);
        Assert.True(StandInPlayer.Exceptions == 0, Errors());
    }

    /// <summary>
    /// The interior screen is instantiated under Main_panel, not under Office_Parent.
    /// </summary>
    const string Furni = "Main_panel/INVENTORY_FURNI(Clone)";

    // The interior screen Main_controll.open_interior opens (its prefab and cards carry what GameScenes gives them).
    static Interior OpenInterior()
    {
        Tap("Main_panel", "Main_controll", "open_interior");
        // A fifth of a second of frames builds the screen and its cards before the component is
        // read.
        StandInPlayer.Run(0.2f);
        return GameObject.Find(Furni).GetComponent<Interior>();
    }

    // The buy button of a tried-on skin opens the purchase dialog; its OK a frame later (once the dialog has started).
    [Fact]
    public void Interior_sets_wallpaper_and_furniture_and_sells_paid_wallpaper_and_house_skins()
    {
        // 20000 gems and 10500 pink gems ("idol"): enough for the wallpaper, then exactly enough
        // for the house skin once the test lowers the pink count.
        StartSaved(() => { PlayerPrefs.SetInt("alone", 20000); PlayerPrefs.SetInt("idol", 10500); });
        IDOLHOME home = GoHome();
        Interior interior = OpenInterior();

        // A free wallpaper is applied and saved at once, and the home's living room sprite changes
        // with it.
        Tap(Furni, "Interior", "btn_Wallpaper_2");               // living room, a free wallpaper
        Assert.Equal(2, PlayerPrefs.GetInt("Living_Wall_N0"));
        Assert.Equal("living_2_1", home.living_Img.sprite.name);
        Tap(Furni, "Interior", "btn_furniture");
        Tap(Furni, "Interior", "btn_Fur_3");
        Assert.Equal(3, PlayerPrefs.GetInt("TV_Fur_N0"));
        // Furniture 3 is saved together with a selection flag for the living room.
        Assert.Equal(1, PlayerPrefs.GetInt("Fur_living_Select0"));
        Assert.Equal("liv_3", home.Fur_living_Img.sprite.name);

        // A paid wallpaper is only tried on until bought: 1000 pink gems.
        Tap(Furni, "Interior", "btn_wallpaper");
        Tap(Furni, "Interior", "btn_Wallpaper_7");
        // A paid wallpaper shows the buy button while the saved wallpaper stays 2.
        Assert.True(interior.Btn_Buy.activeSelf);
        Assert.Equal(2, PlayerPrefs.GetInt("Living_Wall_N0"));
        // The purchase checks the static pink count, so setting it below the 1000 price gives the
        // refusal, notice 2.
        Money_controll.idol = 500;
        Tap(Furni, "Interior", "Btn_SkinBuy");
        Buy();
        Assert.Equal(2, Notice());
        Assert.Equal(0, PlayerPrefs.GetInt("Skin_Wallpaper_living_22"));
        Money_controll.idol = 10500;
        Tap(Furni, "Interior", "Btn_SkinBuy");
        Buy();
        // Buying saves the ownership flag and the wallpaper, and the pink count 10500 - 1000 =
        // 9500.
        Assert.Equal(1, PlayerPrefs.GetInt("Skin_Wallpaper_living_22"));
        Assert.Equal(7, PlayerPrefs.GetInt("Living_Wall_N0"));
        Assert.Equal(9500, PlayerPrefs.GetInt("idol"));

        // A house skin: 20000 gems and 10000 pink gems, not enough pink left.
        Tap(Furni, "Interior", "btn_skin");
        // 9500 pink gems are below the skin's 10000, so the purchase is refused and BoughtSkin_20
        // stays 0.
        Tap(Furni, "Interior", "btn_Skin_20");
        Tap(Furni, "Interior", "Btn_SkinBuy");
        Buy();
        Assert.Equal(2, Notice());
        Assert.Equal(0, PlayerPrefs.GetInt("BoughtSkin_20"));
        // Exactly the price: 20000 - 20000 and 10000 - 10000 leave both counts at 0.
        Money_controll.idol = 10000;
        Tap(Furni, "Interior", "Btn_SkinBuy");
        Buy();
        Assert.Equal(1, PlayerPrefs.GetInt("BoughtSkin_20"));
        // Skin 20 is saved as home number 5, and the background sprite follows it.
        Assert.Equal(5, PlayerPrefs.GetInt("HOME_N0"));
        Assert.Equal(0, PlayerPrefs.GetInt("alone"));
        Assert.Equal(0, PlayerPrefs.GetInt("idol"));
        Assert.Equal("home_5", home.BackGround_img.sprite.name);
        Tap(Furni, "Interior", "btn_Skin_basic");
        // The basic skin sets the home number back to 0.
        Assert.Equal(0, PlayerPrefs.GetInt("HOME_N0"));
        Assert.True(StandInPlayer.Exceptions == 0, Errors());
    }

    [Fact]
    public void Interior_places_roommates_two_a_room_supports_one_room_each_and_picks_a_pet()
    {
        StartSaved(() =>
        {
            // Replaces StartSaved's group 0 with three members, so that one idol is left over for
            // the two beds of a room.
            Group(0, "Alpha", "15", "16", "17");
            PlayerPrefs.SetInt("NumofSupport", 2);
            PlayerPrefs.SetString("SupportID0", "sup_co_0");
            PlayerPrefs.SetString("SupportID1", "sup_pt_1");
            // Only pet 0 is earned; the pet picker disables the others.
            PlayerPrefs.SetInt("cat_love", 100);                // pet 0 earned
        });
        IDOLHOME home = GoHome();
        Interior interior = OpenInterior();

        // Room 1 takes idols 15 and 16; a third is refused.
        Tap(Furni, "Interior", "btn_room1");
        // Three cards are picked, but confirming stores only the first two in room 1's two beds.
        Tap(Furni, "Interior", "Btn_OpenSelectIdol");
        foreach (string card in new[] { "RoomMate/0/15", "RoomMate/1/16", "RoomMate/2/17" }) Tap(card, "RoomMate_member", "btn_SelectIdol");
        Tap(Furni, "Interior", "btn_SelectIdol");
        Assert.Equal(new[] { 15, 16 }, new[] { 0, 1 }.Select(b => PlayerPrefs.GetInt("RoomMate02_" + b)));
        // Idol 15 moves to room 2 and leaves room 1's first bed.
        Tap(Furni, "Interior", "btn_room2");
        Tap(Furni, "Interior", "Btn_OpenSelectIdol");
        Tap("RoomMate/0/15", "RoomMate_member", "btn_SelectIdol");
        Tap(Furni, "Interior", "btn_SelectIdol");
        // Moving idol 15 to room 2 frees its bed in room 1: bed 0 now reads 1000, and idol 16
        // keeps bed 1.
        Assert.Equal(15, PlayerPrefs.GetInt("RoomMate03_0"));
        Assert.Equal(new[] { 1000, 16 }, new[] { 0, 1 }.Select(b => PlayerPrefs.GetInt("RoomMate02_" + b)));
        // The static list of room 1's idols now holds only 16.
        Assert.Equal(new List<int> { 16 }, Interior.Room0_RM_N);
        Assert.Equal("Transperant", home.RM_0[0].sprite.name);     // the home shows room 1's beds: the first empty,
        Assert.Equal(MainPlayerprefs.BCD_Basic_Hair[16] + "_b", home.RM_0[1].sprite.name);   // idol 16 in the second
        // Confirming the roommates closes the idol panel.
        Assert.False(interior.SelectIdol_panel.activeSelf, Errors());

        // Supports: one room each; choosing a support for another room moves it there, choosing it again removes it.
        Tap(Furni, "Interior", "btn_deplo");                     // opens room 1
        // The support goes to the open room, and the home's room sprite shows it.
        Tap(Furni + "/Parent/sup_co_0", "Support", "btn_Select");
        Assert.Equal("sup_co_0", PlayerPrefs.GetString("Room0_Sup0"));
        Assert.Equal("sup_co_0", home.Room0_Sup_Img.sprite.name);
        Tap(Furni, "Interior", "btn_room2");
        // Choosing the same support for room 2 clears room 1's key; choosing it again in room 2
        // clears that one too.
        Tap(Furni + "/Parent/sup_co_0", "Support", "btn_Select");
        Assert.Equal("", PlayerPrefs.GetString("Room0_Sup0"));
        Assert.Equal("sup_co_0", PlayerPrefs.GetString("Room1_Sup0"));
        Tap(Furni + "/Parent/sup_co_0", "Support", "btn_Select");
        Assert.Equal("", PlayerPrefs.GetString("Room1_Sup0"));

        // Pets: only the earned one can be chosen; choosing it again sends it away.
        Interior_pet pets = GameObject.Find(Furni).GetComponent<Interior_pet>();
        Tap(Furni, "Interior", "btn_pet");
        Assert.True(pets.SelectBtn[0].interactable);
        Assert.False(pets.SelectBtn[1].interactable);
        // One frame after each choice the home's PET object is created or removed.
        Tap(Furni, "Interior_pet", "btn_pet_0");
        StandInPlayer.Frame();
        Assert.Equal(1, PlayerPrefs.GetInt("HavePet"));
        Assert.Equal(0, PlayerPrefs.GetInt("PET_N"));
        Assert.NotNull(GameObject.Find(Home + "/HOMEIdols_grp/PET"));
        Tap(Furni, "Interior_pet", "btn_pet_0");
        StandInPlayer.Frame();
        Assert.Equal(0, PlayerPrefs.GetInt("HavePet"));
        Assert.Null(GameObject.Find(Home + "/HOMEIdols_grp/PET"));
        Assert.True(StandInPlayer.Exceptions == 0, Errors());
    }

    [Fact]
    public void City_land_costs_ten_quadrillion_and_the_first_building_stage_takes_materials_the_schedules_bring()
    {
        // Q is 10^15. The land costs 10 Q; the first stage costs 20 Q, 500 iron and 500 bricks.
        const long Q = 1000000000000000;
        StartSaved(() =>
        {
            // What the land asks for: office tier 4, the trainers' levels, company level 40.
            PlayerPrefs.SetInt("Office_N", 4);
            foreach (string s in new[] { "officeS_lv", "danceS_lv", "vocalS_lv" }) PlayerPrefs.SetInt(s, 50);
            PlayerPrefs.SetInt("enterS_lv", 40);
            PlayerPrefs.SetInt("actingS_lv", 30);
            PlayerPrefs.SetInt("lyrS_lv", 20);
            PlayerPrefs.SetInt("Company_Lv", 40);
            PlayerPrefs.SetInt("manager_N", 9);               // this manager brings 3 of a material a time
            // 497 of each, so this manager's 3 per schedule brings both to exactly the 500 the
            // first stage needs.
            PlayerPrefs.SetInt("iron_int", 497);
            PlayerPrefs.SetInt("brick_int", 497);
        });
        // Materials found on a schedule: the week notice that a week's show ends with (next_sche) shows this manager's pickups.
        int found = Get_iron.sche_iron;
        // The schedule screen is opened, the week set to 1, and next_sche called directly, so the
        // week's notice comes up without the show being played.
        Tap("Main_panel", "Main_controll", "open_schedule2");
        StandInPlayer.Run(0.1f);
        schedule_controll.what_week_int = 1;
        schedule_controll_2.next_sche();
        StandInPlayer.Run(1f);
        // 497 + 3 = 500 of each material.
        Assert.Equal(500, PlayerPrefs.GetInt("iron_int"));
        Assert.Equal(500, PlayerPrefs.GetInt("brick_int"));
        Assert.Equal(found + 3, Get_iron.sche_iron);       // counted for the month's result
        // Both the notice and the schedule screen are closed before travelling.
        Tap("SCHE_NOTIFI(Clone)", "sche_notifi_controll", "exitBtn");
        Tap("SCHEDULE(Clone)", "schedule_controll", "btn_exit");
        StandInPlayer.Frame();

        Travel("btn_city");
        CITY_controll city = GameObject.Find("Main_panel/CITY(Clone)").GetComponent<CITY_controll>();
        // Before the purchase the office label shows text row 1620.
        Assert.Equal(Text(1620), city.window_office_lv_text.text);   // for sale

        // 5 Q is below the 10 Q price, so nothing is taken and the building stage stays 0.
        Money_controll.living = 5 * Q;
        Tap("CITY(Clone)", "CITY_controll", "btn_land_buy");
        // The buy button only opens the yes/no prompt; the yes button makes the purchase.
        Assert.True(city.yes_or_no.activeSelf);
        Tap("CITY(Clone)", "CITY_controll", "btn_land_buy_yes");
        Assert.Equal(Text(100), city.talk_box_t.text);   // not enough money
        Assert.Equal(0, PlayerPrefs.GetInt("up_step"));
        Assert.Equal(5 * Q, Money_controll.living);

        Money_controll.living = 35 * Q;
        Tap("CITY(Clone)", "CITY_controll", "btn_land_buy_yes");
        Assert.Equal(1, PlayerPrefs.GetInt("up_step"));
        // 35 Q - 10 Q = 25 Q, which is saved as a string under "living_text".
        Assert.Equal((25 * Q).ToString(), PlayerPrefs.GetString("living_text"));
        Assert.Equal("city_7_0", city.img_office.GetComponent<Image>().sprite.name);
        Assert.True(city.btn_up.GetComponent<Button>().enabled);   // 500 iron, 500 bricks, 20 Q at hand

        Tap("CITY(Clone)", "CITY_controll", "step_1_up");
        Assert.Equal(2, PlayerPrefs.GetInt("up_step"));
        // The first stage uses all 500 of each material and 20 Q: 25 Q - 20 Q = 5 Q, and the
        // office sprite moves to the next stage.
        Assert.Equal(0, PlayerPrefs.GetInt("iron_int"));
        Assert.Equal(0, PlayerPrefs.GetInt("brick_int"));
        Assert.Equal(5 * Q, Money_controll.living);
        Assert.Equal("city_7_1", city.img_office.GetComponent<Image>().sprite.name);
        Assert.False(city.btn_up.GetComponent<Button>().enabled);  // stage 2 needs 600 of each
        Assert.True(StandInPlayer.Exceptions == 0, Errors());
    }

    [Fact]
    public void City_labels_show_each_material_its_own_count()
    {
        StartSaved(() =>
        {
            // Two different counts, so each label has to show its own material.
            PlayerPrefs.SetInt("iron_int", 7);
            PlayerPrefs.SetInt("brick_int", 5);
        });
        Travel("btn_city");
        CITY_controll city = GameObject.Find("Main_panel/CITY(Clone)").GetComponent<CITY_controll>();
        Assert.Equal("7", city.iron_t.text);
        Assert.Equal("5", city.brick_t.text);
    }

    /// <summary>
    /// The office prefab lives under Office_Parent, alongside the home.
    /// </summary>
    const string Office = "Office_Parent/OFFICE(Clone)";

    [Fact]
    public void Cafeteria_seats_members_of_the_other_groups_who_leave_their_seats_free_again()
    {
        // The cafeteria opens from the office of the top tier, whose lobby holds the cafeteria manager.
        StartSaved(() => { Group(1, "Beta", "20", "21", "22"); Game.RoomLevels(); PlayerPrefs.SetInt("Office_N", 5); });
        const string Cafe = "Office_Parent/CAFETERIA(Clone)";
        // With office tier 5 the lobby holds the cafeteria manager.
        Assert.NotNull(GameObject.Find("Manager_lobby").GetComponent<OfficeManager>());
        Tap(Office + "/CafeteriaBtn_Obj", "office_controll", "Btn_Cafeteria");
        StandInPlayer.Run(0.2f);
        // Entering the cafeteria hides the office.
        Assert.False(Main_controll.OFFICE_OBj.activeSelf);
        CAFETERIA cafe = GameObject.Find(Cafe).GetComponent<CAFETERIA>();

        // Seated guests, as "CAFE_eat_idol/seat/member/table": only group 1's members, each once, each seat marked.
        string[][] Guests() => cafe.EAT_member.transform.Cast<Transform>().Select(t => t.name.Split('/')).ToArray();
        // Guests are read from the children's names, split on "/".
        string[][] guests = Guests();
        Assert.NotEmpty(guests);
        // Only the other group's members sit down; group 0's idols 15 and 16 never do.
        Assert.All(guests, g => Assert.Contains(g[2], new[] { "20", "21", "22" }));
        // No member is seated twice.
        Assert.Equal(guests.Length, guests.Select(g => g[2]).Distinct().Count());
        // The static list of eating members matches the seated guests.
        Assert.Equal(guests.Select(g => int.Parse(g[2])).OrderBy(n => n), cafe.NowEatingMemberN.OrderBy(n => n));
        // Each guest's seat is marked taken in the table array given by the name's last part, at
        // the seat index given by its second part.
        Assert.All(guests, g => Assert.True(new[] { cafe.Table0, cafe.Table1, cafe.Table2, cafe.Table3, cafe.Table4, cafe.Table5 }[int.Parse(g[3])][int.Parse(g[1])]));

        // Each leaves after 10 to 29 s and hands back the member and the seat.
        GameObject first = cafe.EAT_member.transform.Cast<Transform>().First().gameObject;
        // 30 s is past the longest stay of 29 s, so the first guest has left.
        StandInPlayer.Run(30f);
        // Unity's overloaded == makes a destroyed object compare equal to null; Assert.Null would
        // not see that.
        Assert.True(first == null);
        guests = Guests();
        // After guests leave and others sit down, the list still matches the seated guests.
        Assert.Equal(guests.Select(g => int.Parse(g[2])).OrderBy(n => n), cafe.NowEatingMemberN.OrderBy(n => n));
        Assert.Equal(guests.Length, new[] { cafe.Table0, cafe.Table2, cafe.Table3, cafe.Table4, cafe.Table5 }.Sum(t => t.Count(taken => taken)));

        // Going back destroys the cafeteria and shows the office again.
        Tap(Cafe, "CAFETERIA", "Btn_GotoOffice");
        StandInPlayer.Frame();
        Assert.True(Main_controll.OFFICE_OBj.activeSelf);
        Assert.Null(GameObject.Find(Cafe));
        Assert.True(StandInPlayer.Exceptions == 0, Errors());
    }

    [Fact]
    public void Cafeteria_drops_a_guest_whose_table_is_full_and_lists_only_the_seated_ones()
    {
        // Four more groups of ten: more guests than the tables seat.
        StartSaved(() =>
        {
            // Game.Group is used here without the member limit; groups 1 to 4 hold idols 20–29,
            // 30–39, 40–49 and 50–59, forty guests in all.
            for (int g = 1; g <= 4; g++) Game.Group(g, "G" + g, Enumerable.Range(10 + 10 * g, 10).Select(n => n.ToString()).ToArray());
            Game.RoomLevels();
            PlayerPrefs.SetInt("Office_N", 5);
        });
        Tap(Office + "/CafeteriaBtn_Obj", "office_controll", "Btn_Cafeteria");
        // A minute of frames lets guests come, go and be turned away at full tables.
        StandInPlayer.Run(60f);
        CAFETERIA cafe = GameObject.Find("Office_Parent/CAFETERIA(Clone)").GetComponent<CAFETERIA>();

        string[][] guests = cafe.EAT_member.transform.Cast<Transform>().Select(t => t.name.Split('/')).ToArray();
        Assert.All(guests, g => Assert.Equal(4, g.Length));   // each one seated as "CAFE_eat_idol/seat/member/table"
        // The eating list names only guests who got a seat.
        Assert.Equal(guests.Select(g => int.Parse(g[2])).OrderBy(n => n), cafe.NowEatingMemberN.OrderBy(n => n));
        Assert.True(StandInPlayer.Exceptions == 0, Errors());
    }

    [Fact]
    public void Travel_notice_offers_the_other_two_places_and_keeps_the_home_locked_below_company_level_10()
    {
        // Company level 9 keeps the home locked.
        StartSaved(() => { PlayerPrefs.SetInt("Company_Lv", 9); Game.RoomLevels(); });
        Tap("Main_panel", "Main_controll", "move_btn");
        StandInPlayer.Frame();
        Move_notifi notice = GameObject.Find("MOVE_NOTIFI(Clone)").GetComponent<Move_notifi>();
        // The home button exists but is disabled.
        Assert.False(notice.IDOLHOME_Btn.GetComponent<Button>().enabled);
        Assert.True(notice.pre_1_img.activeSelf);
        Assert.False(notice.OFFICE_Btn.activeSelf);                // at the office
        // Closing the notice leaves the place at 0.
        Tap("MOVE_NOTIFI(Clone)", "Move_notifi", "_Exit");
        StandInPlayer.Frame();
        Assert.Null(GameObject.Find("MOVE_NOTIFI(Clone)"));
        Assert.Equal(0, Move_notifi.NowPLACE);

        // Raising the saved level during the run is enough for the next notice to enable the home.
        PlayerPrefs.SetInt("Company_Lv", 10);
        Travel("btn_city");
        Assert.Equal(2, Move_notifi.NowPLACE);
        Assert.NotNull(GameObject.Find("Main_panel/CITY(Clone)"));
        // The city replaces the office.
        Assert.False(Main_controll.OFFICE_OBj.activeSelf);

        GoHome();
        Assert.Equal(1, Move_notifi.NowPLACE);
        // Going home from the city removes the city.
        Assert.Null(GameObject.Find("CITY(Clone)"));
        Tap("Main_panel", "Main_controll", "move_btn");
        StandInPlayer.Frame();
        notice = GameObject.Find("MOVE_NOTIFI(Clone)").GetComponent<Move_notifi>();
        Assert.True(notice.IDOLHOME_Btn.GetComponent<Button>().enabled);
        // At home the home button is hidden, and the office and city buttons are shown.
        Assert.False(notice.IDOLHOME_Btn.activeSelf);              // at home
        Assert.True(notice.OFFICE_Btn.activeSelf && notice.CITY_Btn.activeSelf);
        Tap("MOVE_NOTIFI(Clone)", "Move_notifi", "GotoOffice");
        StandInPlayer.Frame();
        Assert.Equal(0, Move_notifi.NowPLACE);
        Assert.True(Main_controll.OFFICE_OBj.activeSelf);
        Assert.Null(GameObject.Find(Home));
        // Back at the office, the office's idol cards are built again, with idol 16 on card 1.
        Assert.NotNull(GameObject.Find(Office + "/Idols_grp/Me_Idol_AI_/1/16"));
        Assert.True(StandInPlayer.Exceptions == 0, Errors());
    }
}
