// Starts the game in the engine stand-in the way example/ starts it: a fresh (or given) save, the
// scenes registered, the splash run into the main scene, then the player's tap on the title and its first frames.
// Below it, what the test files share: a saved game past the tutorial, the keys of a group, and small helpers.
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Game
{
    public static void Start(string dataPath = null, float seconds = 1f)
    {
        StandInPlayer.Reset(dataPath);
        GameScenes.Register();
        StandInPlayer.LoadScene(GameScenes.First);
        StandInPlayer.Run(GameScenes.SplashSeconds);
        StandInPlayer.Tap("MAIN", "logo_controll", "btn_tap_to_the_start");
        StandInPlayer.Run(seconds);
    }

    // A saved game past the tutorial: the first start makes the save, setup writes the player's state into it,
    // the second start loads it. Returns the save's folder.
    public static string StartSaved(Action setup = null)
    {
        string dir = Path.Combine(Path.GetTempPath(), "saved-" + Guid.NewGuid().ToString("N"));
        Start(dir);
        PlayerPrefs.SetInt("Tutorial_N", 1);
        setup?.Invoke();
        StandInPlayer.SavePrefs();
        Start(dir);
        return dir;
    }

    // Girl group g with its name and members.
    public static void Group(int g, string name, params string[] members)
    {
        PlayerPrefs.SetString("GroupName_" + g, name);
        PlayerPrefs.SetString("Group_Gender_" + g, "f");
        Members(g, members);
    }

    // The members (idol numbers) of group g, which NumOfGroups counts.
    public static void Members(int g, params string[] members)
    {
        PlayerPrefs.SetInt("NumOfGroups", Math.Max(g + 1, PlayerPrefs.GetInt("NumOfGroups")));
        PlayerPrefs.SetInt("NumofIdols_" + g, members.Length);
        for (int i = 0; i < members.Length; i++) PlayerPrefs.SetString("Idol_Member_Numbers_" + g + "_" + i, members[i]);
    }

    // The levels (1) of the office's rooms that a saved game holds.
    public static void RoomLevels()
    {
        foreach (string room in new[] { "Off_N", "Prac_N", "Reco_N", "Vera_N", "Act_N", "Write_N", "Comp_N", "Ven_N" })
            PlayerPrefs.SetInt(room, 1);
    }

    public static object Tap(string obj, string component, string method, string arg = null) => StandInPlayer.Tap(obj, component, method, arg);

    public static string Text(int row) => (string)text_controll.data[row][setting_controll.lang_int];

    // The first exceptions and errors of the log, for the message of a failed clean-run check.
    public static string Errors() => string.Join("\n", StandInPlayer.Log.Where(l => l.Contains("Exception") || l.StartsWith("Error")).Take(4));

    // The number of the notice the game opened last (then closed).
    public static int Notice()
    {
        GameObject n = GameObject.Find("NOTIFICATION(Clone)");
        if (n == null) return 0;
        UnityEngine.Object.Destroy(n);
        StandInPlayer.Frame();
        return notification_controll.notifi_N;
    }

    // Confirms the purchase dialog the game opened.
    public static void Buy()
    {
        StandInPlayer.Frame();                                  // the dialog starts (its notice goes under its parent)
        Tap("BUYORNOT(Clone)", "BuyOrNot_controll", "OK_Btn");
        StandInPlayer.Frame();
    }
}
