// Stand-in for UnityEngine.ForceMode (Unity engine): how Rigidbody.AddForce applies a force.
namespace UnityEngine
{
    public enum ForceMode
    {
        Impulse = 1,
    }
}
