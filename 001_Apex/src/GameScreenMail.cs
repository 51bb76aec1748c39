/*
 * Lists the player's mail from a provider and reacts to the provider's events. CreateMailList
 * rebuilds the whole list, and an empty view is shown when there is no mail. Each entry is named
 * by the prefab's name plus its mail id. HandleMailOperate uses that same name to find one entry
 * when a single mail is read, claimed or deleted. A full update event rebuilds the list and
 * refreshes the resource panel. Closing is ignored unless ButtonMgr accepts the "mail_close"
 * button.
 */
using UnityEngine;
using System.Collections.Generic;
using net.velmevel.proto;


public class GameScreenMail : MonoBehaviour, IGameResourceUpdate,  IGameScreen
{
    public UIButton btnClose;
    public UIGrid mailRoot;
    public UIScrollView scrollView;
    public GameObject itemPrefab;
    public UIGameResourcePanel resPanel;
    public UIMailReadPanel readPanel;
    /// <summary>
    /// Shown only while the list holds no mail.
    /// </summary>
    public Transform emptyRoot;

    private IMailInfoProvider m_infoProvider;

    void Awake()
    {
        if (btnClose != null)
        {
            EventDelegate.Add(btnClose.onClick,  HandleBtnCloseClick);
        }
    }

    private void HandleBtnCloseClick()
    {
        // When ButtonMgr returns false the click does nothing.
        if (!ButtonMgr.Instance.NotifyButtonActivate("mail_close")) return;

        if (m_infoProvider != null)
        {
            m_infoProvider.TurnBack();
        }
    }

    /// <summary>
    /// Passes isInit to the resource panel; it is true only when a new provider is set.
    /// </summary>
    private void SetResource(bool isInit = false)
    {
        if (resPanel != null) 
        {
            resPanel.SetResource(isInit);
        }
    }

    private void SetContent()
    {
        CreateMailList();
    }

    /// <summary>
    /// Clears and recreates every entry, then defers the grid reposition through a zero-delay
    /// Invoke. The Invoke runs even when mailRoot is null, because FilterAndSortItems checks that
    /// itself.
    /// </summary>
    private void CreateMailList()
    {
        if (m_infoProvider == null)
        {
            return;
        }

        if (mailRoot != null)
        {
            OUtility.ClearChildren(mailRoot.transform);

            IList<UIMailItemInfo> mailList = m_infoProvider.GetMailList();
            if (mailList != null && mailList.Count > 0)
            {
                // Walks the provider's list from the last element to the first, so the last mail
                // is created first; null entries are skipped.
                for (int i = mailList.Count - 1; i >= 0; --i)
                {
                    UIMailItemInfo mailItem = mailList[i];
                    if (mailItem == null) continue;

                    CreatMailItem(mailItem);
                }

                SetMailEmtpyView(false);
            } 
            else 
            {
                SetMailEmtpyView(true);
            }
        }

        Invoke("FilterAndSortItems", 0f);
    }

    private void SetMailEmtpyView(bool value)
    {
        if (emptyRoot != null)
        {
            NGUITools.SetActive(emptyRoot.gameObject, value);
        }
    }

    /// <summary>
    /// The name pattern here must stay in step with the lookup in HandleMailOperate. An entry whose
    /// SetContent fails is detached from the grid and destroyed, and null is returned.
    /// </summary>
    private UIMailListItem CreatMailItem(UIMailItemInfo mailItem)
    {
        if (itemPrefab == null)
        {
            return null;
        }
            
		GameObject item = NGUITools.AddChild(mailRoot.gameObject, itemPrefab);
		item.name = itemPrefab.name + mailItem.mailID;
        UIMailListItem mailListItem = item.GetComponent<UIMailListItem>();
		if(mailListItem == null || !mailListItem.SetContent(mailItem)) 
		{
			mailRoot.RemoveChild(item.transform);
			NGUITools.Destroy(item);
			return null;
		}

        return mailListItem;
    }

    private void FilterAndSortItems()
    {
        if (mailRoot == null)
        {
            return;
        }
            
        mailRoot.Reposition();
        if (scrollView != null)
        {
            scrollView.ResetPosition();
        }
    }

    private void HandleMailUpdate()
    {
        SetContent();

        SetResource();
    }

    private void HandleMailOperate(MailOp op, string mailID)
    {
        if (mailRoot == null || itemPrefab == null) return;
        // FindChild searches only direct children of mailRoot, using the same prefab-name-plus-id
        // pattern that CreatMailItem builds.
        Transform item = mailRoot.transform.FindChild(itemPrefab.name+mailID);
        if (item == null) return;
        switch (op)
        {
            // Reading a mail only marks its entry; the list is not rebuilt.
            case MailOp.MAIL_READ:
                UIMailListItem listItem = item.GetComponent<UIMailListItem>();
                if (listItem != null) listItem.SetReadNotice();
                break;
            case MailOp.MAIL_CLAIM:
            case MailOp.MAIL_DELETE:
                // DestroyImmediate is needed so that the Reposition and the child count below no
                // longer include the claimed or deleted mail.
                DestroyImmediate(item.gameObject);

                FilterAndSortItems();

                // The empty view is decided from the children that remain after the immediate
                // destroy.
                SetMailEmtpyView(mailRoot.GetChildList().Count == 0);
                break;
        }
    }

    private void OnMailItemClick(string mailID)
    {
        if (m_infoProvider != null)
        {
            UIMailDetailInfo detailInfo = m_infoProvider.GetMailDetail(mailID);
            if (detailInfo != null && readPanel != null)
            {
                readPanel.SetContent(detailInfo);
                NGUITools.SetActive(readPanel.gameObject, true);
            }
        }
    }

    private void OnClaimMail(string mailID)
    {
        if (m_infoProvider != null)
        {
            m_infoProvider.ClaimMail(mailID);
        }
    }

    private void OnDeleteMail(string mailID)
    {
        if (m_infoProvider != null)
        {
            m_infoProvider.DeleteMail(mailID);
        }
    }

    #region IGameResourceUpdate
    /// <summary>
    /// Resource updates refresh only the panel, not the list.
    /// </summary>
    public void HandleResourceUpdate(){
        SetResource();
    }
    #endregion

    #region IGameScreen

    /// <summary>
    /// Handlers on the old provider are removed before the cast, so a value that is not an
    /// IMailInfoProvider leaves the screen unsubscribed and unbuilt. Setting the same provider
    /// again does not subscribe it twice. After subscribing, the list is built and the resource
    /// panel is initialised.
    /// </summary>
    public virtual object PassbyObject
    {
        set
        {
            if (m_infoProvider != null) {
                m_infoProvider.OnMailUpdate -= HandleMailUpdate;
                m_infoProvider.OnMailOperate -= HandleMailOperate;
            }
			m_infoProvider = value as IMailInfoProvider;
            if (m_infoProvider == null)
            {
                Debug.LogError("Passby of Screen \"Mail\" should implement IMailInfoProvider");
                return;
            }

            m_infoProvider.OnMailUpdate += HandleMailUpdate;
            m_infoProvider.OnMailOperate += HandleMailOperate;

            SetContent();

            SetResource(true);
        }    
    }

    public virtual void OnVisibleWithoutTransition()
    {
    }

    public virtual bool BeginTransitionIn()
    {
        return false;
    }

    public virtual bool BeginTransitionOut()
    {
        return false;
    }

    #endregion
}
