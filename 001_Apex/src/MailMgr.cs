/*
 * Holds the player's mail as received from the server, with a parallel list of UI items built from
 * it, and raises events as the list changes. ReloadMails replaces both lists and fires
 * OnMailUpdate. Opening a mail through GetMailDetail marks it read locally and tells the server.
 * Claim and delete only send requests, and HandleDeleteMailRsp removes the mail from both lists
 * once the server answers.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using net.velmevel.proto;

public class MailMgr : MonoBehaviour 
	, IMailInfoProvider
{
	private const float UPDATE_INTERVAL = 15f;

	public List<UIMailItemInfo> mailItems;	
	List<Mail> mails;
	private bool newMailReceive = false;

	public event Action OnMailUpdate = delegate {
		
	};
	public event Action<MailOp, string> OnMailOperate = delegate {
		
	};

	private static MailMgr s_instance = null;

	public List<Mail> Mails { set { mails = value; } }

	public bool NewMailReceive { set { newMailReceive = value; } }

	/// <summary>
	/// Adding the component runs Awake, which sets s_instance, so the new instance is returned on
	/// the first call.
	/// </summary>
	public static MailMgr Instance
	{
		get 
		{
			if(s_instance == null)
			{
				new GameObject("MailMgr", new System.Type[]{ typeof(MailMgr) });
			}
			return s_instance;
		}
	}

	void Awake()
	{
		s_instance = this;
		GameObject.DontDestroyOnLoad(gameObject);
	}
	
	/// <summary>
	/// Replaces the stored list and rebuilds every UI item, which picks up the current language.
	/// </summary>
	public void ReloadMails(List<Mail> maillist)
	{
		newMailReceive = false;
		mails = maillist;
		
		if(mailItems == null)
		{
			mailItems = new List<UIMailItemInfo>();
		}
		else
		{
			mailItems.Clear();
		}
		
		foreach (Mail mail in mails)
		{
			// refresh the mail icon because of the language reason
			mailItems.Add( GetMailItemInfo(mail));
		}
		OnMailUpdate();
	}

	private UIMailItemInfo GetMailItemInfo(Mail mail)
	{
		UIMailItemInfo info = new UIMailItemInfo();
		info.mailID = mail.mailId.ToString();
		info.mailIcon = mail.icon;
		
		if(string.IsNullOrEmpty(info.mailIcon))
		{
			info.mailIcon = "MailTable2";
		}
		
		info.read = mail.readed;
		info.dateStr = OUtility.DateTimeToString(OUtility.MsToUserLocalTime(mail.sendTime));
		
		string title_ = UIUtility.GetLocal(mail.title);
		// A lookup that returns the key wrapped in angle brackets counts as untranslated, so the
		// raw title is kept: title "Hello" that comes back as "<Hello>" shows "Hello".
		if(title_ == ("<" + mail.title + ">"))
		{
			info.title = mail.title;
		}
		else
		{
			info.title = title_;
		}
		
		if((mail.senderSpecified == false) || string.IsNullOrEmpty( mail.sender ))
		{
			// Throws if senderId is not a number. Ids strictly between GameAdmin.GAMEADMIN_NONE and
			// GameAdmin.GAMEADMIN_END show a localized admin name.
			long id = long.Parse(mail.senderId);
			if(id > (long)GameAdmin.GAMEADMIN_NONE && id < (long)GameAdmin.GAMEADMIN_END)
			{
				info.sender = UIUtility.GetLocal(((GameAdmin)id).ToString());
			}
			else
			{
				info.sender = PlayerMgr.Instance.GetNameById(mail.senderId);
				if(info.sender == null)
				{
					info.sender = "<"+mail.senderId;
				}
			}
		}
		else
		{
			info.sender = mail.sender;
		}
		
		// Seconds until expiry; this becomes negative once the time has passed, and it is 0 when
		// no expiry is set.
		if(mail.expireTimeSpecified && mail.expireTime != 0)
			info.remainTime = (int)(OUtility.MsToLocalTime(mail.expireTime) - OUtility.Now).TotalSeconds;
		else
			info.remainTime = (int)0;
		
		return info;
	}

	private Mail GetMail(int mailId)
	{
		foreach (Mail mail in mails)
		{
			if(mail.mailId == mailId)
				return mail;
		}
		return null;
	}
	
	UIMailItemInfo GetMailItemInfo(string mailID)
	{
		foreach (UIMailItemInfo item in mailItems)
		{
			if(item.mailID == mailID)
				return item;
		}
		return null;
	}
	
	#region IMailInfoProvider implementation
	
	public int food
	{
		get
		{
			return (PlayerMgr.Instance.GetLocalPlayer().GetResource(ResourceType.ResFoodCurrency));
		}
	}
	
	public int foodMax
	{
		get
		{
			return (PlayerMgr.Instance.GetResourceLimit(ResourceType.ResFoodCurrency));
		}
	}
	
	public int gold
	{
		get
		{
			return (PlayerMgr.Instance.GetLocalPlayer().GetResource(ResourceType.ResGoldCurrency));
		}
	}
	
	public int gemCurrency
	{
		get
		{
			return (PlayerMgr.Instance.GetLocalPlayer().gemCurrency);
		}
	}	
	
	/// <summary>
	/// True if the new-mail flag is set or any mail is unread; false when no list has been loaded.
	/// </summary>
	public bool GetMailNotice()
	{
		if(newMailReceive)
			return true;
		
		if(mails != null)
		{
			foreach (Mail mail in mails)
			{
				if(mail.readed == false)
					return true;
			}
		}
		return false;
	}
	
	public System.Collections.Generic.IList<UIMailItemInfo> GetMailList()
	{
		return mailItems;
	}
	
	public bool TurnBack()
	{
		ClientContext.Instance.SwitchOut(ContextNodeType.None);
		return true;
	}
	
	public bool HasNewMail()
	{
		foreach (Mail mail in mails)
		{
			if(mail.readed == false)
				return true;
		}
		return false;
	}
	
	public UIMailDetailInfo GetMailDetail(string mailID)
	{
		Mail mail = GetMail(int.Parse(mailID));
		if(mail == null)
			return null;

		// The first open marks the mail read, raises the event, recomputes the flag from the
		// remaining mail and sends a read request. Later opens skip all of this.
		if(!mail.readed)
		{
			mail.readed = true;
			OnMailOperate(MailOp.MAIL_READ, mailID);
            newMailReceive = HasNewMail();
			PlayerMessage.SendMailOpReq(int.Parse(mailID), MailOp.MAIL_READ);
		}
		UIMailDetailInfo ret = new UIMailDetailInfo();
		ret.mailID = mailID;

		ret.title = mail.title;
		//solve get multi-language
		string title = UIUtility.GetLocal(mail.title);
		if(title == ("<" + mail.title + ">"))
		{
			ret.title = mail.title;
		}
		else
		{
			ret.title = title;
		}

		if(mail.textSpecified)
		{
			// Text longer than 32 characters is shown as is; shorter text is treated as a
			// localization key with the same bracket check as the title.
			if(mail.text.Length > 32)
			{
				ret.body = mail.text;
			}
			else
			{
				//solve get multi-language
				string body = UIUtility.GetLocal(mail.text);
				if(UIUtility.GetLocal(mail.text) == ("<" + mail.text + ">"))
				{
					ret.body = mail.text;
				}
				else
				{
					ret.body = body;
				}
			}
		}
		ret.rewards = new List<UICombatReward>();
		foreach (var attach in mail.attachments)
		{		
			var reward = new UICombatReward();
			int result = SnapshotUtility.GtToCombatReward(attach, reward,null,false);
			
			if(reward != null)
				ret.rewards.Add(reward);	
		}
		return ret;
	}
	
	/// <summary>
	/// Returns false for an id not in the list. int.Parse throws on a non-numeric id.
	/// </summary>
	public bool ClaimMail(string mailID)
	{
		int mailInt = int.Parse(mailID);
		Mail mail = GetMail(mailInt);
		if(mail == null)
			return false;
		PlayerMessage.SendMailOpReq(int.Parse(mailID), MailOp.MAIL_CLAIM);
		return true;
	}

	public bool DeleteMail(string mailID)
	{
		int mailInt = int.Parse(mailID);
		Mail mail = GetMail(mailInt);
		if(mail == null)
			return false;
		PlayerMessage.SendMailOpReq(int.Parse(mailID), MailOp.MAIL_DELETE);
		return true;
	}

	/// <summary>
	/// Only the server response removes the mail, deleted or claimed (op). DeleteMail and
	/// ClaimMail themselves leave the list untouched.
	/// </summary>
	public void HandleDeleteMailRsp(string mailID, MailOp op = MailOp.MAIL_DELETE)
	{
		Mail mail = GetMail(int.Parse(mailID));
		if(mail == null)
			return;

		bool s = mails.Remove(mail);
		mailItems.Remove(GetMailItemInfo(mailID));
		OnMailOperate(op, mailID);
	}
	
	#endregion
}
