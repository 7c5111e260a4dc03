// Stand-in for UnityEngine.CanvasGroup (Unity engine): holds a UI group's alpha and input flags.
namespace UnityEngine
{
    public sealed class CanvasGroup : Behaviour
    {
        float m_Alpha = 1f;
        bool m_BlocksRaycasts = true;
        bool m_Interactable = true;

        public float alpha { get => m_Alpha; set => m_Alpha = value; }

        public bool blocksRaycasts { get => m_BlocksRaycasts; set => m_BlocksRaycasts = value; }

        public bool interactable { get => m_Interactable; set => m_Interactable = value; }
    }
}
