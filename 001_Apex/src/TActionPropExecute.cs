/*
 * Hands the configured prop name to TutorialPropMgr's OnPropExecute and completes at once in
 * Execute.
 */
using UnityEngine;

public class TActionPropExecute : TutorialAction
{
    /// <summary>
    /// The prop name starts empty until LoadFrom reads the "PropName" column.
    /// </summary>
    string m_propName = string.Empty;
    
    public TActionPropExecute()
    {
    }
    public override void Execute()
    {
        TutorialPropMgr.Instance.OnPropExecute(m_propName);
        ActionComplete();
    }
    public override void UpdateAction()
    {
    }
    public override void OnEventTrigger(TutorialEventTrigger inTrigger)
    {
    }
    public override TutorialAction MakeCopy()
    {
        return new TActionPropExecute { m_propName = m_propName };
    }
    public override void LoadFrom(Spreadsheet ss, string tabName, int row)
    {
        m_propName = ss.GetValue(tabName, "PropName", row);
    }
}
