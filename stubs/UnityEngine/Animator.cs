// Stand-in for UnityEngine.Animator (Unity engine): holds the controller and speed the game sets and
// records the last state Play asked for; nothing is animated.
namespace UnityEngine
{
    public class Animator : Behaviour
    {
        RuntimeAnimatorController m_Controller;
        float m_Speed = 1f;

        // The state name of the last Play call, for the host (StandInPlayer).
        internal string m_PlayedState;

        public RuntimeAnimatorController runtimeAnimatorController { get => m_Controller; set => m_Controller = value; }

        public float speed { get => m_Speed; set => m_Speed = value; }

        public void Play(string stateName) => m_PlayedState = stateName;
    }
}
