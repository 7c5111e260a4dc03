// Stand-in for UnityEngine (Unity engine): GameObject, a node of the object tree holding components.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        string m_ObjName;
        internal readonly List<Component> m_Components = new List<Component>();
        internal bool m_ActiveSelf = true;
        internal bool m_IsAsset;            // a prefab asset (Resources placeholder): not in the scene
        internal bool m_DontDestroyOnLoad;
        // A part of a scene or prefab that no file describes here: it holds each engine component (Text, Image,
        // Button...) that the game asks it for, as the scene or prefab would have held it.
        internal bool m_SceneBlank;
        string m_Tag = "Untagged";
        readonly RectTransform m_Transform;

        public GameObject() : this("New Game Object") { }

        public GameObject(string name) : this(name, false) { }

        internal GameObject(string name, bool asset)
        {
            m_ObjName = name;
            m_IsAsset = asset;
            m_Transform = new RectTransform();
            m_Transform.m_GameObject = this;
            m_Components.Add(m_Transform);
            StandInEngine.RegisterObject(this);
        }

        internal override string GetName() => m_ObjName;
        internal override void SetName(string value)
        {
            if (m_ObjName == value) return;
            StandInEngine.Rename(this, m_ObjName, value);
            m_ObjName = value;
        }

        public GameObject gameObject => this;

        public Transform transform => m_Transform;

        public string tag
        {
            get => m_Tag;
            set => m_Tag = value ?? "Untagged";
        }

        public bool activeSelf => m_ActiveSelf;

        public bool activeInHierarchy
        {
            get
            {
                if (m_IsAsset) return false;
                for (Transform t = m_Transform; !ReferenceEquals(t, null); t = t.m_Parent)
                    if (!t.m_GameObject.m_ActiveSelf) return false;
                return true;
            }
        }

        public void SetActive(bool value)
        {
            if (m_ActiveSelf == value) return;
            bool before = activeInHierarchy;
            m_ActiveSelf = value;
            if (before != activeInHierarchy) StandInEngine.RefreshTree(this);
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        internal Component AddComponent(Type componentType) => StandInEngine.AddComponent(this, componentType, null);

        public T GetComponent<T>()
        {
            foreach (Component c in m_Components)
                if (c is T t) return t;
            // A scene-blank object that lacks a concrete engine component (not a Transform)
            // creates one on demand and returns it; Unity returns null for a component the object
            // lacks.
            if (m_SceneBlank && !m_IsAsset && typeof(Component).IsAssignableFrom(typeof(T)) && typeof(T).Assembly == typeof(GameObject).Assembly
                && !typeof(T).IsAbstract && !typeof(Transform).IsAssignableFrom(typeof(T)))
                return (T)(object)AddComponent(typeof(T));
            return default;
        }

        internal Component GetComponent(Type type)
        {
            foreach (Component c in m_Components)
                if (type.IsInstanceOfType(c)) return c;
            return null;
        }

        internal T[] GetComponentsInChildren<T>(bool includeInactive)
        {
            var list = new List<T>();
            Collect(m_Transform, includeInactive, list);
            return list.ToArray();
        }

        static void Collect<T>(Transform t, bool includeInactive, List<T> list)
        {
            GameObject go = t.m_GameObject;
            if (!includeInactive && !go.activeInHierarchy) return;
            foreach (Component c in go.m_Components)
                if (c is T x) list.Add(x);
            foreach (Transform child in t.m_Children)
                Collect(child, includeInactive, list);
        }

        public static GameObject Find(string name) => StandInEngine.Find(name, true);

        public static GameObject FindGameObjectWithTag(string tag)
        {
            // A tag that is not defined gives null here; Unity throws for an undefined tag.
            foreach (GameObject go in StandInEngine.AllSceneObjects())
                if (go.m_Tag == tag && go.activeInHierarchy) return go;
            return null;
        }

        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            // Likewise, a tag that is not defined gives an empty array here, where Unity throws.
            var list = new List<GameObject>();
            foreach (GameObject go in StandInEngine.AllSceneObjects())
                if (go.m_Tag == tag && go.activeInHierarchy) list.Add(go);
            return list.ToArray();
        }
    }
}
