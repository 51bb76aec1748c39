/*
 * Asks ClientControl to switch to the manor scene and completes on the first update after Execute,
 * without checking that the switch has finished.
 */
using UnityEngine;

public class TActionLoadManor : TutorialAction
{
    // load camp complete
    bool m_loading;

    public TActionLoadManor()
    {
        m_loading = false;
    }
    public override void Execute()
    {
        ClientControl.Instance.TutorialSetScene(net.velmevel.proto.GameMode.GAMEMODE_MANOR);
        m_loading = true;
    }
    public override void UpdateAction()
    {
        // m_loading is set only by Execute, so updates before Execute do nothing.
        if (m_loading)
        {
            // end action
            m_loading = false;
            ActionComplete();
        }
    }
    public override void OnEventTrigger(TutorialEventTrigger inTrigger)
    {
    }
    public override TutorialAction MakeCopy()
    {
        TActionLoadManor copy = new TActionLoadManor();
        // A copy never starts in the loading state.
        copy.m_loading = false;
        return copy;
    }
    public override void LoadFrom(Spreadsheet ss, string tabName, int row)
    {
    }
}
