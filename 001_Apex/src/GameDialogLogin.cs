/*
 * Login screen with one button per account type. In Start, each present button reads its enabled
 * state once from a configuration boolean and gets a click handler that passes the matching
 * account type to OFunplus.Login. OnOpen and OnClose do nothing beyond returning false.
 */
using UnityEngine;

public class GameDialogLogin : MonoBehaviour, IGameDialog
{
	public UIButton buttonExpress;
	public UIButton buttonFacebook;
	public UIButton buttonWechat;
    public UIButton buttonGameCenter;
    public UIButton buttonGooglePlus;

	private void Start()
	{
		if(buttonExpress != null)
		{
			// Express login is the only one enabled when its configuration key is absent.
			// Facebook, WeChat, Game Center and Google Plus all default to disabled unless their
			// key is set true.
			buttonExpress.isEnabled = GameCore.Configuration.GetBool("LoginExpressEnabled", true);
			EventDelegate.Add(buttonExpress.onClick, this.HandleOnButtonExpressClick);
		}
		if(buttonFacebook != null)
		{
			buttonFacebook.isEnabled = GameCore.Configuration.GetBool("LoginFacebookEnabled", false);
			EventDelegate.Add(buttonFacebook.onClick, this.HandleOnButtonFacebookClick);
		}
		if(buttonWechat != null)
		{
			buttonWechat.isEnabled = GameCore.Configuration.GetBool("LoginWechatEnabled", false);
			EventDelegate.Add(buttonWechat.onClick, this.HandleOnButtonWechatClick);
		}
        if(buttonGameCenter != null)
        {
            buttonGameCenter.isEnabled = GameCore.Configuration.GetBool("LoginGameCenterEnabled", false);
            EventDelegate.Add(buttonGameCenter.onClick, this.HandleOnButtonGameCenterClick);
        }
        if(buttonGooglePlus != null)
        {
            buttonGooglePlus.isEnabled = GameCore.Configuration.GetBool("LoginGooglePlusEnabled", false);
            EventDelegate.Add(buttonGooglePlus.onClick, this.HandleOnButtonGooglePlusClick);
        }
	}

	/// <summary>
	/// Each handler differs only in the account type it passes to OFunplus.Login.
	/// </summary>
	private void HandleOnButtonExpressClick ()
	{
		OFunplus.Login (Funplus.FunplusAccountType.FPAccountTypeExpress);
	}
		
	private void HandleOnButtonFacebookClick ()
	{
		OFunplus.Login (Funplus.FunplusAccountType.FPAccountTypeFacebook);
	}

	private void HandleOnButtonWechatClick ()
	{
		OFunplus.Login (Funplus.FunplusAccountType.FPAccountTypeWechat);
	}

    private void HandleOnButtonGameCenterClick()
    {
        OFunplus.Login(Funplus.FunplusAccountType.FPAccountTypeGameCenter);
    }

    private void HandleOnButtonGooglePlusClick()
    {
        OFunplus.Login(Funplus.FunplusAccountType.FPAccountTypeGooglePlus);
    }

	/// <summary>
	/// Virtual so that subclasses can react to opening or closing.
	/// </summary>
	public virtual bool OnOpen (object passby)
	{
		return false;
	}

	public virtual bool OnClose ()
	{
		return false;
	}
}
