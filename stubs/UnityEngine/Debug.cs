// Stand-in for the Unity engine: Debug logging to the console
using System;

namespace UnityEngine
{
    public static class Debug
    {
        /// <summary>
        /// Always true in this stub, where Unity returns false in a release player build.
        /// </summary>
        public static bool isDebugBuild { get { return true; } }

        static void Write(string level, object message, Object context)
        {
            Console.WriteLine(level + (message == null ? "Null" : message.ToString()));
        }
        public static void Log(object message) { Write("", message, null); }
        public static void Log(object message, Object context) { Write("", message, context); }
        public static void LogWarning(object message) { Write("Warning: ", message, null); }
        public static void LogWarning(object message, Object context) { Write("Warning: ", message, context); }
        public static void LogError(object message) { Write("Error: ", message, null); }
        public static void LogError(object message, Object context) { Write("Error: ", message, context); }
        public static void LogException(Exception exception) { Write("Exception: ", exception, null); }
    }
}
