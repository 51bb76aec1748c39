/// <summary>
/// Feeds DataIndicator the local player's gem currency, 0 when there is no local player, and shows
/// it as a plain number.
/// </summary>
public class CrystalIndicator : DataIndicator
{
    public override int GetData()
    {
        Player player = PlayerMgr.Instance.GetLocalPlayer();
        return player != null ? player.gemCurrency : 0;
    }
    
    public override string GetString()
    {
        return CurrentVal.ToString();
    }
    
}
