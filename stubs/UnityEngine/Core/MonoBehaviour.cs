// Stand-in for the Unity engine's MonoBehaviour (script base: coroutines, Invoke, print; messages are sent by EngineHost).
using System;
using System.Collections;
using System.Reflection;

namespace UnityEngine
{
    public class MonoBehaviour : Behaviour
    {
        internal bool m_Awoken, m_StartQueued, m_Started, m_OnEnabled;

        public Coroutine StartCoroutine(IEnumerator routine) { return EngineHost.StartCoroutine(this, routine, null); }
        public Coroutine StartCoroutine(string methodName) { return StartCoroutine(methodName, null); }
        public Coroutine StartCoroutine(string methodName, object value)
        {
            MethodInfo m = EngineHost.FindMethod(GetType(), methodName);
            if (m == null)
            {
                Debug.LogError("Coroutine '" + methodName + "' couldn't be started!");
                return null;
            }
            object r = m.Invoke(this, BindingFlags.DoNotWrapExceptions, null,
                m.GetParameters().Length == 0 ? null : new object[] { value }, null);
            IEnumerator routine = r as IEnumerator;
            return routine == null ? null : EngineHost.StartCoroutine(this, routine, methodName);
        }

        public void StopCoroutine(string methodName) { EngineHost.StopCoroutines(this, c => c.m_MethodName == methodName); }

        public void Invoke(string methodName, float time) { EngineHost.AddInvoke(this, methodName, time); }

        public static void print(object message) { Debug.Log(message); }
    }
}
