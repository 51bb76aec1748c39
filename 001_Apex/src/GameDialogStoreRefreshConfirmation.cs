/*
 * Asks the player to confirm a paid store refresh. OnOpen stores the
 * UIStoreRefreshConfirmationInfo and shows the cost, icon, message and title, localizing the text
 * when needLoc is set. The confirm button is tinted by canOffer. Confirm closes the dialog and
 * then runs the stored callback; close and cancel only close it.
 */
using UnityEngine;
using System;
using I2.Loc;

/// <summary>
/// Passby for this dialog; title and content are keys when needLoc is true and literal text
/// otherwise.
/// </summary>
public class UIStoreRefreshConfirmationInfo
{
    public int cost;
    public string costIcon;
	public string title;
	public string content;
    public bool needLoc = false;
    public Action confirmCallback;
    /// <summary>
    /// False when the cost cannot be paid; this turns the cost red and gives the confirm button its
    /// disabled tint.
    /// </summary>
    public bool canOffer = true;
}

public class GameDialogStoreRefreshConfirmation :
    MonoBehaviour,
    IGameDialog
{
    #region Inspector
    public UILabel labelMsg;
    public Transform costIcon;
    public UILabel labelCost;

    public UIButton buttonClose;
    public UIButton buttonCancel;
    public UIButton buttonConfirm;

    public UILabel labelTitle;
    #endregion

    #region Private Field
    UIStoreRefreshConfirmationInfo m_info;
    /// <summary>
    /// Default button colour restored when canOffer is true.
    /// </summary>
    private Color defaultColor = Color.white;
    #endregion

    #region Unity
    void Start()
    {
        if(buttonClose != null)
        {
            EventDelegate.Add(buttonClose.onClick, HandleOnButtonCloseClick);
        }

        if(buttonConfirm != null)
        {
            EventDelegate.Add(buttonConfirm.onClick, HandleOnButtonConfirmClick);
        }

        if(buttonCancel != null)
        {
            EventDelegate.Add(buttonCancel.onClick, HandleOnButtonCloseClick);
        }
    }
    #endregion

    #region Handlers

    void HandleOnButtonCloseClick()
    {
        GameUI.CloseDialog("StoreRefreshConfirmation");
    }

    void HandleOnButtonConfirmClick()
    {
        // The dialog is closed before the callback runs.
        GameUI.CloseDialog("StoreRefreshConfirmation");

        if(m_info != null)
        {
            m_info.confirmCallback();
        }
    }
    #endregion

    #region IGameDialog implementation
    public virtual bool OnOpen(object passby)
    {
        UIStoreRefreshConfirmationInfo info = passby as UIStoreRefreshConfirmationInfo;
        if(info == null)
        {
            Debug.LogError("Passby of dialog \"StoreRefreshConfirmation\" should be UIStoreRefreshConfirmationInfo");
            return false;
        }

        m_info = info;

        if(labelCost != null)
        {
            // For example, cost 50 with canOffer false gives "[ff0000]50", NGUI red.
            string costStr = info.canOffer ? "{0}" : "[ff0000]{0}";
            labelCost.text = string.Format(costStr, info.cost);
        }

        if(costIcon != null)
        {
            UIUtility.SetImage(costIcon, info.costIcon);
        }

        if(labelMsg != null)
        {
			labelMsg.text = info.needLoc ? UIUtility.GetLocal(info.content) : info.content;
        }

		if (labelTitle != null) {
			labelTitle.text = info.needLoc ? UIUtility.GetLocal (info.title) : info.title;
		}

        if(buttonConfirm!=null)
        {
            // Only the button's default colour changes here; isEnabled is left as it is.
            buttonConfirm.defaultColor = info.canOffer?defaultColor : buttonConfirm.disabledColor;
        }

        return false;
    }

    public virtual bool OnClose()
    {
        return false;
    }

    #endregion
}
