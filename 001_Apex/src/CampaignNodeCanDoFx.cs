/*
 * Shows a highlight effect above a node that can be done but is not finished, and hides it when
 * the node sinks or no longer meets both conditions. OnAwake also adds a tap-feedback component
 * using the same offset.
 */
using UnityEngine;

public class CampaignNodeCanDoFx : CampaignNodeComponent
{
    public const string canDoFx = "fx_nodeHighlight";

    public Vector3 offset;

    private IFXInstance m_ins;

	protected override void OnAwake()
	{
        base.OnAwake();

        if (string.IsNullOrEmpty(canDoFx))
        {
            DestorySelf();
            return;
        }

		node_owner.onSinkStart += OnNodeSinkStart;
		node_owner.onBobEnd += OnNodeBobEnd;
        node_owner.onRefresh += OnNodeRefresh;

        CampaignNodeTapFeedback tapFeedback =  NGUITools.AddMissingComponent<CampaignNodeTapFeedback>(gameObject);

        tapFeedback.Init(node_owner, offset);
	}

	private void Hide()
	{
		if(m_ins != null)
		{
			FXMgr.StopFX(m_ins);
		}
		
		m_ins = null;
	}

    private void ShowFx()
    {
        // Stops any running effect first, so this component plays one instance at a time.
        Hide();

        if (null == node_owner || null == node_owner.top)
        {
            // Without a node top, the method returns after Hide with nothing playing.
            return;
        }

        Vector3 pos = node_owner.top.position + offset;

        // Placed at the node's top position plus offset.
        m_ins = FXMgr.PlayFX(canDoFx, pos, new Quaternion());
    }

	private void OnNodeSinkStart()
	{
		Hide();
	}

	private void OnNodeBobEnd()
	{
		if(node_owner.CanDoCampaign && !node_owner.IsFinished)
		{
            ShowFx();
		}
	}

    private void OnNodeRefresh()
    {
        if (node_owner.CanDoCampaign && !node_owner.IsFinished)
        {
            ShowFx();
        }
        else
        {
            Hide();
        }
    }

    /// <summary>
    /// Scene-view marker showing where the effect will play.
    /// </summary>
    void OnDrawGizmos()
    {
        if (null == node_owner || null == node_owner.top)
        {
            return;
        }

        Vector3 pos = node_owner.top.position + offset;

        Gizmos.color = Color.gray;
        Gizmos.DrawWireCube(pos,new Vector3(0.5f,0.02f,0.5f));
    }
}
