/*
 * Popup warning that a quest reward exceeds capacity: SetContent stores the quest id, OK sends
 * HandleQuestContinueClaim upward with it, and close clears the id and hides the popup, with no
 * ButtonMgr checks.
 */
using UnityEngine;

public class UIQuestRewardOverCapacityPopPanel : MonoBehaviour
{//任务奖励超出容量的提示弹窗

    public UIButton btnOkay;
    public UIButton btnClose;
    private string m_questID = string.Empty;
    
    private void Awake()
    {
        if (btnClose != null)
        {
            EventDelegate.Add(btnClose.onClick, HandleCloseClick);
        }

        if (btnOkay != null)
        {
            EventDelegate.Add(btnOkay.onClick, HandleOkayClick);
        }
    }

    private void HandleOkayClick()
    {
        // This must run before HandleCloseClick, which empties m_questID.
        SendMessageUpwards("HandleQuestContinueClaim", m_questID, SendMessageOptions.DontRequireReceiver);
        HandleCloseClick();
    }
    
    private void HandleCloseClick()
    {
        m_questID = string.Empty;
        NGUITools.SetActive(gameObject, false);
    }
    
    public void SetContent(string questID)
    {
        m_questID = questID;
        
    }
}
