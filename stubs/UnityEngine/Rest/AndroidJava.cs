// Stand-in for the Unity engine's Android interop (AndroidJavaObject, AndroidJavaClass): no Java; every call is kept in a list.
using System.Collections.Generic;

namespace UnityEngine
{
    public class AndroidJavaObject
    {
        // Every construction, call and static read, as "class.member(args)".
        public static List<string> Calls = new List<string>();
        public string className;

        protected AndroidJavaObject() { }

        public AndroidJavaObject(string className, params object[] args)
        {
            this.className = className;
            Record("new", args);
        }

        protected void Record(string member, object[] args)
        {
            Calls.Add(className + "." + member + "(" + (args == null ? "" : string.Join(", ", args)) + ")");
        }

        public void Call(string methodName, params object[] args) { Record(methodName, args); }

        public T Call<T>(string methodName, params object[] args) { Record(methodName, args); return Result<T>(methodName); }

        public T CallStatic<T>(string methodName, params object[] args) { Record(methodName, args); return Result<T>(methodName); }

        public T GetStatic<T>(string fieldName) { Record(fieldName, null); return Result<T>(fieldName); }

        // A string result is the member's name; an object result a new plain AndroidJavaObject.
        T Result<T>(string member)
        {
            if (typeof(T) == typeof(string)) return (T)(object)member;
            if (typeof(T) == typeof(AndroidJavaObject)) return (T)(object)new AndroidJavaObject { className = className + "." + member };
            return default(T);
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className)
        {
            this.className = className;
            Record("class", null);
        }
    }
}
