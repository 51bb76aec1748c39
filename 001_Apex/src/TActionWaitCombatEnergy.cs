/// <summary>
/// Tutorial action that waits until the energy reported by CombatMgr.GetEnergy(true, ...) reaches a
/// threshold read from the "Energy" column, which defaults to 10. Execute completes at once if the
/// current value already meets it. Otherwise it removes any earlier subscription and then
/// subscribes to energy changes, so the handler is attached once; the handler unsubscribes and
/// completes on the first value at or above the threshold. Abort removes the subscription.
/// </summary>
public class TActionWaitCombatEnergy : TutorialAction
{
    private int m_wait;
    public TActionWaitCombatEnergy()
    {

    }

    public override void Execute()
    {
        float value;
        float total;
        CombatMgr.Instance.GetEnergy(true, out value, out total);
        if (value >= m_wait)
        {
            ActionComplete();
            return;
        }
        CombatMgr.Instance.onEnergyChanged -= OnEnergyChanged;
        CombatMgr.Instance.onEnergyChanged += OnEnergyChanged;
    }

    private void OnEnergyChanged(float cur, float total)
    {
        if (cur < m_wait) return;
        CombatMgr.Instance.onEnergyChanged -= OnEnergyChanged;
        ActionComplete();
    }

    public override void LoadFrom(Spreadsheet ss, string tabName, int row)
    {
        m_wait = ss.GetInt(tabName, "Energy", row, 10);
    }

    public override TutorialAction MakeCopy()
    {
        return new TActionWaitCombatEnergy()
        {
            m_wait = m_wait,
        };
    }

    public override void UpdateAction()
    {

    }

    public override void OnEventTrigger(TutorialEventTrigger inTrigger)
    {
    }

    public override void Abort()
    {
        CombatMgr.Instance.onEnergyChanged -= OnEnergyChanged;
    }
}
