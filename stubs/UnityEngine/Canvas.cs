// Stand-in for UnityEngine.Canvas (Unity engine): marks the root of a UI tree. The game's UI is a camera-space canvas
// of its 1080x1920 layout seen by Unity's default camera (orthographic size 5): the 1920 canvas units of its height
// span 10 world units, so Transform converts between world and canvas (local) positions with that scale.
namespace UnityEngine
{
    public sealed class Canvas : Behaviour
    {
        internal const float WorldPerUnit = 10f / 1920f;
    }
}
