/*
 * A settings panel for editing an alliance. SetContent loads an existing alliance record into the
 * view. Arrow buttons then step three values: required level, required rating and the alliance
 * type index. Each arrow handler clamps its value and calls the matching Show method, which
 * updates the label and hides an arrow when the value sits on its bound. Country and logo changes
 * are delegated to ancestors through SendMessageUpwards, and the new choice arrives back through
 * SetCountryInfo or SetLogoIcon. Confirm packs every current value into a UIAllianceItemBaseInfo
 * and sends it upward as HandleAllianceSettingReq.
 */
using UnityEngine;

public class UIAllianceSettingPanel : MonoBehaviour {

	public Transform messageMaskRoot;
	public UILabel	 messageOldValue;
	public UIInput	 messageValue;
	public UILabel	 maxMessageTips;
	public UILabel	 countryStr; 
	public UITexture iconCountry;
	public UITexture iconAlliance;
	public UIButton	 btnConfirm;
	public UIButton  btnChangeCountry; 
	public UIButton	 btnChangeIcon;
	public UIButton	 btnClose;
	public UIButton	 btnRequireLevelLeft;
	public UIButton  btnRequireLevelRight;
	public UILabel	 requierLevelValue;
	public UIButton	 btnRequireRatingLeft;
	public UIButton  btnRequireRatingRight;
	public UILabel	 requireRatingValue;

	public UIButton	 btnAllianceTypeLeft;
	public UIButton  btnAllianceTypeRight;
	public UILabel   allianceTypeValue;

	/// <summary>
	/// These hold the current country code and logo index. SetCountryInfo and SetLogoIcon set them,
	/// the picker requests send them upward, and confirm copies them into the request.
	/// </summary>
	public string country = "usa";
	public int iconIndex = 1;

	/// <summary>
	/// These are the bounds and step for the arrow selectors. They are public serialized fields, so
	/// values set in the Inspector replace these defaults.
	/// </summary>
	public int MAX_REQUIRE_LEVEL = 99;
	public int MIN_REQUIRE_LEVEL = 1;
	public int MAX_REQUIRE_RATING = 9900;
	public int MIN_REQUIRE_RATING = 0000;
	public int MIN_ALLIANCE_TYPE = 0;
	public int MAX_ALLIANCE_TYPE = 1;
	public int REQUIRE_RATING_PER_CLICK = 100;

	/// <summary>
	/// These are the selector values that SetContent loads and the arrow handlers change.
	/// allianceType holds the UI index (0, 1 or 2), not the protocol enum.
	/// </summary>
	public int requireLevel;
	public int allianceType;
	public int requireRating;

	/// <summary>
	/// Each control is wired only if it is assigned, so a prefab can leave any of them out without
	/// causing a null reference.
	/// </summary>
	void Awake()
	{
		if(btnClose != null)
		{   
			EventDelegate.Add(btnClose.onClick, HandleBtnCloseClick);
		}

	    if(messageMaskRoot!=null)
		{
			NGUITools.AddMissingComponent<UIEventListener>(messageMaskRoot.gameObject);
			// Clicking the mask over the old declaration swaps it for the editable input.
			UIEventListener.Get(messageMaskRoot.gameObject).onClick = OnMessageMaskRootClick;
		}

		if(btnConfirm != null)
		{
			EventDelegate.Add(btnConfirm.onClick, HandleBtnConfirmClick);
		}

		if(btnChangeCountry != null)
		{
			EventDelegate.Add(btnChangeCountry .onClick, HandleBtnChangeCountryClick);
		}

		if(btnChangeIcon != null)
		{
			EventDelegate.Add(btnChangeIcon .onClick, HandleBtnChangeIconClick);
		}
		
		if(btnRequireLevelLeft != null)
		{
			EventDelegate.Add(btnRequireLevelLeft .onClick, HandleRequireLevelLeft);
		}

		if(btnRequireLevelRight != null)
		{
			EventDelegate.Add(btnRequireLevelRight .onClick, HandleRequireLevelRight);
		}


		if(btnRequireRatingLeft != null)
		{
			EventDelegate.Add(btnRequireRatingLeft .onClick, HandleRequireRatingLeft);
		}
		
		if(btnRequireRatingRight != null)
		{
			EventDelegate.Add(btnRequireRatingRight .onClick, HandleRequireRatingRight);
		}

		if(btnAllianceTypeLeft != null)
		{
			EventDelegate.Add(btnAllianceTypeLeft .onClick, HandleAllianceTypeLeft);
		}
		
		if(btnAllianceTypeRight != null)
		{
			EventDelegate.Add(btnAllianceTypeRight .onClick, HandleAllianceTypeRight);
		}

	}

	void HandleBtnCloseClick()
	{
		CloseSettingPanel();
	}

	/// <summary>
	/// This only deactivates the panel. The selector values stay as they are until the next
	/// SetContent.
	/// </summary>
	public void CloseSettingPanel()
	{
		NGUITools.SetActive(this.gameObject, false);
	}

	void HandleRequireRatingLeft()
	{
		// With requireRating 50 and a step of 100, Clamp(-50, 0, 9900) gives 0, and
		// ShowRequireRating then hides the left arrow.
		requireRating = Mathf.Clamp (requireRating - REQUIRE_RATING_PER_CLICK,MIN_REQUIRE_RATING,MAX_REQUIRE_RATING);
		ShowRequireRating ();
	} 

	void HandleRequireRatingRight()
	{ 
		// For example, 9850 + 100 = 9950, which is clamped to 9900, and the right arrow is then
		// hidden.
		requireRating = Mathf.Clamp (requireRating + REQUIRE_RATING_PER_CLICK,MIN_REQUIRE_RATING,MAX_REQUIRE_RATING);
		ShowRequireRating ();
	}

	void HandleRequireLevelLeft()
	{
		// The level moves by one per click and stays within MIN_REQUIRE_LEVEL..MAX_REQUIRE_LEVEL.
		requireLevel = Mathf.Clamp (requireLevel - 1, MIN_REQUIRE_LEVEL, MAX_REQUIRE_LEVEL);
		ShowRequireLevel ();
	}
	
	void HandleRequireLevelRight()
	{
		requireLevel = Mathf.Clamp (requireLevel + 1, MIN_REQUIRE_LEVEL, MAX_REQUIRE_LEVEL);
		ShowRequireLevel ();
	} 

	void ShowRequireRating()
	{
		if(requireRatingValue != null)
		{
			requireRatingValue.text = requireRating.ToString();
		}

		if(btnRequireRatingLeft != null)
		{
			// An arrow is hidden only when the value equals its bound exactly.
			NGUITools.SetActive(btnRequireRatingLeft.gameObject,requireRating != MIN_REQUIRE_RATING);
		}

		if(btnRequireRatingRight != null)
		{
			NGUITools.SetActive(btnRequireRatingRight.gameObject,requireRating != MAX_REQUIRE_RATING);
		}
	}

	void ShowRequireLevel()
	{
		if(requierLevelValue != null)
		{
			requierLevelValue.text = requireLevel.ToString(); 
		}

		if(btnRequireLevelLeft != null)
		{
			NGUITools.SetActive(btnRequireLevelLeft.gameObject,requireLevel != MIN_REQUIRE_LEVEL);
		}
		
		if(btnRequireLevelRight != null)
		{
			NGUITools.SetActive(btnRequireLevelRight.gameObject,requireLevel != MAX_REQUIRE_LEVEL);
		}

	}

	void HandleAllianceTypeLeft()
	{
		allianceType = Mathf.Clamp (allianceType - 1, MIN_ALLIANCE_TYPE, MAX_ALLIANCE_TYPE);
		ShowAllianceType ();
	}
	
	void HandleAllianceTypeRight()
	{
		allianceType = Mathf.Clamp (allianceType + 1, MIN_ALLIANCE_TYPE, MAX_ALLIANCE_TYPE);
		ShowAllianceType ();
	} 

	void ShowAllianceType()
	{
		if(allianceTypeValue != null)
		{
			// The text comes from the protocol enum mapped from the UI index, so the label matches
			// the value that confirm will send.
			allianceTypeValue.text =  UIUtility.GetAllianceTypeStr(GetTypeByUIType(allianceType));
		}
		
		if(btnAllianceTypeLeft != null)
		{
			NGUITools.SetActive(btnAllianceTypeLeft.gameObject,allianceType != MIN_ALLIANCE_TYPE);
		}
		
		if(btnAllianceTypeRight != null)
		{
			NGUITools.SetActive(btnAllianceTypeRight.gameObject,allianceType != MAX_ALLIANCE_TYPE);
		}
	}

	/// <summary>
	/// This maps the UI index to the protocol enum, and any index outside 0..2 falls back to
	/// AT_OPEN. GetUITypeByType is its inverse and returns 0 for an unlisted enum value.
	/// </summary>
	public static net.velmevel.proto.AllianceType GetTypeByUIType(int allianceType)
	{

		switch(allianceType)
		{
			case 0:
				return net.velmevel.proto.AllianceType.AT_OPEN;
			case 1:
				return net.velmevel.proto.AllianceType.AT_APPLICATION;
			case 2:
				return net.velmevel.proto.AllianceType.AT_CLOSE;
			default:
				return net.velmevel.proto.AllianceType.AT_OPEN;
		}

	}
	
	public static int GetUITypeByType(net.velmevel.proto.AllianceType allianceType)
	{
		if(allianceType == net.velmevel.proto.AllianceType.AT_OPEN)
		{
			return 0;
		}
		else if(allianceType == net.velmevel.proto.AllianceType.AT_APPLICATION)
		{
			return 1;
		}
		else if(allianceType == net.velmevel.proto.AllianceType.AT_CLOSE)
		{
			return 2;
		}
		else
		{
			return 0;
		}
	}

	public void SetLogoIcon(int value)
	{
		// The index is stored before the texture is refreshed, so a later confirm sends the same
		// logo that is shown.
		iconIndex = value;
		if (iconAlliance != null)
                {
                        UIUtility.SetTexture(iconAlliance, UIUtility.GetAllianceIcon(iconIndex));
                }

	}
	
	public void SetCountryInfo(string value)
	{
		country = value;
		if (iconCountry != null)
		{
			UIUtility.SetTexture(iconCountry, UIUtility.GetCountryIcon(country));
		}

		if (countryStr != null)
		{
			countryStr.text = UIUtility.GetCountryStr(country);
		}

	}
	 
	void HandleBtnChangeCountryClick()
	{
		// DontRequireReceiver means nothing happens if no ancestor handles the message. The
		// country in this panel changes only through SetCountryInfo.
		SendMessageUpwards("HandlePopSelectCountryPanel",country, SendMessageOptions.DontRequireReceiver);
	}

	void HandleBtnChangeIconClick()
	{
		SendMessageUpwards("HandlePopSelectLogoPanel",iconIndex, SendMessageOptions.DontRequireReceiver);
	}

	void HandleBtnConfirmClick()
	{
		UIAllianceItemBaseInfo ret = new UIAllianceItemBaseInfo();

		// With no input field nothing is sent, because the declaration can't be read.
		if(messageValue == null)
		{
			return;
		}

		// NGUI symbol markup is stripped from the typed text before it is sent.
		ret.declaration = NGUIText.StripSymbols(messageValue.value);

		ret.country = country;
		ret.iconIndex = iconIndex;
		ret.requireRating = requireRating;
		ret.requireLevel = requireLevel;
		ret.allianceType = GetTypeByUIType (allianceType);

		SendMessageUpwards("HandleAllianceSettingReq",ret, SendMessageOptions.DontRequireReceiver);
	}

	void OnMessageMaskRootClick(GameObject maskRoot)
	{
		SetMessageInputInfo(true);  
	}

	void SetMessageInputInfo(bool show)
	{
		if(messageMaskRoot != null)
		{
			// The mask and the input are always shown opposite to each other.
			NGUITools.SetActive(messageMaskRoot.gameObject,!(show));
		}

		if(messageValue != null)
		{
			NGUITools.SetActive(messageValue.gameObject,show);
		}

	}

	/// <summary>
	/// A null record is ignored. Loaded level and rating values are not clamped here, so they are
	/// shown as received.
	/// </summary>
	public void SetContent(UIAllianceItemBaseInfo allianceInfo)
	{
		if(allianceInfo == null)
		{
			return;
		}

		if(maxMessageTips != null)
		{
			// The localized tip is filled with the fixed value 64.
			maxMessageTips.text = string.Format(UIUtility.GetLocal("INPUT/MAX_CHAR_TIPS",false),64); 
		}

		SetLogoIcon(allianceInfo.iconIndex);
		SetCountryInfo(allianceInfo.country);

		allianceType = GetUITypeByType (allianceInfo.allianceType);
		ShowAllianceType ();
		requireLevel = allianceInfo.requireLevel;
		
		ShowRequireLevel ();

		requireRating = allianceInfo.requireRating;
		
		ShowRequireRating ();

		if(messageOldValue != null)
		{
			messageOldValue.text = allianceInfo.declaration;
		}

		// The view ends in its collapsed state, with the old declaration under the mask and the
		// input hidden.
		SetMessageInputInfo(false);

	}
}
