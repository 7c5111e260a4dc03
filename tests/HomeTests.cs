using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class HomeTests
{
    const string Home = "Office_Parent/IDOLHOME(Clone)";
    const string Idols = Home + "/HOMEIdols_grp/Me_Idol_AI_/";

    // A saved game past the tutorial (the keys GroupTests sets): group 0 "Alpha" with idols 15 and 16, company
    // level 10 (the home is open); the first start makes the save, the second loads it. more adds to it.
    static void StartSaved(Action more = null)
    {
        string dir = Path.Combine(Path.GetTempPath(), "home-" + Guid.NewGuid().ToString("N"));
        Game.Start(dir);
        PlayerPrefs.SetInt("Tutorial_N", 1);
        PlayerPrefs.SetInt("MadeFirstGroup", 2);
        PlayerPrefs.SetInt("Group_N_limit", 2);
        PlayerPrefs.SetInt("Company_Lv", 10);
        Group(0, "Alpha", "15", "16");
        PlayerPrefs.SetInt("NumOfGroups", 1);
        more?.Invoke();
        StandInPlayer.SavePrefs();
        Game.Start(dir);
    }

    static void Group(int g, string name, params string[] members)
    {
        PlayerPrefs.SetString("GroupName_" + g, name);
        PlayerPrefs.SetString("Group_Gender_" + g, "f");
        PlayerPrefs.SetInt("Memeber_N_limit_" + g, 5);
        PlayerPrefs.SetInt("NumofIdols_" + g, members.Length);
        for (int i = 0; i < members.Length; i++) PlayerPrefs.SetString("Idol_Member_Numbers_" + g + "_" + i, members[i]);
    }

    static object Tap(string obj, string component, string method) => StandInPlayer.Tap(obj, component, method);

    static string Errors() => string.Join("\n", StandInPlayer.Log.Where(l => l.Contains("Exception") || l.StartsWith("Error")).Take(4));

    // The travel notice that Main_controll.move_btn opens, with its script.
    static void Travel(string method)
    {
        Tap("Main_panel", "Main_controll", "move_btn");
        StandInPlayer.Place<Move_notifi>("MOVE_NOTIFI(Clone)");
        StandInPlayer.Frame();
        Tap("MOVE_NOTIFI(Clone)", "Move_notifi", method);
        StandInPlayer.Frame();
    }

    // The home prefab with what it carries: the home script (its use flags sized for the seats of each room, the
    // table's food hidden) and the idol placer over its HOMEIdols_grp; then the trip there and, on each idol the game
    // placed, the idol prefab's scripts.
    static IDOLHOME GoHome()
    {
        GameObject grp = StandInPlayer.Part("Prefab/IDOLHOME/HOMEIdols_grp");
        IDOLHOME home = StandInPlayer.Place<IDOLHOME>("Prefab/IDOLHOME");
        home.Table_Food_Img.gameObject.SetActive(false);
        foreach (var (list, seats) in new[] { (home.Kitchen_Use, 1), (home.Table_Use, 2), (home.TV_Use, 3), (home.Wash_Use, 1),
                     (home.Toilet_Use, 1), (home.Bath_Use, 1), (home.Room0_Use, 2), (home.Room1_Use, 2), (home.Room2_Use, 2),
                     (home.Room3_Use, 2), (home.Room4_Use, 2) })
            list.AddRange(Enumerable.Repeat(false, seats));
        StandInPlayer.Place<setIdolsinOffice>("Prefab/IDOLHOME").Idol_obj_Parent = grp;
        Travel("GotoIdolHome");
        foreach (Transform idol in GameObject.Find(Home + "/HOMEIdols_grp").transform)
            if (idol.name != "PET")
            {
                StandInPlayer.Place(Home + "/HOMEIdols_grp/" + idol.name, "Select_IdolInOffice");
                StandInPlayer.Place(Home + "/HOMEIdols_grp/" + idol.name, "Me_Idol_controll");
            }
        StandInPlayer.Run(0.5f);
        return GameObject.Find(Home).GetComponent<IDOLHOME>();
    }

    [Fact]
    public void Dorm_activities_raise_the_concept_by_the_room_level_and_cost_as_much_stamina()
    {
        StartSaved(() =>
        {
            PlayerPrefs.SetInt("kitchen_lv", 3);
            PlayerPrefs.SetInt("room1_lv", 4);
            PlayerPrefs.SetFloat("Me_Idol_HP_16", 2f);
        });
        IDOLHOME home = GoHome();
        Assert.Equal(1, Move_notifi.NowPLACE);
        Assert.False(Main_controll.OFFICE_OBj.activeSelf);

        Tap(Idols + "0/15", "Select_IdolInOffice", "SelectBtn");
        Tap(Home, "IDOLHOME", "btn_Kitchen");                 // idol 15 cooks
        Tap(Idols + "1/16", "Select_IdolInOffice", "SelectBtn");
        Tap(Home, "IDOLHOME", "btn_Room0");                   // idol 16 rests in room 1
        StandInPlayer.Run(IDOLHOME.ActTime + 0.2f);

        Assert.Equal("13", PlayerPrefs.GetString("Char_N_15_cute"));
        Assert.Equal(97f, PlayerPrefs.GetFloat("Me_Idol_HP_15"));
        Assert.Equal("14", PlayerPrefs.GetString("Char_N_16_sexy"));
        Assert.Equal(0f, PlayerPrefs.GetFloat("Me_Idol_HP_16"));   // 2 - 4, held at 0
        Assert.Equal(2, PlayerPrefs.GetInt("PetPoint_5"));
        Assert.True(home.Table_Food_Img.gameObject.activeSelf);     // the meal waits on the table

        // Without stamina an idol is refused with the notice.
        Main_controll main = GameObject.Find("Main_panel").GetComponent<Main_controll>();
        Tap(Idols + "1/16", "Select_IdolInOffice", "SelectBtn");
        Tap(Home, "IDOLHOME", "btn_Room0");
        Assert.True(main.Notice.activeSelf);
        Assert.Equal(text_controll.data[490][setting_controll.lang_int], main.Notice_t.text);
        StandInPlayer.Run(IDOLHOME.ActTime + 0.2f);
        Assert.Equal("14", PlayerPrefs.GetString("Char_N_16_sexy"));
        Assert.True(StandInPlayer.Exceptions == 0, Errors());
    }
}
