// Stand-in for UnityEngine.RectOffset (Unity engine): offsets of a rectangle's four sides, all 0 when new.
namespace UnityEngine
{
    public class RectOffset
    {
        public RectOffset() { }

        public int left { get; set; }
        public int right { get; set; }
        public int top { get; set; }
        public int bottom { get; set; }
    }
}
