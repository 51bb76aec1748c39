/*
 * A buff item with a button: a click calls the promotion info's enterCallback with its Id.
 * SetContent accepts only a UICommonPromotionInfo.
 */
using UnityEngine;

public class UICommonPromotionItem : UICommonBuffItem
{
    private UICommonPromotionInfo m_info;
    public UIButton btnTarget;

    void Awake()
    {
        if (btnTarget != null)
        {
            EventDelegate.Add( btnTarget.onClick, HandleBtnTargetClick );
        }
    }

    void HandleBtnTargetClick()
    {
        if ( m_info != null )
        {
            m_info.enterCallback( m_info.Id );
        }
    }

    public override bool SetContent(UICommonBuffInfo promotionInfo)
    {
        // The base runs first, so a plain info sets the icon and timer even though false is
        // returned.
        var res = base.SetContent(promotionInfo);
        if (!res)
        {
            return res;
        }

        m_info = promotionInfo as UICommonPromotionInfo;
        if (m_info == null)
        {
            return false;
        }

        return true;
    }
}
