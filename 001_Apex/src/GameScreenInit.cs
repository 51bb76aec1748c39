using UnityEngine;

/// <summary>
/// Behavior controller for the start screen and its fade in and out
/// </summary>
public class GameScreenInit : 
MonoBehaviour, IGameScreen
{
    // Scene related
    public float transitionInTime = 1.0f;
	public float transitionOutTime = 1.0f;
	
	public object PassbyObject { set{} }
	
	public void OnVisibleWithoutTransition(){}
	
	/// <summary>
	/// Returning true means the end of the transition is reported later: FadeIn calls
	/// OnScreenTransitionInEnd after transitionInTime seconds, whether or not a tweener is present.
	/// </summary>
	public bool BeginTransitionIn()
	{
		Invoke("FadeIn", transitionInTime);
		UITweener tween = GetComponent<UITweener>();
		if(tween != null) tween.PlayForward();
		
		return true;
	}
	
	public bool BeginTransitionOut()
	{
		// The tweener plays in reverse for the fade out, and FadeOut reports the end after
		// transitionOutTime.
		Invoke("FadeOut", transitionOutTime);
		UITweener tween = GetComponent<UITweener>();
		if(tween != null) tween.PlayReverse();
		
		return true;
	}
	
	void FadeIn()
	{
		GameUI.OnScreenTransitionInEnd();
	}
	
	void FadeOut()
	{
		GameUI.OnScreenTransitionOutEnd();
	}
}
