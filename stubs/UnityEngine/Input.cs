// Stand-in for Unity's Input: the player's commands set a key press or a tap for one frame.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum KeyCode { None = 0, Backspace = 8, Tab = 9, Return = 13, Escape = 27, Space = 32, Mouse0 = 323, Mouse1 = 324, Mouse2 = 325 }

    public static class Input
    {
        static readonly HashSet<KeyCode> down = new HashSet<KeyCode>();
        /// <summary>The object a tap touched this frame (the stand-in's hit test).</summary>
        public static GameObject TappedObject { get; private set; }

        public static Vector3 mousePosition { get; private set; }
        public static int touchCount => 0;
        public static bool anyKeyDown => down.Count > 0;

        public static bool GetKeyDown(KeyCode key) => down.Contains(key);
        public static bool GetKey(KeyCode key) => down.Contains(key);
        public static bool GetKeyUp(KeyCode key) => false;
        public static bool GetMouseButtonDown(int button) => down.Contains(KeyCode.Mouse0 + button);
        public static bool GetMouseButton(int button) => down.Contains(KeyCode.Mouse0 + button);
        public static bool GetMouseButtonUp(int button) => false;

        /// <summary>A key pressed for the next frame.</summary>
        public static void Press(KeyCode key) => down.Add(key);

        /// <summary>A touch on an object for the next frame: the mouse button is down over it.</summary>
        public static void Tap(GameObject target)
        {
            TappedObject = target;
            mousePosition = target.transform.position;
            down.Add(KeyCode.Mouse0);
        }

        internal static void EndFrame()
        {
            down.Clear();
            TappedObject = null;
        }
    }
}
