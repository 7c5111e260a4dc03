// Stand-in for UnityEngine (Unity engine): Transform, the parent/children links of the object tree and the
// object's position values. Every object here is UI inside the camera canvas (Canvas.WorldPerUnit): a root's local
// position is in canvas units, and a child's world position is its parent's plus the local position times the
// scale of its parents and of the canvas (rotations are not applied).
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : Component, IEnumerable
    {
        internal Transform m_Parent;
        internal readonly List<Transform> m_Children = new List<Transform>();
        Vector3 m_LocalPosition;
        Quaternion m_LocalRotation = Quaternion.identity;
        Vector3 m_LocalScale = Vector3.one;

        internal Transform() { }

        internal void CopyTransformValues(Transform src)
        {
            m_LocalPosition = src.m_LocalPosition;
            m_LocalRotation = src.m_LocalRotation;
            m_LocalScale = src.m_LocalScale;
        }

        public Vector3 localPosition
        {
            get => m_LocalPosition;
            set => m_LocalPosition = value;
        }

        public Vector3 position
        {
            get => m_Parent == null ? m_LocalPosition * Canvas.WorldPerUnit : m_Parent.position + Times(m_Parent.WorldScale, m_LocalPosition);
            set
            {
                Vector3 d = m_Parent == null ? value : value - m_Parent.position, s = m_Parent == null ? Vector3.one * Canvas.WorldPerUnit : m_Parent.WorldScale;
                m_LocalPosition = new Vector3(d.x / s.x, d.y / s.y, d.z / s.z);
            }
        }

        // The world size of one unit of this transform's children.
        Vector3 WorldScale => m_Parent == null ? m_LocalScale * Canvas.WorldPerUnit : Times(m_Parent.WorldScale, m_LocalScale);

        static Vector3 Times(Vector3 a, Vector3 b) => new Vector3(a.x * b.x, a.y * b.y, a.z * b.z);

        public Quaternion localRotation
        {
            get => m_LocalRotation;
            set => m_LocalRotation = value;
        }

        public Vector3 localScale
        {
            get => m_LocalScale;
            set => m_LocalScale = value;
        }

        public Transform parent
        {
            get => m_Parent;
            set => SetParent(value, true);
        }

        internal Transform RootTransform
        {
            get
            {
                Transform t = this;
                while (t.m_Parent != null) t = t.m_Parent;
                return t;
            }
        }

        public int childCount => m_Children.Count;

        public void SetParent(Transform parent) => SetParent(parent, true);

        public void SetParent(Transform parent, bool worldPositionStays)
        {
            if (parent == m_Parent && !ReferenceEquals(parent, null)) return;
            for (Transform p = parent; p != null; p = p.m_Parent)
                if (p == this)
                {
                    Debug.LogError("Cannot make a GameObject a child of itself or of its own child: " + name);
                    return;
                }
            Vector3 world = position;
            GameObject go = m_GameObject;
            bool activeBefore = go.activeInHierarchy;
            StandInEngine.Unlink(this);
            if (parent != null)
            {
                m_Parent = parent;
                parent.m_Children.Add(this);
            }
            else StandInEngine.AddRoot(go);
            if (worldPositionStays) position = world;
            if (activeBefore != go.activeInHierarchy) StandInEngine.RefreshTree(go);
        }

        public void SetAsFirstSibling() => MoveSibling(0);

        public void SetAsLastSibling() => MoveSibling(int.MaxValue);

        void MoveSibling(int index)
        {
            List<Transform> list = m_Parent != null ? m_Parent.m_Children : null;
            if (list == null) return;
            StandInEngine.RemoveRef(list, this);
            list.Insert(System.Math.Min(index, list.Count), this);
        }

        // A child by name, or a path of names ("a/b") below this transform; inactive children are found too.
        public Transform Find(string n)
        {
            Transform t = this;
            foreach (string part in n.Split('/'))
            {
                if (part.Length == 0) continue;
                if ((t = t.Child(part)) == null) return null;
            }
            return t;
        }

        // The child of this name (one level, the name taken whole), or null.
        internal Transform Child(string name)
        {
            foreach (Transform c in m_Children)
                if (!c.m_Destroyed && c.m_GameObject.name == name) return c;
            return null;
        }

        public IEnumerator GetEnumerator() => new Enumerator(this);

        sealed class Enumerator : IEnumerator
        {
            readonly Transform m_Outer;
            int m_Index = -1;
            public Enumerator(Transform outer) { m_Outer = outer; }
            public object Current => m_Outer.m_Children[m_Index];
            public bool MoveNext() => ++m_Index < m_Outer.m_Children.Count;
            public void Reset() => m_Index = -1;
        }
    }
}
