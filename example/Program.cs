// The start: does the engine's part of starting the game and no more. It registers the first scene
// (the splash) and the main scene, runs the frames, then reads typed commands, one a line:
//   tap <object> <Component>.<method> [arg]   a button click, as Unity's onClick calls it (object: the button clicked, the
//                                             script on it or a parent); an inactive object or a button that is not
//                                             interactable takes no click ("Tap refused")
//   touch|hit <object> <object>               a contact as the physics engine reports it: OnTriggerEnter (touch) or
//                                             OnCollisionEnter (hit) on the scripts of both, each given the other's collider
//   type <object> <text>                      what the player types into a field (its InputField and Text)
//   drag <object> <dx> <dy>                   the player's finger dragging the object: a scroll view moves its content, any
//                                             other object itself (a disabled scroll view does not move: "Drag refused")
//   key <KeyCode>                             a key press during the next frame (the back key is Escape)
//   online on|off                             the network state the game sees (these machines have none; default off)
//   wait <seconds>                            runs the player loop
//   pref <key>                                prints a saved value
//   quit
// A name holding spaces is quoted: tap "Main Camera" Init.CaptureScreenshot. A line starting with # is a comment.
// The save lives in the folder given as the first argument (default ./save), so a second start keeps it.
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;

public static class Program
{
    public static void Main(string[] args)
    {
        StandInPlayer.EchoToConsole = true;
        StandInPlayer.Reset(Path.GetFullPath(args.Length > 0 ? args[0] : "save"));
        // With the game's servers set (GAME_SERVER_URL) the start is online from its first frame.
        if (Environment.GetEnvironmentVariable("GAME_SERVER_URL") != null) StandInPlayer.Reachability = NetworkReachability.ReachableViaLocalAreaNetwork;
        GameScenes.Register();
        StandInPlayer.LoadScene(GameScenes.First);
        StandInPlayer.Run(GameScenes.SplashSeconds);
        string line;
        while ((line = Console.ReadLine()) != null && !StandInPlayer.QuitRequested)
        {
            string[] w = Regex.Matches(line, "\"([^\"]*)\"|\\S+").Select(m => m.Groups[1].Success ? m.Groups[1].Value : m.Value).ToArray();
            if (w.Length == 0 || w[0].StartsWith("#")) continue;
            try
            {
                switch (w[0])
                {
                    case "quit": StandInPlayer.SavePrefs(); return;
                    case "wait": StandInPlayer.Run(float.Parse(w[1])); break;
                    case "online": StandInPlayer.Reachability = w[1] == "on" ? NetworkReachability.ReachableViaLocalAreaNetwork : NetworkReachability.NotReachable; break;
                    case "key": StandInPlayer.PressKey(Enum.Parse<KeyCode>(w[1])); StandInPlayer.Frame(); break;
                    case "type": StandInPlayer.Type(w[1], string.Join(" ", w[2..])); StandInPlayer.Frame(); break;
                    case "drag": StandInPlayer.Drag(w[1], float.Parse(w[2]), float.Parse(w[3])); StandInPlayer.Frame(); break;
                    case "touch": case "hit": StandInPlayer.Contact(w[1], w[2], w[0] == "touch"); StandInPlayer.Frame(); break;
                    case "pref": Console.WriteLine(w[1] + " = " + Pref(w[1])); break;
                    case "tap":
                        string[] cm = w[2].Split('.');
                        object r = StandInPlayer.Tap(w[1], cm[0], cm[1], w.Length > 3 ? string.Join(" ", w[3..]) : null);
                        if (r != null) Console.WriteLine("-> " + r);
                        StandInPlayer.Frame();
                        break;
                    default: Console.WriteLine("unknown command: " + w[0]); break;
                }
            }
            catch (Exception e) when (e is ArgumentException || e is IndexOutOfRangeException || e is FormatException)
            {
                Console.WriteLine("bad command: " + e.Message);
            }
        }
        StandInPlayer.SavePrefs();
    }

    static string Pref(string key)
    {
        if (!PlayerPrefs.HasKey(key)) return "(none)";
        if (PlayerPrefs.GetInt(key, int.MinValue) != int.MinValue) return PlayerPrefs.GetInt(key).ToString();
        float f = PlayerPrefs.GetFloat(key, float.NaN);
        return float.IsNaN(f) ? "\"" + PlayerPrefs.GetString(key) + "\"" : f.ToString();
    }
}
