/*
 * Lists buffs from an IUICommonBuffInfoProvider in a grid. SetContent subscribes to the provider's
 * OnBuffInfoUpdate, and every update, or a child item's expired timer, reloads GetBuffs into the
 * grid. When the count changes, SetBuffInfo rebuilds all items; otherwise it refills them in
 * place. UICommonPromotionInfo adds a click callback that defaults to a no-op lambda.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class UICommonPromotionInfo : UICommonBuffInfo
{
    /// <summary>
    /// The no-op default means callers can invoke it without a null check.
    /// </summary>
    public Action<string> enterCallback = (a) => { };
}

public class UICommonBuffPanel : MonoBehaviour
{
    private IUICommonBuffInfoProvider m_infoProvider;

    public UIGrid buffRoot;
    public UIScrollView scrollView;

    public GameObject buffItemPrefab;
    /// <summary>
    /// Holds only the items that accepted their content, in creation order.
    /// </summary>
    private List<UICommonBuffItem> m_objects = new List<UICommonBuffItem>();

    private Transform rootTrans;

    private void HandleBuffInfoUpdate()
    {
        if (m_infoProvider != null)
        {
            SetBuffInfo(m_infoProvider.GetBuffs());
        }
    }

    // Use this for initialization
    void Awake()
    {
        if (buffRoot != null)
        {
            buffRoot.transform.ClearChildren();
            rootTrans = buffRoot.transform;
        }
    }

    private void SetBuffInfo(IList<UICommonBuffInfo> buffInfos)
    {
        if (buffRoot != null)
        {
            if (buffInfos == null || rootTrans == null)
            {
                return;
            }

            // Rebuilds only when the count changes; otherwise items are updated in place. The
            // in-place path is taken only when m_objects lines up with buffInfos.
            if (rootTrans.childCount != buffInfos.Count || m_objects.Count != buffInfos.Count)
            {
                m_objects.Clear();
                buffRoot.transform.ClearChildren();
                for (int i = 0; i < buffInfos.Count; ++i)
                {
                    CreateBuffItem(buffInfos[i]);
                }

                // The grid and scroll reset are deferred until after the rebuild, not run inline.
                Invoke("FilterAndSortItems", 0);
            }
            else
            {
                for (int i = 0; i < buffInfos.Count; ++i)
                {
                    m_objects[i].SetContent(buffInfos[i]);
                }
            }
        }
    }

    private void FilterAndSortItems()
    {
        if (buffRoot != null)
        {
            buffRoot.enabled = true;
            buffRoot.Reposition();
        }
        if (scrollView != null)
        {
            scrollView.ResetPosition();
        }
    }

    private void CreateBuffItem(UICommonBuffInfo buffInfo)
    {
        if (buffInfo == null)
        {
            return;
        }

        GameObject go = NGUITools.AddChild(buffRoot.gameObject, buffItemPrefab);
        // The buff Id is appended to the prefab name, so each child is named after its buff.
        go.name = buffItemPrefab.name + buffInfo.Id;

        UICommonBuffItem item = go.GetComponent<UICommonBuffItem>();
        // An item the buff rejects, such as one with leftTime 0, is removed from the grid and
        // destroyed. m_objects then stays shorter than the list, so the next update rebuilds
        // again.
        if (item == null || !item.SetContent(buffInfo))
        {
            buffRoot.RemoveChild(go.transform);
            NGUITools.Destroy(go);
            return;
        }

        m_objects.Add(item);
    }

    /// <summary>
    /// Unsubscribes the old provider and subscribes the new one to OnBuffInfoUpdate.
    /// </summary>
    public void SetContent(IUICommonBuffInfoProvider infoProvider)
    {
        if (m_infoProvider != null)
        {
            m_infoProvider.OnBuffInfoUpdate -= HandleBuffInfoUpdate;
            m_infoProvider = null;
        }

        if (infoProvider == null)
        {
            return;
        }

        m_infoProvider = infoProvider;
        m_infoProvider.OnBuffInfoUpdate += HandleBuffInfoUpdate;

        SetBuffInfo(m_infoProvider.GetBuffs());
    }

    void OnTimeEnd(string buffId)
    {
        if (!string.IsNullOrEmpty(buffId))
        {
            // Reloads the whole list after 0.1 s.
            Invoke("HandleBuffInfoUpdate", 0.1f);
        }
    }
}
