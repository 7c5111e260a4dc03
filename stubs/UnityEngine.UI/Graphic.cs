// Stand-in for UnityEngine.UI.Graphic and MaskableGraphic (Unity's UI): the base of drawn UI elements,
// holding the colour and raycast flag the game sets. Nothing is drawn.
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public abstract class Graphic : UIBehaviour
    {
        Color m_Color = Color.white;
        bool m_RaycastTarget = true;

        public virtual Color color { get => m_Color; set => m_Color = value; }

        public virtual bool raycastTarget { get => m_RaycastTarget; set => m_RaycastTarget = value; }

        // Sizing from art: the stand-in's sprites are blank and have no size, so nothing changes.
        public virtual void SetNativeSize() { }

        // Requests a mesh rebuild; no mesh is built here.
        public virtual void SetVerticesDirty() { }
    }

    public abstract class MaskableGraphic : Graphic
    {
    }
}
