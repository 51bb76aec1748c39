/*
 * Adds a search box to the alliance join view. Pressing search or submitting sends the input text
 * upward as a HandleAllianceSearch message.
 */
using UnityEngine;

public class UIAllianceSearchView : UIAllianceJoinView {

	public UIInput inputValue;
	public UIButton btnSearch;

	void Awake()
	{
		if (btnSearch != null)
		{
			EventDelegate.Add(btnSearch.onClick, HandleBtnSearchClick);
		}
	}

	/// <summary>
	/// Clears both the typed text and the listed alliance rows under the inherited allianceRoot.
	/// </summary>
	public void ClearInfo()
	{
		if (inputValue != null)
		{
			inputValue.value = string.Empty;
		}
		if (allianceRoot != null)
		{
			OUtility.ClearChildren(allianceRoot.transform);
		}
	}

	public void OnSubmit()
	{
		HandleBtnSearchClick();
	}

	void HandleBtnSearchClick()
	{
		if (inputValue == null)
		{
			return;
		}
		// NGUI markup symbols are stripped from the typed text before it is sent.
		string inputStr = NGUIText.StripSymbols(inputValue.value);
		SendMessageUpwards("HandleAllianceSearch", inputStr, SendMessageOptions.DontRequireReceiver);
	}
	

}
