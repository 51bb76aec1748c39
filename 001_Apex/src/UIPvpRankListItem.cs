/*
 * Fills one PVP ranking row's labels from the info, skipping any label left unassigned, and
 * returns false only for null info; UIPvpRankListItem runs that fill first and then sets the
 * player icon.
 */
using UnityEngine;

public class UIPvpRankListBaseItem : MonoBehaviour
{
    public UILabel nameValue;    
    public UILabel levelValue;    
    public UILabel ratingValue;    
    public UILabel rankValue;
	public UILabel rankValueEx;

    public int TOP_NUM = 3;

    public UIPvpRankListBaseItem()
    {

    }

    public virtual bool SetContent(UIRankListItemBaseInfo itemInfo)
    {
        if (itemInfo == null)
        {
            return false;
        }

        if(nameValue != null)
        {
            nameValue.text = UIUtility.GetLocal(itemInfo.playerName);
        }

        if(levelValue != null)
        {
            levelValue.text = string.Format(I2.Loc.ScriptLocalization.Get("PVP/LEVEL_INFO"), itemInfo.level);
        }

        if(ratingValue != null)
		{
			ratingValue.text = UIUtility.NumFormat(itemInfo.rating);
			// A rating of zero or less hides the label, though its text is still set.
			NGUITools.SetActive(ratingValue.gameObject, itemInfo.rating > 0);
		}

		if(rankValueEx != null)
		{
			// Ranks up to TOP_NUM use rankValueEx and other ranks use rankValue, one visible at a
			// time; with TOP_NUM 3, rank 2 shows "2" in rankValueEx and rank 5 shows a formatted 5
			// in rankValue.
			bool showRankValueEx = itemInfo.rank <= TOP_NUM;
			NGUITools.SetActive(rankValueEx.gameObject, showRankValueEx);
			if(showRankValueEx)
			{
				rankValueEx.text = itemInfo.rank.ToString();
			}

			if(rankValue != null)
			{
				NGUITools.SetActive(rankValue.gameObject, !showRankValueEx);
				if(!showRankValueEx)
				{
					rankValue.text = UIUtility.NumFormat(itemInfo.rank);
				}
			}
		}
		else if(rankValue != null)
		{
			rankValue.text = UIUtility.NumFormat(itemInfo.rank);
			// Without rankValueEx, a rank of zero or less hides rankValue.
			NGUITools.SetActive(rankValue.gameObject, itemInfo.rank > 0);
		}

        return true;
    }
}

public class UIPvpRankListItem : UIPvpRankListBaseItem
{
    public UITexture iconValue;

    public UIPvpRankListItem()
    {

    }

    public override bool SetContent(UIRankListItemBaseInfo itemInfo)
    {
        bool retValue = base.SetContent(itemInfo);

		if(iconValue != null)
		{
            UIRankListItemInfo info = itemInfo as UIRankListItemInfo;
            if (info == null)
            {
                // The base labels are already filled here; false only means the info is not a
                // UIRankListItemInfo.
                return false;
            }

            UIUtility.SetTexture(iconValue, info.icon);
		}

        return retValue;
    }
}
