// Stands in for NGUI's NGUITools: helpers to build and switch UI objects (add a child or a prefab copy
// under a parent, set a layer down a hierarchy, find a component up the parents, play a UI sound).
using UnityEngine;

public static class NGUITools
{
    private static AudioSource mSoundSource;

    public static void SetActive(GameObject go, bool state)
    {
        if (go != null)
        {
            go.SetActive(state);
        }
    }

    /// <summary>True when the behaviour is enabled and its object is active in the hierarchy.</summary>
    public static bool GetActive(Behaviour mb)
    {
        return mb != null && mb.enabled && mb.gameObject.activeInHierarchy;
    }

    // Takes a game object out of its parent at once, so the parent's layout no longer counts it, and
    // destroys it at the end of the frame.
    public static void Destroy(Object obj)
    {
        GameObject go = obj as GameObject;
        if (go != null)
            go.transform.parent = null;
        Object.Destroy(obj);
    }

    /// <summary>A new empty object under the parent, on the parent's layer, at the parent's origin.</summary>
    public static GameObject AddChild(GameObject parent)
    {
        GameObject go = new GameObject();
        Attach(parent, go);
        return go;
    }

    /// <summary>A copy of the prefab under the parent, named like the prefab, on the parent's layer.</summary>
    public static GameObject AddChild(GameObject parent, GameObject prefab)
    {
        if (prefab == null)
        {
            return AddChild(parent);
        }
        GameObject go = (GameObject)Object.Instantiate(prefab);
        go.name = prefab.name;
        Attach(parent, go);
        return go;
    }

    private static void Attach(GameObject parent, GameObject go)
    {
        if (parent == null)
        {
            return;
        }
        Transform t = go.transform;
        t.parent = parent.transform;
        t.localPosition = Vector3.zero;
        t.localRotation = Quaternion.identity;
        t.localScale = Vector3.one;
        go.layer = parent.layer;
    }

    /// <summary>A new child object carrying a widget of type T drawn above the others (at the given depth).</summary>
    public static T AddWidget<T>(GameObject go, int depth) where T : UIWidget
    {
        GameObject child = AddChild(go);
        child.name = typeof(T).Name;
        T widget = child.AddComponent<T>();
        widget.depth = depth == int.MaxValue ? CalculateNextDepth(go) : depth;
        return widget;
    }

    /// <summary>One more than the highest widget depth under the object (0 when there is none).</summary>
    public static int CalculateNextDepth(GameObject go)
    {
        int depth = -1;
        if (go != null)
        {
            foreach (UIWidget w in go.GetComponentsInChildren<UIWidget>(true))
            {
                depth = Mathf.Max(depth, w.depth);
            }
        }
        return depth + 1;
    }

    public static T AddMissingComponent<T>(this GameObject go) where T : Component
    {
        T comp = go.GetComponent<T>();
        if (comp == null)
        {
            comp = go.AddComponent<T>();
        }
        return comp;
    }

    public static void SetLayer(GameObject go, int layer)
    {
        if (go == null)
        {
            return;
        }
        go.layer = layer;
        Transform t = go.transform;
        for (int i = 0; i < t.childCount; i++)
        {
            SetLayer(t.GetChild(i).gameObject, layer);
        }
    }

    /// <summary>The first T on the object or one of its parents.</summary>
    public static T FindInParents<T>(GameObject go) where T : Component
    {
        return go != null ? FindInParents<T>(go.transform) : null;
    }

    public static T FindInParents<T>(Transform t) where T : Component
    {
        for (; t != null; t = t.parent)
        {
            T comp = t.GetComponent<T>();
            if (comp != null)
            {
                return comp;
            }
        }
        return null;
    }

    /// <summary>The camera that draws the layer, UI cameras first.</summary>
    public static Camera FindCameraForLayer(int layer)
    {
        int mask = 1 << layer;
        foreach (UICamera uc in UICamera.list)
        {
            Camera cam = uc.cachedCamera;
            if (cam != null && (cam.cullingMask & mask) != 0)
            {
                return cam;
            }
        }
        foreach (Camera cam in Camera.allCameras)
        {
            if ((cam.cullingMask & mask) != 0)
            {
                return cam;
            }
        }
        return null;
    }

    /// <summary>Plays the clip once on the UI's own audio source; nothing for no clip or a near-silent volume.</summary>
    public static AudioSource PlaySound(AudioClip clip, float volume, float pitch)
    {
        if (clip == null || volume <= 0.01f)
        {
            return null;
        }
        if (mSoundSource == null)
        {
            mSoundSource = new GameObject("UI Sound").AddComponent<AudioSource>();
        }
        mSoundSource.pitch = pitch;
        mSoundSource.PlayOneShot(clip, volume);
        return mSoundSource;
    }
}
