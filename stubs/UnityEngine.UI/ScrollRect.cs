// Stand-in for UnityEngine.UI.ScrollRect, CanvasScaler and GraphicRaycaster (Unity's UI): the scroll
// view's content and two canvas helpers that carry no values the game uses.
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public class ScrollRect : UIBehaviour
    {
        // Serialized, as in Unity: a scroll view placed as in a scene has its content object.
        [SerializeField] RectTransform m_Content;

        public RectTransform content { get => m_Content; set => m_Content = value; }
    }

    public class CanvasScaler : UIBehaviour
    {
    }

    public class GraphicRaycaster : UIBehaviour
    {
    }
}
