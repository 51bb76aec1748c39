/*
 * Smooths camera values toward a goal over time with Unity's SmoothDamp. It covers a float, an
 * angle in degrees, a Vector2, and a Vector3 whose x/z can be kept inside a rectangle that may be
 * rotated. Callers place a start value with SetCurrent, move the goal with SetTarget or AddTarget,
 * and pick the smoothing time from a DampSpeed preset or a custom float. UpdateValue must then be
 * called once per frame with the elapsed time, and GetValue reads the result. The shared base
 * holds the smoothing time, the chosen option and the SmoothDamp velocity, and zeroes that
 * velocity when the option changes.
 */
using UnityEngine;

/// <summary>
/// カメラ部用の値ダンプベースクラス
/// </summary>
public abstract class CameraDampBase
{
    /// <summary> 動的スピード遷移 </summary>
    public enum DampSpeed
    {
        Slow,               //!< 遅い
        Medium,             //!< 中速度
        MediumFast,         //!< 少し速い
        Fast,               //!< とても速い
        /// <summary>
        /// Passing Custom to the DampSpeed overload of SetSmoothOption falls through to the fast
        /// time. Only the float overload stores a direct time and marks this option.
        /// </summary>
        Custom              //!< 値を直接指定
    }


    /// <summary>
    /// 有効な値であるかどうか
    /// </summary>
    protected bool m_active = false;

    /// <summary>
    /// Velocity state passed by ref to SmoothDamp from frame to frame. The Vector3 serves
    /// CameraDampVector3, and the float serves the float and angle dampers. CameraDampVector2 hides
    /// the Vector3 with its own Vector2 field.
    /// </summary>
    protected Vector3 m_velocityVector = Vector3.zero;
    protected float m_velocity = 0.0f;
    /// <summary>
    /// Smoothing times in seconds for each preset. SmoothDamp takes roughly this long to reach the
    /// target, so the smallest value (0.05) is the fastest.
    /// </summary>
    protected float m_fast = 0.05f;
    protected float m_slow = 2.0f;
    protected float m_medium = 0.5f;
    protected float m_mediumFast = 0.1f;
    /// <summary>
    /// Time currently handed to SmoothDamp. It starts equal to the Slow preset to match the initial
    /// Slow option.
    /// </summary>
    protected float m_smoothTime = 2.0f;
    protected DampSpeed m_smoothOption = DampSpeed.Slow;


    /// <summary>
    /// 値を進める
    /// </summary>
    /// <param name="inDeltaTime">時間</param>
    /// <returns></returns>
    public abstract bool UpdateValue(float inDeltaTime);


    /// <summary>
    /// FAST動的速度
    /// </summary>
    public float FastTime
    {
        get
        {
            return m_fast;
        }
        set
        {
            m_fast = value;
        }
    }

    /// <summary>
    /// SLOW動的速度
    /// </summary>
    public float SlowTime
    {
        get
        {
            return m_slow;
        }
        set
        {
            m_slow = value;
        }
    }

    /// <summary>
    /// Medium遷移速度
    /// </summary>
    public float MediumTime
    {
        get
        {
            return m_medium;
        }
        set
        {
            m_medium = value;
        }
    }

    /// <summary>
    /// MediumFast動的速度
    /// </summary>
    public float MediumFastTime
    {
        get
        {
            return m_mediumFast;
        }
        set
        {
            m_mediumFast = value;
        }
    }
    /// <summary>
    /// 遷移に使用される尺度を設定
    /// </summary>
    /// <param name="inSmoothOption"></param>
    protected virtual void SetSmoothOption(DampSpeed inSmoothOption)
    {
        // Asking for the option already in use returns here, so velocity carries over and a target
        // changed every frame at the same speed keeps moving without a restart. The preset time is
        // not re-read, so a preset property changed afterwards only takes effect after switching
        // to another option.
        if (inSmoothOption == m_smoothOption)
        {
            return;
        }

        if (inSmoothOption == DampSpeed.Slow)
        {
            m_smoothTime = m_slow;
        }
        else if (inSmoothOption == DampSpeed.Medium)
        {
            m_smoothTime = m_medium;
        }
        else if (inSmoothOption == DampSpeed.MediumFast)
        {
            m_smoothTime = m_mediumFast;
        }
        else
        {
            // Both Fast and Custom land here and use the fast time.
            m_smoothTime = m_fast;
        }

        // Velocity built up under the previous time is cleared, so motion under the new time
        // starts from rest.
        m_velocity = 0.0f;
        m_velocityVector = Vector3.zero;

        m_smoothOption = inSmoothOption;
    }

    /// <summary>
    /// 滑らかに値を更新させる
    /// </summary>
    /// <param name="smoothTime">任意の時間尺度</param>
    protected virtual void SetSmoothOption(float smoothTime)
    {
        // Custom with an unchanged time does nothing and keeps the velocity. Every other case
        // stores the time, resets velocity and switches to Custom. For example, Slow at 2.0 called
        // with 2.0 still resets velocity and becomes Custom.
        if ((m_smoothOption == DampSpeed.Custom) &&
            (smoothTime == m_smoothTime))
        {
            return;
        }

        m_smoothTime = smoothTime;

        m_velocity = 0.0f;
        m_velocityVector = Vector3.zero;

        m_smoothOption = DampSpeed.Custom;
    }
}

/// <summary>
/// カメラ用のFloatの値をダンプ
/// </summary>
public class CameraDampFloat : CameraDampBase
{
    private float m_target = 0.0f;
    private float m_current = 0.0f;
    /// <summary>
    /// Closeness threshold. SetTarget only starts movement when the gap exceeds it, and UpdateValue
    /// stops once the gap falls below it.
    /// </summary>
    private float m_minus = 0.1f;
    /// <summary>
    /// Hold countdown set to 0.1 when the value settles. IsActive stays true until it runs out.
    /// </summary>
    private float m_stopTime = 0.0f;
    /// <summary>
    /// Limits apply only while m_noCheckBias is false. It starts true, so nothing is clamped until
    /// SetLimits is called.
    /// </summary>
    private float m_biasMin = 0.0f;
    private float m_biasMax = 0.0f;
    private bool m_noCheckBias = true;

    /// <summary>
    /// デフォルトコンストラクタ
    /// </summary>
    /// <param name="deltaMin">最低スピード</param>
    public CameraDampFloat(float deltaMin = 0.1f)
    {
        m_minus = deltaMin;
    }

    /// <summary>
    /// 有効な値であるかどうか
    /// </summary>
    public bool IsActive
    {
        get
        {
            // True while smoothing and also during the short hold after settling. The hold only
            // counts down inside UpdateValue calls.
            return m_active || m_stopTime > Mathf.Epsilon;
        }
    }

    /// <summary>
    /// リミットを無視するかどうか
    /// </summary>
    public bool IgnoreLimits
    {
        get
        {
            return m_noCheckBias;
        }
        set
        {
            m_noCheckBias = value;
        }
    }

    /// <summary>
    /// リミットを設定
    /// </summary>
    /// <param name="inMin"></param>
    /// <param name="inMax"></param>
    public void SetLimits(float inMin, float inMax)
    {
        // Turns clamping on and pulls the stored target into range, so a target of 50 with limits
        // 10–30 becomes 30. The current value is not clamped, and the damper is marked active so
        // the next UpdateValue moves toward the clamped target.
        m_noCheckBias = false;
        m_biasMin = inMin;
        m_biasMax = inMax;
        m_target = Mathf.Clamp(m_target, m_biasMin, m_biasMax);
        m_active = true;
    }

    /// <summary>
    /// 値を割り当てる
    /// </summary>
    /// <param name="inValue"></param>
    public void SetCurrent(float inValue)
    {
        // Places the value at once, target included, and stops any motion. It is clamped only when
        // limits are on.
        if (!m_noCheckBias)
        {
            inValue = Mathf.Clamp(inValue, m_biasMin, m_biasMax);
        }
        m_current = inValue;
        m_target = inValue;
        m_active = false;
    }

    /// <summary>
    /// リミット内(minとmax)の値を返す
    /// </summary>
    /// <returns></returns>
    public float GetTarget()
    {
        return m_target;
    }

    /// <summary>
    /// 値を設定
    /// </summary>
    /// <param name="inValue"></param>
    /// <param name="inSmoothOption"></param>
    public void SetTarget(float inValue, DampSpeed inSmoothOption)
    {
        if (m_noCheckBias)
        {
            // Without limits the target still has a floor of 0.5, so SetTarget(0.2, …) stores 0.5.
            m_target = Mathf.Clamp(inValue, 0.5f, float.MaxValue);
        }
        else
        {
            m_target = Mathf.Clamp(inValue, m_biasMin, m_biasMax);
        }

        // A change within m_minus does not start movement on its own. The new target is still
        // stored, and an already active damper keeps heading toward it.
        if (Mathf.Abs(m_current - m_target) > m_minus)
        {
            m_active = true;
        }

        SetSmoothOption(inSmoothOption);
    }

    /// <summary>
    /// 現在値に指定された分を足す
    /// </summary>
    /// <param name="inValue"></param>
    /// <param name="inSmoothOption"></param>
    public void AddTarget(float inValue, DampSpeed inSmoothOption)
    {
        // Adds to the stored target, not to the current value. Unlike SetTarget it has no 0.5
        // floor without limits, and it always sets active whatever the size of the step.
        if (m_noCheckBias)
        {
            m_target = m_target + inValue;
        }
        else
        {
            m_target = Mathf.Clamp(m_target + inValue, m_biasMin, m_biasMax);
        }

        m_active = true;
        SetSmoothOption(inSmoothOption);
    }

    /// <summary>
    /// m_valueを進める
    /// </summary>
    /// <param name="inDeltaTime">時間</param>
    /// <returns></returns>
    public override bool UpdateValue(float inDeltaTime)
    {
        // Snapshot taken before stepping, so the call that settles the value still returns true
        // and the following call returns false.
        bool valActive = m_active;

        // The hold countdown runs even while inactive and stops at zero. With 0.016 s frames, 0.1
        // lasts 7 calls.
        if (m_stopTime > 0.0f)
        {
            m_stopTime -= inDeltaTime;
            if (m_stopTime <= 0.0f)
            {
                m_stopTime = 0.0f;
            }
        }

        if (m_active == true)
        {
            // Unlimited maximum speed. m_velocity persists across calls through the ref.
            m_current = Mathf.SmoothDamp(m_current, m_target, ref m_velocity,
                                         m_smoothTime, float.PositiveInfinity, inDeltaTime);
            // On settling, m_current stays where SmoothDamp left it, within m_minus of the target,
            // instead of snapping onto it.
            if (Mathf.Abs(m_current - m_target) < m_minus)
            {
                m_stopTime = 0.1f; /// 適当な時間
                m_active = false;
            }
        }

        return valActive;
    }

    /// <summary>
    /// 今選ばれている値を返す
    /// </summary>
    /// <returns></returns>
    public float GetValue()
    {
        return m_current;
    }

    /// <summary>
    /// 今選ばれている値がリミット内でどれくらいの割合にあるのか
    /// </summary>
    /// <returns>0.0-1.0</returns>
    public float GetRatio()
    {
        // Position of the current value between the limits. With limits 10 and 30 and current 15
        // this gives (15-10)/20 = 0.25. It is not clamped, so it leaves 0–1 when current lies
        // beyond the limits.
        return (m_current - m_biasMin) / (m_biasMax - m_biasMin);
    }

    /// <summary>
    /// 今選ばれている値がリミット内でどれくらいの割合にあるのか
    /// </summary>
    /// <returns></returns>
    public float GetTargetRatio()
    {
        // Same formula for the target. The target is clamped whenever limits are on, so the result
        // then stays within 0–1.
        return (m_target - m_biasMin) / (m_biasMax - m_biasMin);
    }
}

/// <summary>
/// カメラ用のfloat角度の値をダンプ
/// </summary>
public class CameraDampRotation : CameraDampBase
{
    /// <summary>
    /// Angles in degrees, kept in [0, 360) by TrimValue.
    /// </summary>
    private float m_target = 0.0f;
    private float m_current = 0.0f;

    /// <summary>
    /// デフォルトコンストラクタ
    /// </summary>
    public CameraDampRotation()
    {
    }

    /// <summary>
    /// 有効な値であるかどうか
    /// </summary>
    public bool IsActive
    {
        get
        {
            // No hold period here, unlike the float damper.
            return m_active;
        }
    }

    /// <summary>
    /// 値を割り当てる
    /// </summary>
    /// <param name="inValue"></param>
    public void SetCurrent(float inValue)
    {
        m_current = inValue;
        m_target = inValue;
        m_active = false;
    }

    /// <summary>
    /// リミット内(minとmax)の値を返す
    /// </summary>
    /// <returns></returns>
    public float GetTarget()
    {
        return m_target;
    }

    /// <summary>
    /// 値を設定
    /// </summary>
    /// <param name="inValue"></param>
    /// <param name="inSmoothOption"></param>
    public void SetTarget(float inValue, DampSpeed inSmoothOption)
    {
        m_target = inValue;
        // The target is wrapped, so SetTarget(-30) stores 330 and AddTarget of 20 onto 350 gives
        // 10.
        m_target = TrimValue(m_target);
        m_active = true;
        SetSmoothOption(inSmoothOption);
    }

    /// <summary>
    /// 現在値に指定された分を足す
    /// </summary>
    /// <param name="inValue"></param>
    /// <param name="inSmoothOption"></param>
    public void AddTarget(float inValue, DampSpeed inSmoothOption)
    {
        m_target += inValue;
        m_target = TrimValue(m_target);
        m_active = true;
        SetSmoothOption(inSmoothOption);
    }

    /// <summary>
    /// 角度の補正値を進める
    /// </summary>
    /// <param name="inDeltaTime">時間</param>
    /// <returns></returns>
    public override bool UpdateValue(float inDeltaTime)
    {
        bool valActive = m_active;

        if (m_active == true)
        {
            float now = m_current;
            float delta = m_target - now;
            float absDelta = Mathf.Abs(delta);

            // A gap of 0.1 degree or less snaps straight to the target.
            if (absDelta > 0.1f)
            {
                // When the gap is over half a turn, the start point is shifted by a full turn so
                // SmoothDamp travels the short way across 0/360. Example: current 350, target 10,
                // delta -340; the start becomes -10 and damping rises through 0 toward 10.
                if (absDelta > 180.0f)
                {
                    if (delta < 0.0f)
                    {
                        now -= 360.0f;
                    }
                    else
                    {
                        now += 360.0f;
                    }
                }

                m_current = Mathf.SmoothDamp(now, m_target, ref m_velocity,
                                                m_smoothTime, float.PositiveInfinity, inDeltaTime);

                // The damped result is wrapped back into [0, 360), so -5 becomes 355.
                m_current = TrimValue(m_current);
            }
            else
            {
                m_current = m_target;
            }

            // Stops once within 0.1 degree, with no hold time afterwards.
            if (Mathf.Abs(m_current - m_target) < 0.1f)
            {
                m_active = false;
            }
        }

        return valActive;
    }

    /// <summary>
    /// 今選ばれている値を返す
    /// </summary>
    /// <returns></returns>
    public float GetValue()
    {
        return m_current;
    }

    /// <summary>
    /// Adds or subtracts whole turns until the value is in range, e.g. 725 → 365 → 5.
    /// </summary>
    private float TrimValue(float inValue)
    {
        while (inValue < 0.0f)
        {
            inValue = inValue + 360.0f;
        }
        while (inValue >= 360.0f)
        {
            inValue = inValue - 360.0f;
        }

        return inValue;
    }

}

/// <summary>
/// カメラ用のVector2の値をダンプ
/// </summary>
public class CameraDampVector2 : CameraDampBase
{
    private Vector2 m_target = Vector2.zero;
    private Vector2 m_current = Vector2.zero;
    /// <summary>
    /// Hides the base Vector3 velocity. Vector2.SmoothDamp uses this field, so the overrides below
    /// must clear it themselves, because the base methods only clear the hidden Vector3.
    /// </summary>
    private new Vector2 m_velocityVector = Vector2.zero;

    /// <summary>
    /// An axis with zero width or height is not clamped, so the default empty rect leaves both axes
    /// free.
    /// </summary>
    private Rect m_limit = new Rect(0, 0, 0, 0);
    /// <summary>
    /// Passed to SmoothDamp as its maximum speed in units per second; infinite by default.
    /// </summary>
    private float m_maxSpeed = Mathf.Infinity;

    /// <summary>
    /// デフォルトコンストラクタ
    /// </summary>
    public CameraDampVector2()
    {
    }

    /// <summary>
    /// リミットを設定
    /// </summary>
    /// <param name="inRect"></param>
    public void SetLimit(Rect inRect)
    {
        m_limit = inRect;
    }

    /// <summary>
    /// MAXのスピードを指定
    /// </summary>
    public float MaxSpeed
    {
        get
        {
            return m_maxSpeed;
        }
        set
        {
            m_maxSpeed = value;
        }
    }

    /// <summary>
    /// リミットを返す
    /// </summary>
    /// <returns></returns>
    public Rect GetLimit()
    {
        return m_limit;
    }

    /// <summary>
    /// 値を割り当てる
    /// </summary>
    /// <param name="inValue"></param>
    public void SetCurrent(Vector2 inValue)
    {
        m_current = inValue;
        m_target = inValue;
        m_active = false;
    }

    /// <summary>
    /// リミット内(minとmax)の値を返す
    /// </summary>
    /// <returns></returns>
    public Vector2 GetTarget()
    {
        return m_target;
    }

    /// <summary>
    /// 値を設定 定義済み速度選択
    /// </summary>
    /// <param name="inValue"></param>
    /// <param name="inSmoothOption"></param>
    public void SetTarget(Vector2 inValue, DampSpeed inSmoothOption)
    {
        m_target = inValue;
        // Only the target is clamped to the limit; the current value is left as is.
        TrimValue();
        m_active = true;
        SetSmoothOption(inSmoothOption);
    }

    /// <summary>
    /// 値を設定 特別な速度を設定
    /// </summary>
    /// <param name="inValue"></param>
    /// <param name="smoothTime"></param>
    public void SetTarget(Vector2 inValue, float smoothTime)
    {
        m_target = inValue;
        TrimValue();
        m_active = true;
        SetSmoothOption(smoothTime);
    }

    /// <summary>
    /// 現在値に指定された分を足す 速度定義済み
    /// </summary>
    /// <param name="inValue"></param>
    /// <param name="inSmoothOption"></param>
    public void AddTarget(Vector2 inValue, DampSpeed inSmoothOption)
    {
        m_target += inValue;
        TrimValue();
        m_active = true;
        SetSmoothOption(inSmoothOption);
    }

    /// <summary>
    /// 現在値に指定された分を足す 速度を指定
    /// </summary>
    /// <param name="inValue"></param>
    /// <param name="smoothTime"></param>
    public void AddTarget(Vector2 inValue, float smoothTime)
    {
        m_target += inValue;
        TrimValue();
        m_active = true;
        SetSmoothOption(smoothTime);
    }

    protected override void SetSmoothOption(DampSpeed inSmoothOption)
    {
        // Uses the reverse of the base early-return test, so this velocity is cleared exactly when
        // the base resets its own.
        if (inSmoothOption != m_smoothOption)
        {
            m_velocityVector = Vector2.zero;
        }
        base.SetSmoothOption(inSmoothOption);
    }

    protected override void SetSmoothOption(float smoothTime)
    {
        // Mirrors the base float check: only Custom with the same time keeps the velocity.
        if ((m_smoothOption != DampSpeed.Custom) ||
            (smoothTime != m_smoothTime))
        {
            m_velocityVector = Vector2.zero;
        }
        base.SetSmoothOption(smoothTime);
    }

    /// <summary>
    /// m_valueを進める
    /// </summary>
    /// <param name="inDeltaTime"> 時間</param>
    /// <returns></returns>
    public override bool UpdateValue(float inDeltaTime)
    {
        bool valActive = m_active;

        if (m_active == true)
        {
            m_current = Vector2.SmoothDamp(m_current, m_target, ref m_velocityVector,
                                           m_smoothTime, m_maxSpeed, inDeltaTime);
            // Stops within 0.01 units (0.0001 squared) without snapping to the target.
            if ((m_current - m_target).sqrMagnitude < 0.0001f)
            {
                m_active = false;
            }
         }

        return valActive;
    }

    /// <summary>
    /// 今選ばれている値を返す
    /// </summary>
    /// <returns></returns>
    public Vector2 GetValue()
    {
        return m_current;
    }

    private void TrimValue()
    {
        // Each axis is clamped only when the rect has a positive extent on it.
        if (m_limit.width > 0)
        {
            m_target.x = Mathf.Clamp(m_target.x, m_limit.xMin, m_limit.xMax);
        }

        if (m_limit.height > 0)
        {
            m_target.y = Mathf.Clamp(m_target.y, m_limit.yMin, m_limit.yMax);
        }
    }
}

/// <summary>
/// カメラ用のVector3の値をダンプ
/// </summary>
public class CameraDampVector3 : CameraDampBase
{
    private Vector3 m_target = Vector3.zero;
    private Vector3 m_current = Vector3.zero;

    /// <summary>
    /// The rect's x maps to world x and its y to world z. The vector's y is never clamped.
    /// </summary>
    private Rect m_limit = new Rect(0, 0, 0, 0);
    /// <summary>
    /// Rotation in degrees of the limit rect about its own center in the x/z plane. Exactly zero
    /// clamps along the world axes directly.
    /// </summary>
    private float m_angle = 0;

    /// <summary>
    /// デフォルトコンストラクタ
    /// </summary>
    public CameraDampVector3()
    {
    }

    public void SetAngle(float value)
    {
        m_angle = value;
    }

    /// <summary>
    /// リミットを設定
    /// </summary>
    /// <param name="inRect"></param>
    public void SetLimit(Rect inRect)
    {
        m_limit = inRect;
    }

    /// <summary>
    /// リミットを返す
    /// </summary>
    /// <returns></returns>
    public Rect GetLimit()
    {
        return m_limit;
    }

    /// <summary>
    /// 値を割り当てる
    /// </summary>
    /// <param name="inValue"></param>
    public void SetCurrent(Vector3 inValue)
    {
        m_current = inValue;
        m_target = inValue;
        m_active = false;
    }

    /// <summary>
    /// リミット内(minとmax)の値を返す
    /// </summary>
    /// <returns></returns>
    public Vector3 GetTarget()
    {
        return m_target;
    }

    /// <summary>
    /// 値を設定
    /// </summary>
    /// <param name="inValue"></param>
    /// <param name="inSmoothOption"></param>
    public void SetTarget(Vector3 inValue, DampSpeed inSmoothOption)
    {
        m_target = inValue;
        TrimValue();
        m_active = true;
        SetSmoothOption(inSmoothOption);
    }

    /// <summary>
    /// 値を設定
    /// </summary>
    /// <param name="inValue"></param>
    /// <param name="smoothTime"></param>
    public void SetTarget(Vector3 inValue, float smoothTime)
    {
        m_target = inValue;
        TrimValue();
        m_active = true;
        SetSmoothOption(smoothTime);
    }

    /// <summary>
    /// 現在値に指定された分を足す
    /// </summary>
    /// <param name="inValue"></param>
    /// <param name="inSmoothOption"></param>
    public void AddTarget(Vector3 inValue, DampSpeed inSmoothOption)
    {
        m_target += inValue;
        TrimValue();
        m_active = true;
        SetSmoothOption(inSmoothOption);
    }

    /// <summary>
    /// 現在値に指定された分を足す
    /// </summary>
    /// <param name="inValue"></param>
    /// <param name="smoothTime"></param>
    public void AddTarget(Vector3 inValue, float smoothTime)
    {
        m_target += inValue;
        TrimValue();
        m_active = true;
        SetSmoothOption(smoothTime);
    }

    /// <summary>
    /// m_valueを進める
    /// </summary>
    /// <param name="inDeltaTime">時間</param>
    /// <returns></returns>
    public override bool UpdateValue(float inDeltaTime)
    {
        bool valActive = m_active;
 
        if (m_active == true)
        {
            // Uses the base Vector3 velocity with no speed cap.
            m_current = Vector3.SmoothDamp(m_current, m_target, ref m_velocityVector,
                                           m_smoothTime, Mathf.Infinity, inDeltaTime);
            // Settles within about 0.1 units (0.01 squared).
            if ((m_current - m_target).sqrMagnitude < 0.01f)
            {
                m_active = false;
            }
        }

        return valActive;
    }

    /// <summary>
    /// 今選ばれている値を返す
    /// </summary>
    /// <returns></returns>
    public Vector3 GetValue()
    {
        return m_current;
    }

    private void TrimValue()
    {

        if (m_angle == 0.0f)
        {
            if (m_limit.width > 0)
            {
                m_target.x = Mathf.Clamp(m_target.x, m_limit.xMin, m_limit.xMax);
            }

            if (m_limit.height > 0)
            {
                m_target.z = Mathf.Clamp(m_target.z, m_limit.yMin, m_limit.yMax);
            }
        }
        else
        {
            // With a non-zero angle, target x/z is rotated into the rect's frame about its center,
            // clamped there, and rotated back. The limit thus acts as a rotated rectangle, and y
            // is untouched.
            Vector2 rotatePos = RotatePoint(m_target.x, m_target.z, true);
            if (m_limit.width > 0)
            {
                rotatePos.x = Mathf.Clamp(rotatePos.x, m_limit.xMin, m_limit.xMax);
            }

            if (m_limit.height > 0)
            {
                rotatePos.y = Mathf.Clamp(rotatePos.y, m_limit.yMin, m_limit.yMax);
            }

            rotatePos = RotatePoint(rotatePos.x, rotatePos.y, false);
            m_target.x = rotatePos.x;
            m_target.z = rotatePos.y;
        }
    }

    /// <summary>
    /// 位置が横軸的に進めてあるかどうか
    /// </summary>
    /// <returns></returns>
    public float GetBoundaryRotationRate()
    {
        // Distance in the rect's frame from the corner (xMin, yMin) to the target, divided by the
        // rect diagonal. Example: rect (0,0,3,4) and target (3,4) give sqrt(25/25) = 1.
        Vector2 targetValue = new Vector2(m_target.x, m_target.z);
        if (m_angle != 0.0f)
        {
            targetValue = RotatePoint(m_target.x, m_target.z, true);
        }

        float dx = targetValue.x - m_limit.x;
        float dy = targetValue.y - m_limit.y;

        float maxSize = m_limit.width * m_limit.width + m_limit.height * m_limit.height;

        return Mathf.Sqrt((dx * dx + dy * dy) / maxSize);
    }

    /// <summary>
    /// 位置が最大距離まで進めてあるかどうか
    /// </summary>
    /// <returns></returns>
    public float GetBoundaryDistanceRate()
    {
        Vector2 targetValue = new Vector2(m_target.x, m_target.z);
        if (m_angle != 0.0f)
        {
            targetValue = RotatePoint(m_target.x, m_target.z, true);
        }

        // Same measure taken from the corner (xMax, yMin). With rect (0,0,3,4) and target (0,4):
        // dx -3, dy 4, result 1.
        float dx = targetValue.x - (m_limit.x + m_limit.width);
        float dy = targetValue.y - m_limit.y;

        float maxSize = m_limit.width * m_limit.width + m_limit.height * m_limit.height;

        return Mathf.Sqrt((dx * dx + dy * dy) / maxSize);
    }

    /// <summary>
    /// 設定された角度ベースに画面の角度を回す
    /// </summary>
    /// <param name="sourceX">対象の値</param>
    /// <param name="sourceY">対象の値</param>
    /// <param name="clockWise">回す方向判定</param>
    /// <returns></returns>
    private Vector2 RotatePoint(float sourceX, float sourceY, bool clockWise)
    {
        // True applies the matrix [cos −sin; sin cos] about the rect center, and false applies its
        // transpose, the inverse, so the pair round-trips. With angle 90 and center at the origin,
        // (1,0) goes to (0,1) and back.
        Vector2 newVetor = new Vector2(m_limit.center.x, m_limit.center.y);
        sourceX -= m_limit.center.x;
        sourceY -= m_limit.center.y;
        float angle = m_angle * Mathf.Deg2Rad;

        if (clockWise)
        {
            newVetor.x += (Mathf.Cos(angle) * sourceX - Mathf.Sin(angle) * sourceY);
            newVetor.y += (Mathf.Sin(angle) * sourceX + Mathf.Cos(angle) * sourceY);
        }
        else
        {
            newVetor.x += Mathf.Cos(angle) * sourceX + Mathf.Sin(angle) * sourceY;
            newVetor.y += -Mathf.Sin(angle) * sourceX + Mathf.Cos(angle) * sourceY;
        }

        return newVetor;
    }
}
