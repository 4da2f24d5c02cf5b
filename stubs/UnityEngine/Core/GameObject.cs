// Stand-in for the Unity engine's GameObject: active flags, components, hierarchy search, messages.
using System;
using System.Collections.Generic;
using UnityEngine.StandIn;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        internal readonly List<Component> m_components = new List<Component>();
        internal Transform m_transform;
        internal bool m_active = true;
        internal bool m_dontDestroy;
        internal bool m_asset;

        public GameObject() : this("New Game Object") { }

        public GameObject(string name) : this(name, Type.EmptyTypes) { }

        public GameObject(string name, params Type[] components)
        {
            m_name = name;
            m_asset = Runtime.BuildingAsset;
            // Every object gets a RectTransform, even outside a canvas, unlike Unity, which gives
            // a plain Transform.
            m_transform = new RectTransform();
            m_transform.m_gameObject = this;
            m_components.Add(m_transform);
            Runtime.Register(this);
            foreach (var t in components)
                AddComponent(t);
        }

        public Transform transform => m_transform;
        public GameObject gameObject => this;
        /// <summary>
        /// Any string is accepted as a tag here, unlike Unity, which throws when the tag is not
        /// defined in the project.
        /// </summary>
        public string tag { get; set; } = "Untagged";
        public int layer { get; set; }
        public bool activeSelf => m_active;

        public bool activeInHierarchy
        {
            get
            {
                for (Transform t = m_transform; t != null; t = t.m_parent)
                    if (!t.m_gameObject.m_active || t.m_gameObject.m_asset)
                        return false;
                return !m_destroyed;
            }
        }

        public bool CompareTag(string t) => tag == t;

        public void SetActive(bool value)
        {
            if (m_active == value)
                return;
            bool was = activeInHierarchy;
            m_active = value;
            if (was != activeInHierarchy)
                Runtime.ActiveChanged(this, !was);
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        public Component AddComponent(Type type)
        {
            if (typeof(Transform).IsAssignableFrom(type))
                return m_transform;
            foreach (RequireComponent rc in type.GetCustomAttributes(typeof(RequireComponent), true))
                foreach (var req in new[] { rc.m_Type0, rc.m_Type1, rc.m_Type2 })
                    if (req != null && !req.IsAbstract && GetComponent(req) == null)
                        AddComponent(req);
            var c = (Component)Activator.CreateInstance(type, true);
            c.m_gameObject = this;
            m_components.Add(c);
            Runtime.Added(c);
            return c;
        }

        public T GetComponent<T>() => (T)(object)GetComponent(typeof(T));

        public Component GetComponent(Type type)
        {
            foreach (var c in m_components)
                if (type.IsInstanceOfType(c) && !c.m_destroyed)
                    return c;
            return null;
        }

        public Component GetComponent(string type)
        {
            foreach (var c in m_components)
                if (c.GetType().Name == type && !c.m_destroyed)
                    return c;
            return null;
        }

        public T[] GetComponents<T>() => Runtime.Cast<T>(GetComponents(typeof(T)));

        public Component[] GetComponents(Type type)
        {
            var list = new List<Component>();
            foreach (var c in m_components)
                if (type.IsInstanceOfType(c) && !c.m_destroyed)
                    list.Add(c);
            return list.ToArray();
        }

        public T GetComponentInChildren<T>() => (T)(object)GetComponentInChildren(typeof(T), false);
        public T GetComponentInChildren<T>(bool includeInactive) => (T)(object)GetComponentInChildren(typeof(T), includeInactive);

        public Component GetComponentInChildren(Type type, bool includeInactive = false)
        {
            var all = GetComponentsInChildren(type, includeInactive);
            return all.Length > 0 ? all[0] : null;
        }

        public T[] GetComponentsInChildren<T>() => Runtime.Cast<T>(GetComponentsInChildren(typeof(T), false));
        public T[] GetComponentsInChildren<T>(bool includeInactive) => Runtime.Cast<T>(GetComponentsInChildren(typeof(T), includeInactive));

        public Component[] GetComponentsInChildren(Type type, bool includeInactive = false)
        {
            var list = new List<Component>();
            if (includeInactive || activeInHierarchy)
                Collect(this, type, includeInactive, list);
            return list.ToArray();
        }

        static void Collect(GameObject go, Type type, bool includeInactive, List<Component> list)
        {
            foreach (var c in go.m_components)
                if (type.IsInstanceOfType(c) && !c.m_destroyed)
                    list.Add(c);
            foreach (var child in go.m_transform.m_children)
                if (includeInactive || child.m_gameObject.m_active)
                    Collect(child.m_gameObject, type, includeInactive, list);
        }

        public T GetComponentInParent<T>() => (T)(object)GetComponentInParent(typeof(T));

        public Component GetComponentInParent(Type type)
        {
            for (Transform t = m_transform; t != null; t = t.m_parent)
            {
                var c = t.m_gameObject.GetComponent(type);
                if (c != null)
                    return c;
            }
            return null;
        }

        public void SendMessage(string methodName) { SendMessage(methodName, null); }

        public void SendMessage(string methodName, object value)
        {
            foreach (var c in m_components.ToArray())
                if (c is MonoBehaviour mb)
                    Runtime.CallMessage(mb, methodName, value);
        }

        // A name or a path from a root ("Canvas/Panel/Ok"); active objects only.
        public static GameObject Find(string name)
        {
            foreach (var go in Runtime.Objects)
            {
                if (!go.activeInHierarchy)
                    continue;
                string path = name.TrimStart('/');
                if (name.Contains("/") ? Runtime.PathOf(go) == path || (!name.StartsWith("/") && Runtime.PathOf(go).EndsWith("/" + path)) : go.m_name == name)
                    return go;
            }
            return null;
        }
    }
}
