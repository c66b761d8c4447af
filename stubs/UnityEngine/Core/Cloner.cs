// Stand-in for the Unity engine's object cloning behind Instantiate (deep copy of a GameObject tree with references remapped).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
    internal static class Cloner
    {
        static Dictionary<Type, FieldInfo[]> s_Fields = new Dictionary<Type, FieldInfo[]>();

        internal static Object Clone(Object original, Vector3? position, Quaternion? rotation)
        {
            if (original == null) throw new ArgumentException("The Object you want to instantiate is null.");
            Dictionary<object, object> map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
            GameObject go = original as GameObject;
            Component comp = original as Component;
            if (go == null && comp == null)
            {
                Object copy = (Object)RuntimeHelpers.GetUninitializedObject(original.GetType());
                copy.m_Id = Object.NewId();
                map[original] = copy;
                CopyFields(original, copy, map);
                copy.m_Name = original.m_Name + "(Clone)";
                return copy;
            }
            GameObject src = go ?? comp.m_GameObject;
            List<KeyValuePair<Component, Component>> pairs = new List<KeyValuePair<Component, Component>>();
            GameObject root = CopyTree(src, null, map, pairs);
            foreach (KeyValuePair<Component, Component> p in pairs)
            {
                Behaviour b = p.Key as Behaviour;
                if (b != null) ((Behaviour)p.Value).m_Enabled = b.m_Enabled;
                CopyFields(p.Key, p.Value, map);
            }
            root.m_Name = src.m_Name + "(Clone)";
            root.m_Transform.m_LocalPosition = position ?? src.m_Transform.position;
            root.m_Transform.m_LocalRotation = rotation.HasValue ? rotation.Value.Normalized() : src.m_Transform.rotation;
            EngineHost.AddClone(root);
            return go != null ? root : (Object)map[comp];
        }

        static bool IsCore(Type t)
        {
            return t == typeof(MonoBehaviour) || t == typeof(Behaviour) || t == typeof(Component) || t == typeof(Object);
        }

        static GameObject CopyTree(GameObject src, Transform parent, Dictionary<object, object> map, List<KeyValuePair<Component, Component>> pairs)
        {
            Transform st = src.m_Transform;
            Transform t = (Transform)Activator.CreateInstance(st.GetType(), true);
            t.CopyLocalFrom(st);
            GameObject g = new GameObject(src.m_Name, t);
            g.tag = src.tag;
            g.layer = src.layer;
            g.m_Active = src.m_Active;
            map[src] = g;
            map[st] = t;
            if (parent != null) { t.m_Parent = parent; parent.m_Children.Add(t); }
            foreach (Component c in src.m_Components)
            {
                if (c == (object)st || c.m_Destroyed) continue;
                Component cc = (Component)RuntimeHelpers.GetUninitializedObject(c.GetType());
                cc.m_Id = Object.NewId();
                cc.m_Name = "";
                cc.m_GameObject = g;
                g.m_Components.Add(cc);
                map[c] = cc;
                pairs.Add(new KeyValuePair<Component, Component>(c, cc));
            }
            foreach (Transform child in st.m_Children) CopyTree(child.m_GameObject, t, map, pairs);
            return g;
        }

        // Fields below the engine's own base classes (whose bookkeeping is set up by the copy itself).
        static FieldInfo[] FieldsOf(Type type)
        {
            FieldInfo[] fields;
            if (s_Fields.TryGetValue(type, out fields)) return fields;
            List<FieldInfo> list = new List<FieldInfo>();
            for (Type t = type; t != null && !IsCore(t); t = t.BaseType)
                list.AddRange(t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly));
            fields = list.ToArray();
            s_Fields[type] = fields;
            return fields;
        }

        /// <summary>
        /// Every instance field is copied, including private and unserialized ones, whereas Unity's
        /// Instantiate copies only serialized fields and leaves the rest at their defaults.
        /// </summary>
        static void CopyFields(object from, object to, Dictionary<object, object> map)
        {
            foreach (FieldInfo f in FieldsOf(from.GetType()))
                f.SetValue(to, Remap(f.GetValue(from), map));
        }

        static object Remap(object v, Dictionary<object, object> map)
        {
            if (v == null) return null;
            Type t = v.GetType();
            if (t.IsValueType || v is string || v is Delegate || v is Type) return v;
            object done;
            if (map.TryGetValue(v, out done)) return done;
            if (v is Object) return v;
            if (t.IsArray && t.GetArrayRank() == 1)
            {
                Array a = (Array)v;
                Array na = Array.CreateInstance(t.GetElementType(), a.Length);
                map[v] = na;
                for (int i = 0; i < a.Length; i++) na.SetValue(Remap(a.GetValue(i), map), i);
                return na;
            }
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
            {
                IList nl = (IList)Activator.CreateInstance(t);
                map[v] = nl;
                foreach (object e in (IList)v) nl.Add(Remap(e, map));
                return nl;
            }
            // Dictionaries are copied entry by entry, with keys shared and values remapped. Unity
            // does not serialize dictionaries, so their contents do not reach a clone there.
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(Dictionary<,>))
            {
                IDictionary nd = (IDictionary)Activator.CreateInstance(t);
                map[v] = nd;
                foreach (DictionaryEntry e in (IDictionary)v) nd[e.Key] = Remap(e.Value, map);
                return nd;
            }
            if (t.IsDefined(typeof(SerializableAttribute), false) && t.IsClass && t.Assembly != typeof(object).Assembly)
            {
                object n = RuntimeHelpers.GetUninitializedObject(t);
                // The map keeps one copy per original, so a shared or cyclic [Serializable] object
                // stays shared in the clone. Unity's serializer instead copies such objects inline
                // in each field that holds them.
                map[v] = n;
                CopyFields(v, n, map);
                return n;
            }
            return v;
        }
    }
}
