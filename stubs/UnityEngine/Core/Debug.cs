// Stand-in for the Unity engine's Debug (log lines kept in History and echoed to the console).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Debug
    {
        public static List<string> History = new List<string>();
        public static bool Echo = true;

        static void Write(string text)
        {
            History.Add(text);
            if (Echo) Console.Out.WriteLine(text);
        }

        public static void Log(object message) { Write(message == null ? "Null" : message.ToString()); }
        /// <summary>
        /// Unlike Unity, no LogType is kept: warnings and errors read just like Log lines.
        /// </summary>
        public static void LogWarning(object message) { Write(message == null ? "Null" : message.ToString()); }
        public static void LogError(object message) { Write(message == null ? "Null" : message.ToString()); }
        public static void LogException(Exception exception)
        {
            History.Add(exception.GetType().Name + ": " + exception.Message);
            if (Echo) Console.Out.WriteLine(exception.ToString());
        }
    }
}
