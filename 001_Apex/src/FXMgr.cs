using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Plays effects by name: the effect prefab is loaded from the fx bundle and placed at a point or
/// under a transform, and every playing effect can be stopped through its instance or its id. An
/// effect whose prefab is missing plays as an empty object, so callers always get an instance.
/// </summary>
public class FXMgr
{
    private const string k_bundleName = "fx";

    private static readonly Dictionary<int, FXInstance> s_playing = new Dictionary<int, FXInstance>();

    private static int s_nextId = 1;

    /// <summary>
    /// A playing effect.
    /// </summary>
    private sealed class FXInstance : IFXInstance
    {
        public FXInstance(int id, GameObject gameObject, FXConfig config)
        {
            Id = id;
            GameObject = gameObject;
            Config = config;
        }

        public int Id { get; private set; }

        public GameObject GameObject { get; private set; }

        public FXConfig Config { get; set; }

        public bool IsLoop
        {
            get { return Config != null && Config.loop; }
        }

        public void Hide()
        {
            if (GameObject != null)
            {
                GameObject.SetActive(false);
            }
        }

        public void Show(float delay = 0)
        {
            if (GameObject != null)
            {
                GameObject.SetActive(true);
            }
        }

        public void KillSelf(float delay = 0)
        {
            s_playing.Remove(Id);
            if (GameObject != null)
            {
                Object.Destroy(GameObject, delay);
                // An effect given a lifetime keeps its object until then.
                if (delay <= 0f)
                {
                    GameObject = null;
                }
            }
        }

        public void Play()
        {
            OnUnpause();
            Show();
        }

        /// <summary>
        /// Effects are not pooled, so there is nothing to return them to.
        /// </summary>
        public bool Recycle()
        {
            return false;
        }

        /// <summary>
        /// Pausing holds the effect's animation control, if it has one.
        /// </summary>
        public void OnPause()
        {
            FXAnimCtrl ctrl = GameObject != null ? GameObject.GetComponent<FXAnimCtrl>() : null;
            if (ctrl != null)
            {
                ctrl.Paused = true;
            }
        }

        public void OnUnpause()
        {
            FXAnimCtrl ctrl = GameObject != null ? GameObject.GetComponent<FXAnimCtrl>() : null;
            if (ctrl != null)
            {
                ctrl.Paused = false;
            }
        }

        public void Dispose()
        {
            KillSelf();
        }
    }

    public static IFXInstance PlayFX(string fxName, Vector3 position)
    {
        return PlayFX(fxName, position, Quaternion.identity);
    }

    public static IFXInstance PlayFX(string fxName, Vector3 position, Quaternion rotation)
    {
        IFXInstance fx = Create(fxName);
        if (fx != null)
        {
            fx.GameObject.transform.position = position;
            fx.GameObject.transform.rotation = rotation;
        }
        return fx;
    }

    public static IFXInstance PlayFX(string fxName, Transform parent)
    {
        return PlayFX(fxName, parent, Vector3.zero, Quaternion.identity);
    }

    /// <summary>
    /// The effect follows the parent, at the offset and rotation given in the parent's space.
    /// </summary>
    public static IFXInstance PlayFX(string fxName, Transform parent, Vector3 localPosition, Quaternion localRotation)
    {
        IFXInstance fx = Create(fxName);
        if (fx != null)
        {
            Transform transform = fx.GameObject.transform;
            transform.parent = parent;
            transform.localPosition = localPosition;
            transform.localRotation = localRotation;
        }
        return fx;
    }

    public static void StopFX(IFXInstance fx)
    {
        if (fx != null)
        {
            fx.KillSelf();
        }
    }

    public static void StopFX(int id)
    {
        FXInstance fx;
        if (s_playing.TryGetValue(id, out fx))
        {
            fx.KillSelf();
        }
    }

    /// <summary>
    /// No effect is made for an empty name.
    /// </summary>
    private static IFXInstance Create(string fxName)
    {
        if (string.IsNullOrEmpty(fxName))
        {
            return null;
        }
        GameObject prefab = ResourceMgr.Load(k_bundleName, fxName, typeof(GameObject), false) as GameObject;
        GameObject gameObject = prefab != null ? Object.Instantiate(prefab) as GameObject : new GameObject(fxName);
        gameObject.name = fxName;
        FXConfig config = gameObject.GetComponent<FXConfig>();
        FXInstance fx = new FXInstance(s_nextId++, gameObject, config);
        s_playing.Add(fx.Id, fx);
        if (config != null && !config.loop && config.lifeTime > 0f)
        {
            fx.KillSelf(config.lifeTime);
        }
        return fx;
    }
}
