/*
 * Switches the UI to this node's screen using options read from the parameter table, and sometimes
 * records a button-click analytics event.
 */
using System.Collections;
using UnityEngine;

public class ContextNodeScreen : IClientContextNode
{
    protected string m_screen = string.Empty;

    public static ContextNodeScreen Builder { get { return new ContextNodeScreen(); } }

    public ContextNodeScreen SetScreen(string _screen) { m_screen = _screen; return this; }

    public virtual void SwitchIn(IDictionary param) 
    {
        object snapshot = param.Contains("Snapshot") ? param["Snapshot"] : null;

        string LogKey = (string)(param.Contains("LogKey") ? param["LogKey"] : null);
        // Transit defaults to true and TabType to 0 when absent; a present Snapshot key is used
        // even if its value is null.
        bool transit = !param.Contains("Transit") || (bool)(param["Transit"]);
        int forceToTab = param.Contains("TabType") ? (int)param["TabType"] : 0;

        if (!param.Contains("Snapshot")) { ContextUI.SwicthScreenWithDefaultSnapshot(m_screen, transit, forceToTab); }
        else { ContextUI.SwitchScreenWithSnapshot(m_screen, snapshot, transit); }


        // Send LogOber
        if (LogKey != null)
        {
            if (ONetworkClient.Instance != null)
            {
                int per = GameCore.Configuration.GetInt("UI_RANDOM_BI", 0);
                // per counts out of 1000: Random.Range(0, 1000) yields 0 to 999, so a per of 50
                // logs about 5% of switches and the default of 0 logs none.
                if (Random.Range(0, 1000) < per)
                {
                    var be = OBi.CreatBIEvent();
                    be.AddValue(OBi.SCREEN, BiParam.SCREEN_NAME, m_screen);
                    be.AddValue(BiParam.UIButton.BUTTON_NAME, BiParam.UIButton.BUTTON_MODE, LogKey);
                    OBi.TraceEvent(OBi.UI_BUTTON_CLICKED, be);
                }
            }
        }
    }

    public virtual void Update() { }
}
