/*
 * Drives a statue animator from its owner node's events. The statue is shown when forceDisplay is
 * set or the node is finished, and hidden otherwise. It is hidden when a sink starts and is not
 * changed by a refresh while the node is rising.
 */
using net.velmevel.proto;
using UnityEngine;

public class CampaignNodeAttachStatue : CampaignNodeComponent
{
    public Transform bob_anchor;
    public bool forceDisplay;

    private Animator m_animator;

    protected override void OnAwake()
    {
        m_animator = GetComponentInChildren<Animator>();
        if (m_animator == null)
        {
            // Without an animator, the component removes itself and subscribes to nothing.
            Destroy(this);
            return;
        }
        node_owner.onBobEnd += OnNodeBobEnd;
        node_owner.onSinkStart += OnNodeSinkStart;
        node_owner.onRefresh += OnNodeRefreshCallback;
    }

    private void OnNodeRefreshCallback()
    {
        // While the node is rising, the refresh is skipped and OnNodeBobEnd sets the state.
        if (node_owner.NodeState == CampaignNode.State.Bob)
        {
            return;
        }
        if (forceDisplay)
        {
            AttackWorking();
        }
        else if (node_owner.IsFinished)
        {
            AttackWorking();
        }
        else
        {
            AttackReady();
        }
    }

    private void AttackWorking()
    {
        m_animator.SetTrigger("ShowTrigger");
    }

    private void AttackReady()
    {
        m_animator.SetTrigger("HideTrigger");
    }

    private void OnNodeSinkStart()
    {
        AttackReady();
    }

    private void OnNodeBobEnd()
    {
        // An unfinished, unforced statue stays hidden, as it was when the sink started.
        if (!forceDisplay && !node_owner.IsFinished)
        {
            return;
        }
        AttackWorking();
    }
}
