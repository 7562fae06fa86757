// Stand-in for Unity's Debug: each message is one line on standard output.
using System;

namespace UnityEngine
{
    public static class Debug
    {
        public static void Log(object message) => Write(message);
        public static void Log(object message, Object context) => Write(message);
        public static void LogWarning(object message) => Write(message);
        public static void LogWarning(object message, Object context) => Write(message);
        public static void LogError(object message) => Write(message);
        public static void LogError(object message, Object context) => Write(message);
        public static void LogException(Exception exception) => PlayerLoop.LogException(exception);
        public static void LogFormat(string format, params object[] args) => Write(string.Format(format, args));
        public static void LogErrorFormat(string format, params object[] args) => Write(string.Format(format, args));
        public static void Assert(bool condition) { if (!condition) Write("Assertion failed"); }

        /// <summary>
        /// Warnings and errors print exactly as Log does, to standard output. Unity records each
        /// message with its own log type.
        /// </summary>
        static void Write(object message) => Console.Out.WriteLine(message?.ToString() ?? "Null");
    }
}
