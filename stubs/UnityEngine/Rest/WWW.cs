// Stand-in for the Unity engine's WWW: reads a local file (file:// URL or plain path) at once; no network.
using System;
using System.IO;
using System.Text;

namespace UnityEngine
{
    public class WWW : CustomYieldInstruction
    {
        public string url;
        public byte[] bytes = new byte[0];
        public string error;

        public WWW(string url)
        {
            this.url = url;
            string path = url;
            if (path.StartsWith("jar:", StringComparison.Ordinal)) path = path.Substring(4);
            if (path.StartsWith("file://", StringComparison.Ordinal)) path = path.Substring(7);
            path = Uri.UnescapeDataString(path);
            if (File.Exists(path)) bytes = File.ReadAllBytes(path);
            else error = "Couldn't open file " + path;
        }

        public override bool keepWaiting { get { return false; } }
        public bool isDone { get { return true; } }
        public string text { get { return Encoding.UTF8.GetString(bytes); } }

        // A blank clip named after the URL.
        public AudioClip audioClip { get { return new AudioClip { name = url }; } }

        // Form-style escaping: letters, digits and -_. stay, space becomes +, the rest %xx.
        public static string EscapeURL(string s)
        {
            var sb = new StringBuilder();
            foreach (byte b in Encoding.UTF8.GetBytes(s))
            {
                char c = (char)b;
                if ((c >= 'a' && c <= 'z') || (c >= 'A' && c <= 'Z') || (c >= '0' && c <= '9') || c == '-' || c == '_' || c == '.') sb.Append(c);
                else if (c == ' ') sb.Append('+');
                else sb.Append('%').Append(b.ToString("x2"));
            }
            return sb.ToString();
        }
    }
}
