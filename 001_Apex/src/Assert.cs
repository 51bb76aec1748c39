using UnityEngine;

public class Assert
{
    public static void Todo(string whatTodo = "Need implementation")
    {
        Debug.LogError("<color=purple>[TODO]</color> " + whatTodo);
    }

    /// <summary>
    /// Does nothing; conditions passed here are not checked.
    /// </summary>
    public static void Check(bool condition)
    {
    }
}
