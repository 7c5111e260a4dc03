// Stand-in for UnityEngine.AudioSource (Unity engine): holds the clip and settings the game sets and
// records that Play was called; no sound is made.
namespace UnityEngine
{
    public sealed class AudioSource : Behaviour
    {
        AudioClip m_Clip;
        bool m_Mute;
        float m_Pitch = 1f;
        float m_Volume = 1f;

        // Set by Play, for the host (StandInPlayer).
        internal bool m_Playing;

        public AudioClip clip { get => m_Clip; set => m_Clip = value; }

        public bool mute { get => m_Mute; set => m_Mute = value; }

        public float pitch { get => m_Pitch; set => m_Pitch = value; }

        // Kept within 0..1, as in Unity.
        public float volume { get => m_Volume; set => m_Volume = Mathf.Clamp01(value); }

        public void Play() => m_Playing = true;
    }
}
