// Stand-in for the Behavior Designer asset (Opsive): shared variables, the values a tree's tasks share.
// A task field whose variable carries a Name is bound to the tree's variable of that name when the tree
// is built (to the global variable of that name when the tree has none), so BehaviorTree.SetVariableValue
// reaches every task that reads it.
using System;
using UnityEngine;

namespace BehaviorDesigner.Runtime
{
    [Serializable]
    public abstract class SharedVariable
    {
        public string Name { get; set; }

        public abstract object GetValue();

        public abstract void SetValue(object value);

        internal SharedVariable Copy()
        {
            return (SharedVariable)MemberwiseClone();
        }
    }

    [Serializable]
    public abstract class SharedVariable<T> : SharedVariable
    {
        public T Value { get; set; }

        public override object GetValue() { return Value; }

        public override void SetValue(object value) { Value = value == null ? default(T) : (T)value; }

        public override string ToString() { return Value == null ? "null" : Value.ToString(); }
    }

    // Holds a value set by name before any task declared a variable of that name.
    internal sealed class SharedObject : SharedVariable<object>
    {
    }

    [Serializable]
    public class SharedBool : SharedVariable<bool>
    {
        public static implicit operator SharedBool(bool value) { return new SharedBool { Value = value }; }
    }

    [Serializable]
    public class SharedFloat : SharedVariable<float>
    {
        public static implicit operator SharedFloat(float value) { return new SharedFloat { Value = value }; }
    }

    [Serializable]
    public class SharedString : SharedVariable<string>
    {
        public static implicit operator SharedString(string value) { return new SharedString { Value = value }; }
    }

    [Serializable]
    public class SharedVector3 : SharedVariable<Vector3>
    {
        public static implicit operator SharedVector3(Vector3 value) { return new SharedVector3 { Value = value }; }
    }

    [Serializable]
    public class SharedTransform : SharedVariable<Transform>
    {
        public static implicit operator SharedTransform(Transform value) { return new SharedTransform { Value = value }; }
    }

    [Serializable]
    public class SharedGameObject : SharedVariable<GameObject>
    {
        public static implicit operator SharedGameObject(GameObject value) { return new SharedGameObject { Value = value }; }
    }
}
