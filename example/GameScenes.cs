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
        SportsDayAndSale();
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
        foreach (string part in MainParts) StandInPlayer.Part(part);
        foreach (string tag in TaggedParts) StandInPlayer.Part("Menu_bottom/" + tag).tag = tag;
    }
}
