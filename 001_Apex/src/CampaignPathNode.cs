/*
 * Sets the outline colour of every renderer under a path marker. The outline is black at Awake and
 * while the node sinks. When the node bobs or refreshes, it uses the active colour or the dim
 * inactive one, depending on whether the node can be done.
 */
using UnityEngine;

public class CampaignPathNode : MonoBehaviour
{
    private const float SHOW_ALPHA = 0.25f;

    public CampaignNode nodeOwner;
    public Color activeColor = Color.white;
    public Color inactiveColor = new Color(0.128f, 0.128f, 0.128f, SHOW_ALPHA);
    private Renderer[] m_renderers;

    private void Awake()
    {
        m_renderers = GetComponentsInChildren<Renderer>();

        // setup status
        SetOutlineColor(Color.black);

        // Reparents under the owner node, so nodeOwner has to be assigned before Awake runs.
        transform.parent = nodeOwner.trans;

        nodeOwner.onBobStart += OnNodeBobStart;
        nodeOwner.onSinkStart += OnNodeSinkStart;
        nodeOwner.onRefresh += RefreshColor;
    }

    /// <summary>
    /// 刷新状态
    /// </summary>
    private void RefreshColor()
    {
        Color c_color = nodeOwner.CanDoCampaign ? activeColor : inactiveColor;

        SetOutlineColor(c_color);
    }

    private void OnNodeSinkStart()
    {
        SetOutlineColor(Color.black);
    }

    private void OnNodeBobStart()
    {
        Color c_color = nodeOwner.CanDoCampaign ? activeColor : inactiveColor;

        SetOutlineColor(c_color);
    }

    private void SetOutlineColor(Color color)
    {
        foreach(Renderer renderer in m_renderers)
        {
            // Renderer.material gives each renderer its own material instance, so the tint does
            // not change other users of the shared material.
            renderer.material.SetColor("_OutlineColor", color);
        }
    }
}
