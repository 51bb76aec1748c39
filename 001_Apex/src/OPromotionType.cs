/// <summary>
/// Categories of promotions pushed to the player (PremiumShopMgr.PushPromotion).
/// </summary>
public class OPromotionType
{
    /// <summary>A promotion offered on an action of the player, such as opening a battle setup.</summary>
    public const string ACTION = "ACTION";
}
