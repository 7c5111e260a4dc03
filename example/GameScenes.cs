// The engine's part of the start: the scenes that Unity would load from scene files, written as the list
// of root objects and the components that the game's start code looks up by name. Used by Program and
// by the tests, so both start the game the same way.
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class GameScenes
{
    public const string First = "Splash";
    public const string Main = "HomeScene";
    public const float SplashSeconds = 8f;

    // Object path, then its components in the order the scene holds them (Awake runs in this order).
    static readonly string[][] MainObjects =
    {
        new[] { "Main Camera", "Camera", "Init", "UIManager" },
        new[] { "BGM_cont", "AudioSource", "audio_controll" },
        new[] { "Effect_sound", "AudioSource" },
        new[] { "Extra_sound", "AudioSource" },
        new[] { "Extra_sound_2", "AudioSource" },
        new[] { "LanguageNative", "LanguageNative" },
        new[] { "Text_cont", "text_controll", "date_controll" },
        new[] { "Canvas", "Canvas", "canvas_controll" },
        new[] { "Main_panel", "MainPlayerprefs", "xmlcont", "Main_controll", "Event_controller", "week_event_controll", "CallTime", "Tutorial_controll" },
        new[] { "Money_panel", "Money_controll", "SNS_controll" },
        new[] { "INFO", "Company_controll" },
        new[] { "talk_box", "talk_box_controll" },
        new[] { "PlugInCONT", "PlugIn_controller", "UnityAds_controller" },
        new[] { "event_time_quest", "event_time_quest" },
        new[] { "COMPANY_LOGO", "company_logo_controll" },
        new[] { "MAIN", "logo_controll" },
        new[] { "MAIN/dummy_0", "dummy_idol_controll" },
        new[] { "MAIN/dummy_1", "dummy_idol_controll" },
    };

    // Named parts of the main screen that the start code finds with GameObject.Find, with the UI parts it reads.
    static readonly string[] MainParts =
    {
        "award_icon", "award_icon_Image", "award_Text", "Office_Parent", "Menu_bottom", "no_money", "MMoney_text", "concert", "schedule", "_Concert_sell",
        "producing", "Menu_bottom/OfficeBtn",
        "schedule_img",
        "SNS_parent",
        "content",
        "_Album_sell", "Menu_top",
        "event_panel",
        "bbtn_money", "bbtn_gam", "bbtn_pinkgam",
        "MAIN/Idol_folder", "MAIN/Idol_folder_2", "MAIN/Down_fan", "MAIN/fan_box",
        "dress_room_panel", "last_panel",   // the holder INVENTORY opens DRESSROOM in, and the backdrop the dress room colours
    };

    // The menu buttons the tutorial finds by tag (each named after its tag here).
    static readonly string[] TaggedParts =
    {
        "casting", "manage", "tuto_shop", "tuto_producing", "tuto_schedule", "tuto_concert", "tuto_concert2", "tuto_up", "tuto_exit",
    };

    public static void Register()
    {
        StandInPlayer.RegisterScene(First, 0, BuildSplash);
        StandInPlayer.RegisterScene(Main, 1, BuildMain);
        BuildPrefabs();
        WirePrefabs();
        SportsDayAndSale();
        Stage();
        TutorialParts();
        MonthPrefabs();
        Screens();
        QuestBook();
    }

    static void BuildSplash()
    {
        StandInPlayer.Place<CanvasGroup>("Splash");
        StandInPlayer.Place<SplashStartAnimation>("Splash").isZalrelixVersion = true;
    }

    static void BuildMain()
    {
        foreach (string[] o in MainObjects) StandInPlayer.Part(o[0]);
        GameObject.Find("Main Camera").tag = "MainCamera";
        foreach (string[] o in MainObjects)
            for (int i = 1; i < o.Length; i++) StandInPlayer.Place(o[0], o[i]);
        // The scene's links between its objects: the canvas holds the text and company scripts.
        canvas_controll canvas = GameObject.Find("Canvas").GetComponent<canvas_controll>();
        canvas._text_controll = GameObject.Find("Text_cont").GetComponent<text_controll>();
        canvas._company_controll = GameObject.Find("INFO").GetComponent<Company_controll>();
        GameObject.Find("COMPANY_LOGO").GetComponent<company_logo_controll>().main = GameObject.Find("MAIN");   // the title it shows after 2 s
        // The wallet's shortfall label stands inside the shortfall notice, so it is found only while the notice shows.
        Money_controll money = GameObject.Find("Money_panel").GetComponent<Money_controll>();
        money.dont_have_money_text.transform.SetParent(money.dont_have_money_obj.transform, false);
        foreach (string part in MainParts) StandInPlayer.Part(part);
        foreach (string tag in TaggedParts) StandInPlayer.Part("Menu_bottom/" + tag).tag = tag;
    }

    // The prefabs that the main screen opens by itself (the office and what it lays out, the promo buttons, the notice,
    // the lucky box, the album sale that goes on at a start):
    // prefab path, then the scripts it carries in the order the prefab holds them.
    static readonly string[][] PrefabScripts =
    {
        new[] { "Prefab/OFFICE", "setIdolsinOffice", "training_controll", "set_teacher", "office_controll" },
        new[] { "Character/Idols/Me_Idol_AI", "Select_IdolInOffice", "Me_Idol_controll" },
        new[] { "Character/Teachers/Teacher_AI", "TeacherImage" },
        new[] { "Character/Teachers/Me_Class_AI", "TrainMeImage" },
        new[] { "Prefab/PET", "PET" },
        new[] { "event_get_hair", "Event_get_hair" },
        new[] { "Prefab/click_goast", "click_goast" },
        new[] { "Prefab/event_new_year", "event_new_year" },
        new[] { "Prefab/cash_sell", "InApp_controller", "cash_sell_controll" },
        new[] { "Prefab/cash_sell_itempackage_2", "cash_sell_itempakage_2" },
        new[] { "Prefab/NOTIFICATION", "notification_controll" },
        new[] { "Prefab/LuckyBox", "LuckyBox" },
        new[] { "Prefab/GotoLiving", "GotoLiving" },
        new[] { "Prefab/Album_sell", "album_sell_controll" },
    };

    // Named parts inside those prefabs that their code finds: prefab path, then the parts' names.
    static readonly string[][] PrefabParts =
    {
        new[] { "Prefab/OFFICE", "Idols_grp", "Train_Btns", "weather_img", "LuckyBox_parent", "Office_List", "PointText_p" },
        new[] { "Prefab/click_goast", "goast_text" },
        new[] { "Prefab/GotoLiving", "drone" },
    };

    // The office's rooms (tier 0-5, level 1-10) hold the parents their teacher and lesson figure go to, and the
    // office room its trophy shelf; the lesson buttons of tier t hold the buttons named after their room and tier.
    static readonly string[] Rooms = { "Prac", "Reco", "Vera", "act", "write", "comp" };

    // Each row: a prefab path, then the named parts inside it (a deeper part after each '|').
    static void Parts(string[][] table)
    {
        foreach (string[] p in table)
            for (int i = 1; i < p.Length; i++) StandInPlayer.InPrefab(p[0], p[i].Split('|'));
    }

    // Each row: a prefab path (a part inside it after each '|'), then the scripts it carries in the prefab's order.
    static void Scripts(string[][] table)
    {
        foreach (string[] p in table)
        {
            string[] levels = p[0].Split('|');
            for (int i = 1; i < p.Length; i++) StandInPlayer.Place(StandInPlayer.InPrefab(levels[0], levels[1..]), p[i]);
        }
    }

    static void BuildPrefabs()
    {
        Parts(PrefabParts);
        for (int tier = 0; tier <= 5; tier++)
        {
            StandInPlayer.Place<Train_Btn>(StandInPlayer.InPrefab("Office/Prefab/Train_Btns/Train_Btn_" + tier));
            for (int level = 1; level <= 10; level++)
            {
                StandInPlayer.InPrefab("Office/Prefab/p_room" + tier + "/Off_" + tier + "_" + level, "trophy");
                foreach (string room in Rooms)
                {
                    string prefab = "Office/Prefab/p_room" + tier + "/" + room + "_" + tier + "_" + level;
                    StandInPlayer.InPrefab(prefab, room.ToLower() + "_parent");
                    StandInPlayer.InPrefab(prefab, "me_" + room.ToLower() + "_parent");
                }
            }
            foreach (string room in Rooms)
                StandInPlayer.InPrefab("Office/Prefab/Train_Btns/Train_Btn_" + tier, char.ToUpper(room[0]) + room.Substring(1) + "_Btn_" + tier);
        }
        Scripts(PrefabScripts);
        // The office's links: its idol list and lessons use the part Idols_grp; the teachers are found at run time.
        GameObject office = StandInPlayer.InPrefab("Prefab/OFFICE"), idols = StandInPlayer.InPrefab("Prefab/OFFICE", "Idols_grp");
        office.GetComponent<setIdolsinOffice>().Idol_obj_Parent = office.GetComponent<training_controll>().Idol_Parent = idols;
        set_teacher teachers = office.GetComponent<set_teacher>();
        teachers.PracT_obj = teachers.ReoT_obj = teachers.VeraT_obj = teachers.ActT_obj = teachers.WriteT_obj = teachers.CompT_obj = null;
    }

    // What the prefabs that the game copies carry where the blank filling would get it wrong (their scripts, named
    // parts and fields wired as the prefab holds them), placed on the prefab assets so every copy carries them.
    static void WirePrefabs()
    {
        // MANAGE: the light stick picker, a window the manage screen opens; its slot marks (check) are the
        // marks its OK reads (CheckBox).
        LightStick_controll stick = StandInPlayer.Place<LightStick_controll>(StandInPlayer.InPrefab("Prefab/MANAGE", "SelectLightStickObj"));
        stick.CheckBox = stick.check;
        stick.gameObject.SetActive(false);

        // INVENTORY_FURNI: the interior, support and pet scripts, and eight room buttons (living room,
        // bathroom, five rooms, the house); its support and roommate cards.
        Interior interior = StandInPlayer.Place<Interior>(StandInPlayer.InPrefab("Prefab/INVENTORY_FURNI"));
        interior.room_btn = Enumerable.Range(0, 8).Select(i => StandInPlayer.InPrefab("Prefab/INVENTORY_FURNI", "room_btn_" + i)).ToArray();
        StandInPlayer.Place<Interior_Support>(interior.gameObject);
        StandInPlayer.Place<Interior_pet>(interior.gameObject);
        StandInPlayer.Place<Support>(StandInPlayer.InPrefab("Prefab/Support"));
        StandInPlayer.Place<RoomMate_member>(StandInPlayer.InPrefab("Prefab/IDOLHOME/RoomMate_member"));

        // IDOLHOME: the home (a use flag for each seat of each room, the table's food hidden) and the idol
        // placer over its HOMEIdols_grp.
        GameObject homeIdols = StandInPlayer.InPrefab("Prefab/IDOLHOME", "HOMEIdols_grp");
        IDOLHOME home = StandInPlayer.Place<IDOLHOME>(StandInPlayer.InPrefab("Prefab/IDOLHOME"));
        home.Table_Food_Img.gameObject.SetActive(false);
        foreach (var (seats, n) in new[] { (home.Kitchen_Use, 1), (home.Table_Use, 2), (home.TV_Use, 3), (home.Wash_Use, 1),
                     (home.Toilet_Use, 1), (home.Bath_Use, 1), (home.Room0_Use, 2), (home.Room1_Use, 2), (home.Room2_Use, 2),
                     (home.Room3_Use, 2), (home.Room4_Use, 2) })
            seats.AddRange(Enumerable.Repeat(false, n));
        StandInPlayer.Place<setIdolsinOffice>(home.gameObject).Idol_obj_Parent = homeIdols;

        // CAFETERIA: six tables of six seats with their places, its weather layer, the idol placer over its
        // CAFETERIAIdols_grp; the guests it seats.
        GameObject cafeIdols = StandInPlayer.InPrefab("Prefab/CAFETERIA", "CAFETERIAIdols_grp");
        StandInPlayer.InPrefab("Prefab/CAFETERIA", "weather_img");
        CAFETERIA cafe = StandInPlayer.Place<CAFETERIA>(StandInPlayer.InPrefab("Prefab/CAFETERIA"));
        foreach (var (seats, places) in new[] { (cafe.Table0, cafe.Table0_P), (cafe.Table1, cafe.Table1_P), (cafe.Table2, cafe.Table2_P),
                     (cafe.Table3, cafe.Table3_P), (cafe.Table4, cafe.Table4_P), (cafe.Table5, cafe.Table5_P) })
            for (int i = 0; i < 6; i++) { seats.Add(false); places.Add(new Vector3(100 * i, 0, 0)); }
        StandInPlayer.Place<setIdolsinOffice>(cafe.gameObject).Idol_obj_Parent = cafeIdols;
        StandInPlayer.Place<CAFE_eat_idol>(StandInPlayer.InPrefab("Prefab/CAFE_eat_idol"));
    }

    // What the sports-day prefabs carry (scripts, named parts, colliders, fields wired to each other); and the album
    // sale screen's fan rows.
    static void SportsDayAndSale()
    {
        StandInPlayer.Place<Member_AhYukDae>("Prefab/AhYukDae/Member_AhYukDae");
        StandInPlayer.Place<AkYukDae_confirm>("Prefab/AhYukDae/AhYukDae_confirm");
        StandInPlayer.Place<Ah_Enemy_Idol>("Prefab/AhYukDae/Ah_Enemy_Idol");
        StandInPlayer.Place<AhYukDae_MeIdol>("Prefab/AhYukDae/Ah_Me_Idol");
        StandInPlayer.Place<Ah_CheeringMember>("Prefab/AhYukDae/Ah_CheeringMember");
        foreach (string touched in new[] { "Ah_Enemy_Idol", "Ah_Me_Idol", "rail_end", "rail_end_en", "Huddle", "Huddle_en" })
            StandInPlayer.Place<BoxCollider>("Prefab/AhYukDae/" + touched);
        // The hurdle course's pieces carry the tag by which the next stage clears the last course.
        foreach (string piece in new[] { "rail_end", "rail_end_en", "Huddle", "Huddle_en" })
            Resources.Load<GameObject>("Prefab/AhYukDae/" + piece).tag = "Hurdle";
        // The screen: the race's own rival runner and its points (start of the scroll, the rail end's stop) in the race
        // ground, and the same in the hurdle ground; the LED board holding the cheer line, the archery target's gold ring;
        // result and reward panels hidden.
        const string Screen = "Prefab/AkYukDae";
        StandInPlayer.Place<Ah_Enemy_Idol>(StandInPlayer.InPrefab(Screen, "race_obj", "Ah_Enemy_Idol"));
        StandInPlayer.Place<BoxCollider>(StandInPlayer.InPrefab(Screen, "race_obj", "Ah_Enemy_Idol"));
        StandInPlayer.Place<BoxCollider>(StandInPlayer.InPrefab(Screen, "race_obj", "MovePoint"));
        StandInPlayer.Place<Race_StopPoint>(StandInPlayer.InPrefab(Screen, "race_obj", "StopPoint"));
        StandInPlayer.Place<BoxCollider>(StandInPlayer.InPrefab(Screen, "race_obj", "StopPoint"));
        StandInPlayer.Place<Ah_Enemy_Idol>(StandInPlayer.InPrefab(Screen, "Hurdle_obj", "Ah_Enemy_Idol"));
        StandInPlayer.Place<BoxCollider>(StandInPlayer.InPrefab(Screen, "Hurdle_obj", "Ah_Enemy_Idol"));
        StandInPlayer.Place<BoxCollider>(StandInPlayer.InPrefab(Screen, "Hurdle_obj", "MovePoint"));
        StandInPlayer.Place<Stop_rail_point>(StandInPlayer.InPrefab(Screen, "Hurdle_obj", "StopPoint"));
        StandInPlayer.Place<BoxCollider>(StandInPlayer.InPrefab(Screen, "Hurdle_obj", "StopPoint"));
        StandInPlayer.Place<BoxCollider>(StandInPlayer.InPrefab(Screen, "archery_obj", "Yellow"));
        AhYukDae game = StandInPlayer.Place<AhYukDae>(Screen);
        StandInPlayer.Place<AhYukDaeBarPoint>(game.Bar_Point);
        game.Finish_obj.SetActive(false);
        game.RewardPanel.SetActive(false);
        game.LED_t.transform.SetParent(StandInPlayer.InPrefab(Screen, "LED").transform, false);

        // The album sale: walkers come down the mirrored lower row (Down_fan_f) and buyers go up the upper one to the counter;
        // its raise button (tutorial step 80 puts the dimmer into it).
        const string Sale = "Prefab/Album_sell";
        foreach (string part in new[] { "Up_fan_f", "aBG", "sell_man", "fire_sell", "btn_up" }) StandInPlayer.InPrefab(Sale, part);
        StandInPlayer.InPrefab(Sale, "Down_fan_f").transform.localScale = new Vector3(-1, 1, 1);
    }

    // What the concert prefabs carry for every copy the game makes: the
    // stage panel of CONCERT (hidden until concert_controll shows it for the show) with its crowd, whose fans
    // (fan_controll) send love gem and EXP bubbles into BG_panel, and con_1 where a caught bubble's effect plays; the
    // bubbles' script; the pre-sale screen's fan rows, its counter background, its fire and its interface panel (tutorial step 98); and the script of each walker
    // that the album and concert sales send to their counters.
    static void Stage()
    {
        const string Concert = "Prefab/CONCERT", Sale = "Prefab/Concert_sell";
        StandInPlayer.InPrefab(Concert, "concert_panel_2", "con_1");
        for (int i = 0; i < 6; i++)
            StandInPlayer.Place<fan_controll>(StandInPlayer.InPrefab(Concert, "concert_panel_2", "BG_panel", "fan_" + i));
        StandInPlayer.InPrefab(Concert, "concert_panel_2").SetActive(false);
        foreach (string bubble in new[] { "Prefab/love_gem_stone", "Prefab/EXP_talk" })
            StandInPlayer.Place<love_gem_stone_controll>(StandInPlayer.InPrefab(bubble));
        foreach (string part in new[] { "fan_folder", "fan_folder_2", "fan_folder_3", "cBG", "fire_sell", "interface" }) StandInPlayer.InPrefab(Sale, part);
        StandInPlayer.Place<sell_motion_concert>(StandInPlayer.InPrefab("Prefab/sell_motion_concert"));
        StandInPlayer.Place<sell_motion_controll>(StandInPlayer.InPrefab("Prefab/sell_motion"));
        StandInPlayer.Place<sell_motion_controll_2>(StandInPlayer.InPrefab("Prefab/sell_motion_2"));
    }

    // What the prefabs that the tutorial walks through hold (the parts its steps find by name).
    static void TutorialParts()
    {
        // MANAGE: the SNS list _4_list is the content of a scroll view (step 13 waits for the player to pull it up).
        GameObject list = StandInPlayer.InPrefab("Prefab/MANAGE", "SNS_scroll", "_4_list");
        list.transform.parent.gameObject.AddComponent<ScrollRect>().content = (RectTransform)list.transform;
        // In it, the button that opens an SNS account for an idol without one (step 14 points at it).
        StandInPlayer.InPrefab("Prefab/MANAGE", "SNS_scroll", "_4_list", "non");
        // The light stick picker's window (step 17 puts the dimmer into it; the picker is shown while it is open).
        StandInPlayer.InPrefab("Prefab/MANAGE", "SelectLightStickObj", "SelectLightStickWin");
        // The group panel's window that step 18 puts the contract bar into.
        StandInPlayer.InPrefab("Prefab/MANAGE", "MAIN_PANEL_3", "window_2");
        // The dismiss/ability dialog: its OK and cancel buttons (hidden after OK) and the exit shown then.
        foreach (string part in new[] { "OK_btn_EX", "Cancle_btn_EX", "btn_exit_EX" }) StandInPlayer.InPrefab("Prefab/ReallyExpulsion", part);
        // PRODUCING: the step panels the tutorial's dimmer goes into.
        foreach (string step in new[] { "step_2", "step_4" }) StandInPlayer.InPrefab("Prefab/PRODUCING", "MAIN_PANEL", step);
        // Its scripts, and its wardrobe proINVENTORY (the idol list's _Inventroy) on the last step's panel, hidden until the
        // screen shows that step, with the item list proParent and the idol picker pro_Inven_SelectIdol_panel.
        const string Producing = "Prefab/PRODUCING";
        StandInPlayer.InPrefab(Producing, "panel_step4").SetActive(false);
        GameObject wardrobe = StandInPlayer.InPrefab(Producing, "panel_step4", "proINVENTORY");
        Inventory inventory = StandInPlayer.Place<Inventory>(wardrobe);
        inventory.Parent = StandInPlayer.InPrefab(Producing, "panel_step4", "proINVENTORY", "proParent");
        inventory.Inven_SelectIdol_Panel = StandInPlayer.InPrefab(Producing, "panel_step4", "proINVENTORY", "pro_Inven_SelectIdol_panel");
        inventory.Inven_SelectIdol_Panel.SetActive(false);
        StandInPlayer.Place<INVENTORY_Idol>(wardrobe);
        StandInPlayer.Place<Producing_controll>(Producing);
        StandInPlayer.Place<ProducingIdol_controll>(Producing)._Inventroy = inventory;
        StandInPlayer.Place<producing_text>(Producing);
        // MANAGE's trainee panel and tab, which the trainee list's select modes colour; its scripts (after the parts above,
        // which their fields take); its rename window is the part Manage_Change_N.
        foreach (string part in new[] { "MAIN_PANEL_2", "btn_Trainee" }) StandInPlayer.InPrefab("Prefab/MANAGE", part);
        foreach (string script in new[] { "manage_Trainee", "manage_company", "manage_Group", "Manage_text" }) StandInPlayer.Place(StandInPlayer.InPrefab("Prefab/MANAGE"), script);
        StandInPlayer.Place<manage_controll>(StandInPlayer.InPrefab("Prefab/MANAGE")).NameChangeWin.name = "Manage_Change_N";
    }

    // What the month's prefabs hold as named parts (the scripts are placed as each screen opens): the SCHEDULE screen's
    // card slots and panels, each show's fan rows, idol folders and props (the autograph session's two rice columns; and the solo
    // first pitch's idol figure with its script), the year-end stage, the month result's gift window, the merchant's result card
    // and its stalls' buy button, the sponsor's contract.
    static readonly string[] Shows = { "pre_Autograph_session", "pre_Cinematography", "pre_F_count_down", "pre_F_count_down_MC_s", "pre_WApp",
        "pre_audio_star", "pre_bever_CF", "pre_drama_shooting", "pre_fan_meeting", "pre_festival_l", "pre_festival_m", "pre_festival_s",
        "pre_first_pitch", "pre_first_pitch_s", "pre_knowing_sis", "pre_norveno_CF", "pre_photo_shoot ", "pre_radio", "pre_runinng_w",
        "pre_university", "pre_visible_radio" };

    static readonly string[][] MonthParts =
    {
        new[] { "Prefab/SCHEDULE", "Group_list", "Solo_list", "G_1", "G_2", "G_3", "G_4", "G_5", "G_6", "G_7", "sG_1", "sG_2", "sG_3", "sG_4",
            "sche_mask_panel", "RESULT_folder", "panel_controll_1" },
        new[] { "schedule/prefab/pre_Autograph_session", "rice_1", "rice_2" },
        new[] { "schedule/prefab/pre_F_count_down_MC_s", "img_talk", "img_talk_text", "upper_idol", "trophy_real" },
        new[] { "schedule/prefab/pre_first_pitch_s", "Idol_motion" }, new[] { "schedule/prefab/pre_photo_shoot ", "main_team" },
        new[] { "schedule/prefab/pre_norveno_CF", "main_team" },
        new[] { "schedule/prefab/pre_Cinematography", "extra", "main_team" }, new[] { "schedule/prefab/pre_audio_star", "DJ_folder", "main_team" },
        new[] { "schedule/prefab/pre_bever_CF", "back_light", "main_team" }, new[] { "schedule/prefab/pre_drama_shooting", "Idol_folder_3", "main_team" },
        new[] { "schedule/prefab/pre_knowing_sis", "DJ_folder", "DJ_folder_2", "main_team" },
        new[] { "schedule/prefab/pre_runinng_w", "DJ_folder", "DJ_folder2", "dummy_folder", "main_team", "sche_dj_2", "sche_dj_3", "sche_dj_4",
            "sche_dj_5" },
        new[] { "schedule/prefab/pre_award", "idol_folder_0_0", "idol_folder_0_0_0", "idol_folder_0_1", "idol_folder_0_1_0", "idol_folder_0_3",
            "idol_folder_0_4", "candidate", "candidate_2", "sche_panel", "Idol_folder", "bodygaurd", "Down_fan", "fan_back", "fan_front",
            "effect_fodler", "TTTrophy" },
        new[] { "Prefab/SCHE_RESULT", "gitf_window" },
        new[] { "Prefab/Sangin/SanginResultCard", "top_bar_result" },
        new[] { "Prefab/norveno_contract", "content", "contract_panel", "idol_box", "idol_box_2" },
    };

    static void MonthPrefabs()
    {
        foreach (string show in Shows)
            foreach (string part in new[] { "Down_fan", "Down_fan2", "Down_fan3", "Down_fan4", "Down_fan5", "Down_fan6", "Down_fan7", "Up_fan",
                         "Idol_folder", "Idol_folder_1", "Idol_folder_2", "bodygaurd", "chat_folder", "camera_folder", "table", "table_folder" })
                StandInPlayer.InPrefab("schedule/prefab/" + show, part);
        Parts(MonthParts);
        // The merchant's stalls: the buy button that a purchase greys out.
        foreach (string stall in new[] { "Prefab/Sangin/Sangin_Item_Box_Hair", "Prefab/Sangin/Sangin_Item_Box_Clo" })
            StandInPlayer.Place<UnityEngine.UI.Button>(StandInPlayer.InPrefab(stall, "Button (1)"));
        // The solo first pitch's idol figure draws itself with its script.
        StandInPlayer.Place<idol_controll_4>(StandInPlayer.InPrefab("schedule/prefab/sche_idol_4"));
    }

    // The screens, cards and shows that the player's taps open: prefab path (a part inside it after each '|'), then the
    // scripts it carries in the prefab's order.
    static readonly string[][] ScreenScripts =
    {
        new[] { "Prefab/Manager_lobby", "OfficeManager" },
        new[] { "Prefab/TUTORIAL", "TUTORIAL" },
        new[] { "Prefab/ATTENDANCE", "ATTENDANCE" },
        new[] { "Prefab/INVENTORY", "Inventory", "INVENTORY_Idol", "inventory_controll" },
        new[] { "Office/Prefab/Trophy_btn", "Trophy_btn" },
        new[] { "Prefab/ALBUM_TITLE", "album_title_controll" },
        new[] { "Prefab/AhYukDae_Select", "AhYukDae_Select" },
        new[] { "Prefab/BUYORNOT", "BuyOrNot_controll" },
        new[] { "Prefab/CASH_SHOP", "cashshop_controll", "InApp_controller", "cashshop_text" },
        new[] { "Prefab/CASTING", "gacha_controll", "casting_controll", "casting_text" },
        new[] { "Prefab/CASTING_ING", "casting_ing_controll" },
        new[] { "Prefab/CITY", "CITY_controll" },
        new[] { "Prefab/CONCERT|concert_panel_2|auto_switch", "auto_controll" },
        new[] { "Prefab/CONCERT", "Concert", "concert_controll" },
        new[] { "Prefab/CONCERT/CONCERT_RATIO", "CONCERT_RATIO" },
        new[] { "Prefab/CONCERT/Concert_member", "concert_member" },
        new[] { "Prefab/CONCERT/concert_notifi", "concert_notifi" },
        new[] { "Prefab/CONCERT/concert_notifi_2", "concert_notifi_2" },
        new[] { "Prefab/CONCERT_RESULT", "concert_result_cont" },
        new[] { "Prefab/COUPON", "coupon_controll", "cash_sell_itempackage", "coupon_text" },
        new[] { "Prefab/Casting_window", "Casting_window" },
        new[] { "Prefab/Concert_sell", "concert_sell" },
        new[] { "Prefab/DRESSROOM", "Dress_room" },
        new[] { "Prefab/ENDING|ending_3(Clone)", "ending_controll" },
        new[] { "Prefab/ENDING|ending_8(Clone)", "ending_controll" },
        new[] { "Prefab/EVENT", "Event" },
        new[] { "Prefab/EVENTHAIR_SELECT|EVENTHAIR_SELECT_list|_1/5", "HAIR_CLO_PAC_product" },
        new[] { "Prefab/EVENTHAIR_SELECT|EVENTHAIR_SELECT_list|_2/5", "HAIR_CLO_PAC_product" },
        new[] { "Prefab/Event_Group_member", "Event_Group_member" },
        new[] { "Prefab/GACHA", "FancyGacha_controll" },
        new[] { "Prefab/GameQuit", "GameQuit" },
        new[] { "Prefab/HAIR_CLO_PAC_2|Contest_list|S_1", "HAIR_CLO_PAC_2_Idol" },
        new[] { "Prefab/HAIR_CLO_PAC_2|Group_list|Group_1", "Contest_Group_idol" },
        new[] { "Prefab/HAIR_CLO_PAC_2|ItemList|3", "HAIR_CLO_PAC_2_Idol" },
        new[] { "Prefab/HAIR_CLO_PAC_2", "HAIR_CLO_PAC_2", "InApp_controller" },
        new[] { "Prefab/HELP", "HELP" },
        new[] { "Prefab/INVENTORY/Inventory_member", "Inventory_member" },
        new[] { "Prefab/INVENTORY/MyClo", "MyClo" },
        new[] { "Prefab/INVENTORY/MyHair", "MyHair" },
        new[] { "Prefab/INVENTORY/SpMyClo", "SpMyClo" },
        new[] { "Prefab/INVENTORY/SpMyHair", "SpMyHair" },
        new[] { "Prefab/INVENTORY/inven_idol_1", "inven_idol_controll" },
        new[] { "Prefab/LuckyResultCard", "ResultCard_LuckyBox" },
        new[] { "Prefab/MAIL", "mail_text" },
        new[] { "Prefab/MAIL/mails", "mails" },
        new[] { "Prefab/MAKE_GROUP", "MakeGroup" },
        new[] { "Prefab/MANAGE/AbilityIdol_member", "AbilityIdol_member" },
        new[] { "Prefab/MANAGE/FirstMake_btn", "FirstMakeBtn" },
        new[] { "Prefab/MANAGE/History_img", "History_img" },
        new[] { "Prefab/MANAGE/IdolGroup_Plus", "IdolGroupPlus" },
        new[] { "Prefab/MANAGE/IdolGroup_empty", "IdolGroupEmpty" },
        new[] { "Prefab/MANAGE/IdolGroup|_GroupThumnailImg_0", "GroupThumnailImg" },
        new[] { "Prefab/MANAGE/IdolGroup|_GroupThumnailImg_1", "GroupThumnailImg" },
        new[] { "Prefab/MANAGE/IdolGroup|_GroupThumnailImg_2", "GroupThumnailImg" },
        new[] { "Prefab/MANAGE/IdolGroup", "IdolGroup" },
        new[] { "Prefab/MANAGE/Idol_Member", "Idol_Member" },
        new[] { "Prefab/MANAGE/Idol_Member_empty", "Idol_Member_empty" },
        new[] { "Prefab/MANAGE/Idol_Title", "Idol_Title" },
        new[] { "Prefab/MANAGE/Member", "Member" },
        new[] { "Prefab/MANAGE/Plus_member", "Plus_member" },
        new[] { "Prefab/MANAGE/SNS_obj", "SNS_obj" },
        new[] { "Prefab/MANAGE/TraineeBox", "TraineeBox" },
        new[] { "Prefab/MANAGE/Trainee_window", "Trainee_window", "trainee_window_text" },
        new[] { "Prefab/MOVE_NOTIFI", "Move_notifi" },
        new[] { "Prefab/NOTIFICATION_AD", "NOTIFICATION_AD" },
        new[] { "Prefab/NOTIFICATION_foodshop", "NOTIFICATION_foodshop" },
        new[] { "Prefab/NewTopic", "NewTopic" },
        new[] { "Prefab/NOTICE", "notice_controll", "notice_text" },
        new[] { "Prefab/PRODUCING/Pro_Arrow", "Pro_Arrow" },
        new[] { "Prefab/PRODUCING/Pro_Arrow_down", "Pro_Arrow_down" },
        new[] { "Prefab/PRODUCING/Produce_member", "produce_member" },
        new[] { "Prefab/PRODUCING/prodone_Idol", "prodone_Idol" },
        new[] { "Prefab/PRODUCING/produce_CompT", "produce_CompT" },
        new[] { "Prefab/PRODUCING/produce_DanceT", "produce_DanceT" },
        new[] { "Prefab/PRODUCING/produce_Idol_T", "produce_Idol_T" },
        new[] { "Prefab/PRODUCING/produce_LyricT", "produce_LyricT" },
        new[] { "Prefab/PRODUCING/produce_VocalT", "produce_VocalT" },
        new[] { "Prefab/PRODUCING_DONE", "producedone_controll", "album_completion_controll" },
        new[] { "Prefab/PRODU_CONCEPT", "produ_concept_cotroll" },
        new[] { "Prefab/PRODU_NOTIFI", "produ_notifi_controll" },
        new[] { "Prefab/PRODU_RESULT", "produ_result_controll" },
        new[] { "Prefab/Play_gift|sche_idol_1 (1)", "Play_gift_Idol" },
        new[] { "Prefab/Play_gift|sche_idol_1", "Play_gift_Idol" },
        new[] { "Prefab/Play_gift", "play_gift" },
        new[] { "Prefab/PlusSNS", "PlusSNS" },
        new[] { "Prefab/PlusTrainPoint", "PlusTrainPoint" },
        new[] { "Prefab/QUEST", "QUEST_ITEM", "QUEST_Trainee", "QUEST" },
        new[] { "Prefab/QUEST/QUESTGEM", "QUESTGEM" },
        new[] { "Prefab/RandomShop", "RandomShop" },
        new[] { "Prefab/ReallyExpulsion", "ReallyExpulsion" },
        new[] { "Prefab/ResultCard_trainee", "resultcard_trainee" },
        new[] { "Prefab/Review", "Review" },
        new[] { "Prefab/SCHEDULE|panel_controll_1", "income_controll", "schedule_controll_2" },
        new[] { "Prefab/SCHEDULE", "schedule_controll" },
        new[] { "Prefab/SCHEDULE/Audiostar", "Audiostar" },
        new[] { "Prefab/SCHEDULE/Audiostar_s", "Audiostar_s" },
        new[] { "Prefab/SCHEDULE/Autograph_session", "Autograph_session" },
        new[] { "Prefab/SCHEDULE/Autograph_session_s", "Autograph_session_s" },
        new[] { "Prefab/SCHEDULE/AwardCeremonyMC_s", "AwardCeremonyMC_s" },
        new[] { "Prefab/SCHEDULE/Beverage_CF", "Beverage_CF" },
        new[] { "Prefab/SCHEDULE/Beverage_CF_s", "Beverage_CF_s" },
        new[] { "Prefab/SCHEDULE/Cinematography", "Cinematography" },
        new[] { "Prefab/SCHEDULE/Cinematography_s", "Cinematography_s" },
        new[] { "Prefab/SCHEDULE/Drama_shooting", "Drama_shooting" },
        new[] { "Prefab/SCHEDULE/Drama_shooting_s", "Drama_shooting_s" },
        new[] { "Prefab/SCHEDULE/Fan_meeting", "Fan_meeting" },
        new[] { "Prefab/SCHEDULE/Fan_meeting_s", "Fan_meeting_s" },
        new[] { "Prefab/SCHEDULE/FcountDwon", "FcountDown" },
        new[] { "Prefab/SCHEDULE/FcountDwon_s", "FcountDwon_s" },
        new[] { "Prefab/SCHEDULE/Festival_M", "Festival_M" },
        new[] { "Prefab/SCHEDULE/Festival_S", "Festival_S" },
        new[] { "Prefab/SCHEDULE/Knowing_sis", "Knowing_sis" },
        new[] { "Prefab/SCHEDULE/Knowing_sis_s", "Knowing_sis_s" },
        new[] { "Prefab/SCHEDULE/Mobile_phone CF", "Mobile_CF" },
        new[] { "Prefab/SCHEDULE/Mobile_phone CF_s", "Mobile_phone_CF_s" },
        new[] { "Prefab/SCHEDULE/Radio", "Radio" },
        new[] { "Prefab/SCHEDULE/Radio_s", "Radio_s" },
        new[] { "Prefab/SCHEDULE/Running_woman", "Running_w" },
        new[] { "Prefab/SCHEDULE/Running_woman_s", "Running_woman_s" },
        new[] { "Prefab/SCHEDULE/University_f_F", "University_F" },
        new[] { "Prefab/SCHEDULE/University_f_S", "University_S" },
        new[] { "Prefab/SCHEDULE/WApp", "WApp" },
        new[] { "Prefab/SCHEDULE/WApp_s", "WApp_s" },
        new[] { "Prefab/SCHEDULE/first_pitch ", "first_pitch" },
        new[] { "Prefab/SCHEDULE/first_pitch_s", "first_pitch_s" },
        new[] { "Prefab/SCHEDULE/visible_radio", "visible_radio" },
        new[] { "Prefab/SCHEDULE/visible_radio_s", "visible_radio_s" },
        new[] { "Prefab/SCHE_NOTIFI|get_iron", "Get_iron" },
        new[] { "Prefab/SCHE_NOTIFI|get_brick", "Get_iron" },
        new[] { "Prefab/SCHE_NOTIFI|get_apple", "Get_iron" },
        new[] { "Prefab/SCHE_NOTIFI", "sche_notifi_controll" },
        new[] { "Prefab/SCHE_RESULT", "sche_result_controll" },
        new[] { "Prefab/SETTING", "setting_controll", "GPGS_controll", "xmlcont", "CheckCoupon" },
        new[] { "Prefab/SHOP|FANCY_SHOP", "FancyShop" },
        new[] { "Prefab/SHOP|gem_confirm_window", "gem_confirm_window" },
        new[] { "Prefab/SHOP", "InApp_controller", "shop_text", "FoodShop_controll", "shop_controll" },
        new[] { "Prefab/SHOP/FoodshopMember", "foodshopMember" },
        new[] { "Prefab/SHOP/Product_Clo", "Product_Clo" },
        new[] { "Prefab/SHOP/Product_Hair", "Product_Hair" },
        new[] { "Prefab/SHOP/ResultCard", "ResultCard" },
        new[] { "Prefab/SNS_notice", "SNS_notice" },
        new[] { "Prefab/Sangin/Product_SpClo", "Product_SpClo" },
        new[] { "Prefab/Sangin/Product_SpHair", "Product_SpHair" },
        new[] { "Prefab/Sangin/SanginResultCard", "SanginResultCard" },
        new[] { "Prefab/Sangin/Sangin_Item_Box_Clo|Product_SpClo", "Product_SpClo" },
        new[] { "Prefab/Sangin/Sangin_Item_Box_Clo", "Sangin_Item_Box" },
        new[] { "Prefab/Sangin/Sangin_Item_Box_Hair|Product_SpHair", "Product_SpHair" },
        new[] { "Prefab/Sangin/Sangin_Item_Box_Hair", "Sangin_Item_Box" },
        new[] { "Prefab/THANKSTO", "Thanksto" },
        new[] { "Prefab/TOPIC", "topic_pick_controll" },
        new[] { "Prefab/TRAINEE_SELECT", "Trainee_select" },
        new[] { "Prefab/TUTORIAL/CASTING_btn", "Casting_btn" },
        new[] { "Prefab/TUTORIAL/CASTING_internetbtn", "CASTING_internetbtn" },
        new[] { "Prefab/TUTORIAL/MANAGE_btn", "MANAGE_btn" },
        new[] { "Prefab/TUTORIAL/TUTO_Clo_0_Btn", "TUTO_mainbtns" },
        new[] { "Prefab/TUTORIAL/TUTO_ContractBar", "TUTO_mainbtns" },
        new[] { "Prefab/TUTORIAL/TUTO_Expulsion_btn", "TUTO_expulsionbtn" },
        new[] { "Prefab/TUTORIAL/TUTO_Hair_0_Btn", "TUTO_mainbtns" },
        new[] { "Prefab/TUTORIAL/TUTO_PlusData_btn", "TUTO_Plusdata" },
        new[] { "Prefab/TUTORIAL/TUTO_SpecilaIdol_btn", "TUTO_specialtrainee" },
        new[] { "Prefab/TUTORIAL/TUTO_btn_Buffshop", "TUTO_mainbtns" },
        new[] { "Prefab/TUTORIAL/TUTO_btn_Foodshop", "TUTO_mainbtns" },
        new[] { "Prefab/TUTORIAL/TUTO_btn_Group", "TUTO_Group" },
        new[] { "Prefab/TUTORIAL/TUTO_btn_Joboffer", "TUTO_mainbtns" },
        new[] { "Prefab/TUTORIAL/TUTO_btn_Realproperty", "TUTO_mainbtns" },
        new[] { "Prefab/TUTORIAL/TUTO_btn_Trainee", "TUTO_Trainee" },
        new[] { "Prefab/TUTORIAL/TUTO_concert", "TUTO_mainbtns" },
        new[] { "Prefab/TUTORIAL/TUTO_pro_COOL", "TUTO_mainbtns" },
        new[] { "Prefab/TUTORIAL/TUTO_pro_next", "TUTO_mainbtns" },
        new[] { "Prefab/TUTORIAL/TUTO_producing", "TUTO_mainbtns" },
        new[] { "Prefab/TUTORIAL/TUTO_schedule", "TUTO_mainbtns" },
        new[] { "Prefab/TUTORIAL/TUTO_shop", "TUTO_mainbtns" },
        new[] { "Prefab/TUTORIAL/Tuto_ResultCard_trainee", "Tuto_ResultCard_trainee" },
        new[] { "Prefab/Trophy", "Trophy" },
        new[] { "Prefab/Trophy_mini", "Trophy_mini" },
        new[] { "Prefab/Trophy_window", "Trophy_controll" },
        new[] { "Prefab/UpdatePlz", "UpdatePlz" },
        new[] { "Prefab/award_get_gem", "award_get_gem" },
        new[] { "Prefab/exp_ani", "real_destory" },
        new[] { "Prefab/flash_effect", "real_destory" },
        new[] { "Prefab/gem_ani", "real_destory" },
        new[] { "Prefab/gift_pref", "gift_pref" },
        new[] { "Prefab/lovegem_ani", "real_destory" },
        new[] { "Prefab/money_ani", "real_destory" },
        new[] { "Prefab/norveno_contract", "norveno_contect" },
        new[] { "Prefab/sell_fire", "real_destory" },
        new[] { "Prefab/sell_talk", "sell_talk_controll" },
        new[] { "schedule/prefab/AWARD_NOTIFI", "award_notifi_controll" },
        new[] { "schedule/prefab/Plus_fan", "plus_bad_controll" },
        new[] { "schedule/prefab/Plus_money", "plus_money_controll" },
        new[] { "schedule/prefab/bad", "bad_controll" },
        new[] { "schedule/prefab/chat", "love_wapp_controll" },
        new[] { "schedule/prefab/dummy_idol_1", "dummy_idol_controll" },
        new[] { "schedule/prefab/dummy_idol_2", "dummy_idol_controll" },
        new[] { "schedule/prefab/dummy_idol_3", "dummy_idol_controll" },
        new[] { "schedule/prefab/dummy_idol_4", "dummy_idol_controll" },
        new[] { "schedule/prefab/dummy_idol_5", "dummy_idol_controll" },
        new[] { "schedule/prefab/dummy_idol_6", "dummy_idol_controll" },
        new[] { "schedule/prefab/dummy_idol_7", "dummy_idol_controll" },
        new[] { "schedule/prefab/dummy_idol_8", "dummy_idol_controll" },
        new[] { "schedule/prefab/enter_text", "enter_text_controll" },
        new[] { "schedule/prefab/gem_stone", "gem_stone_controll" },
        new[] { "schedule/prefab/love", "love_controll" },
        new[] { "schedule/prefab/music", "music_controll" },
        new[] { "schedule/prefab/plus_font", "destroy_controll" },
        new[] { "schedule/prefab/pre_Autograph_session", "pre_Autograph_session", "gift_box_controll", "rice_box_controll" },
        new[] { "schedule/prefab/pre_Cinematography", "pre_Cinematography" },
        new[] { "schedule/prefab/pre_F_count_down", "pre_F_countdown" },
        new[] { "schedule/prefab/pre_F_count_down_MC_s", "pre_F_countdown_s_MC" },
        new[] { "schedule/prefab/pre_WApp", "pre_w_app", "viewer_controll" },
        new[] { "schedule/prefab/pre_audio_star", "pre_audio_star" },
        new[] { "schedule/prefab/pre_award", "pre_award" },
        new[] { "schedule/prefab/pre_bever_CF", "pre_bever_CF" },
        new[] { "schedule/prefab/pre_drama_shooting", "pre_drama_shooting" },
        new[] { "schedule/prefab/pre_fan_meeting", "pre_fanmeeting" },
        new[] { "schedule/prefab/pre_festival_l", "pre_festival_l" },
        new[] { "schedule/prefab/pre_festival_m", "pre_festival_m" },
        new[] { "schedule/prefab/pre_festival_s", "pre_festival_s" },
        new[] { "schedule/prefab/pre_first_pitch", "pre_first_pitch" },
        new[] { "schedule/prefab/pre_first_pitch_s", "pre_first_pitch_s" },
        new[] { "schedule/prefab/pre_knowing_sis", "pre_knowing_sis" },
        new[] { "schedule/prefab/pre_norveno_CF", "pre_norveno_CF" },
        new[] { "schedule/prefab/pre_photo_shoot ", "pre_photo_shoot" },
        new[] { "schedule/prefab/pre_radio", "pre_radio" },
        new[] { "schedule/prefab/pre_runinng_w", "pre_runinng_w" },
        new[] { "schedule/prefab/pre_university", "pre_university_f" },
        new[] { "schedule/prefab/pre_visible_radio", "pre_visile_radio" },
        new[] { "schedule/prefab/sche_fan_1", "fan_controll" },
        new[] { "schedule/prefab/sche_fan_1_1", "fan_controll" },
        new[] { "schedule/prefab/sche_fan_1_motion1", "fan_controll" },
        new[] { "schedule/prefab/sche_fan_2", "fan_controll_2" },
        new[] { "schedule/prefab/sche_fan_2_1", "fan_controll_2" },
        new[] { "schedule/prefab/sche_fan_3", "fan_controll_3" },
        new[] { "schedule/prefab/sche_idol_1", "idol_controll" },
        new[] { "schedule/prefab/sche_idol_2", "idol_controll" },
        new[] { "schedule/prefab/sche_idol_3", "idol_controll_2" },
        new[] { "schedule/prefab/talk_parent", "talk_box_talk_controll" },
        new[] { "schedule/prefab/talk_parent_2", "talk_box_talk_controll" },
        new[] { "schedule/sche_idol_5", "idol_controll" },
    };

    // Named parts inside those prefabs that their code finds: prefab path, then the parts' names (a deeper part after '|').
    static readonly string[][] ScreenParts =
    {
        // ENDING: only ending_8 seats the members (idol_box, idol_box_2) and the crowd (Down_fan), which ending_controll finds by name
        // anywhere; ending_3 shows captions only.
        new[] { "Prefab/ENDING", "ending_8(Clone)|idol_box", "ending_8(Clone)|idol_box_2", "ending_8(Clone)|Down_fan" },
        new[] { "Prefab/EVENT", "BG_panel", "fan_drop", "mask_3" },
        new[] { "Prefab/MANAGE/Idol_Member", "name_t" },
        new[] { "Prefab/PRODUCING_DONE", "IdolParent", "IdolParent_2" },
        new[] { "Prefab/PRODU_NOTIFI", "Button_again", "Button_ignore" },
        new[] { "Prefab/ResultCard_trainee", "result_card" },
        new[] { "Prefab/SHOP/ResultCard", "top_bar_result" },
        new[] { "Prefab/TUTORIAL/Tuto_ResultCard_trainee", "BG" },
    };

    static void Screens()
    {
        Parts(ScreenParts);
        foreach (string button in new[] { "Button_1", "dontgo" })
            StandInPlayer.Place<Button>(StandInPlayer.InPrefab("schedule/prefab/AWARD_NOTIFI", button));
        Scripts(ScreenScripts);
        // The extras that the audio star and prelude shows put on stage in a solo week (dummy_idol[]) are the figures idol1,
        // idol1_1, ... that dummy_idol_controll dresses by their names.
        foreach (GameObject[] extras in new[] { StandInPlayer.InPrefab("schedule/prefab/pre_audio_star").GetComponent<pre_audio_star>().dummy_idol,
                     StandInPlayer.InPrefab("schedule/prefab/pre_knowing_sis").GetComponent<pre_knowing_sis>().dummy_idol })
            for (int i = 0; i < extras.Length; i++)
            {
                extras[i].name = i == 0 ? "idol1" : "idol1_" + i;
                StandInPlayer.Place<dummy_idol_controll>(extras[i]);
            }
        // FANCY_SHOP's theme sets: each colour's panel (its name's first word) holds its girls G_0..4 and boys B_0..4.
        foreach (string theme in new[] { "Red_Thema", "Black_Thema", "Yellow_Thema", "Blue_Thema" })
            for (int i = 0; i < 5; i++)
                foreach (string figure in new[] { "G_", "B_" })
                    StandInPlayer.Place<FANCY_InappIdol>(StandInPlayer.InPrefab("Prefab/SHOP", "FANCY_SHOP", theme, figure + i));
        // The hired teachers' cards (PRODUCING's steps 2 and 3) show their unchecked box (check[0]), which their select reads.
        produce_VocalT vocal = StandInPlayer.InPrefab("Prefab/PRODUCING/produce_VocalT").GetComponent<produce_VocalT>();
        vocal.ChckBox.sprite = vocal.check[0];
        produce_DanceT dance = StandInPlayer.InPrefab("Prefab/PRODUCING/produce_DanceT").GetComponent<produce_DanceT>();
        dance.ChckBox.sprite = dance.check[0];
        produce_LyricT lyric = StandInPlayer.InPrefab("Prefab/PRODUCING/produce_LyricT").GetComponent<produce_LyricT>();
        lyric.ChckBox.sprite = lyric.check[0];
        produce_CompT comp = StandInPlayer.InPrefab("Prefab/PRODUCING/produce_CompT").GetComponent<produce_CompT>();
        comp.ChckBox.sprite = comp.check[0];
        // The trainee window's idol list IdolParent lies in its SelectIdolPanel, hidden until PlusAbilityBtn shows it.
        Trainee_window trainee = StandInPlayer.InPrefab("Prefab/MANAGE/Trainee_window").GetComponent<Trainee_window>();
        trainee.IdolParent.transform.SetParent(trainee.SelectIdolPanel.transform, false);
        trainee.SelectIdolPanel.SetActive(false);
        // The week notice's resource pickups (Get_iron reads its part's name) stay hidden until the manager's delivery shows them.
        foreach (string pickup in new[] { "get_iron", "get_brick", "get_apple" }) StandInPlayer.InPrefab("Prefab/SCHE_NOTIFI", pickup).SetActive(false);
        // CASTING's odds panel starts hidden (its INFO button shows it; the screen's exit waits until it is closed).
        StandInPlayer.InPrefab("Prefab/CASTING", "Probability_Obj").SetActive(false);
        // The concert stage's auto switch: its button and on/off buttons stay hidden until auto_controll shows them (auto buff).
        foreach (string part in new[] { "text_btn", "btn_on", "btn_off" }) StandInPlayer.InPrefab("Prefab/CONCERT", "concert_panel_2", "auto_switch", part).SetActive(false);
    }

    // The quest screen's item book (QUEST_ITEM): slot j of each kind shows the catalogue's item of that kind
    // (Xml/trainee's gotcha_hair/gotcha_clo by number, as the shops sell them: boys' 0-99, girls' 100-199, each 25 cool,
    // 25 cute, 25 pretty, 25 sexy); its art is a blank sprite named as the art is, "<id>_b" for hair, "<id>_a" for clothes.
    static void QuestBook()
    {
        var xml = new System.Xml.XmlDocument();
        xml.LoadXml(Resources.Load<TextAsset>("Xml/trainee").text);
        QUEST_ITEM book = Resources.Load<GameObject>("Prefab/QUEST").GetComponent<QUEST_ITEM>();
        string[] styles = { "COOL", "CUTE", "PRETTY", "SEXY" };
        foreach (var (kind, items, art) in new[] { ("HAIR", "HairControll/gotcha_hair", "Idol_Hair/{0}_b"), ("CLO", "CloControll/gotcha_clo", "Idol_Clo/{0}_a") })
            foreach (System.Xml.XmlNode item in xml.SelectNodes("dataroot/" + items))
            {
                int n = int.Parse(item.ChildNodes[0].InnerText);
                if (n >= 200) continue;
                var slots = (Image[])typeof(QUEST_ITEM).GetField((n < 100 ? "M_" : "W_") + kind + "_" + styles[n % 100 / 25]).GetValue(book);
                slots[n % 25].sprite = Resources.Load<Sprite>("Character/Idols/" + string.Format(art, item.ChildNodes[1].InnerText));
            }
    }
}
