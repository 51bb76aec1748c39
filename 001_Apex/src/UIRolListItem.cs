/*
 * Fills a list entry from a UIRolListItemInfo: id, locked or unlocked panels, a 3D model icon,
 * localized name, tier and tries. Clicking the play button sends OnPlayRoL with the stored id to
 * ancestors, but only after SetContent has supplied a non-empty id.
 */
using UnityEngine;
using net.velmevel.proto;

public class UIRolListItem : MonoBehaviour
{
    public UIButton btnTarget;
    public UIButton btnPlay;
    public UITexture icon;
    public UILabel rolName;

    public UILabel triesValue;
    public UILabel triesCapacity;

    public UILabel tierValue;

    public UI3DIcon ui3DIcon;

    public Transform unlockInfo;
    public Transform lockInfo;

    string m_rolId;

    void Awake()
    {
        if (btnPlay != null)
        {
            EventDelegate.Add(btnPlay.onClick, HandlePlayRol);
        }
    }

    void HandlePlayRol()
    {
        if (!string.IsNullOrEmpty(m_rolId))
        {
            SendMessageUpwards("OnPlayRoL", m_rolId, SendMessageOptions.DontRequireReceiver);
        }
    }

    public void SetContent(UIRolListItemInfo rolInfo)
    {
        if (rolInfo == null)
        {
            return;
        }

        m_rolId = rolInfo.rolId;

        // The unlock and lock panels are shown opposite each other according to the locked flag.
        if (unlockInfo != null)
            NGUITools.SetActive(unlockInfo.gameObject, !rolInfo.locked);

        if (lockInfo != null)
            NGUITools.SetActive(lockInfo.gameObject, rolInfo.locked);

        // Without an assigned UI3DIcon, one is added on the first call and bound to the icon
        // texture; later calls reuse it.
        if (ui3DIcon == null && icon != null)
        {
            ui3DIcon = gameObject.AddComponent<UI3DIcon>();
            ui3DIcon.Init(null, icon);
        }

        if(ui3DIcon != null)
        {
             ui3DIcon.SetModel(rolInfo.icon);
        }

        if (rolName != null)
        {
            rolName.text = UIUtility.GetLocal(rolInfo.name);
        }

        if(tierValue != null)
        {
            tierValue.text = rolInfo.tier.ToString();
        }

        if(triesCapacity != null)
        {
            triesCapacity.text = rolInfo.triesCapacity.ToString();
        }

        if(triesValue != null)
        {
            triesValue.text = rolInfo.triesValue.ToString();
        }
    }
}
