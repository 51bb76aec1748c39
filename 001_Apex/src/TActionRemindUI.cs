/*
 * Points the player at a UI element named in the "UI Type" column, after
 * TutorialUtility.RebuildFormat rebuilds the name. Each update looks the element up in ButtonMgr.
 * Once it exists with a collider, which must also be enabled when that option is set, it draws a
 * full-screen framework highlight around the element's bounds or an arrow anchored to it, then
 * completes. Indicators go into a static list shared by all instances, so they remain after
 * completion until a later instance with an empty UI name runs or an Abort clears them.
 */
using UnityEngine;
using System.Collections.Generic;

public class TActionRemindUI : TutorialAction
{
    string m_ui;
    bool m_isColliderEnable;
    float m_extraOffset;
    bool m_useFramework;
    bool m_useTransCenter;

    string useUI = string.Empty;

    /// <summary>
    /// Static, so any instance's ClearIndicators removes every instance's indicators.
    /// </summary>
    static List<GameObject> indicators = new List<GameObject>();
    bool m_endUpdate;

    public TActionRemindUI()
    {
        m_ui = string.Empty;
        m_endUpdate = false;
    }

    public override void Execute()
    {
        if (string.IsNullOrEmpty(m_ui))
        {
            // An empty UI name works as a clear step: it removes all indicators and completes at
            // once.
            ClearIndicators();
            ActionComplete();
            return;
        }
        useUI = TutorialUtility.RebuildFormat(m_ui);
    }

    public override TutorialAction MakeCopy()
    {
        return new TActionRemindUI { 
            m_ui = m_ui, 
            m_isColliderEnable = m_isColliderEnable, 
            m_useFramework = m_useFramework, 
            m_extraOffset = m_extraOffset, 
            m_useTransCenter= m_useTransCenter
        };
    }

    public override void LoadFrom(Spreadsheet ss, string tabName, int row)
    {
        m_ui = ss.GetString(tabName, "UI Type", row);
        // These flags count any value containing "Y" in any case as yes, and default to "No".
        m_isColliderEnable = ss.GetString(tabName, "Is Collider Enable", row, "No").ToUpper().Contains("Y");
        m_useFramework = ss.GetString(tabName, "Use Framework", row, "No").ToUpper().Contains("Y");
        m_extraOffset = ss.GetFloat(tabName, "Extra Offset", row, 0);
        m_useTransCenter = ss.GetString(tabName, "Use Trans Center", row, "No").ToUpper().Contains("Y");
    }

    // general ui complete
    public override void UpdateAction()
    {
        if (Complete || m_endUpdate)
            return;
        GameBasicUI ui = ButtonMgr.Instance.GetUI(useUI);
        if(ui!=null) {
            Collider col = ui.GetComponent<Collider>();
            // A disabled collider while one is required means a retry on the next update.
            if (m_isColliderEnable && col != null && !col.enabled)
                return;
            
            // Without a collider nothing is drawn and the action keeps polling.
            if (col != null) {
                if (m_useFramework) {
                    Bounds bounds = GameUI.GetFullScreenBounds();
                    GameObject obj = GameUI.CreateRemindFW(bounds, ui.Bounds);
                    if (obj != null)
                        indicators.Add(obj);
                } else {
                    // The arrow distance is a quarter of width plus height, so bounds of 200 by
                    // 100 give 75, plus the extra offset.
                    float size = (ui.Bounds.size.x + ui.Bounds.size.y) / 4f;
                    Vector3 center;
                    // Uses the transform position instead of the bounds centre when that option is
                    // set.
                    if (m_useTransCenter)
                        center = ui.transform.position;
                    else
                        center = ui.Bounds.center;

                   UITutorialArrow arrow = GameUI.CreateArrow(center,
                                                             ui.indicatorArrowDirection,
                                                             size + m_extraOffset);
                   if (arrow != null)
                       arrow.AnchorToTarget(ui.transform);
                   if (arrow != null)
                       indicators.Add(arrow.gameObject);
                }

                ActionComplete();
            }
        }
    }
    public override void OnEventTrigger(TutorialEventTrigger inTrigger)
    {

    }

    public override void Abort()
    {
        // m_endUpdate stops further polling, so an aborted action never draws new indicators.
        m_endUpdate = true;
        ClearIndicators();
    }

    void ClearIndicators()
    {
        foreach(GameObject indicator in indicators)
        {
            GameObject.DestroyImmediate(indicator);
        }
        indicators.Clear();
    }

    public override bool CancelableAfterEffect
    {
        get
        {
            return true;
        }
    }
}
