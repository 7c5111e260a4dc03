// Stand-in for UnityEngine.EventSystems (Unity's UI event system): UIBehaviour, the base of the UI
// components, and EventSystem, which keeps the selected object.
namespace UnityEngine.EventSystems
{
    public abstract class UIBehaviour : MonoBehaviour
    {
        protected UIBehaviour() { }

        public virtual bool IsActive() => isActiveAndEnabled;
    }

    public class EventSystem : UIBehaviour
    {
        GameObject m_CurrentSelected;

        // The first enabled EventSystem on an active object, or null when the scene has none.
        public static EventSystem current
        {
            get
            {
                EventSystem[] all = FindObjectsOfType<EventSystem>();
                return all.Length > 0 ? all[0] : null;
            }
        }

        public GameObject currentSelectedGameObject => m_CurrentSelected;

        public void SetSelectedGameObject(GameObject selected) => m_CurrentSelected = selected;
    }
}
