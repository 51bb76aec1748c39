/*
 * Keeps one looping effect, under a single effect name, on each target army. ProcessTargets adds a
 * container for every target whose id is not already held. Each container attaches the effect to
 * the target commander's transform and subscribes to the target's death event so the effect ends
 * when the target dies. Shutdown stops every container and empties the list.
 */
using System.Collections.Generic;
using UnityEngine;

public class AbilityPayloadFXMgr
{
    private string m_fxName = string.Empty;
    /// <summary>
    /// Owns one target's effect together with its death subscription; m_handlerAdded records
    /// whether there is anything left to undo.
    /// </summary>
    public class FXContainer
    {
        private IFXInstance m_fx;
        private ICombatObject m_target;
        private bool m_handlerAdded;
        public FXContainer(ICombatObject target, string fxName)
        {
            m_target = target;
            // With a null target or an empty effect name, nothing is subscribed or played, and
            // Stop later does nothing.
            if (m_target != null)
            {
                if (!string.IsNullOrEmpty(fxName))
                {
                    // The death handler is subscribed before PlayFX, so it is still removed by
                    // Stop even when the effect fails to start.
                    m_target.ICO_OnDeath += OnTargetDeath;
                    m_handlerAdded = true;
                    m_fx = FXMgr.PlayFX(fxName, target.ICO_Commander_Transform, new Vector3(), new Quaternion());
                    if (m_fx != null)
                        NGUITools.SetLayer(m_fx.GameObject, target.ICO_Commander.IASQ_GameObject.layer);
                    else
                        Debug.LogError("AbilityPayloadFXMgr: FXMgr.PlayFX failed to play FX: " + fxName);
                }
            }
        }

        public IFXInstance FX
        {
            get
            {
                return m_fx;
            }
        }

        public ICombatObject Target
        {
            get
            {
                return m_target;
            }
        }

        public void Stop()
        {
            // The flag makes Stop idempotent, so a stop on death followed by a stop from Shutdown
            // runs the teardown only once.
            if (m_handlerAdded)
            {
                m_target.ICO_OnDeath -= OnTargetDeath;
                m_handlerAdded = false;
                if (m_fx != null)
                {
                    if (m_fx.GameObject != null)
                    {
                        // An FXAnimCtrl is given the chance to end its effect through EndFX;
                        // effects without one are stopped through FXMgr.
                        var anim = m_fx.GameObject.GetComponent<FXAnimCtrl>();
                        if (anim != null)
                            anim.EndFX();
                        else
                            FXMgr.StopFX(m_fx);
                    }
                }
                m_fx = null;

            }
        }

        public void OnTargetDeath(ICombatObject publisher)
        {
            Stop();
        }
    }

    private List<FXContainer> m_fx = new List<FXContainer>();

    public AbilityPayloadFXMgr(string fXName)
    {
        m_fxName = fXName;
    }

    /// <summary>
    /// Matches by ICO_Id, not by reference. Containers stopped on death stay in the list, so a dead
    /// target still counts as existing and gets no new effect until Shutdown.
    /// </summary>
    private bool Exists(ICombatObject target)
    {
        foreach (FXContainer fx in m_fx)
        {
            if (fx.Target.ICO_Id == target.ICO_Id)
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Starts the FX on each target that does not have it yet.
    /// </summary>
    public void ProcessTargets(IList<ICombatObject> targets)
    {
        // Null entries are skipped; as a result, no container in the list has a null Target, which
        // Exists relies on.
        foreach (ICombatObject target in targets)
        {
            if (target != null && !Exists(target))
            {
                m_fx.Add(new FXContainer(target, m_fxName));
            }
        }
    }

    public void Shutdown()
    {
        foreach (FXContainer fx in m_fx)
        {
            fx.Stop();
        }

        // The list is cleared only after each container has been stopped, so no death subscription
        // is left behind.
        m_fx.Clear();
    }
}
