// Stand-in for Unity's GameObject: components, tags, active state, Find by name or path among the
// active objects of the scene. GetComponent of an engine type adds the component when absent, as a
// scene file would have held it; a project script is never made up.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool isPrefab;
        bool active = true;

        public Transform transform { get; }
        public string tag { get; set; } = "Untagged";
        public int layer { get; set; }
        public GameObject gameObject => this;

        public GameObject() : this("New Game Object") { }
        public GameObject(string name) : this(name, true) { }
        internal GameObject(string name, bool register)
        {
            this.name = name;
            // Unlike Unity, which gives a plain Transform to objects outside a UI canvas, this
            // stub gives every object a RectTransform.
            transform = new RectTransform();
            transform.Attach(this);
            components.Add(transform);
            if (register) PlayerLoop.Register(this);
        }

        public bool activeSelf => active;
        public bool activeInHierarchy => active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value)
        {
            if (active == value) return;
            bool before = activeInHierarchy;
            active = value;
            if (before != activeInHierarchy) PlayerLoop.ActiveChanged(this, activeInHierarchy);
        }
        internal void SetActiveQuiet(bool value) => active = value;

        public bool CompareTag(string value) => tag == value;

        public T GetComponent<T>() => (T)(object)GetComponent(typeof(T));
        public Component GetComponent(Type type)
        {
            var found = components.FirstOrDefault(c => type.IsInstanceOfType(c) && !c.destroyed);
            // Unity returns null for a missing component. This stub creates the engine component
            // on demand when PlayerLoop.MadeOnDemand allows it, unless the object is destroyed.
            if (found == null && PlayerLoop.MadeOnDemand(type) && !destroyed) found = AddComponent(type);
            return found;
        }
        public T[] GetComponents<T>() => components.Where(c => c is T && !c.destroyed).Cast<T>().ToArray();
        public T GetComponentInChildren<T>() => GetComponentsInChildren<T>(false).FirstOrDefault();
        public T GetComponentInChildren<T>(bool includeInactive) => GetComponentsInChildren<T>(includeInactive).FirstOrDefault();
        public T[] GetComponentsInChildren<T>() => GetComponentsInChildren<T>(false);
        public T[] GetComponentsInChildren<T>(bool includeInactive)
        {
            if (!includeInactive && !activeInHierarchy) return new T[0];
            var list = new List<T>(GetComponents<T>());
            foreach (Transform child in transform) list.AddRange(child.gameObject.GetComponentsInChildren<T>(includeInactive));
            return list.ToArray();
        }
        /// <summary>
        /// Unity's parameterless GetComponentInParent skips inactive objects. This loop checks no
        /// active state, so it can return a component on an inactive ancestor.
        /// </summary>
        public T GetComponentInParent<T>()
        {
            for (var t = transform; t != null; t = t.parent)
            {
                var c = t.gameObject.GetComponents<T>();
                if (c.Length > 0) return c[0];
            }
            return default;
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));
        public Component AddComponent(Type type)
        {
            var c = Attach(type);
            PlayerLoop.ComponentAdded(c);
            return c;
        }
        internal Component AttachCopyOf(Component original) => Attach(original.GetType());
        Component Attach(Type type)
        {
            var c = (Component)Activator.CreateInstance(type, true);
            c.Attach(this);
            components.Add(c);
            return c;
        }

        public void SendMessage(string methodName) => SendMessage(methodName, null);
        public void SendMessage(string methodName, object value)
        {
            foreach (var c in components.OfType<MonoBehaviour>().ToList())
                PlayerLoop.CallByName(c, methodName, value == null ? null : new[] { value });
        }

        public static GameObject Find(string name)
        {
            var parts = name.Split('/');
            bool rooted = name.StartsWith("/");
            if (rooted) parts = parts.Skip(1).ToArray();
            foreach (var go in PlayerLoop.SceneObjects())
                if (go.activeInHierarchy && go.name == parts[parts.Length - 1] && MatchesPath(go.transform, parts, rooted))
                    return go;
            return null;
        }
        static bool MatchesPath(Transform t, string[] parts, bool rooted)
        {
            for (int i = parts.Length - 2; i >= 0; i--)
            {
                t = t.parent;
                if (t == null || t.name != parts[i]) return false;
            }
            return !rooted || t.parent == null;
        }

        public static GameObject FindWithTag(string tag) => FindGameObjectsWithTag(tag).FirstOrDefault();
        public static GameObject FindGameObjectWithTag(string tag) => FindWithTag(tag);
        public static GameObject[] FindGameObjectsWithTag(string tag) =>
            PlayerLoop.SceneObjects().Where(g => g.activeInHierarchy && g.tag == tag).ToArray();
    }
}
