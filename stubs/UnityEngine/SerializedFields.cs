// The stand-in's fill of serialized fields after a scene is built, as a scene file would have held
// them: a null string is "", a null array or List<> is empty, a [Serializable] class is new, and an
// engine object reference is a fresh placeholder named after the field (a child object of the
// script's object), unless the field is hidden from the inspector. A project script is never made
// up: such a field stays null.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class SerializedFields
    {
        public static void Fill(MonoBehaviour mb)
        {
            for (var t = mb.GetType(); t != null && t != typeof(MonoBehaviour); t = t.BaseType)
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    FillField(mb, f, mb.gameObject, 0);
        }

        static void FillField(object owner, FieldInfo f, GameObject holder, int depth)
        {
            if (f.IsInitOnly || !PlayerLoop.IsSerialized(f)) return;
            // A reference hidden from the inspector could not be set in the editor: the scene holds none.
            if (f.IsDefined(typeof(HideInInspector), false) && typeof(Object).IsAssignableFrom(f.FieldType)) return;
            var value = f.GetValue(owner);
            var filled = FillValue(f.FieldType, value, f.Name, holder, depth);
            if (!ReferenceEquals(filled, value) || f.FieldType.IsValueType) f.SetValue(owner, filled);
        }

        static object FillValue(Type type, object value, string name, GameObject holder, int depth)
        {
            if (type == typeof(string)) return value ?? "";
            if (typeof(Object).IsAssignableFrom(type))
                return value is Object o && !ReferenceEquals(o, null) ? value : Placeholder(type, name, holder);
            if (type.IsArray)
            {
                var element = type.GetElementType();
                var array = (Array)value ?? Array.CreateInstance(element, 0);
                for (int i = 0; i < array.Length; i++)
                    array.SetValue(FillValue(element, array.GetValue(i), name + "[" + i + "]", holder, depth), i);
                return array;
            }
            if (IsList(type))
            {
                var list = (IList)(value ?? Activator.CreateInstance(type));
                var element = type.GetGenericArguments()[0];
                for (int i = 0; i < list.Count; i++)
                    list[i] = FillValue(element, list[i], name + "[" + i + "]", holder, depth);
                return list;
            }
            if (depth < 7 && IsSerializableCompound(type))
            {
                value ??= Activator.CreateInstance(type, true);
                foreach (var f in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
                    FillField(value, f, holder, depth + 1);
            }
            return value;
        }

        static Object Placeholder(Type type, string name, GameObject holder)
        {
            if (type == typeof(GameObject) || typeof(Component).IsAssignableFrom(type))
            {
                if (type != typeof(GameObject) && type != typeof(Transform) && type != typeof(RectTransform) && !PlayerLoop.MadeOnDemand(type))
                    return null;
                var go = new GameObject(name, !holder.isPrefab) { isPrefab = holder.isPrefab };
                go.transform.SetParent(holder.transform, false);
                if (type == typeof(GameObject)) return go;
                var c = go.GetComponent(type);
                if (c is AudioSource audio) audio.clip = new AudioClip { name = name };
                return c;
            }
            if (!PlayerLoop.IsEngineType(type) || type.IsAbstract || type.GetConstructor(Type.EmptyTypes) == null) return null;
            var made = (Object)Activator.CreateInstance(type);
            made.name = name;
            return made;
        }

        static bool IsList(Type t) => t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>);
        /// <summary>A [Serializable] class or struct of the project's, whose fields Unity serializes in turn.</summary>
        public static bool IsSerializableCompound(Type t) =>
            !t.IsPrimitive && !t.IsEnum && !PlayerLoop.IsEngineType(t) && t.IsDefined(typeof(SerializableAttribute), false)
            && !typeof(Delegate).IsAssignableFrom(t) && !t.IsGenericType
            && (t.IsValueType || t.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) != null);

        /// <summary>Whether Unity would serialize a field of this type.</summary>
        public static bool IsSerializable(Type t)
        {
            if (t.IsPrimitive || t.IsEnum || t == typeof(string) || typeof(Object).IsAssignableFrom(t)) return true;
            if (t.IsArray) return t.GetArrayRank() == 1 && IsSerializable(t.GetElementType());
            if (IsList(t)) return IsSerializable(t.GetGenericArguments()[0]);
            return (t.IsValueType && PlayerLoop.IsEngineType(t)) || IsSerializableCompound(t);
        }
    }
}
