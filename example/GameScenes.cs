// The engine's part of the start: the scenes that Unity would load from scene files, written as the list
// of root objects and the components that the game's start code looks up by name. Used by Program and
// by the tests, so both start the game the same way.
using UnityEngine;

public static partial class GameScenes
{
    public const string First = "Splash";
    public const string Main = "HomeScene";
    public const float SplashSeconds = 8f;

    // Object path, then its components in the order the scene holds them (Awake runs in this order).
    static readonly string[][] MainObjects =
    {
        new[] { "Main Camera", "Camera" },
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
        new[] { "COMPANY_LOGO", "company_logo_controll" },
        new[] { "MAIN", "logo_controll" },
    };

    // Named parts of the main screen that the start code finds with GameObject.Find, with the UI parts it reads.
    // Named parts of the main screen that the start code finds with GameObject.Find.
    static readonly string[] MainParts =
    {
        "award_icon", "award_icon_Image", "award_Text", "Office_Parent", "Menu_bottom", "no_money", "MMoney_text", "concert", "schedule", "_Concert_sell",
        "producing",
        "schedule_img",
        "SNS_parent",
        "content",
        "_Album_sell", "Menu_top",
        "event_panel",
        "bbtn_money", "bbtn_gam", "bbtn_pinkgam",
        "MAIN/Idol_folder", "MAIN/Idol_folder_2", "MAIN/Down_fan", "MAIN/fan_box",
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
        MonthPrefabs();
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
        foreach (string part in MainParts) StandInPlayer.Part(part);
        foreach (string tag in TaggedParts) StandInPlayer.Part("Menu_bottom/" + tag).tag = tag;
    }

    // The prefabs that the main screen opens at once (the office and what it lays out, the promo buttons, the notice):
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
    };

    // Named parts inside those prefabs that their code finds (and the weather layer of the cafeteria that the office
    // opens): prefab path, then the part's name.
    static readonly string[][] PrefabParts =
    {
        new[] { "Prefab/OFFICE", "Idols_grp" }, new[] { "Prefab/OFFICE", "Train_Btns" }, new[] { "Prefab/OFFICE", "weather_img" },
        new[] { "Prefab/OFFICE", "LuckyBox_parent" }, new[] { "Prefab/OFFICE", "Office_List" }, new[] { "Prefab/OFFICE", "PointText_p" },
        new[] { "Prefab/click_goast", "goast_text" }, new[] { "Prefab/CAFETERIA", "weather_img" },
    };

    // The office's rooms (tier 0-5, level 1-10) hold the parents their teacher and lesson figure go to, and the
    // office room its trophy shelf; the lesson buttons of tier t hold the buttons named after their room and tier.
    static readonly string[] Rooms = { "Prac", "Reco", "Vera", "act", "write", "comp" };

    static void BuildPrefabs()
    {
        foreach (string[] p in PrefabParts) StandInPlayer.InPrefab(p[0], p[1]);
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
        foreach (string[] p in PrefabScripts)
            for (int i = 1; i < p.Length; i++) StandInPlayer.Place(StandInPlayer.InPrefab(p[0]), p[i]);
        // The office's links: its idol list and lessons use the part Idols_grp; the teachers are found at run time.
        GameObject office = StandInPlayer.InPrefab("Prefab/OFFICE"), idols = StandInPlayer.InPrefab("Prefab/OFFICE", "Idols_grp");
        office.GetComponent<setIdolsinOffice>().Idol_obj_Parent = office.GetComponent<training_controll>().Idol_Parent = idols;
        set_teacher teachers = office.GetComponent<set_teacher>();
        teachers.PracT_obj = teachers.ReoT_obj = teachers.VeraT_obj = teachers.ActT_obj = teachers.WriteT_obj = teachers.CompT_obj = null;
    }
}
