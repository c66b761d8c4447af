// Stand-in for the Unity engine's immediate-mode GUI: a button reports a click that the host queued for its text.
using System.Collections.Generic;

namespace UnityEngine
{
    public class GUI
    {
        static readonly List<string> clicks = new List<string>();

        // Host: the next GUI.Button whose text is this (or starts with it) returns true once.
        public static void Click(string text) { clicks.Add(text); }

        public static bool Button(Rect position, string text)
        {
            for (int i = 0; i < clicks.Count; i++)
                if (text != null && text.StartsWith(clicks[i], System.StringComparison.Ordinal))
                {
                    clicks.RemoveAt(i);
                    return true;
                }
            return false;
        }
    }
}
