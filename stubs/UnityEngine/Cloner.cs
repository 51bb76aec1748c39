// Stand-in for the Unity engine: Object.Instantiate. A GameObject is copied with its children and
// components; each component's serialized fields (public, or marked [SerializeField], not [NonSerialized])
// are copied deeply, and references to objects inside the copied tree point at their copies.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;

#pragma warning disable SYSLIB0050 // the engine's serialization rules follow [Serializable] and [NonSerialized]

namespace UnityEngine
{
    internal static class Cloner
    {
        internal static Object Instantiate(Object original, Transform parent, bool worldSpace, Vector3? position, Quaternion? rotation)
        {
            if (!Object.Alive(original)) throw new ArgumentException("The Object you want to instantiate is null.");
            GameObject source = original as GameObject ?? (original as Component)?.m_GameObject;
            if ((object)source == null)
            {
                Object copy = CopyLoose(original);
                copy.name = original.name + "(Clone)";
                return copy;
            }

            var map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
            GameObject clone = CopyTree(source, map);
            foreach (var pair in map.ToArray())
                if (pair.Key is Component from && !(from is Transform)) CopyFields(from, (Component)pair.Value, map);
            clone.name = source.name + "(Clone)";

            Transform t = clone.transform;
            if (position.HasValue)
            {
                t.SetParent(parent, false);
                t.position = position.Value;
                t.rotation = rotation.Value;
            }
            else if ((object)parent != null)
            {
                Transform st = source.transform;
                if (worldSpace)
                {
                    t.localPosition = st.position;
                    t.localRotation = st.rotation;
                    t.localScale = st.lossyScale;
                    t.SetParent(parent, true);
                }
                else t.SetParent(parent, false);
            }
            else if ((object)source.transform.m_Parent != null)
            {
                // A copy of a child object becomes a root where the original stands.
                t.localPosition = source.transform.position;
                t.localRotation = source.transform.rotation;
            }
            clone.JoinSceneBranch();
            clone.RefreshLifecycle();
            return original is GameObject ? clone : map[original];
        }

        static GameObject CopyTree(GameObject source, Dictionary<Object, Object> map)
        {
            var go = new GameObject(source.name, true) { m_ActiveSelf = source.m_ActiveSelf, layer = source.layer, tag = source.tag };
            map[source] = go;
            Transform st = source.transform, t = go.transform;
            t.localPosition = st.localPosition;
            t.localRotation = st.localRotation;
            t.localScale = st.localScale;
            map[st] = t;
            foreach (Component c in source.m_Components)
            {
                if (c is Transform || c.m_Destroyed) continue;
                Component copy = go.AddComponentQuiet(c.GetType());
                if (c is Behaviour b) ((Behaviour)copy).m_Enabled = b.m_Enabled;
                map[c] = copy;
            }
            foreach (Transform child in st.m_Children)
            {
                GameObject childCopy = CopyTree(child.m_GameObject, map);
                childCopy.transform.m_Parent = t;
                t.m_Children.Add(childCopy.transform);
            }
            return go;
        }

        internal static bool IsSerialized(FieldInfo f)
        {
            if (f.IsStatic || f.IsInitOnly || f.IsLiteral || (f.Attributes & FieldAttributes.NotSerialized) != 0) return false;
            // Nor a library collection but List<T> (a Dictionary, a HashSet): a copy keeps its own, as in the engine.
            if (f.FieldType.IsGenericType && f.FieldType.Namespace == "System.Collections.Generic" && f.FieldType.GetGenericTypeDefinition() != typeof(List<>)) return false;
            if (f.IsPublic) return true;
            return f.IsDefined(typeof(SerializeField), false);
        }

        internal static IEnumerable<FieldInfo> SerializedFields(Type type, Type stopAt)
        {
            for (Type t = type; t != null && t != stopAt && t != typeof(object); t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (IsSerialized(f)) yield return f;
        }

        // A script gets its serialized fields copied; an engine component (declared in this assembly) all of
        // its state, as the engine keeps it.
        static void CopyFields(Component from, Component to, Dictionary<Object, Object> map)
        {
            if (from is MonoBehaviour)
            {
                foreach (FieldInfo f in SerializedFields(from.GetType(), typeof(MonoBehaviour)))
                    f.SetValue(to, CopyValue(f.GetValue(from), f.FieldType, map));
                return;
            }
            for (Type t = from.GetType(); t != null && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (t.Assembly == typeof(Cloner).Assembly ? !f.IsInitOnly : IsSerialized(f))
                        f.SetValue(to, CopyValue(f.GetValue(from), f.FieldType, map));
        }

        static object CopyValue(object value, Type declared, Dictionary<Object, Object> map)
        {
            if (value == null) return null;
            if (value is Object o) return map.TryGetValue(o, out Object mapped) ? mapped : o;
            Type type = value.GetType();
            // A public delegate field passes the same delegate to the copy; Unity does not
            // serialize plain delegates, so its copy keeps whatever the field's initializer gives.
            if (type.IsPrimitive || type.IsEnum || value is string || value is Delegate) return value;
            if (value is Array array)
            {
                Type element = type.GetElementType();
                Array copy = Array.CreateInstance(element, array.Length);
                for (int i = 0; i < array.Length; i++) copy.SetValue(CopyValue(array.GetValue(i), element, map), i);
                return copy;
            }
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
            {
                Type element = type.GetGenericArguments()[0];
                var copy = (IList)Activator.CreateInstance(type);
                foreach (object item in (IList)value) copy.Add(CopyValue(item, element, map));
                return copy;
            }
            if (type.IsValueType || (type.Attributes & TypeAttributes.Serializable) != 0)
            {
                // A plain serializable class or struct: its fields are copied the same way.
                object copy = RuntimeHelpers.GetUninitializedObject(type);
                foreach (FieldInfo f in SerializedFields(type, null))
                    f.SetValue(copy, CopyValue(f.GetValue(value), f.FieldType, map));
                return copy;
            }
            // An instance of a class without [Serializable] ends up shared by the original and the
            // copy; Unity does not serialize such a field, and its clone keeps its own initial
            // value.
            return value;
        }

        // Objects that are not part of a GameObject (a ScriptableObject, a material) are copied field by field.
        static Object CopyLoose(Object original)
        {
            // No constructor or field initializer runs, and every field, serialized or not, is
            // copied by reference, so lists and arrays are shared with the original; Unity builds
            // a new instance and copies only the serialized data.
            var copy = (Object)RuntimeHelpers.GetUninitializedObject(original.GetType());
            for (Type t = original.GetType(); t != null; t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    f.SetValue(copy, f.GetValue(original));
            copy.ForgetInstanceId();
            return copy;
        }
    }
}
