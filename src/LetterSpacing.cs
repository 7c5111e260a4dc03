/*
 * UI mesh effect that widens the gaps between characters of a Text by shifting each glyph's six
 * vertices sideways. While playing, the spacing property ignores the serialized value and forces
 * 14 when the system language is Chinese (simplified or traditional) and 0 otherwise. In the
 * editor the getter returns m_spacing and the setter does nothing. ModifyMesh turns spacing into a
 * per-letter offset scaled by font size and shifts each line so left, centre or right alignment is
 * kept.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using System.Collections.Generic;

[AddComponentMenu("UI/Effects/Letter Spacing", 14)]
public class LetterSpacing : BaseMeshEffect
{
    [SerializeField]
    private float m_spacing;
    protected LetterSpacing() { }
    /// <summary>
    /// Variable for holding the spacing value
    /// </summary>
    public float spacing
    {
        get {
            if(Application.isPlaying)
            {
                string systemLan = Application.systemLanguage.ToString();
		        if(systemLan.Equals("Chinese")||systemLan.Equals("ChineseSimplified")||systemLan.Equals("ChineseTraditional"))
			    {
				   m_spacing=14;
			     }
			    else
			    {
				    m_spacing=0;
			    }
            }
            return m_spacing;
            }
        set
        {
            if(!Application.isPlaying)
            return;
            // An unchanged value skips the vertex rebuild; a new value is then replaced by 14 or 0
            // anyway.
            if (m_spacing == value)
                return;
            m_spacing = value;
            string system = Application.systemLanguage.ToString();     
		        if(system.Equals("Chinese")||system.Equals("ChineseSimplified")||system.Equals("ChineseTraditional"))
			    {
				   m_spacing=14;
			     }
			    else
			    {
				    m_spacing=0;
			    }
            // Marks the mesh dirty so ModifyMesh runs again with the new spacing.
            if (graphic != null)
                graphic.SetVerticesDirty();
        }
    }
    public override void ModifyMesh(VertexHelper vh)
    {
        if (!IsActive())
            return;

        var verts = new List<UIVertex>();
        vh.GetUIVertexStream(verts);

        Text text = GetComponent<Text>();
        if (text == null)
        {
            DebugExtension.DebugLogWarning("LetterSpacing: Missing Text component");
            return;
        }
        var lines = text.text.Split('\n');
        Vector3 letterOffset;
        // Spacing is in hundredths of the font size: 14 at font size 40 gives 14 * 40 / 100 = 5.6
        // units per letter.
        float letterScaledPerPixel = spacing * (float)text.fontSize / 100f;
        // Fraction of a line's added width pulled back to keep its anchor: 0 keeps the left edge,
        // 0.5 the centre and 1 the right edge.
        float alignmentScaler = 0;
        int vertexCounter = 0;
        switch (text.alignment)
        {
            case TextAnchor.LowerLeft:
            case TextAnchor.MiddleLeft:
            case TextAnchor.UpperLeft:
                alignmentScaler = 0f;
                break;
            case TextAnchor.LowerCenter:
            case TextAnchor.MiddleCenter:
            case TextAnchor.UpperCenter:
                alignmentScaler = 0.5f;
                break;
            case TextAnchor.LowerRight:
            case TextAnchor.MiddleRight:
            case TextAnchor.UpperRight:
                alignmentScaler = 1f;
                break;
        }
        for (int i = 0; i < lines.Length; i++)
        {
            string line = lines[i];
            // Five letters at 5.6, centred, give (5 - 1) * 5.6 * 0.5 = 11.2, so letter offsets run
            // from -11.2 to +11.2.
            float totalLineOffset = ((float)line.Length - 1) * letterScaledPerPixel * alignmentScaler;
            for (int j = 0; j < line.Length; j++)
            {
                // Assumes six vertices per character in the stream, in the same order as the
                // characters of the string.
                int vertex0 = vertexCounter * 6;
                int vertex1 = vertexCounter * 6 + 1;
                int vertex2 = vertexCounter * 6 + 2;
                int vertex3 = vertexCounter * 6 + 3;
                int vertex4 = vertexCounter * 6 + 4;
                int vertex5 = vertexCounter * 6 + 5;
                // Stops when the stream runs out of glyph quads; returning here skips the rebuild
                // below, so vh keeps its original mesh.
                if (vertex3 > verts.Count - 1)
                    return;
                UIVertex v0 = verts[vertex0];
                UIVertex v1 = verts[vertex1];
                UIVertex v2 = verts[vertex2];
                UIVertex v3 = verts[vertex3];
                UIVertex v4 = verts[vertex4];
                UIVertex v5 = verts[vertex5];
                letterOffset=Vector3.right*((float)letterScaledPerPixel * j - totalLineOffset);
                v0.position += letterOffset;
                v1.position += letterOffset;
                v2.position += letterOffset;
                v3.position += letterOffset;
                v4.position += letterOffset;
                v5.position += letterOffset;
                verts[vertex0] = v0;
                verts[vertex1] = v1;
                verts[vertex2] = v2;
                verts[vertex3] = v3;
                verts[vertex4] = v4;
                verts[vertex5] = v5;

                vertexCounter++;
            }
            // The extra increment skips the vertex slot taken by the newline that Split removed.
            vertexCounter++;
        }
        vh.Clear();
        vh.AddUIVertexTriangleStream(verts);
        verts.Clear();
        
    }
}
