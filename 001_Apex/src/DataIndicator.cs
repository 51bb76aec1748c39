/*
 * Abstract base for a label that shows a number supplied by a subclass: every frame it polls
 * GetData, and when the value differs from the one last shown, or on the forced first update in
 * Start, it stores the value and writes GetString into the child label. Non-negative values also
 * play a pulse: the label scales up and tints over half of changingTime, green when rising and red
 * when falling, then ChangingTime eases it back to its original scale and colour over the other
 * half.
 */
using System;
using UnityEngine;

public abstract class DataIndicator : MonoBehaviour
{
    private UILabel m_label;
    private Vector3 m_originalScale;
    private Color m_originalColor;
    public Color increasingColor = Color.green;
    public Color decreasingColor = Color.red;
    public float changingScale = 1.5f;
    public float changingTime = 0.5f;

    /// <summary>
    /// Starting at Int32.MinValue makes the forced first update count as a rise, since any data is
    /// at least this value.
    /// </summary>
    private int m_currentVal = Int32.MinValue;
    public int CurrentVal
    {
        get
        {
            return m_currentVal;
        }
    }
    
    public abstract int GetData();
    public abstract string GetString();
    
    private void Awake()
    {        
        // Requires a child named "text" with a UILabel; its starting scale and colour are the
        // targets the pulse returns to.
        m_label = transform.Find("text").GetComponent<UILabel>();
        m_originalScale = m_label.transform.localScale;
        m_originalColor = m_label.color;
    }
    
    
    private void Start()
    {
        // First call force update.
        UpdateData(true);
    }
    
    private void Update()
    {
        // From then on only update when necessary.
        UpdateData(false);
    }
    
    private void UpdateData(bool force)
    {        
        // Now check if update is really necessary.         
        int data = GetData();                
        
        //通过ForceUpdate覆盖确认的能否更新状态
        bool shouldUpdate = true;
        bool m_currentValchangedToBigger = false;
        if (force == false && m_currentVal == data)
        {
            shouldUpdate = false;
        }
        else
        {
            // A forced update with an unchanged value also counts as a rise, because equality
            // falls on the <= side.
            m_currentValchangedToBigger = m_currentVal <= data;
        }
        
        if (!shouldUpdate)
            return;
                
        //因为使用CurrentValue是需要使用现实的值进行提供，而非与上一帧的值对比
        m_currentVal = data;
        
        if (m_currentVal >= 0)
        {            
            m_label.text = GetString();
            // With the defaults 0.5 and 1.5, each half lasts 0.25 seconds and the label grows to
            // 1.5 times its original scale.
            float halfTime = changingTime / 2;
            TweenScale scaleTween = TweenScale.Begin(m_label.gameObject, halfTime, m_originalScale * changingScale);
            scaleTween.method = UITweener.Method.EaseOut;
            EventDelegate.Add(scaleTween.onFinished,ChangingTime);
            
            TweenColor colorTween;
            
            if (m_currentValchangedToBigger)
            {
                colorTween = TweenColor.Begin(m_label.gameObject, halfTime, increasingColor);
            }
            else
            {
                colorTween = TweenColor.Begin(m_label.gameObject, halfTime, decreasingColor);
            }
            
            colorTween.method = UITweener.Method.EaseOut;
        }
        else
        {
            m_label.text = GetString();
        }
    }
    
    private void ChangingTime()
    { 
        float halfTime = changingTime / 2;
        TweenScale scaleTween = TweenScale.Begin(m_label.gameObject, halfTime, m_originalScale);
        scaleTween.method = UITweener.Method.EaseIn;
        
        TweenColor colorTween = TweenColor.Begin(m_label.gameObject, halfTime, m_originalColor);
        colorTween.method = UITweener.Method.EaseIn;
    }
}
