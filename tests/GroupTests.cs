/*
 * Drives the group screens of a saved game through taps on named objects, components and methods,
 * then checks the PlayerPrefs keys, static fields and labels the game leaves behind. Each test
 * builds its save with the local StartSaved, which wraps Game.StartSaved and adds a history
 * string, group 0, a trainee roster and a gem count. OpenManage and OpenGroupTab bring up the
 * MANAGE prefab. Buy and ReallyYes confirm dialogs, and Notice reads the number of a refusal. Each
 * test ends by asserting that no exception was logged; the assembly disables parallel runs because
 * the state sits in PlayerPrefs and static fields.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Game;

public class GroupTests
{
    /// <summary>
    /// The name the MANAGE prefab gets when it is instantiated; taps and Find use it as the object
    /// path, and child paths such as the light stick picker are appended to it.
    /// </summary>
    const string Manage = "MANAGE(Clone)";
    /// <summary>
    /// The history string before any group entry; tests append group lines to it with "\n" and
    /// compare against it after the history is cleared.
    /// </summary>
    const string Founded = "2024,1:Star=0";

    // A saved game past the tutorial: the company's history opened with its founding (as TUTORIAL writes it when the
    // company is named), group 0 "Alpha" (girls 15 and 16), trainees 17, 18, 19 (girls) and 3 (a boy), room for two groups.
    // more adds to it.
    static void StartSaved(int gems, Action more = null) => Game.StartSaved(() =>
    {
        // Starting from a known string lets the tests check new entries with EndsWith and check
        // clearing with an exact match.
        PlayerPrefs.SetString("CompanyHistory_st", Founded);
        PlayerPrefs.SetInt("MadeFirstGroup", 2);
        // With one group and a limit of two, the group tab shows one free slot, IdolGroupEmpty1,
        // which the founding test taps.
        PlayerPrefs.SetInt("Group_N_limit", 2);
        // The gem count is kept under "alone"; each test picks a count so that its purchases end
        // on an exact figure, most of them on 0.
        PlayerPrefs.SetInt("alone", gems);
        Group(0, "Alpha", "15", "16");
        // The order sets the picker's card numbers: the girl group picker offers 17, 18 and 19 as
        // Trainees0 to Trainees2, so picking Trainees0 and Trainees2 means 17 and 19.
        string[] roster = { "17", "18", "19", "3" };
        PlayerPrefs.SetInt("NumofTrainees", roster.Length);
        for (int i = 0; i < roster.Length; i++)
        {
            PlayerPrefs.SetString("Trainee_Numbers_" + i, roster[i]);
            // Only trainee 3 is male, which is why a girl group's picker has no Trainees3 card.
            PlayerPrefs.SetString("Trainee_Sex_" + i, roster[i] == "3" ? "m" : "f");
        }
        // Runs after the defaults so a test can overwrite keys such as CompanyHistory_st or add
        // group 1 on top of them.
        more?.Invoke();
    });

    // A girl group as the game founds it.
    static void Group(int g, string name, params string[] members)
    {
        // Game.Group writes the name, the "f" gender and the members, and raises NumOfGroups to at
        // least g + 1; the lines below add what a founded group also carries.
        Game.Group(g, name, members);
        // The disband test checks that "Gamma fans" moves down to slot 0 together with its group,
        // so the fan club name has to be set per group.
        PlayerPrefs.SetString("FanClubName_" + g, name + " fans");
        PlayerPrefs.SetInt("month_" + g, 1);
        PlayerPrefs.SetString("Group_TotalProfit_" + g, "0");
        PlayerPrefs.SetString("all_RS_" + g, "0");
        // Five member slots; manage_Group.Idol_Numbers pads the members with "" up to this count,
        // and a slot purchase raises it to 6.
        PlayerPrefs.SetInt("Memeber_N_limit_" + g, 5);
    }

    // The MANAGE screen that Main_controll.open_manage opens.
    static void OpenManage()
    {
        // Run(1) gives the screen a second of frames to build itself before components are read
        // from it.
        Tap("Main_panel", "Main_controll", "open_manage");
        StandInPlayer.Run(1);
    }

    // The group tab and its cards.
    static void OpenGroupTab()
    {
        // The tab switch in manage_controll comes first and manage_company's GroupBtn second; the
        // frame after them lets the group cards be built.
        Tap(Manage, "manage_controll", "btn_group_P");
        Tap(Manage, "manage_company", "GroupBtn");
        StandInPlayer.Frame();
    }

    // Confirms the "really?" dialog the game opened.
    static void ReallyYes()
    {
        // The dialog only exists a frame after the call that opens it; Run(3.5f) then lets
        // whatever the confirmation sets off finish before the test reads the save.
        StandInPlayer.Frame();
        Tap("ReallyExpulsion(Clone)", "ReallyExpulsion", "OK_Btn");
        StandInPlayer.Run(3.5f);
    }

    /// <summary>
    /// One path for every rename: the panel method opens the field, the test writes straight into
    /// the NewText input, and OK_ChangeName validates and stores the name. The method name chooses
    /// whether a group, company, fan club or stage name is changed.
    /// </summary>
    static void Rename(string panel, string name)
    {
        Tap(Manage, "manage_controll", panel);
        GameObject.Find(Manage).GetComponent<manage_controll>().NewText.text = name;
        Tap(Manage, "manage_controll", "OK_ChangeName");
    }

    [Fact]
    public void Founding_a_group_names_it_and_moves_the_picked_trainees_into_it()
    {
        StartSaved(5000);
        OpenManage();
        OpenGroupTab();
        Tap("IdolGroupEmpty1", "IdolGroupEmpty", "MakeGroup_Btn");
        StandInPlayer.Frame();
        // The component is kept so the test can type into its name field between taps.
        MakeGroup make = GameObject.Find("MAKE_GROUP(Clone)").GetComponent<MakeGroup>();

        make.GroupName_t.text = "Beta";
        Tap("MAKE_GROUP(Clone)", "MakeGroup", "OK_Btn");
        Assert.Equal(7, Notice());                     // no gender chosen
        Tap("MAKE_GROUP(Clone)", "MakeGroup", "SelectGirlGroup");
        make.GroupName_t.text = "Be_ta";
        Tap("MAKE_GROUP(Clone)", "MakeGroup", "OK_Btn");
        Assert.Equal(29, Notice());                    // a character names may not hold
        // A refused name opens no trainee picker.
        Assert.Null(GameObject.Find("TRAINEE_SELECT(Clone)"));

        make.GroupName_t.text = "Beta";
        Tap("MAKE_GROUP(Clone)", "MakeGroup", "OK_Btn");
        // The picker is instantiated on this frame, and its trainee cards appear on the frame
        // after it.
        StandInPlayer.Frame();
        Trainee_select select = GameObject.Find("TRAINEE_SELECT(Clone)").GetComponent<Trainee_select>();
        StandInPlayer.Frame();
        Assert.NotNull(GameObject.Find("Trainees2"));   // the three girls offered
        Assert.Null(GameObject.Find("Trainees3"));
        Tap("TRAINEE_SELECT(Clone)", "Trainee_select", "AtCompanyOK_Btn");
        Assert.Equal(Text(431), select.Alert_t.GetComponent<Text>().text);   // nobody picked
        Tap("Trainees0", "Member", "Btn_Selected");
        Tap("Trainees2", "Member", "Btn_Selected");
        Tap("TRAINEE_SELECT(Clone)", "Trainee_select", "AtCompanyOK_Btn");
        StandInPlayer.Run(1);

        // Founding raises the group count to 2 and makes the new group 1 the current group.
        Assert.Equal(2, PlayerPrefs.GetInt("NumOfGroups"));
        Assert.Equal(1, PlayerPrefs.GetInt("NowGroup_N"));
        Assert.Equal("Beta", PlayerPrefs.GetString("GroupName_1"));
        Assert.Equal("f", PlayerPrefs.GetString("Group_Gender_1"));
        Assert.Equal(2, PlayerPrefs.GetInt("NumofIdols_1"));
        Assert.Equal("17", PlayerPrefs.GetString("Idol_Member_Numbers_1_0"));
        Assert.Equal("19", PlayerPrefs.GetString("Idol_Member_Numbers_1_1"));
        Assert.Equal(2, PlayerPrefs.GetInt("NumofTrainees"));
        Assert.Equal(new[] { "18", "3" }, new[] { PlayerPrefs.GetString("Trainee_Numbers_0"), PlayerPrefs.GetString("Trainee_Numbers_1") });
        // Founding appends a line for the new group to the company history.
        Assert.EndsWith("\n0,1:Beta=1", PlayerPrefs.GetString("CompanyHistory_st"));
        Assert.Equal("Beta", GameObject.Find("INFO").GetComponent<Company_controll>().GroupName_t.text);

        // The new group's fan club is named next; its first light stick is free.
        manage_controll manage = GameObject.Find(Manage).GetComponent<manage_controll>();
        // The fan club name prompt uses the same NewText field as the renames.
        manage.NewText.text = "Bees";
        Tap(Manage, "manage_controll", "OK_ChangeName");
        StandInPlayer.Frame();                         // the light stick picker opens
        Assert.Equal("Bees", PlayerPrefs.GetString("FanClubName_1"));
        // Picks stick 4 for the new group; its ID is saved under group 1's key.
        Tap(Manage + "/SelectLightStickObj", "LightStick_controll", "Btn_Select_4");
        Tap(Manage + "/SelectLightStickObj", "LightStick_controll", "OKbtn");
        Assert.Equal("4_1", PlayerPrefs.GetString("ResultStick_ID_1"));
        // The gems are still 5000, so the first stick cost nothing.
        Assert.Equal(5000, PlayerPrefs.GetInt("alone"));
        Assert.Equal(0, StandInPlayer.Exceptions);
    }

    [Fact]
    public void Switching_groups_and_buying_group_and_member_slots()
    {
        // 1600 gems = two group slots at 300 (600) plus the sixth member slot (1000), so both
        // purchases end at exactly 0.
        StartSaved(1600, () => Group(1, "Gamma", "20", "21", "22"));
        OpenManage();
        OpenGroupTab();

        PlayerPrefs.SetInt("ProducingNow", 1);         // an album in production blocks the switch
        Tap("IdolGroup/1", "IdolGroup", "SelectGroup_Btn");
        Assert.Equal(21, Notice());
        // A refused switch leaves the static current group at 0.
        Assert.Equal(0, IdolGroup.NowGroup_N);
        PlayerPrefs.SetInt("ProducingNow", 0);
        Tap("IdolGroup/1", "IdolGroup", "SelectGroup_Btn");
        Assert.Equal(1, PlayerPrefs.GetInt("NowGroup_N"));
        // Group 1's three members padded with "" up to its five slots.
        Assert.Equal(new[] { "20", "21", "22", "", "" }, GameObject.Find(Manage).GetComponent<manage_Group>().Idol_Numbers);
        Assert.Equal("Gamma", GameObject.Find("INFO").GetComponent<Company_controll>().GroupName_t.text);

        Tap("IdolGroupPlus", "IdolGroupPlus", "BuyOrNowGroupPlus");   // 2 slots x 300
        Buy();
        // The limit goes from 2 to 3, and the gems from 1600 - 600 = 1000.
        Assert.Equal(3, PlayerPrefs.GetInt("Group_N_limit"));
        Assert.Equal(1000, PlayerPrefs.GetInt("alone"));
        // A frame later the tab has rebuilt its cards and shows the new free slot, index 2.
        StandInPlayer.Frame();
        Assert.NotNull(GameObject.Find("IdolGroupEmpty2"));

        StandInPlayer.Frame();
        Tap("Plus_member", "Plus_member", "BuyOrNot_Plus_Member");     // the 6th slot: 1000
        Buy();
        Assert.Equal(6, PlayerPrefs.GetInt("Memeber_N_limit_1"));
        // 1000 - 1000 = 0 gems.
        Assert.Equal(0, PlayerPrefs.GetInt("alone"));
        StandInPlayer.Frame();
        // With 0 gems the 2000 purchase is refused with notice 2, and the limit stays at 6.
        Tap("Plus_member", "Plus_member", "BuyOrNot_Plus_Member");     // the 7th: 2000, not enough gems
        Buy();
        Assert.Equal(2, Notice());
        Assert.Equal(6, PlayerPrefs.GetInt("Memeber_N_limit_1"));
        Assert.Equal(0, StandInPlayer.Exceptions);
    }

    [Fact]
    public void A_free_member_slot_opens_the_trainee_picker_and_the_picked_trainee_joins_the_group()
    {
        // No gems are needed here: filling a free member slot costs nothing.
        StartSaved(0);
        OpenManage();
        // Group 0 has two members, so index 2 is the first free member slot.
        Tap("IdolMember_empty_2", "Idol_Member_empty", "BtnClick");
        StandInPlayer.Run(0.5f);
        Assert.NotNull(GameObject.Find("TRAINEE_SELECT(Clone)"));
        // Trainees1 is trainee 18 in the picker's order.
        Tap("Trainees1", "Member", "Btn_Selected");
        Tap("TRAINEE_SELECT(Clone)", "Trainee_select", "AtCompanyOK_Btn");
        StandInPlayer.Run(1);

        // The member joins at index 2, and the trainee count drops from 4 to 3.
        Assert.Equal(3, PlayerPrefs.GetInt("NumofIdols_0"));
        Assert.Equal("18", PlayerPrefs.GetString("Idol_Member_Numbers_0_2"));
        Assert.Equal(3, PlayerPrefs.GetInt("NumofTrainees"));
        Assert.NotNull(GameObject.Find("Idol_Member/2"));
        Assert.Equal(0, StandInPlayer.Exceptions);
    }

    [Fact]
    public void Manage_screen_chooses_the_manager_renames_and_sells_light_sticks()
    {
        // 250 gems: a stick bought at 200 leaves 50, and that is too little for a second one.
        StartSaved(250);
        OpenManage();
        Tap(Manage, "manage_controll", "btn_manage_P");
        Tap(Manage, "manage_controll", "btn_manager_3");
        Assert.Equal(3, PlayerPrefs.GetInt("manager_N"));
        // The real name label shows text row 1638 in the current language, read the way Game.Text
        // reads it.
        Assert.Equal(Text(1638), GameObject.Find(Manage).GetComponent<manage_controll>().real_name_t.text);

        OpenGroupTab();
        // A slash is refused with the same notice 29 as an underscore, and the stored name stays
        // "Alpha".
        Rename("ChangeGroupName_Panel_3", "Al/pha");
        Assert.Equal(29, Notice());
        Assert.Equal("Alpha", PlayerPrefs.GetString("GroupName_0"));
        Rename("ChangeGroupName_Panel_3", "Alpha Two");
        Assert.Equal("Alpha Two", PlayerPrefs.GetString("GroupName_0"));
        // The group card's label is refreshed along with the saved name.
        Assert.Equal("Alpha Two", GameObject.Find("IdolGroup/0").GetComponent<IdolGroup>().IdolGroupName_t.text);
        Rename("ChangeCompanyName_Panel_3", "Star House");
        Assert.Equal("Star House", PlayerPrefs.GetString("CompanyName"));
        Rename("ChangeFanClubName_Panel_3", "Alphas");
        Assert.Equal("Alphas", PlayerPrefs.GetString("FanClubName_0"));
        manage_company company = GameObject.Find(Manage).GetComponent<manage_company>();
        Rename("ChangeGroupName_Panel_3", "Alpha {2}");   // braces are no format items
        Assert.Equal("Alpha {2}", company.NowGroupName_t.text);
        Rename("ChangeFanClubName_Panel_3", "{Alphas}");
        Assert.Equal("{Alphas}", company.FanClubName_t.text);
        // On the idol tab, card 1 is idol 16, so the stage name is saved under that idol's number.
        Tap(Manage, "manage_controll", "btn_idol_P");
        StandInPlayer.Frame();
        Tap("Idol_Member/1", "Idol_Member", "Btn_Click");
        Rename("ChangeStageName_Panel_1", "Jinny");
        Assert.Equal("Jinny", PlayerPrefs.GetString("Me_Idol_stagename16"));

        string picker = Manage + "/SelectLightStickObj";
        Tap(Manage, "manage_controll", "LightStickBtn");
        StandInPlayer.Frame();                         // the picker starts
        // The colour is chosen before the stick; together they give the saved ID "2_7".
        Tap(picker, "LightStick_controll", "Bnt_6_blue");
        Tap(picker, "LightStick_controll", "Btn_Select_2");
        Tap(picker, "LightStick_controll", "OKbtn");
        Assert.Equal("2_7", PlayerPrefs.GetString("ResultStick_ID_0"));
        // 250 - 200 = 50 gems.
        Assert.Equal(50, PlayerPrefs.GetInt("alone"));
        // The picker is still running, so no frame is needed; with only 50 gems the purchase is
        // refused and the ID and gems stay as they were.
        Tap(Manage, "manage_controll", "LightStickBtn");
        Tap(picker, "LightStick_controll", "Btn_Select_0");
        Tap(picker, "LightStick_controll", "OKbtn");
        Assert.Equal(2, Notice());
        Assert.Equal("2_7", PlayerPrefs.GetString("ResultStick_ID_0"));
        Assert.Equal(50, PlayerPrefs.GetInt("alone"));
        Assert.Equal(0, StandInPlayer.Exceptions);
    }

    [Fact]
    public void Manage_screen_buys_sns_expels_members_clears_history_and_disbands_groups()
    {
        // 600 gems cover the SNS purchase and one level up together, since the count ends at 0.
        StartSaved(600, () =>
        {
            Group(1, "Gamma", "20", "21", "22");
            // The history holds two group lines after Founded, so the test can check where a
            // disbanded group's line goes.
            PlayerPrefs.SetString("CompanyHistory_st", Founded + "\n0,1:Alpha=1\n0,5:Gamma=1");
        });
        OpenManage();
        StandInPlayer.Frame();
        // Idol card 1 is idol 16, the one the SNS purchases and the expulsion act on.
        Tap("Idol_Member/1", "Idol_Member", "Btn_Click");
        Tap(Manage, "manage_Group", "Btn_nonSNS");
        Buy();
        string[] sns = { "Insta", "Face", "Twi", "You" };
        // Summed over all four SNS keys, so the test need not know which one was bought.
        Assert.Equal(1, sns.Sum(s => PlayerPrefs.GetInt("SNS_have_" + s + "16")));
        Tap(Manage, "manage_Group", "Btn_SNSLv_UP");
        Buy();
        // GetInt defaults to 1 here, so a maximum of 2 means exactly one level was raised.
        Assert.Equal(2, sns.Max(s => PlayerPrefs.GetInt("SNS_" + s + "_Lv16", 1)));
        Assert.Equal(0, PlayerPrefs.GetInt("alone"));

        // Expelling idol 16 empties member slot 1 and appends 16 to the trainees at index 4,
        // raising the count from 4 to 5.
        Tap(Manage, "manage_Group", "Expulsion_Notice");
        ReallyYes();
        Assert.Equal(1, PlayerPrefs.GetInt("NumofIdols_0"));
        Assert.Equal("", PlayerPrefs.GetString("Idol_Member_Numbers_0_1"));
        Assert.Equal(5, PlayerPrefs.GetInt("NumofTrainees"));
        Assert.Equal("16", PlayerPrefs.GetString("Trainee_Numbers_4"));
        Tap(Manage, "manage_Group", "Expulsion_Notice");   // the last member stays
        Assert.Equal(9, Notice());

        // Disbanding the current group 0 moves Gamma down to slot 0 with its fan club and members,
        // and appends a line for Alpha after Gamma's.
        OpenGroupTab();
        Tap(Manage, "manage_company", "Expulsion_Notice");
        ReallyYes();
        Assert.Equal(1, PlayerPrefs.GetInt("NumOfGroups"));
        Assert.Equal("Gamma", PlayerPrefs.GetString("GroupName_0"));
        Assert.Equal("Gamma fans", PlayerPrefs.GetString("FanClubName_0"));
        Assert.Equal(3, PlayerPrefs.GetInt("NumofIdols_0"));
        Assert.Equal("22", PlayerPrefs.GetString("Idol_Member_Numbers_0_2"));
        Assert.EndsWith("\n0,5:Gamma=1\n0,1:Alpha=3", PlayerPrefs.GetString("CompanyHistory_st"));
        Tap(Manage, "manage_company", "Expulsion_Notice");   // the last group stays
        Assert.Equal(16, Notice());

        // The history now has four lines, and the company tab is expected to show four children
        // under img_parent.
        Tap(Manage, "manage_controll", "btn_company_P");
        Tap(Manage, "manage_company", "CompanyBtn");
        StandInPlayer.Frame();
        Assert.Equal(4, GameObject.Find(Manage + "/img_parent").transform.childCount);
        Tap(Manage, "manage_company", "ReallyDestroyHistory");
        ReallyYes();
        // Clearing leaves only the founding line.
        Assert.Equal(Founded, PlayerPrefs.GetString("CompanyHistory_st"));
        Assert.Equal(0, StandInPlayer.Exceptions);
    }

    [Fact]
    public void Disbanding_a_later_group_leaves_the_groups_before_it_as_they_were()
    {
        // Four groups; Gamma, at index 2, is the one disbanded.
        StartSaved(0, () =>
        {
            Group(1, "Beta", "20", "21", "22");
            Group(2, "Gamma", "23");
            Group(3, "Delta", "24", "25");
            // Only groups 1 and 3 get a year, so the check shows each year moving with its group:
            // Delta's 1 moves to index 2, and group 0 reads GetInt's default 0.
            PlayerPrefs.SetInt("year_1", 2);
            PlayerPrefs.SetInt("year_3", 1);
            PlayerPrefs.SetInt("Group_N_limit", 4);
        });
        OpenManage();
        OpenGroupTab();
        Tap("IdolGroup/2", "IdolGroup", "SelectGroup_Btn");
        Tap(Manage, "manage_company", "Expulsion_Notice");
        ReallyYes();

        Assert.Equal(3, PlayerPrefs.GetInt("NumOfGroups"));
        Assert.Equal(new[] { "Alpha", "Beta", "Delta" }, new[] { 0, 1, 2 }.Select(g => PlayerPrefs.GetString("GroupName_" + g)));
        Assert.Equal(new[] { 0, 2, 1 }, new[] { 0, 1, 2 }.Select(g => PlayerPrefs.GetInt("year_" + g)));
        Assert.Equal(new[] { 2, 3, 2 }, new[] { 0, 1, 2 }.Select(g => PlayerPrefs.GetInt("NumofIdols_" + g)));
        // The third slot of each group is read as well, so no member is left behind in a slot the
        // shift did not overwrite.
        Assert.Equal(new[] { "15", "16", "", "20", "21", "22", "24", "25", "" },
            new[] { 0, 1, 2 }.SelectMany(g => new[] { 0, 1, 2 }.Select(i => PlayerPrefs.GetString("Idol_Member_Numbers_" + g + "_" + i))));
        Assert.Equal(0, StandInPlayer.Exceptions);
    }

    [Fact]
    public void Company_level_rises_one_level_per_50_exp_and_updates_quest_and_achievement()
    {
        // Level 9 with the loaded experience; the test's arithmetic below assumes that it starts
        // at 0.
        StartSaved(0, () => PlayerPrefs.SetInt("Company_Lv", 9));
        Main_controll.OFFICE_OBj.SetActive(false);     // the player is at home (Move_notifi hides the office)
        Company_controll company = GameObject.Find("INFO").GetComponent<Company_controll>();
        Assert.Equal("9", company.Level_t.text);

        Company_controll.Company_Exp += 30.5f;          // as a month's result books it
        // The saved value is kept in step with the static field before SetText runs.
        PlayerPrefs.SetFloat("Company_Exp", Company_controll.Company_Exp);
        company.SetText();
        // 30.5 is below 50, so the level, the quest and the interior button stay as they were.
        Assert.Equal(9, PlayerPrefs.GetInt("Company_Lv"));
        Assert.Equal(0, PlayerPrefs.GetInt("Quest_Tq"));
        Assert.False(company.btn_interior.GetComponent<Button>().enabled);

        Company_controll.Company_Exp += 90f;            // 120.5: one level a call
        PlayerPrefs.SetFloat("Company_Exp", Company_controll.Company_Exp);
        company.SetText();
        // 120.5 - 50 = 70.5: one call raises one level even when the experience covers two.
        Assert.Equal(10, PlayerPrefs.GetInt("Company_Lv"));
        Assert.Equal(70.5f, PlayerPrefs.GetFloat("Company_Exp"));
        Assert.Equal(20, Notice());
        Assert.Equal(1, PlayerPrefs.GetInt("Quest_Tq"));
        // The achievement key records the new level, 10, and reaching 10 enables the interior
        // button.
        Assert.Equal(10, PlayerPrefs.GetInt("GPGS_Achieve_5"));
        Assert.True(company.btn_interior.GetComponent<Button>().enabled);
        // A second call takes the next 50: 70.5 - 50 = 20.5, level 11.
        company.SetText();
        Assert.Equal("11", company.Level_t.text);
        Assert.Equal(20.5f, PlayerPrefs.GetFloat("Company_Exp"));
        Assert.Equal(0, StandInPlayer.Exceptions);
    }
}
