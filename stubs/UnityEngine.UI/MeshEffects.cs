// Stand-in for UnityEngine.UI.BaseMeshEffect and VertexHelper (Unity's UI): a mesh effect edits the
// vertex list of the Graphic on its object; VertexHelper keeps the vertices and triangle indices.
using System.Collections.Generic;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public abstract class BaseMeshEffect : UIBehaviour
    {
        protected BaseMeshEffect() { }

        public Graphic graphic => GetComponent<Graphic>();

        public abstract void ModifyMesh(VertexHelper vh);
    }

    public class VertexHelper
    {
        readonly List<UIVertex> m_Vertices = new List<UIVertex>();
        readonly List<int> m_Indices = new List<int>();

        public VertexHelper() { }

        public void Clear()
        {
            m_Vertices.Clear();
            m_Indices.Clear();
        }

        // The mesh as a triangle list: three vertices per triangle, in index order.
        public void GetUIVertexStream(List<UIVertex> stream)
        {
            stream.Clear();
            foreach (int i in m_Indices)
                stream.Add(m_Vertices[i]);
        }

        // Adds a triangle list (three vertices per triangle).
        public void AddUIVertexTriangleStream(List<UIVertex> verts)
        {
            int start = m_Vertices.Count;
            m_Vertices.AddRange(verts);
            for (int i = 0; i < verts.Count; i++)
                m_Indices.Add(start + i);
        }
    }
}
