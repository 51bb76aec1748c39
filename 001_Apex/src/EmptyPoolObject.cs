/*
 * Finds every EmptyPoolObject marker under a root object and hands each marker's host object back
 * to the empty-object pool.
 */
using UnityEngine;

public class EmptyPoolObject : MonoBehaviour
{
    public static void NotifyRecycle(GameObject root)
    {
        EmptyPoolObject[] ss = root.GetComponentsInChildren<EmptyPoolObject>();
        foreach (EmptyPoolObject s in ss)
        {
            s.OnRecycle();
        }
    }


    void OnRecycle()
    {
        EmtpyObjPool.Recycle(gameObject);
    }
}
