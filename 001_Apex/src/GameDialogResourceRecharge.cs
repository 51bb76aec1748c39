/*
 * Resource recharge prompt. UIResourceRechargeInfo carries a description and an optional callback.
 * OK closes the dialog and then either reports true to that callback or, with none registered,
 * opens the premium shop's resources page. Cancel reports false and then closes.
 */
using System;
using UnityEngine;

public class UIResourceRechargeInfo
{
	public string desc;

	public event Action<bool> FunCallback;

	/// <summary>
	/// Does nothing when no handler is attached.
	/// </summary>
	public void OnTriggerClose(bool value)
	{
		if (this.IsUseCallBak())
		{
			this.FunCallback(value);
		}
	}

	public bool IsUseCallBak()
	{
		return this.FunCallback != null;
	}
}
public class GameDialogResourceRecharge : MonoBehaviour, IGameDialog
{
	private UIResourceRechargeInfo m_info;

	public UILabel desc;

	public UIButton btnOK;

	public UIButton btnCancel;

	private void Start()
	{
		if (this.btnOK != null)
		{
			EventDelegate.Add(this.btnOK.onClick, new EventDelegate.Callback(this.HandleBtnOKClick));
		}
		if (this.btnCancel != null)
		{
			EventDelegate.Add(this.btnCancel.onClick, new EventDelegate.Callback(this.HandleBtnCancelClick));
		}
	}

	private void HandleBtnOKClick()
	{
		// Kept in a local because CloseDialog clears m_info before the callback-or-shop decision
		// is made.
		UIResourceRechargeInfo info = this.m_info;
		this.CloseDialog();
		if (info != null && info.IsUseCallBak())
		{
			info.OnTriggerClose(true);
		}
		else
		{
			PremiumShopMgr.Instance.OpenShop("resources", "dialog_resourcerechange_btn_ok");
		}
	}

	private void CloseDialog()
	{
		this.m_info = null;
		GameUI.CloseDialog("ResourceRecharge");
	}

	private void HandleBtnCancelClick()
	{
		// Cancel reports before closing, the reverse of OK's order.
		if (this.m_info != null)
		{
			this.m_info.OnTriggerClose(false);
		}
		this.CloseDialog();
	}

	private void SetContext()
	{
		if (this.m_info == null)
		{
			return;
		}
		// An empty description leaves the label's existing text in place.
		if (this.desc != null && !string.IsNullOrEmpty(this.m_info.desc))
		{
			this.desc.text = this.m_info.desc;
		}
	}

	public bool OnOpen(object passby)
	{
		// A non-matching passby leaves m_info null, so OK then falls back to opening the shop.
		this.m_info = (passby as UIResourceRechargeInfo);
		if (this.m_info == null)
		{
			return false;
		}
		this.SetContext();
		return false;
	}

	public bool OnClose()
	{
		return false;
	}
}
