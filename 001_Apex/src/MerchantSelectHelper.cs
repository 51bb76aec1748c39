/*
 * Drives one merchant airship in the city: tapping it opens its store. InitPath registers this
 * object as the implementation for path airShipPathId. Park and FlyIn raise the visual events when
 * the object is active, and otherwise store a flag that Update retries once the object runs again.
 * Update also counts down the leave time and calls StoreMgr.MerchantLeave at zero. Disabling the
 * object destroys it, including when FlyAway ends.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class MerchantSelectHelper : MonoBehaviour, ICityEventVisualInstance, IDisableObfuscation
{
    public string shopName = string.Empty;

	public string airShipPathId = string.Empty;

    void OnSelectionChanged(bool selected)
    {
        if (selected)
        {            
            StoreMgr.Instance.OpenStore(shopName, "tap_building");
        }
    }

    public void InitPath()
    {        
        CityEventVisualMgr.Instance.SetImplement(airShipPathId, this);
        CityEventVisualMgr.Instance.SendMessageTo(airShipPathId, "SetObj", gameObject);     
    }

    bool m_enableToPark;
    /// <summary>
    /// Parks at once when active; otherwise it sets m_enableToPark so that Update retries.
    /// </summary>
    public void Park()
    {
        // 如果游戏已在运行，则直接启动动画
        //    否则， 先忽略，等到脚本被重新启用
        //           再启动动画
        if (gameObject.activeInHierarchy)
        {
            StartCoroutine(InitPark());
            m_enableToPark = false;
        }
        else
        {
            m_enableToPark = true;
        }
    }

    /// <summary>
    /// Raises the notify event after the current frame ends, passing the localized text.
    /// </summary>
    IEnumerator InitPark()
    {
        yield return new WaitForEndOfFrame();
        onEventVisualNotify(UIUtility.GetLocal("100499"));
    }

    bool m_enableToFlyIn;
    public void FlyIn()
    {
        // 如果游戏已在运行，则直接启动动画
        //    否则， 先忽略，等到脚本被重新启用
        //           再启动动画
        if (gameObject.activeInHierarchy)
        {
            StartCoroutine(InitFlyIn());
            m_enableToFlyIn = false;
        }
        else
        {
            m_enableToFlyIn = true;
        }
    }

    IEnumerator InitFlyIn()
    {
        yield return new WaitForEndOfFrame();
        onEventVisualBegin(null);
    }

    // 添加唤醒码
    private void Update()
    {
        // Counts down only while positive. For example, 5 seconds at 60 frames per second reaches
        // zero after about 300 frames, then clamps to 0 so MerchantLeave fires once.
        if (m_leaveTime > 0f)
        {
            m_leaveTime -= Time.deltaTime;

            if (m_leaveTime <= 0f)
            {
                m_leaveTime = 0f;
                StoreMgr.Instance.MerchantLeave(shopName);
            }
        }

        if (m_enableToFlyIn) FlyIn();

        if (m_enableToPark) Park();
    }

    private float m_leaveTime;
    public float LeaveTime { get { return m_leaveTime; } set { m_leaveTime = value; } }

    public void FlyAway()
    {        
        onEventVisualEnd(OnFlyAwayEnd);
    }

    private void OnFlyAwayEnd()
    {
        NGUITools.SetActive(gameObject, false);
    }

    //Should object be stealed somewhere, destroy it.
    void OnDisable()
    {
        // 消除可能的 父物体销毁时引发的 空引用异常
        Destroy(gameObject);
    }

    public event Action<System.Action> onEventVisualBegin = (a) => { };

    public event Action<System.Action> onEventVisualEnd = (a) => { };

    public event Action<string> onEventVisualNotify = (a) => { };
}
