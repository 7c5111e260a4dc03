// Stand-in for UnityEngine.UI.InputField (Unity's UI): holds the typed text; focused while the
// current EventSystem has this field's object selected.
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public class InputField : Selectable
    {
        string m_Text = "";

        public string text { get => m_Text; set => m_Text = value ?? ""; }

        public bool isFocused
        {
            get
            {
                EventSystem es = EventSystem.current;
                return es != null && es.currentSelectedGameObject == gameObject;
            }
        }
    }
}
