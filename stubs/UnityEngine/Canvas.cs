// Stand-in for UnityEngine.Canvas (Unity engine): marks the root of a UI tree; carries no values the game uses.
namespace UnityEngine
{
    public sealed class Canvas : Behaviour
    {
    }
}
