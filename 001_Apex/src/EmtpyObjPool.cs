/*
 * Lends out empty GameObjects from one shared ObjectPool, which is created on the first Get,
 * starts with 20 objects and grows by 50 when it runs dry. Each lent object gets an
 * EmptyPoolObject marker so that EmptyPoolObject.NotifyRecycle can find it later, and Recycle
 * removes that marker before handing the object back. Recycle uses the pool, so it depends on an
 * earlier Get.
 */
using UnityEngine;

public class EmtpyObjPool {

    const int defaultPoolCapacity = 20;
    const int increase = 50;
    static ObjectPool pool;

    static Transform m_root = null;
    /// <summary>
    /// Pooled objects are parented under this one object, marked DontDestroyOnLoad so that it and
    /// the idle objects survive scene changes.
    /// </summary>
    static Transform GetRoot()
    {
        if (m_root == null)
        {
            GameObject obj = new GameObject("_EmtpyPool_");
            m_root = obj.transform;
            GameObject.DontDestroyOnLoad(obj);
        }

        return m_root;

    }

    public static GameObject Get(string objName)
    {
        if (pool == null)
        {
            pool = new ObjectPool(null, defaultPoolCapacity, increase, GetRoot());
        }

        GameObject go = pool.Get();
        go.name = objName;
        // The marker lets EmptyPoolObject.NotifyRecycle find this object when its hierarchy is
        // recycled.
        go.AddComponent<EmptyPoolObject>();
        return go;
    }

    public static void Recycle(GameObject obj)
    {
        EmptyPoolObject comp = obj.GetComponent<EmptyPoolObject>();
        if (comp != null)
        {
            // The marker is removed so that the object does not carry it while idle, and Get adds
            // a fresh one on reuse.
            GameObject.Destroy(comp);
        }

        pool.Storage(obj);
    }
}
