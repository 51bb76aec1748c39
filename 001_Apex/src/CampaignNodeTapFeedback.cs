/*
 * Plays a feedback effect at the node top plus an offset each time the node is tapped while it can
 * be done. Init connects to the node's tap event, so no effect plays before Init is called.
 */
using UnityEngine;

public class CampaignNodeTapFeedback : MonoBehaviour
{
    private const string TAP_FEEDBACK_FX = "fx_node_tap_feedback";

    private Vector3 m_offset;
    private CampaignNode m_node;
    private IFXInstance m_ins;

    public void Init(CampaignNode node,Vector3 fxOffset)
    {
        m_node = node;
        m_offset = fxOffset;

        if (null != node)
        {
            node.onNodeTaped += OnNodeTaped;
        }
    }

    private void OnNodeTaped()
    {
        if (m_node.CanDoCampaign)
        {
            PlayFx();
        }
    }

    private void StopFx()
    {
        if (m_ins != null)
        {
            FXMgr.StopFX(m_ins);
        }

        m_ins = null;
    }

    private void PlayFx()
    {
        // Stops the previous effect, so repeated taps restart it rather than stacking instances.
        StopFx();

        if (null == m_node || null == m_node.top)
        {
            return;
        }

        Vector3 pos = m_node.top.position + m_offset;

        m_ins = FXMgr.PlayFX(TAP_FEEDBACK_FX,pos,new Quaternion());
    }
}
