/*
 * Keeps a stack of inactive GameObjects for reuse. Objects are instantiated from a prefab, or
 * created empty when the prefab is null. Get grows the stack by the increase count when it is
 * empty, then activates and pops the top object. Storage parents a returned object under the root,
 * deactivates it and pushes it back.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;



public class ObjectPool {

    private GameObject prefab;
    private Transform root;
    Stack<GameObject> lstPools = new Stack<GameObject>();

    int nIncreaseNum = 10;

    public ObjectPool(GameObject _prefab, int initNum, int increaseNum, Transform root = null) {
        prefab = _prefab;
        nIncreaseNum = increaseNum;
        this.root = root;
        // Fills the pool up front, so the first initNum calls to Get create nothing.
        AddObj(initNum);
    }

    private void AddObj(int nCount)
    {
        for (int i = 0; i < nCount; ++i)
        {
            GameObject obj = null;
            if(prefab != null) {
                obj = GameObject.Instantiate(prefab) as GameObject;
            } else {
                obj = new GameObject("tm");
            }
            lstPools.Push(obj);

            obj.transform.parent = root;

            obj.SetActive(false);
        }
    }

    public void Storage(GameObject obj) {
        obj.transform.parent = root;
        obj.SetActive(false);
        lstPools.Push(obj);

    }

    public GameObject Get() {

        if (lstPools.Count <= 0)
        {
            AddObj(nIncreaseNum);
        }

        // Activates the object before popping it, so the caller receives an already active object.
        lstPools.Peek().SetActive(true);
        return lstPools.Pop();
    }

    /// <summary>
    /// Destroys only the objects currently idle in the stack. Objects that have been handed out are
    /// not tracked.
    /// </summary>
    public void Reset() {
        GameObject[] objs = lstPools.ToArray();
        foreach (GameObject obj in objs)
        {
            if (obj != null)
                GameObject.Destroy(obj);
        }

        lstPools.Clear();
    }
}
