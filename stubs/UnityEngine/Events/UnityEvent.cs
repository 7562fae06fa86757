// Stand-in for Unity's UnityEvent: runtime listeners, and the listeners the editor would have wired
// in the scene (AddPersistentListener, the stand-in's own), which Instantiate copies onto the copy.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.Events
{
    public delegate void UnityAction();
    public delegate void UnityAction<T0>(T0 arg0);

    public abstract class UnityEventBase
    {
        internal List<(Object target, string method, object arg)> persistent = new List<(Object, string, object)>();

        /// <summary>A listener as the editor's OnClick wiring holds it: a public method of a script, by name, with an optional fixed argument.</summary>
        public void AddPersistentListener(Object target, string method, object arg = null) => persistent.Add((target, method, arg));
        public int GetPersistentEventCount() => persistent.Count;
        public abstract void RemoveAllListeners();

        internal UnityEventBase CopyPersistent(Dictionary<Object, Object> map)
        {
            var copy = (UnityEventBase)Activator.CreateInstance(GetType());
            copy.persistent = persistent.Select(p => (map.TryGetValue(p.target, out var t) ? t : p.target, p.method, p.arg)).ToList();
            return copy;
        }

        protected void InvokePersistent(object dynamicArg, bool hasDynamic)
        {
            foreach (var (target, method, arg) in persistent.ToList())
            {
                if (target == null) continue;
                var args = arg != null ? new[] { arg } : hasDynamic ? new[] { dynamicArg } : null;
                // Unity binds each persistent call to one component and one method signature when
                // the scene is saved. Here, a GameObject target is searched again on every Invoke
                // for the first script that has a method of that name. A method that takes the
                // argument count is preferred, and a parameterless one is the fallback.
                var receivers = target is GameObject go ? go.GetComponents<MonoBehaviour>() : new[] { (Component)target };
                var receiver = receivers.FirstOrDefault(r => PlayerLoop.FindMethod(r.GetType(), method, args?.Length ?? 0) != null)
                    ?? receivers.FirstOrDefault(r => PlayerLoop.FindMethod(r.GetType(), method, 0) != null);
                if (receiver == null) { Debug.LogError("Missing method " + method + " on " + target.name); continue; }
                if (PlayerLoop.FindMethod(receiver.GetType(), method, args?.Length ?? 0) == null) args = null;
                PlayerLoop.CallByName(receiver, method, args);
            }
        }
    }

    public class UnityEvent : UnityEventBase
    {
        readonly List<UnityAction> listeners = new List<UnityAction>();
        public void AddListener(UnityAction call) => listeners.Add(call);
        public void RemoveListener(UnityAction call) => listeners.Remove(call);
        public override void RemoveAllListeners() => listeners.Clear();
        public void Invoke()
        {
            InvokePersistent(null, false);
            foreach (var l in listeners.ToList()) PlayerLoop.Guard(() => l());
        }
    }

    public class UnityEvent<T0> : UnityEventBase
    {
        readonly List<UnityAction<T0>> listeners = new List<UnityAction<T0>>();
        public void AddListener(UnityAction<T0> call) => listeners.Add(call);
        public void RemoveListener(UnityAction<T0> call) => listeners.Remove(call);
        public override void RemoveAllListeners() => listeners.Clear();
        public void Invoke(T0 arg0)
        {
            InvokePersistent(arg0, true);
            foreach (var l in listeners.ToList()) PlayerLoop.Guard(() => l(arg0));
        }
    }
}
