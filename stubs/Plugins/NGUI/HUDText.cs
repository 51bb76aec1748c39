// Stands in for the HUD Text add-on of NGUI (HUDRoot, HUDText, UIFollowTarget): floating text over
// the game world. HUDRoot marks the object the HUD elements go under; HUDText shows each added value on
// a label of its own that rises, stays for its duration and then fades out; UIFollowTarget keeps a UI
// object over a world object, as the game camera sees it.
using System.Collections.Generic;
using UnityEngine;

public class HUDRoot : MonoBehaviour
{
    /// <summary>The object HUD elements are put under; set by the HUDRoot that last woke up.</summary>
    public static GameObject go;

    private void Awake()
    {
        go = gameObject;
    }

    private void OnDestroy()
    {
        if (go == gameObject)
        {
            go = null;
        }
    }
}

public class HUDText : MonoBehaviour
{
    /// <summary>One shown value: its label, when it was shown, how long it stays and how far it has risen.</summary>
    public class Entry
    {
        public float time;

        public float stay;

        public float offsetY;

        public UILabel label;
    }

    /// <summary>Seconds a value takes to grow from its starting scale to full size.</summary>
    private const float GrowTime = 0.2f;

    /// <summary>Seconds a value takes to fade out once its stay is over.</summary>
    private const float FadeTime = 1f;

    /// <summary>Pixels a second a value rises.</summary>
    private const float RiseSpeed = 40f;

    /// <summary>The entries being shown, of every HUDText; each one moves the entries under it.</summary>
    protected static List<Entry> mList = new List<Entry>();

    /// <summary>Faded entries whose labels wait to be reused.</summary>
    protected static List<Entry> mUnused = new List<Entry>();

    /// <summary>Numbers the labels made, for their names.</summary>
    protected static int counter = 0;

    public Object ambigiousFont;

    public int fontSize = 20;

    public FontStyle fontStyle = FontStyle.Normal;

    public bool applyGradient;

    public Color gradientTop = Color.white;

    public Color gradienBottom = Color.white;

    public UILabel.Effect effect = UILabel.Effect.None;

    public Color effectColor = Color.black;

    /// <summary>An entry with a new label under this object.</summary>
    protected virtual Entry Create()
    {
        Entry entry = new Entry();
        entry.time = Time.realtimeSinceStartup;
        entry.label = NGUITools.AddWidget<UILabel>(gameObject, int.MaxValue);
        entry.label.name = counter.ToString();
        entry.label.ambigiousFont = ambigiousFont;
        entry.label.fontSize = fontSize;
        entry.label.fontStyle = fontStyle;
        entry.label.applyGradient = applyGradient;
        entry.label.gradientTop = gradientTop;
        entry.label.gradientBottom = gradienBottom;
        entry.label.effectStyle = effect;
        entry.label.effectColor = effectColor;
        entry.label.overflowMethod = UILabel.Overflow.ResizeFreely;
        entry.label.cachedTransform.localScale = new Vector3(0.001f, 0.001f, 0.001f);
        mList.Add(entry);
        counter++;
        return entry;
    }

    /// <summary>Shows the value in the colour for stayDuration seconds, after which it fades.</summary>
    public void Add(object obj, Color c, float stayDuration)
    {
        if (!enabled)
        {
            return;
        }
        Entry entry = Create();
        entry.stay = stayDuration;
        entry.label.color = c;
        entry.label.alpha = 1f;
        entry.label.text = obj != null ? obj.ToString() : "";
    }

    protected virtual void Update()
    {
        float now = Time.realtimeSinceStartup;
        Transform mine = transform;
        for (int i = mList.Count - 1; i >= 0; i--)
        {
            Entry entry = mList[i];
            if (entry.label == null)
            {
                mList.RemoveAt(i);
                continue;
            }
            Transform t = entry.label.cachedTransform;
            if (t.parent != mine)
            {
                continue;
            }
            float elapsed = now - entry.time;
            float grow = Mathf.Clamp01(elapsed / GrowTime);
            t.localScale = new Vector3(grow, grow, grow);
            entry.offsetY = elapsed * RiseSpeed;
            t.localPosition = new Vector3(0f, entry.offsetY, 0f);
            float fade = elapsed - entry.stay;
            entry.label.alpha = fade <= 0f ? 1f : 1f - Mathf.Clamp01(fade / FadeTime);
            if (fade >= FadeTime)
            {
                NGUITools.SetActive(entry.label.gameObject, false);
                mList.RemoveAt(i);
                mUnused.Add(entry);
            }
        }
    }
}

public class UIFollowTarget : MonoBehaviour
{
    public delegate void OnVisibilityChange(bool isVisible);

    public Transform target;

    /// <summary>Camera that sees the target; the one drawing the target's layer when unset.</summary>
    public Camera gameCamera;

    /// <summary>Camera that draws this object; the one drawing its layer when unset.</summary>
    public Camera uiCamera;

    /// <summary>Hides the children while the target is off screen.</summary>
    public bool disableIfInvisible = true;

    /// <summary>Destroys this object once the target is gone.</summary>
    public bool destroyWithTarget = true;

    /// <summary>Called when the target comes on or goes off screen.</summary>
    public OnVisibilityChange onChange;

    private int mVisible = -1;

    /// <summary>True while the target is on screen.</summary>
    public bool isVisible
    {
        get { return mVisible == 1; }
    }

    private void LateUpdate()
    {
        Follow(true);
    }

    /// <summary>Moves the object over the target now; with checkVisibility the on/off-screen state is updated too.</summary>
    public void ForceUpdatePos(bool checkVisibility)
    {
        Follow(checkVisibility);
    }

    private void Follow(bool checkVisibility)
    {
        if (target == null)
        {
            if (destroyWithTarget)
            {
                Destroy(gameObject);
            }
            return;
        }
        if (gameCamera == null)
        {
            gameCamera = NGUITools.FindCameraForLayer(target.gameObject.layer);
        }
        if (uiCamera == null)
        {
            uiCamera = NGUITools.FindCameraForLayer(gameObject.layer);
        }
        if (gameCamera == null || uiCamera == null)
        {
            return;
        }
        Vector3 pos = gameCamera.WorldToViewportPoint(target.position);
        bool visible = pos.z > 0f && pos.x >= 0f && pos.x <= 1f && pos.y >= 0f && pos.y <= 1f;
        if (checkVisibility && (mVisible == -1 || visible != isVisible))
        {
            mVisible = visible ? 1 : 0;
            if (disableIfInvisible)
            {
                Transform t = transform;
                for (int i = 0; i < t.childCount; i++)
                {
                    NGUITools.SetActive(t.GetChild(i).gameObject, visible);
                }
            }
            if (onChange != null)
            {
                onChange(visible);
            }
        }
        if (visible || !disableIfInvisible)
        {
            transform.position = uiCamera.ViewportToWorldPoint(pos);
            Vector3 local = transform.localPosition;
            transform.localPosition = new Vector3(local.x, local.y, 0f);
        }
    }
}
