// Stand-in for the Unity engine's Resources: assets registered by the host by path, blank placeholders for missing art and sound.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Resources
    {
        static Dictionary<string, Object> s_Registered = new Dictionary<string, Object>();
        static Dictionary<string, Object> s_Placeholders = new Dictionary<string, Object>();

        // Host side. A registered GameObject becomes a prefab: it leaves the scene and gets no messages.
        public static void Register(string path, Object asset)
        {
            s_Registered[path] = asset;
            GameObject go = asset as GameObject;
            if (go != null && go.m_InScene) EngineHost.SetInScene(go, false);
        }

        public static Object Load(string path) { return Load(path, typeof(Object)); }
        public static T Load<T>(string path) where T : Object { return (T)Load(path, typeof(T)); }
        public static Object Load(string path, Type systemTypeInstance)
        {
            Object asset;
            if (s_Registered.TryGetValue(path, out asset) && asset && systemTypeInstance.IsInstanceOfType(asset)) return asset;
            Type t = systemTypeInstance;
            if (t.IsAbstract || t == typeof(Object) || t == typeof(GameObject) || typeof(Component).IsAssignableFrom(t)) return null;
            if (t.GetConstructor(Type.EmptyTypes) == null) return null;
            string key = t.FullName + ":" + path;
            if (!s_Placeholders.TryGetValue(key, out asset))
            {
                asset = (Object)Activator.CreateInstance(t);
                asset.name = path.Substring(path.LastIndexOf('/') + 1);
                s_Placeholders[key] = asset;
            }
            return asset;
        }

        public static void UnloadUnusedAssets() { }
    }
}
