// Stand-in for Unity's UnityEngine.Object: names, instance ids, Destroy, Instantiate (deep copy of a
// hierarchy with references inside it remapped), DontDestroyOnLoad, FindObjectOfType, and the
// "destroyed object == null" rule.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
    public class Object
    {
        static int nextId;
        readonly int id = ++nextId;
        string objectName = "";
        internal bool destroyed;

        public virtual string name { get => objectName; set => objectName = value; }
        public HideFlags hideFlags { get; set; }

        public int GetInstanceID() => id;
        public override string ToString() => name;
        public override bool Equals(object other) => other is Object o ? this == o : other == null && IsNull(this);
        public override int GetHashCode() => id;

        static bool IsNull(Object o) => ReferenceEquals(o, null) || o.destroyed;
        public static bool operator ==(Object a, Object b) => IsNull(a) || IsNull(b) ? IsNull(a) && IsNull(b) : ReferenceEquals(a, b);
        public static bool operator !=(Object a, Object b) => !(a == b);
        public static implicit operator bool(Object o) => !IsNull(o);

        public static void Destroy(Object obj) => PlayerLoop.Destroy(obj, 0f);
        public static void Destroy(Object obj, float t) => PlayerLoop.Destroy(obj, t);
        public static void DestroyImmediate(Object obj) => PlayerLoop.DestroyNow(obj);
        public static void DontDestroyOnLoad(Object target) => PlayerLoop.KeepOnLoad(target);

        public static T FindObjectOfType<T>() where T : Object => (T)FindObjectOfType(typeof(T));
        public static Object FindObjectOfType(Type type) => FindObjectsOfType(type).FirstOrDefault();
        public static T[] FindObjectsOfType<T>() where T : Object => FindObjectsOfType(typeof(T)).Cast<T>().ToArray();
        public static Object[] FindObjectsOfType(Type type)
        {
            var found = new List<Object>();
            foreach (var go in PlayerLoop.SceneObjects())
            {
                if (!go.activeInHierarchy) continue;
                if (type.IsInstanceOfType(go)) found.Add(go);
                found.AddRange(go.components.Where(c => type.IsInstanceOfType(c) && !c.destroyed));
            }
            return found.ToArray();
        }

        public static T Instantiate<T>(T original) where T : Object => (T)Clone(original, null, null, null);
        public static T Instantiate<T>(T original, Transform parent) where T : Object => (T)Clone(original, parent, null, null);
        /// <summary>
        /// worldPositionStays is ignored, so the copy is always parented keeping its local
        /// placement, whereas Unity with true keeps the original's world position and rotation
        /// under the new parent.
        /// </summary>
        public static T Instantiate<T>(T original, Transform parent, bool worldPositionStays) where T : Object => (T)Clone(original, parent, null, null);
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object => (T)Clone(original, null, position, rotation);
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation, Transform parent) where T : Object => (T)Clone(original, parent, position, rotation);
        public static Object Instantiate(Object original) => Clone(original, null, null, null);
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) => Clone(original, null, position, rotation);

        static Object Clone(Object original, Transform parent, Vector3? position, Quaternion? rotation)
        {
            if (original == null) throw new ArgumentException("The Object you want to instantiate is null.");
            if (!(original is GameObject) && !(original is Component))
            {
                // Objects other than GameObjects and components come back as a fresh default
                // instance of the same type with only the name set, whereas Unity's Instantiate
                // also copies such an object's serialized fields.
                var copy = (Object)Activator.CreateInstance(original.GetType());
                copy.name = original.name + "(Clone)";
                return copy;
            }
            var sourceGo = original is Component c ? c.gameObject : (GameObject)original;
            var map = new Dictionary<Object, Object>();
            var copyGo = CopyTree(sourceGo, map);
            copyGo.name = sourceGo.name + "(Clone)";
            foreach (var pair in map.Where(p => p.Key is Component).ToList())
                CopyFields((Component)pair.Key, (Component)pair.Value, map);
            var t = copyGo.transform;
            if (parent != null) t.SetParent(parent, false);
            if (position.HasValue) t.position = position.Value;
            if (rotation.HasValue) t.rotation = rotation.Value;
            PlayerLoop.Adopt(copyGo);
            return map[original];
        }

        static GameObject CopyTree(GameObject source, Dictionary<Object, Object> map)
        {
            var copy = new GameObject(source.name, false);
            map[source] = copy;
            copy.tag = source.tag;
            copy.layer = source.layer;
            copy.SetActiveQuiet(source.activeSelf);
            map[source.transform] = copy.transform;
            foreach (var comp in source.components.Where(x => !(x is Transform) && !x.destroyed))
                map[comp] = copy.AttachCopyOf(comp);
            foreach (Transform child in source.transform)
                CopyTree(child.gameObject, map).transform.SetParent(copy.transform, false);
            return copy;
        }

        // Copies what Unity serializes: every field of the engine's own components, the public and
        // [SerializeField] fields of scripts; arrays, lists and [Serializable] classes are copied
        // deeply, and references into the copied hierarchy point at the copies.
        static void CopyFields(Component from, Component to, Dictionary<Object, Object> map)
        {
            if (from is Transform ft) { ((Transform)to).CopyPlacement(ft); return; }
            bool engine = PlayerLoop.IsEngineType(from.GetType());
            for (var type = from.GetType(); type != null && type != typeof(Component); type = type.BaseType)
                foreach (var f in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (f.Name == "gameObjectRef" || f.IsInitOnly) continue;
                    if (!engine && !PlayerLoop.IsSerialized(f)) continue;
                    f.SetValue(to, CopyValue(f.GetValue(from), map, engine));
                }
            if (from is Behaviour b) ((Behaviour)to).SetEnabledQuiet(b.enabled);
        }

        static object CopyValue(object value, Dictionary<Object, Object> map, bool engine)
        {
            switch (value)
            {
                case null: return null;
                case Object o: return map.TryGetValue(o, out var mapped) ? mapped : o;
                case string _: return value;
                case Events.UnityEventBase ev: return ev.CopyPersistent(map);
                case Array a:
                    var arr = Array.CreateInstance(a.GetType().GetElementType(), a.Length);
                    for (int i = 0; i < a.Length; i++) arr.SetValue(CopyValue(a.GetValue(i), map, engine), i);
                    return arr;
                case IList list when value.GetType().IsGenericType && value.GetType().GetGenericTypeDefinition() == typeof(List<>):
                    var copy = (IList)Activator.CreateInstance(value.GetType());
                    foreach (var item in list) copy.Add(CopyValue(item, map, engine));
                    return copy;
            }
            var t = value.GetType();
            if (!SerializedFields.IsSerializableCompound(t)) return value;
            var compound = t.IsValueType ? RuntimeHelpers.GetObjectValue(value) : Activator.CreateInstance(t, true);
            foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
                if (PlayerLoop.IsSerialized(f) && !f.IsInitOnly) f.SetValue(compound, CopyValue(f.GetValue(value), map, engine));
            return compound;
        }
    }

    /// <summary>
    /// Only three of Unity's flags are defined here; DontSave keeps Unity's value of 52, but
    /// HideInInspector, NotEditable and HideAndDontSave are absent.
    /// </summary>
    [Flags]
    public enum HideFlags { None = 0, HideInHierarchy = 1, DontSave = 52 }
}
