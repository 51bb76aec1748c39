/*
 * One hero tile in a selection strip. SetContent fills the icon, frame, stars and notice marker
 * from UIHeroSelectInfo, and SetItemSelected scales the tile. Pointer events are passed to parent
 * objects with SendMessageUpwards: a click on an unselected tile sends HeroItemSelected with its
 * index, a press sends HeroSelectItemMove, and a drag slides dragView sideways and sends
 * HeroSelectItemMoveLeft. None of these messages requires a receiver.
 */
using UnityEngine;

public class UIHeroSelectItem : MonoBehaviour, IDisableObfuscation
{
	/// <summary>
	/// A selected tile's mask is fully transparent; near-selected and unselected tiles use half
	/// alpha.
	/// </summary>
	public const float ALPHA_SELECTED = 0.0f;
	//alpha of selected
	public const float ALPHA_NEAR_SELECTED = 0.5f;
	//alpha of near selected
	public const float ALPHA_UNSELECTED = 0.5f;
	//alpha of not selected
	public UISprite mask;
	// mask of select
	//scale of unselected
	public Vector3 unselectedScale;
	public UIButton btnTarget;
	public UITexture heroIcon;
	public Transform heroFrame;
	public StarRating stars;
	public int index;
	private bool select;
	public string heroId = string.Empty;
	public GameObject dragView;
	public Transform noticeTran;
    private bool isOnDrag = false;
		
	void Awake ()
	{
	}
	
	void HandleTargetClick ()
	{
		if (!select) {
			SendMessageUpwards ("HeroItemSelected", index, SendMessageOptions.DontRequireReceiver);
		}
	}

	public void SetMaskAlpha (float value)
	{
		if (mask != null) {
			mask.alpha = value;
		}
	}

	/// <summary>
	/// Selected tiles are drawn at unit scale and others at unselectedScale; the stored flag also
	/// stops repeat selection messages.
	/// </summary>
	public void SetItemSelected (bool value)
	{
		if (value) {
			transform.localScale = new Vector3 (1f, 1f, 1f);
		} else {
			transform.localScale = unselectedScale;
		}
		select = value;
	}

	public void SetContent (UIHeroSelectInfo hero)
	{
		if (hero == null) {
			return;
		}
		if (noticeTran != null) {
			NGUITools.SetActive (noticeTran.gameObject, hero.notice);
		}
		heroId = hero.id;
		if (heroIcon != null) {
			UIUtility.SetTexture (heroIcon, hero.icon);
			//gray icon
			int iconGray = 0;
			if (hero.heroState == net.velmevel.proto.HeroState.HERO_STATE_READY) {
				iconGray = 0;	
			}else if (hero.heroState == net.velmevel.proto.HeroState.HERO_STATE_INACTIVE) {
				iconGray = 1;
			} else {
				//default is others.
				iconGray = 2;
			}
			UIUtility.SetIconGray(heroIcon, iconGray);
		}
		if (heroFrame != null) {
			UIUtility.SetImage( heroFrame,UIUtility.GetHeroFrameIcon(hero.colorRank));
		}
		if(btnTarget!=null){
			btnTarget.normalSprite = UIUtility.GetHeroFrameIcon(hero.colorRank);
		}
		if (stars != null) {
			stars.SetStars (hero.starRating);
		}
	}

	/// <summary>
	/// Moves dragView by the horizontal delta only. A delta above 0.5 sends
	/// HeroSelectItemMoveLeft(false), below -0.5 sends true, and anything in between sends nothing;
	/// for example, delta.x 2 sends false.
	/// </summary>
	private void OnDrag (Vector2 delta)
	{
		if (dragView != null) {
			Vector3 pos = dragView.transform.localPosition;
			pos.x += delta.x;
			dragView.transform.localPosition = pos;
			if (delta.x > 0.5f) {
				SendMessageUpwards ("HeroSelectItemMoveLeft", false, SendMessageOptions.DontRequireReceiver);
			} else if (delta.x < -0.5f) {
				SendMessageUpwards ("HeroSelectItemMoveLeft", true, SendMessageOptions.DontRequireReceiver);
			}
		}
	}

	private void OnPress (bool isPress)
	{
		SendMessageUpwards ("HeroSelectItemMove", isPress, SendMessageOptions.DontRequireReceiver);
	}
	
	/// <summary>
	/// A click while isOnDrag is set is swallowed once and clears the flag; otherwise it selects
	/// the same way HandleTargetClick does.
	/// </summary>
	private void OnClick ()
	{
		if(!isOnDrag){
			if (!select) {
				SendMessageUpwards ("HeroItemSelected", index, SendMessageOptions.DontRequireReceiver);
			}
		}else{
			isOnDrag=false;
		}
	}
}
