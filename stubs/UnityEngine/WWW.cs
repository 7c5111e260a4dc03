// Stand-in for UnityEngine (Unity engine): WWW, only its URL escaping.
namespace UnityEngine
{
    public class WWW
    {
        public static string EscapeURL(string s) => System.Uri.EscapeDataString(s);
    }
}
