// Stand-in for Unity's 3D physics components (UnityEngine): Collider, BoxCollider, Collision and
// Rigidbody hold the values the game sets; there is no physics simulation: a contact is reported only when the
// host delivers one (StandInPlayer.Contact), and velocity changes only through AddForce or a direct set.
namespace UnityEngine
{
    public class Collider : Component
    {
        bool m_Enabled = true;

        public bool enabled { get => m_Enabled; set => m_Enabled = value; }
    }

    public class BoxCollider : Collider
    {
    }

    public class Collision
    {
        readonly GameObject m_GameObject;

        // Made by the host's StandInPlayer.Contact (there is no physics simulation here).
        internal Collision(GameObject other) { m_GameObject = other; }

        // The object that was hit.
        public GameObject gameObject => m_GameObject;
    }

    public class Rigidbody : Component
    {
        // Unity's default mass.
        const float mass = 1f;

        Vector3 m_Velocity;
        bool m_UseGravity = true;
        RigidbodyConstraints m_Constraints = RigidbodyConstraints.None;

        public Vector3 velocity { get => m_Velocity; set => m_Velocity = value; }

        public bool useGravity { get => m_UseGravity; set => m_UseGravity = value; }

        public RigidbodyConstraints constraints { get => m_Constraints; set => m_Constraints = value; }

        // An impulse changes the velocity by force / mass at once.
        public void AddForce(Vector3 force, ForceMode mode)
        {
            if (mode == ForceMode.Impulse)
                m_Velocity = m_Velocity + force * (1f / mass);
        }
    }
}
