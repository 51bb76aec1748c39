/*
 * One row of the alliance join list. SetContent copies an alliance info into icons and labels and
 * keeps only its id. The Join and Withdraw buttons send that id up the hierarchy as
 * HandleAllianceJoin or HandleAllianceWithdraw.
 */
using I2.Loc;
using UnityEngine;

public class UIAllianceListItem : MonoBehaviour
{
	public UIButton				btnWithdraw;
	public UIButton				btnJoin;
	public UILabel				nameValue;
	public UILabel				memberValue;
	public UILabel				ratingValue;
	public UILabel				levelValue;
	public UILabel				countryStr;
	public UITexture			iconCountry;
	public UITexture			iconAlliance;
	
	public Transform			joinRoot;
	public Transform			appliedRoot;
    public Transform            mask;
    public UILabel              declaration;

	/// <summary>
	/// The only state the buttons use; a null info sets it to null, after which both buttons do
	/// nothing.
	/// </summary>
	private string                  m_allianceId;

	#region OnClick

	private void Awake()
	{
		if (btnWithdraw != null)
			EventDelegate.Add(btnWithdraw.onClick, new EventDelegate.Callback(HandleBtnWithdrawClick));

		if (btnJoin != null)
			EventDelegate.Add(btnJoin.onClick, new EventDelegate.Callback(HandleBtnJoinClick));
	}

	private void HandleBtnWithdrawClick()
	{
		if (string.IsNullOrEmpty(m_allianceId))
			return;

		SendMessageUpwards("HandleAllianceWithdraw", m_allianceId, SendMessageOptions.DontRequireReceiver);
	}

	private void HandleBtnJoinClick()
	{
		if (string.IsNullOrEmpty(m_allianceId))
			return;

		SendMessageUpwards("HandleAllianceJoin", m_allianceId, SendMessageOptions.DontRequireReceiver);
	}
	#endregion

	#region Set Content

	public bool SetContent(UIAllianceItemBaseInfo allianceItemInfo)
	{
		if (allianceItemInfo == null)
		{
			m_allianceId = null;
			return false;
		}

		m_allianceId = allianceItemInfo.allianceId;

		if (iconAlliance != null)
			UIUtility.SetTexture(iconAlliance, UIUtility.GetAllianceIcon(allianceItemInfo.iconIndex));
		if (iconCountry != null)
			UIUtility.SetTexture(iconCountry, UIUtility.GetCountryIcon(allianceItemInfo.country));
		if (countryStr != null)
			countryStr.text = UIUtility.GetCountryStr(allianceItemInfo.country);

        if (mask != null)
            NGUITools.SetActive(mask.gameObject, allianceItemInfo.mask);

		// joinRoot and appliedRoot are set as opposites: an alliance already applied to shows the
		// applied part in place of the join button.
		if (joinRoot != null)
			NGUITools.SetActive(joinRoot.gameObject, !allianceItemInfo.applied);
		if (appliedRoot != null)
			NGUITools.SetActive(appliedRoot.gameObject, allianceItemInfo.applied);
		
		if (ratingValue != null)
			ratingValue.text = allianceItemInfo.requireRating.ToString();
		if (nameValue != null)
			nameValue.text = allianceItemInfo.nameValue;
		if (memberValue != null)
			memberValue.text = string.Format(I2.Loc.ScriptLocalization.Get("ALLIANCE/MEMBER_NUM"), allianceItemInfo.memberNum);
		if (levelValue != null)
			levelValue.text = string.Format(I2.Loc.ScriptLocalization.Get("ALLIANCE/MEMBER_LEVEL"), allianceItemInfo.requireLevel);

        if (declaration != null)
            declaration.text = allianceItemInfo.declaration;


		return true;
	}

	#endregion
}
