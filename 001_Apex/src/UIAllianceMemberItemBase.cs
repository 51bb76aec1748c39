/*
 * Shared base for alliance member rows and the member menu. Awake calls the virtual InitButtons,
 * where a subclass wires its own buttons. SetContent stores the member info and playerId, then
 * fills each assigned icon and label. It returns false only for null info, which the list panels
 * treat as a reason to discard the row.
 */
using UnityEngine;

public abstract class UIAllianceMemberItemBase : MonoBehaviour
{
    public UILabel    labelRating;
    public UILabel    playerNameValue;
    public UILabel    levelValue;
    public UITexture iconValue;
    public UILabel    memberTypeValue;

    public UIAllianceMemberBaseInfo memberInfo;
    public string playerId = string.Empty;

    void Awake()
    {
        InitButtons();
    }

    public virtual void InitButtons()
    {
    }

    public virtual bool SetContent(UIAllianceMemberBaseInfo itemInfo)
    {
        if (itemInfo == null)
        {
            return false;
        }

        memberInfo = itemInfo;
        playerId = itemInfo.playerId;

        if (iconValue != null)
        {
            UIUtility.SetTexture(iconValue, itemInfo.icon);
        }

        if (memberTypeValue != null)
        {
            // The key is built from the type's ToString in upper case, so a type printing as
            // Leader reads "ALLIANCE/TYPE_STR_LEADER".
            memberTypeValue.text = UIUtility.GetLocal(
                "ALLIANCE/TYPE_STR_" + itemInfo.type.ToString().ToUpper());
        }

        if (playerNameValue != null)
        {
            playerNameValue.text = itemInfo.name;
        }

        if (levelValue != null)
        {
            levelValue.text = "Lv " + itemInfo.level;
        }
        if(labelRating != null)
        {
            labelRating.text = UIUtility.NumFormat(itemInfo.rating);
        }
        return true;
    }
}
