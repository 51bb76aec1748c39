/// <summary>
/// Reward item widget that takes a reward and toggles clickable and pressable.
/// </summary>
public interface IUIRewardItem 
{
	void SetInfo(UIGameThingInfo reward);
    void SetClickable(bool value);
    void SetPressable(bool value);
}
