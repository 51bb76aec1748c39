/*
 * Lists pending alliance applications from an IAllianceMemberInfoProvider. SetContent subscribes
 * to the provider, shows the updating view and asks for data; when the provider signals that data
 * is ready, the panel swaps to the list view, prints the member count and rebuilds one row per
 * application. Accept and reject messages sent up from rows arrive at HandleApplicationOn and
 * HandleApplicationOff and are forwarded to the provider.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class UIAllianceApplicationsPanel : MonoBehaviour{
    public UIButton btnClose;

    public UIGrid itemRoot;
    public UIScrollView scrollView;
    public GameObject itemPrefab;
    
    public UILabel memberCount;

    public Transform updatingRoot;
    public Transform panelRoot;

    IAllianceMemberInfoProvider m_infoProvider;

    void Awake(){
        if (btnClose != null){
            EventDelegate.Add(btnClose.onClick, HandleBtnClose);
        }
    }

    void HandleBtnClose(){
        SendMessageUpwards("ShowMainView", SendMessageOptions.DontRequireReceiver);
        NGUITools.SetActive(gameObject, false);
    }

    void SetInfo(int memberCountValue, int memberCountMax, ICollection<UIAllianceMemberBaseInfo> applications){
        if (updatingRoot != null){
            NGUITools.SetActive(updatingRoot.gameObject, false);
        }
        if (panelRoot != null){
            NGUITools.SetActive(panelRoot.gameObject, true);
        }

        if (memberCount != null){
            // Shown as current/max, e.g. 12 members of 50 reads 12/50.
            memberCount.text = string.Format("{0}/{1}", memberCountValue, memberCountMax);
        }
        CreatItems(applications);
    }

    void HandleApplicationDataReady(){
        if (m_infoProvider == null){
            return;
        }
        // Without the own alliance's info the panel stays on the updating view.
        var ownAllianceBaseInfo = m_infoProvider.GetOwnAllianceInfo();
        if (ownAllianceBaseInfo == null){
            return;
        }
        SetInfo(ownAllianceBaseInfo.memberNum, ownAllianceBaseInfo.maxMemberNum, m_infoProvider.GetApplicationList());
    }

    public void SetContent(IAllianceMemberInfoProvider inforProvider){
        // Unsubscribing the previous provider first keeps it from refilling this panel after a
        // switch; passing null leaves the panel with no provider and the views untouched.
        if (m_infoProvider != null){
            m_infoProvider.OnApplicationDataReady -= HandleApplicationDataReady;
            m_infoProvider = null;
        }
        m_infoProvider = inforProvider;
        if (m_infoProvider == null){
            return;
        }
        m_infoProvider.OnApplicationDataReady += HandleApplicationDataReady;

        if (updatingRoot != null){
            NGUITools.SetActive(updatingRoot.gameObject, true);
        }
        if (panelRoot != null){
            NGUITools.SetActive(panelRoot.gameObject, false);
        }

        m_infoProvider.ReqApplicationData();
    }

    void HandleApplicationOff(string playerId){
        if (m_infoProvider == null){
            return;
        }
        m_infoProvider.ApplicationOff(playerId);
    }

    void HandleApplicationOn(string playerId){
        if (m_infoProvider == null){
            return;
        }
        m_infoProvider.ApplicationOn(playerId);
    }

    void CreatItems(ICollection<UIAllianceMemberBaseInfo> applications){
        if (itemRoot != null){
            OUtility.ClearChildren(itemRoot.transform);
            if (applications != null){
                foreach (var one in applications){
                    // Null entries and entries of any type other than Application are skipped.
                    if (one == null || one.type != UIAllianceMemberType.Application){
                        continue;
                    }
                    CreatAllianceItem(one);
                }
            }
        }
        // Runs with zero delay through Invoke, so the grid reposition and scroll reset happen
        // after this method returns rather than inline; it is scheduled even when itemRoot is
        // null.
        Invoke("FilterAndSortItems", 0f);
    }

    UIAllianceApplicationItem CreatAllianceItem(UIAllianceMemberBaseInfo application){
        if (itemPrefab == null){
            return null;
        }

        // Only reached from CreatItems after its itemRoot null check; the row's name gets the
        // player id appended.
        var newGo = NGUITools.AddChild(itemRoot.gameObject, itemPrefab);
        newGo.name = itemPrefab.name + application.playerId;
        var memberItem = newGo.GetComponent<UIAllianceApplicationItem>();
        if (memberItem != null){
            memberItem.SetContent(application);
        }
        return memberItem;
    }

    void FilterAndSortItems(){
        if (itemRoot == null){
            return;
        }
        itemRoot.Reposition();

        if (scrollView != null){
            scrollView.ResetPosition();
        }
    }
}
