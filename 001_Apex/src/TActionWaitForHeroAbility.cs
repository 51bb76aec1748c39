/// <summary>
/// Tutorial action that, about once per second of game time, counts the player's armies whose
/// ability is ready and completes when that count reaches the configured "Number". The timer starts
/// at one second and counts down by frame delta time, so the first check comes after roughly a
/// second; with the default Number of 0, that first check succeeds. Abort sets the same done flag
/// that success sets, which stops further checks.
/// </summary>
public class TActionWaitForHeroAbility : TutorialAction
{
    private int m_number = 0;
    private bool done = false;
    private float checkTime = 1f;

    public TActionWaitForHeroAbility()
    {

    }

    public override void Execute()
    {
    }

    public override void UpdateAction()
    {
        if (done) return;
        if (checkTime > 0f)
        {
            checkTime -= UnityEngine.Time.deltaTime;
            return;
        }
        checkTime = 1f;
        int count = 0;
        var armies = CombatObjMgr.Instance.GetAllArmies();
        foreach (var army in armies)
        {
            if (!army.IsPlayerArmy) continue;
            if (!army.GetCombatStatus().abilityReady) continue;
            count++;
        }
        if (count >= m_number)
        {
            done = true;
            ActionComplete();
        }
    }

    public override void OnEventTrigger(TutorialEventTrigger inTrigger)
    {
    }

    public override TutorialAction MakeCopy()
    {
        return new TActionWaitForHeroAbility()
        {
            m_number = m_number
        };
    }

    public override void LoadFrom(Spreadsheet ss, string tabName, int row)
    {
        m_number = ss.GetInt(tabName, "Number", row, 0);
    }

    public override void Abort()
    {
        done = true;
    }
}
