// Stand-in for UnityEngine.UI.Text (Unity's UI): holds the label text and its font settings.
namespace UnityEngine.UI
{
    public class Text : MaskableGraphic
    {
        string m_Text = "";
        Font m_Font;
        int m_FontSize = 14;
        TextAnchor m_Alignment = TextAnchor.UpperLeft;
        bool m_BestFit;

        // null is kept as the empty string, as in Unity.
        public virtual string text { get => m_Text; set => m_Text = value ?? ""; }

        public Font font { get => m_Font; set => m_Font = value; }

        public int fontSize { get => m_FontSize; set => m_FontSize = value; }

        public TextAnchor alignment { get => m_Alignment; set => m_Alignment = value; }

        public bool resizeTextForBestFit { get => m_BestFit; set => m_BestFit = value; }
    }
}
