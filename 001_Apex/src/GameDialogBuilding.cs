/*
 * Shared base for building dialogs: it wires the close button, fills the title and icon from a
 * building info object, and clears the icon texture when hidden while the UI is visible.
 * Subclasses call Init with their dialog name, which the close button later passes to
 * GameUI.CloseDialog. They override SetInfo to fill extra fields after calling this one.
 */
using UnityEngine;

public abstract class GameDialogBuilding : MonoBehaviour, IGameDialog
{
    public UILabel labelTitle;
    public Transform iconBuilding;
    public UIButton buttonClose;

    protected string m_dialogName;
    protected UIBuildingInfo m_info;

    protected virtual void Start()
    {
        if (buttonClose != null)
        {
            EventDelegate.Add(buttonClose.onClick, HandleOnButtonCloseClick);
        }
    }

    protected virtual void OnDisable()
    {
        if (!GameUI.IsVisible)
        {
            return;
        }

        if (iconBuilding != null)
        {
            var image = iconBuilding.GetComponent<UITexture>();
            if (image != null)
            {
                image.mainTexture = null;
            }
        }
    }

    protected void Init(string dialogName)
    {
        m_dialogName = dialogName;
    }

    protected virtual void SetInfo(UIBuildingInfo info)
    {
        // m_info is replaced before the null check, so passing null clears it.
        m_info = info;

        if (info == null)
        {
            return;
        }
        if (labelTitle != null)
        {
            labelTitle.text = I2.Loc.ScriptLocalization.Get(info.name);
        }

        if (iconBuilding == null)
        {
            // When no icon is assigned in the inspector, a child named "icon_building" is looked
            // up once and cached for later calls.
            iconBuilding = transform.Find("icon_building");
        }

        if (iconBuilding != null)
        {
            UIUtility.SetImage(iconBuilding, info.icon);
        }
    }

    protected virtual void HandleOnButtonCloseClick()
    {
        GameUI.CloseDialog(m_dialogName);
    }

    public virtual bool OnOpen(object passby)
    {
        return false;
    }

    public virtual bool OnClose()
    {
        return false;
    }
}
