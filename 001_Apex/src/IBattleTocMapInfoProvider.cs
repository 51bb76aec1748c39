/// <summary>
/// Map screen back, reset, rule and redeem actions as bool calls, plus tier name and an update
/// event.
/// </summary>
public interface IBattleTocMapInfoProvider
{
    event System.Action OnTocUpdate;

    /// <summary>返回上一层</summary>
    bool Back();

    /// <summary>重设</summary>
    bool Reset();

    /// <summary>查看规则</summary>
    bool Rule();

    /// <summary>兑换商店</summary>
    bool Redeem();

    /// <summary>当前阶段名</summary>
    string tierName { get; }
}
