/*
 * Moves its object up by the story HUD's height while the dialog is shown and puts it back once
 * the dialog closes. Each frame it polls StoryDialogMgr.Instance, and m_dialogEnabled makes each
 * shift and restore happen only once per show. With a UIAnchor set, the anchor's pixelOffset is
 * shifted instead of the transform.
 */
using UnityEngine;

public class StoryDialogWatcher : MonoBehaviour {

    private bool m_dialogEnabled = false;
    public UIAnchor m_anchor;

    /// <summary>
    /// Holds the local position when there is no anchor, and the anchor's pixelOffset when there is
    /// one.
    /// </summary>
    private Vector3 m_originalPos;
	
    // Update is called once per frame
    void Update () {
        if (!m_dialogEnabled) {
            if (StoryDialogMgr.Instance.IsDialogShown) {
                m_dialogEnabled = true;

                // Modify position
                float offset = StoryDialogMgr.Instance.GetHudHeight();
                if (m_anchor == null) {
                    m_originalPos = gameObject.transform.localPosition;
                    gameObject.transform.localPosition = new Vector3(m_originalPos.x, m_originalPos.y + offset, m_originalPos.z);
                } else {
                    // Example: with a pixelOffset of (0,10) and a HUD height of 80, the offset
                    // becomes (0,90) until the dialog hides.
                    m_originalPos = m_anchor.pixelOffset;
                    m_anchor.pixelOffset.y += offset;
                    m_anchor.enabled = true;
                }
            }
        } else {
            if (!StoryDialogMgr.Instance.IsDialogShown) {
                m_dialogEnabled = false;
                // Restore position
                if (m_anchor == null) {
                    gameObject.transform.localPosition = m_originalPos;
                } else {
                    m_anchor.pixelOffset = m_originalPos;
                    m_anchor.enabled = true;
                }
            }
        }
    }
}
