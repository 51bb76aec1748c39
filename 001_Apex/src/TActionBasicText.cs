/*
 * Abstract base for tutorial steps that show a message box. LoadFrom reads the message key,
 * portrait, screen position and sound action from a spreadsheet row. SendText closes any earlier
 * text, shows this one through GameUI with a typewriter effect, and starts its sound. The sent
 * flag makes SendText show the text at most once per instance. FullText and the typewriter's
 * finish callback both set fullText, which IsFullText reports. CloseText hides the box and
 * completes any sound action that started with it.
 */
using System;
using System.Collections.Generic;



public abstract class TActionBasicText : TutorialAction
{
	protected string m_message;
	protected UITutorialText.Position m_position;
	protected UITutorialText.Style m_style;
	protected bool m_tapToContinue;
	protected string m_soundAction;
	/// <summary>
	/// Latched after the first SendText that finds the UI ready, whether or not any text existed.
	/// </summary>
	private bool sent;
	private bool fullText;
	private TypewriterEffect typewriterEffect;
	/// <summary>
	/// Sound action started along with the current text; CloseText completes it and drops it.
	/// </summary>
	private TutorialAction m_soundIns;

	protected string m_portrait = string.Empty;

	/// <summary>
	/// When true, m_message is a localisation key resolved with UIUtility.GetLocal; otherwise it is
	/// shown verbatim.
	/// </summary>
	private bool m_useLocal = true;

	/// <summary>
	/// A portrait name containing '&lt;' or '&gt;' is skipped by Preload.
	/// </summary>
	private readonly Char[] wildCards = new Char[]{'<','>'};
	
	public TActionBasicText()
	{
		m_message = string.Empty;
		m_portrait = string.Empty;
		m_style = UITutorialText.Style.Text;
	}

	public bool UseLocal { get { return m_useLocal; } set { m_useLocal = value; } }

	public void CloseText()
	{
		GameUI.HideText();
		GameUI.ClearTextHandler();
		if (m_soundIns != null)
		{
			m_soundIns.ActionComplete();
			m_soundIns = null;
		}
	}

	/// <summary>
	/// Registered with GameUI as the text handler; it finishes the typewriter at once. It depends
	/// on SendText having stored typewriterEffect.
	/// </summary>
	public void FullText()
	{
		if (fullText)
			return;

		typewriterEffect.Finish();
		fullText = true;
	}
	private void OnEndOfTypeWriterEffect() 
	{ 
		fullText = true;
	}

	public bool IsFullText
	{
		get { return fullText; }
	}
	
	public TutorialBasicTextResult SendText()
	{
		if(sent)
		{
			return TutorialBasicTextResult.Sent;
		}

		// Returns Wait without setting sent, so a later call can retry once the message panel
		// exists.
		if(GameUI.Common == null || GameUI.Common.panelMessage == null)
		{
			return TutorialBasicTextResult.Wait;
		}

		string message = string.Empty;
		if(m_message.Length > 0)
		{
			if(UseLocal)
			{
				message = UIUtility.GetLocal(m_message);
			}
			else
			{
				message = m_message;
			}
		}
		
		// Runs even for an empty message, so earlier text and its sound action end either way.
		CloseText();

		if(message.Length > 0)
		{
			string tap = m_tapToContinue ? UIUtility.GetLocal("TUTORIAL/TAP_CONTINUE") : null ;

			switch(m_style)
			{
			case UITutorialText.Style.Text:
				
				GameUI.ShowText( message, m_position, UITutorialText.Style.Text, tap, null, 0f);
				break;
				
			case UITutorialText.Style.TextWithPortrait:
				
				const float k_portraitOffsetToTheLeft = -15.0f;
				const float k_portraitOffsetToTheRight = 15.0f;
				// The portrait is nudged -15 by default and +15 when the text sits on the Right.
				float portraitOffsetX = k_portraitOffsetToTheLeft;
				if(m_position == UITutorialText.Position.Right)
				{
					portraitOffsetX = k_portraitOffsetToTheRight;
				}
				GameUI.ShowText( message, m_position, UITutorialText.Style.TextWithPortrait, tap, m_portrait, portraitOffsetX);
				break;
			}

			fullText = false;
			GameUI.SetTextHandler( FullText );
			typewriterEffect = GameUI.GetCurrentTextTypewriter();
			// Removing the handler before adding it keeps it registered only once if the same
			// typewriter is reused.
			EventDelegate.Remove(typewriterEffect.onFinished, OnEndOfTypeWriterEffect);
			EventDelegate.Add(typewriterEffect.onFinished, OnEndOfTypeWriterEffect);
			
			if (!string.IsNullOrEmpty(m_soundAction))
			{
				// A name that matches a tutorial action runs as an action and is kept for
				// CloseText; any other name plays a random sound on the tutorial dialogue audio
				// source.
				if (TutorialMgr.Instance.IsActionExist(m_soundAction))
				{
					m_soundIns = TutorialMgr.Instance.CreateAction(m_soundAction);
					if (null != m_soundIns)
					{
						m_soundIns.Execute();
					}
				}
				else
				{
					SoundMgr.PlayRandom(m_soundAction, SoundMgr.GetAudioSource(SoundMgr.k_tutorialDialogue));
				}
			}
		}
		else
		{
			sent = true;
			return TutorialBasicTextResult.TextNoExist;
		}

		sent = true;
		return TutorialBasicTextResult.Success; 
	}
	
	public override void LoadFrom(Spreadsheet ss, string tabName, int row)
	{
		m_message = ss.GetValue( tabName, "LocTagText", row, string.Empty );
		m_portrait = ss.GetValue( tabName, "Text Portrait", row, string.Empty );

		if (m_portrait == "Default")
			m_portrait = "RIG_HC002_PortraitTorso";

		// These are substring tests applied in a fixed order. For example, "TopRight" matches TOP
		// first and gives Top, and the default "Mid" matches nothing and gives Center.
		string positionString = ss.GetValue( tabName, "Text Position", row, "Mid" ).ToUpper();
		if(positionString.Contains("BUTTOMLEFT"))
		{
			m_position = UITutorialText.Position.BottomLeft;
		} 
		else if(positionString.Contains("TOP"))
		{
			m_position = UITutorialText.Position.Top;
		}
		else if(positionString.Contains("BUT"))
		{
			m_position = UITutorialText.Position.Bottom;
		}
		else if(positionString.Contains("LEFT"))
		{
			m_position = UITutorialText.Position.Left;
		}
		else if(positionString.Contains("RIGHT"))
		{
			m_position = UITutorialText.Position.Right;
		}
		else
		{
			m_position = UITutorialText.Position.Center;
		}
		m_soundAction = ss.GetValue( tabName, "Sound Action", row, string.Empty );
	}
	
	/// <summary>
	/// Copies only the configured fields, not runtime state (sent, fullText, typewriter, sound
	/// instance) and not m_useLocal.
	/// </summary>
	public void CopyTo(TActionBasicText to)
	{
		to.m_message = m_message;
		to.m_position = m_position;
		to.m_style = m_style;
		to.m_portrait = m_portrait;
		to.m_tapToContinue = m_tapToContinue;
		to.m_soundAction = m_soundAction;
	}

	// raycast does NOT utilize widget depth order hence this function is not too accurate!!!
	protected void CheckForBlockedButton()
	{
		UnityEngine.Transform xfmPrimaryUi = GameUI.PrimaryUI;
		if (null == xfmPrimaryUi)
			return;

		UICamera uiCamera = xfmPrimaryUi.GetComponent<UICamera>();
		if (null == uiCamera)
			return;
		
		UnityEngine.Camera camera = uiCamera.cachedCamera;
		if (null == camera)
			return;
		
		// get UI camera's raycast configurations
		UnityEngine.Ray ray = camera.ScreenPointToRay(UnityEngine.Input.mousePosition);
		int mask = camera.cullingMask & (int)uiCamera.eventReceiverMask;
		// A positive rangeDistance is used as the ray length; otherwise the length is the clip
		// span, for example far 100 minus near 0.3 = 99.7.
		float dist = (uiCamera.rangeDistance > 0f) ? uiCamera.rangeDistance : (camera.farClipPlane - camera.nearClipPlane);
		
		// get all hits
		UnityEngine.RaycastHit[] hits = UnityEngine.Physics.RaycastAll(ray, dist, mask);
		if (null == hits || hits.Length == 0)
			return;
		
		// find any blocking button
		bool foundButton = false;
		foreach (UnityEngine.RaycastHit hit in hits)
		{
			if (null == hit.collider)
				continue;
			
			UIButton uiButton = hit.collider.GetComponent<UIButton>();
			if (null == uiButton)
				continue;

			foundButton = true;
			break;
		}
		
		if (foundButton)
		{
			// show message
			GameUI.Message( UIUtility.GetLocal("TUTORIAL/ACTION_DISABLED"), GameUI.MessageType.Normal);
		}
	}

	public override void Preload()
	{
		base.Preload();
		if (!string.IsNullOrEmpty(m_portrait) && m_portrait.IndexOfAny(wildCards) < 0)
		{
			CharacterPreloader.Instance.PreLoad(m_portrait, CharacterDef.LoadType.TOC);
		}
	}
}
