// Stand-in for UnityEngine (Unity engine): Application, NetworkReachability and SystemLanguage.
using System.IO;

namespace UnityEngine
{
    public enum NetworkReachability
    {
        NotReachable = 0,
        ReachableViaCarrierDataNetwork = 1,
        ReachableViaLocalAreaNetwork = 2,
    }

    public enum SystemLanguage { English = 10 }

    public static class Application
    {
        internal static string s_DataPath;

        public static string persistentDataPath
        {
            get
            {
                if (s_DataPath == null)
                {
                    // Each run gets a new temp folder, so nothing saved there survives to the next
                    // run, unlike Unity's fixed per-app folder.
                    s_DataPath = Path.Combine(Path.GetTempPath(), "standin-" + System.Guid.NewGuid().ToString("N"));
                    Directory.CreateDirectory(s_DataPath);
                }
                return s_DataPath;
            }
        }

        public static NetworkReachability internetReachability => StandInPlayer.Reachability;

        public static bool isPlaying => true;

        public static SystemLanguage systemLanguage => SystemLanguage.English;

        public static string version => "1.0";

        public static int targetFrameRate { get; set; } = -1;

        public static void OpenURL(string url) => StandInPlayer.AddLog("OpenURL: " + url);

        public static void Quit()
        {
            StandInPlayer.s_QuitRequested = true;
            PlayerPrefs.Save();
        }
    }
}
