// Stand-in for the Unity engine: a handle on a Java object. Off Android there is no Java side: the
// handle only holds the name it was made for, calls do nothing, and calls that return give default values.
using System;

namespace UnityEngine
{
    public class AndroidJavaObject : IDisposable
    {
        internal readonly string m_Name;

        internal AndroidJavaObject(string name, bool _) { m_Name = name; }

        public void Call(string methodName, params object[] args) { }

        public T Call<T>(string methodName, params object[] args) => default;

        public void CallStatic(string methodName, params object[] args) { }

        // A static field that holds a Java object gives a handle on it; other values are default.
        public T GetStatic<T>(string fieldName) =>
            typeof(T) == typeof(AndroidJavaObject) ? (T)(object)new AndroidJavaObject(m_Name + "." + fieldName, false) : default;

        public void Dispose() { }
    }
}
