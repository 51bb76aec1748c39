/*
 * Shows a store package in detail. SetContent stores the UIStoreItemPremiumDetail, fills name,
 * icon, prices and buy buttons, and rebuilds the item list from packageItemPrefab. The first
 * bigViewCount entries go to the big grid and the rest to the regular grid, and the grids
 * reposition one Invoke later. Update refreshes the countdown label while a timer and a detail
 * exist. Clearing m_detail on close stops those updates and makes buy clicks do nothing.
 */
using UnityEngine;

public class GameDialogStorePackage : MonoBehaviour, IGameDialog
{
    /// <summary>
    /// Name passed to GameUI.CloseDialog, so one component can serve dialogs registered under
    /// different names.
    /// </summary>
    public string dialogName;
    public UILabel specialLabel;
    public UILabel packageTitle;
    public Transform packageIcon;
    public UILabel packageDesc;
    public UIButton btnCancel;
    public UIButton btnBuy;
    public UIButton btnBuyTrue;
    public UIButton btnPackageClose;
    public UILabel packageCost;
    public UIGrid packageRoot;
    public UIGrid packageRootBig;
    public UIScrollView scrollView;

    /// <summary>
    /// Number of leading list positions placed in packageRootBig when that grid exists.
    /// </summary>
    public int bigViewCount = 2;

    public UILabel lastDayTime;

    public UILabel oldPrice;
    public UILabel labelPrice;
    public Transform resIcon;

    public UITable resTable;

    /// <summary>
    /// When true, buying does not close the dialog.
    /// </summary>
    public bool newPromotionPackage = false;

    public GameObject packageItemPrefab;

    public Transform sellOutTran;

    

    /// <summary>
    /// Current package; null until SetContent and again after closing.
    /// </summary>
    UIStoreItemPremiumDetail m_detail=null;

    /// <summary>
    /// Countdown for the promotion, created only when promotionLeftTime is positive.
    /// </summary>
    GameTimer m_timer;

    void Awake()
    {
        if (btnCancel != null)
        {
            EventDelegate.Add(btnCancel.onClick, HandleBtnPackCloseClick);
        }

        if(btnPackageClose != null)
        {
            EventDelegate.Add(btnPackageClose.onClick, HandleBtnPackCloseClick);
        }

        if(btnBuy != null)
        {
            EventDelegate.Add(btnBuy.onClick, HandleBtnBuyClick);
        }

        if(btnBuyTrue != null)
        {
            EventDelegate.Add(btnBuyTrue.onClick, HandleBtnBuyClick);
        }
    }

    void HandleBtnPackCloseClick()
    {
        // Clearing the detail stops the countdown in Update and turns later buy clicks into
        // no-ops.
        m_detail = null;
        GameUI.CloseDialog(dialogName);
    }

    void HandleBtnBuyClick()
    {
        if (m_detail == null)
        {
            return;
        }

        // The detail carries out the purchase; this dialog only forwards the click.
        m_detail.NotifyBuy();
        if (!newPromotionPackage)
        {
            HandleBtnPackCloseClick();
        }
    }

    void Update()
    {
        if(m_timer == null || m_detail == null)
        {
            return;
        }

        // The label is rewritten only on ticks where the timer's Update returns true, not every
        // frame.
        if(m_timer.Update())
        {
            UpdateDayTime();
        }
    }
   
    void UpdateDayTime()
    {
        if (lastDayTime != null)
        {
            // lastDayTimeStr is a format string whose {0} receives the friendly remaining time.
            lastDayTime.text = string.Format(m_detail.lastDayTimeStr, OUtility.GetFriendlyTimeString(m_timer.Remaining, false));
        }
    }

    public void SetContent(UIStoreItemPremiumDetail detail)
    {
        // A null detail leaves the previous contents and m_detail unchanged.
        if (detail == null) return;

        m_detail = detail;

        if (sellOutTran != null)
            NGUITools.SetActive(sellOutTran.gameObject, detail.soldOut);

        if (packageIcon != null)
        {
            UIUtility.SetImage(packageIcon, m_detail.icon);
        }
        if (packageTitle != null)
        {
            packageTitle.text = m_detail.name;
        }
        if(packageDesc != null)
        {
            packageDesc.text = m_detail.desc;
        }
        if(specialLabel != null)
        {
            NGUITools.SetActive(specialLabel.gameObject, !string.IsNullOrEmpty(m_detail.specialOffer));
            specialLabel.text = m_detail.specialOffer;
        }
        if (oldPrice != null)
        {
            oldPrice.text = m_detail.oldFormattedPrice; 
        }

        if (m_detail.promotionLeftTime > 0)
        {
            m_timer = new GameTimer(m_detail.promotionLeftTime);
            // Fills the label at once rather than waiting for the first timer tick.
            UpdateDayTime();
        }
       
        if(btnBuy != null)
        {
            // btnBuy is for in-game currency and btnBuyTrue for real money; only one of them is
            // shown.
            NGUITools.SetActive(btnBuy.gameObject, !m_detail.isRealMoney);
            btnBuy.isEnabled = m_detail.canAfford;
        }
        if(btnBuyTrue != null)
        {
            NGUITools.SetActive(btnBuyTrue.gameObject, m_detail.isRealMoney);
        }
        if(packageCost != null)
        {
            NGUITools.SetActive(packageCost.gameObject, m_detail.isRealMoney);
            if (m_detail.isRealMoney)
            {
                packageCost.text = m_detail.formattedPrice;
            }
        }
        if(!m_detail.isRealMoney)
        {
            if (labelPrice != null)
            {
                // An unaffordable price is prefixed with the NGUI colour tag for red.
                labelPrice.text = m_detail.canAfford ? m_detail.price.ToString() : "[ff0000]" + m_detail.price;
            }
            if (resIcon != null)
            {
                UIUtility.SetImage(resIcon, m_detail.priceIcon);
            }
        }

        if (resTable != null)
        {
            resTable.Reposition();
        }

        if (packageRootBig != null)
        {
            // The big grid is cleared even when packageRoot is missing, but it is refilled only
            // inside the packageRoot branch.
            OUtility.ClearChildren(packageRootBig.transform);
        }
        if (packageRoot != null)
        {
            OUtility.ClearChildren(packageRoot.transform);

            var items = m_detail.itemList;
            if (items != null && items.Count > 0)
            {
                for (int i = 0; i < items.Count; i++)
                {
                    UIPackageItemInfo itemInfo = items[i] as UIPackageItemInfo;
                    if (itemInfo == null)
                    {
                        continue;
                    }

                    GameObject item;
                    // The index counts skipped entries too; with bigViewCount 2, entries 0 and 1
                    // go to the big grid and entry 2 onward to packageRoot.
                    if (packageRootBig != null && i < bigViewCount)
                    {
                        item = NGUITools.AddChild(packageRootBig.gameObject, packageItemPrefab);
                    }
                    else
                    {
                        item = NGUITools.AddChild(packageRoot.gameObject, packageItemPrefab);
                    }
                    
                    UILabel amount = item.GetComponentInChildren<UILabel>();
                    if (amount != null)
                    {
                        // For example, a localized name "Gold" with count 5000 becomes
                        // "Gold[FDA73BFF] x" plus the NumFormat text of 5000.
                        amount.text = UIUtility.GetLocal(itemInfo.name) + string.Format("[FDA73BFF] x{0}", UIUtility.NumFormat(itemInfo.count));

                        if (!string.IsNullOrEmpty(itemInfo.overTimeStr))
                        {
                            amount.text += string.Format(" [FFFFFFFF]{0}", itemInfo.overTimeStr);
                        }
                    }

                    var iconTransform = item.transform.FindChild("icon");
                    if (iconTransform != null)
                    {
                        UIUtility.SetImage(iconTransform, itemInfo.icon);
                    }
                    var iconTransformRes = item.transform.FindChild("res_icon");
                    if (iconTransformRes != null)
                    {
                        UIUtility.SetImage(iconTransformRes, itemInfo.icon);
                    }

                    // Resource and Common items show the "res_icon" child; all other types show
                    // "icon". Both children receive the same image.
                    if (itemInfo.itemType != UIItemType.Resource && itemInfo.itemType != UIItemType.Common)
                    {
                        NGUITools.SetActive(iconTransform.gameObject, true);
                        NGUITools.SetActive(iconTransformRes.gameObject, false);
                    }
                    else
                    {
                        NGUITools.SetActive(iconTransform.gameObject, false);
                        NGUITools.SetActive(iconTransformRes.gameObject, true);
                    }

                    var table = item.GetComponent<UITable>();
                    if (table != null)
                    {
                        table.Reposition();
                        // The table is enabled only after repositioning.
                        table.enabled = true;
                    }
                }
            }
            // A zero-delay Invoke runs FilterPackageItems later, not inside this call, so the
            // grids lay out the children added above.
            Invoke("FilterPackageItems", 0);
        }
    }

    void FilterPackageItems()
    {
        if (packageRoot != null)
        {
            packageRoot.Reposition();
            packageRoot.enabled = true;
        }

        if(packageRootBig != null)
        {
            packageRootBig.Reposition();
            packageRootBig.enabled = true;
        }

        if(scrollView != null)
        {
            scrollView.ResetPosition();
        }
    }

    public bool OnOpen (object passby)
    {
        // A null or wrong-typed passby is ignored without logging.
        UIStoreItemPremiumDetail detail = passby as UIStoreItemPremiumDetail;
            
        if (detail != null)
        {
            SetContent(detail);
        }
        return false;
    }

    public bool OnClose ()
    {
        return false;
    }
}
