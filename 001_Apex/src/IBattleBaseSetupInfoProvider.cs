/*
 * Shared base for battle setup screens: campaign info, food and capacity, back and edit actions,
 * reward details by id.
 */
using net.velmevel.proto;

public interface IBattleBaseSetupInfoProvider
{
    UICampaignBaseInfo GetCampaignInfo();

    int food { get; }
    int foodCapacity { get; }


    /// <summary>返回返回按钮的可用状态</summary>
    bool Back();

    /// <summary>点击Go按钮</summary>
    bool EnterEdit();


    UICombatRewardDetail GetRewardDetail(string id);
}
