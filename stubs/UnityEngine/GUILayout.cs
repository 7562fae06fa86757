// Stand-in for Unity's immediate-mode GUILayout, as far as an OnGUI method calls it. Nothing is
// drawn here (and the frame loop does not call OnGUI): the calls are accepted.
namespace UnityEngine
{
    public static class GUILayout
    {
        public static void BeginArea(Rect screenRect) { }
        public static void EndArea() { }
        public static void BeginHorizontal() { }
        public static void EndHorizontal() { }
        public static void FlexibleSpace() { }
    }
}
