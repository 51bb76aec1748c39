/*
 * Watches whether the buff target's commander has left the target radius of the payload the
 * trigger was created for. Update looks the payload up lazily and subscribes to its end and
 * target-inactive events. Leaving the radius, the payload ending, the target going inactive or the
 * payload not being found all set the exit flag. The flag stays set until Reset releases the
 * payload and clears it.
 */
using UnityEngine;

/// <summary>
/// Triggers once the monitored army leaves the payload's target radius,
/// the payload ends or no payload can be found
/// </summary>
public class BuffTriggerOnExitTargetRadius : BuffTrigger
{
    private IAbilityPayloadQuery m_service;
    private bool m_exited;

    public BuffTriggerOnExitTargetRadius(AbilityDataBehavior behaviorData, ICombatObject initiator, ICombatObject target, int payloadId, float param, bool isRetriggerable)
        : base(behaviorData, initiator, target, payloadId, param, isRetriggerable) { }

    protected override bool InternalTriggerActive()
    {
        return m_exited;
    }

    public override void Update()
    {
        if (m_exited)
            return;

        AcquirePayload();

        if (m_service != null)
        {
            // Squared distances are compared, so a radius of 4 becomes 16 and a commander 5 away
            // (25) counts as outside.
            float distance = (m_monitoredArmy.ICO_Commander_Transform.position - m_service.IPQ_TargetPoint).sqrMagnitude;
            float targetRadius = m_service.IPQ_targetRadius * m_service.IPQ_targetRadius;

            if (distance > targetRadius)
            {
                m_exited = true;
            }
        }
        else
        {
            m_exited = true;
        }
    }

    public override void Reset()
    {
        base.Reset();

        ReleasePayload();
        m_exited = false;
    }

    #region Callbacks

    public void HandlePayloadDestroy()
    {
        ReleasePayload();
        m_exited = true;
    }

    public void HandleTargetInactive()
    {
        if (m_service != null)
        {
            m_exited = true;
        }
    }

    #endregion

    #region Internal

    void AcquirePayload()
    {
        // Looks up only while no payload is held, so its events are subscribed once.
        if (m_service == null)
        {
            m_service = AbilityManager.Instance.GetPayload(m_payloadId);
            if (m_service != null)
            {
                m_service.IPQ_onPayloadEnd += HandlePayloadDestroy;
                m_service.IPQ_onTargetInactive += HandleTargetInactive;
            }
        }
    }

    /// <summary>
    /// Unsubscribes before dropping the reference, so a later AcquirePayload can subscribe again
    /// without doubling the handlers.
    /// </summary>
    void ReleasePayload()
    {
        if (m_service != null)
        {
            m_service.IPQ_onPayloadEnd -= HandlePayloadDestroy;
            m_service.IPQ_onTargetInactive -= HandleTargetInactive;
        }

        m_service = null;
    }

    #endregion
}
