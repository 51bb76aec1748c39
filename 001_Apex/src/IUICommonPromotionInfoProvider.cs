/// <summary>
/// Feeds the common promotion panel: the same list and update event as the common buff panel.
/// </summary>
public interface IUICommonPromotionInfoProvider : IUICommonBuffInfoProvider
{
}
