// Stand-in for UnityEngine.UIVertex (Unity engine): one vertex of a UI mesh.
namespace UnityEngine
{
    public struct UIVertex
    {
        public Vector3 position;
    }
}
