/// <summary>
/// Stub trigger when the behavior does not require trigger logic, like increase damage Buffs
/// </summary>
public class BuffTriggerStub : BuffTrigger
{
    public BuffTriggerStub(AbilityDataBehavior behaviorData, ICombatObject initiator, ICombatObject target, int payloadId, float param, bool isRetriggerable)
        : base(behaviorData, initiator, target, payloadId, param, isRetriggerable) { }

    /// <summary>
    /// Always met, so a target-acquire buff attaches on its first state check.
    /// </summary>
    protected override bool InternalTriggerActive() { return true; }
}
