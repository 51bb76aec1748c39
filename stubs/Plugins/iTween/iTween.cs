// Stand-in for the iTween tweening library (Pixelplacement): MoveTo, RotateTo, ValueTo and ShakePosition
// driven by a Hash of arguments ("time" or "speed", "delay", "easetype", "islocal", "name", "position",
// "rotation", "from"/"to", "amount"), each tween a component on its object that moves the value every frame
// and sends "onstart", "onupdate" (ValueTo passes the value) and "oncomplete" to the object or to the
// "...target" object given; Stop, Stop(type) and StopByName end them.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
    public enum EaseType
    {
        linear,
        easeOutQuad,
        easeInOutQuad,
        easeInOutCubic,
        easeInOutQuart,
        easeInOutSine,
        easeInOutExpo
    }

    string m_Type;
    string m_Name;
    Hashtable m_Args;
    float m_Delay;
    float m_Time;
    float m_Elapsed;
    EaseType m_Ease;
    bool m_Local;
    bool m_Started;
    bool m_Stopped;
    object m_From;
    object m_To;

    public static Hashtable Hash(params object[] args)
    {
        var table = new Hashtable(args.Length / 2);
        if (args.Length % 2 != 0)
        {
            Debug.LogError("Tween Error: Hash requires an even number of arguments!");
            return null;
        }
        for (int i = 0; i < args.Length; i += 2)
            table[args[i]] = args[i + 1];
        return table;
    }

    public static void MoveTo(GameObject target, Hashtable args)
    {
        Launch(target, "moveto", args);
    }

    public static void RotateTo(GameObject target, Vector3 rotation, float time)
    {
        Launch(target, "rotateto", Hash("rotation", rotation, "time", time));
    }

    public static void RotateTo(GameObject target, Hashtable args)
    {
        Launch(target, "rotateto", args);
    }

    public static void ValueTo(GameObject target, Hashtable args)
    {
        Launch(target, "valueto", args);
    }

    public static void ShakePosition(GameObject target, Vector3 amount, float time)
    {
        Launch(target, "shakeposition", Hash("amount", amount, "time", time));
    }

    public static void ShakePosition(GameObject target, Hashtable args)
    {
        Launch(target, "shakeposition", args);
    }

    public static void Stop(GameObject target)
    {
        foreach (iTween tween in target.GetComponents<iTween>())
            tween.Dispose();
    }

    // Stops the tweens whose kind starts with type, so "shake" stops a ShakePosition.
    public static void Stop(GameObject target, string type)
    {
        foreach (iTween tween in target.GetComponents<iTween>())
            if (tween.m_Type.StartsWith(type, StringComparison.OrdinalIgnoreCase))
                tween.Dispose();
    }

    public static void StopByName(GameObject target, string name)
    {
        foreach (iTween tween in target.GetComponents<iTween>())
            if (tween.m_Name == name)
                tween.Dispose();
    }

    static void Launch(GameObject target, string type, Hashtable args)
    {
        if (target == null || args == null)
            return;
        iTween tween = target.AddComponent<iTween>();
        tween.m_Type = type;
        tween.m_Args = args;
        tween.m_Name = args["name"] as string;
        tween.m_Delay = args.Contains("delay") ? Convert.ToSingle(args["delay"]) : 0f;
        tween.m_Time = args.Contains("time") ? Convert.ToSingle(args["time"]) : 1f;
        // Without "easetype" this falls back to linear, unlike iTween, whose default is
        // easeOutExpo; the cast also takes only an EaseType value, so an ease name given as a
        // string throws InvalidCastException here, where iTween parses the name.
        tween.m_Ease = args.Contains("easetype") ? (EaseType)args["easetype"] : EaseType.linear;
        tween.m_Local = args.Contains("islocal") && (bool)args["islocal"];
    }

    void Dispose()
    {
        m_Stopped = true;
        Destroy(this);
    }

    void Update()
    {
        if (m_Stopped)
            return;
        if (m_Delay > 0f)
        {
            m_Delay -= Time.deltaTime;
            return;
        }
        if (!m_Started)
            Begin();
        // "ignoretimescale" and "looptype" are never read, so time always follows Time.deltaTime
        // and each tween runs once and ends, unlike iTween.
        m_Elapsed += Time.deltaTime;
        float t = m_Time > 0f ? Mathf.Clamp01(m_Elapsed / m_Time) : 1f;
        Apply(t);
        if (t >= 1f && !m_Stopped)
        {
            Dispose();
            Call("oncomplete", null, false);
        }
    }

    // Takes the start values when the tween (after its delay) begins; "speed" turns the distance into a time.
    void Begin()
    {
        m_Started = true;
        float distance = 0f;
        switch (m_Type)
        {
            case "moveto":
                m_From = m_Local ? transform.localPosition : transform.position;
                // Only a Vector3 "position" works here: a Transform throws InvalidCastException,
                // and "x", "y" or "z" given alone leave "position" null, which throws on unboxing,
                // where iTween accepts both.
                m_To = (Vector3)m_Args["position"];
                distance = Vector3.Distance((Vector3)m_From, (Vector3)m_To);
                break;
            case "rotateto":
                m_From = m_Local ? transform.localEulerAngles : transform.eulerAngles;
                m_To = (Vector3)m_Args["rotation"];
                distance = Vector3.Distance((Vector3)m_From, (Vector3)m_To);
                break;
            case "valueto":
                m_From = Numeric(m_Args["from"]);
                m_To = Numeric(m_Args["to"]);
                if (m_From is float)
                    distance = Math.Abs((float)m_To - (float)m_From);
                else if (m_From is Vector3)
                    distance = Vector3.Distance((Vector3)m_From, (Vector3)m_To);
                break;
            case "shakeposition":
                m_From = m_Local ? transform.localPosition : transform.position;
                m_To = (Vector3)m_Args["amount"];
                break;
        }
        float speed = m_Args.Contains("speed") ? Convert.ToSingle(m_Args["speed"]) : 0f;
        if (speed > 0f)
            m_Time = distance / speed;
        Call("onstart", null, false);
    }

    void Apply(float t)
    {
        float e = Ease(m_Ease, t);
        switch (m_Type)
        {
            case "moveto":
                SetPosition(Vector3.Lerp((Vector3)m_From, (Vector3)m_To, e));
                break;
            case "rotateto":
                // Euler angles are lerped one component at a time, so 350 to 10 turns back through
                // 180, while iTween turns the short way.
                Vector3 angles = Vector3.Lerp((Vector3)m_From, (Vector3)m_To, e);
                if (m_Local)
                    transform.localEulerAngles = angles;
                else
                    transform.eulerAngles = angles;
                break;
            case "valueto":
                // "onupdate" is sent only for ValueTo here; iTween sends it every frame for every
                // kind of tween.
                Call("onupdate", Value(e), true);
                break;
            case "shakeposition":
                Vector3 amount = (Vector3)m_To * (1f - t);
                Vector3 offset = t >= 1f ? Vector3.zero : new Vector3(UnityEngine.Random.Range(-amount.x, amount.x),
                    UnityEngine.Random.Range(-amount.y, amount.y), UnityEngine.Random.Range(-amount.z, amount.z));
                SetPosition((Vector3)m_From + offset);
                break;
        }
    }

    void SetPosition(Vector3 position)
    {
        if (m_Local)
            transform.localPosition = position;
        else
            transform.position = position;
    }

    /// <summary>
    /// A Rect "from" or "to" reaches Convert.ToSingle and throws, whereas iTween's ValueTo also
    /// tweens Rect values.
    /// </summary>
    static object Numeric(object value)
    {
        if (value is Vector3 || value is Vector2 || value is Color)
            return value;
        return Convert.ToSingle(value);
    }

    object Value(float e)
    {
        if (m_From is Vector3)
            return Vector3.Lerp((Vector3)m_From, (Vector3)m_To, e);
        if (m_From is Vector2)
            return Vector2.Lerp((Vector2)m_From, (Vector2)m_To, e);
        if (m_From is Color)
            return Color.Lerp((Color)m_From, (Color)m_To, e);
        return (float)m_From + ((float)m_To - (float)m_From) * e;
    }

    /// <summary>
    /// "onstartparams" and "oncompleteparams" are never read, so those callbacks get no argument
    /// here, unlike iTween, which passes them on.
    /// </summary>
    void Call(string callback, object value, bool withValue)
    {
        var method = m_Args[callback] as string;
        if (string.IsNullOrEmpty(method))
            return;
        GameObject receiver = m_Args[callback + "target"] as GameObject ?? gameObject;
        if (receiver == null)
            return;
        if (withValue)
            receiver.SendMessage(method, value, SendMessageOptions.DontRequireReceiver);
        else
            receiver.SendMessage(method, SendMessageOptions.DontRequireReceiver);
    }

    static float Ease(EaseType type, float t)
    {
        switch (type)
        {
            case EaseType.easeOutQuad:
                return 1f - (1f - t) * (1f - t);
            case EaseType.easeInOutQuad:
                return t < 0.5f ? 2f * t * t : 1f - 2f * (1f - t) * (1f - t);
            case EaseType.easeInOutCubic:
                return t < 0.5f ? 4f * t * t * t : 1f - 4f * (1f - t) * (1f - t) * (1f - t);
            case EaseType.easeInOutQuart:
                return t < 0.5f ? 8f * t * t * t * t : 1f - 8f * (1f - t) * (1f - t) * (1f - t) * (1f - t);
            case EaseType.easeInOutSine:
                return 0.5f - 0.5f * Mathf.Cos(Mathf.PI * t);
            case EaseType.easeInOutExpo:
                if (t <= 0f || t >= 1f)
                    return t;
                return t < 0.5f ? 0.5f * (float)Math.Pow(2f, 20f * t - 10f) : 1f - 0.5f * (float)Math.Pow(2f, 10f - 20f * t);
            default:
                return t;
        }
    }
}
