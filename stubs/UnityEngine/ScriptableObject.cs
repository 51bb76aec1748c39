// Stand-in for the Unity engine: a data object that is not on a GameObject; CreateInstance runs its
// Awake and OnEnable, as the engine does.
using System;

namespace UnityEngine
{
    public class ScriptableObject : Object
    {
        public static T CreateInstance<T>() where T : ScriptableObject => (T)CreateInstance(typeof(T));

        public static ScriptableObject CreateInstance(string className)
        {
            Type type = Assets.FindType(className, typeof(ScriptableObject));
            return type == null ? null : CreateInstance(type);
        }

        public static ScriptableObject CreateInstance(Type type)
        {
            var so = (ScriptableObject)Activator.CreateInstance(type, true);
            so.Wake();
            return so;
        }

        internal void Wake()
        {
            Messages.Callback(this, "Awake");
            Messages.Callback(this, "OnEnable");
        }
    }
}
