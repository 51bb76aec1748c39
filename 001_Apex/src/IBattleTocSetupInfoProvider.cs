/*
 * Setup preview for this battle mode: preview info, back and edit actions, enemy tips by hero id,
 * and the edit button's state and text.
 */
using net.velmevel.proto;

public interface IBattleTocSetupInfoProvider
{
    UIBattleSetupPreviewInfo GetBattleSetupInfo();

    /// <summary>点击返回按钮</summary>
    bool Back();

    /// <summary>点击进入编辑界面</summary>
    bool EnterEdit();

    /// <summary>编辑队伍按钮是否可用</summary>
    bool editTeamClickable { get; }

    /// <summary>获取敌人信息</summary>
    UIBattlePveHeroInfo GetTocEnemyTipsInfo(string heroId);

    /// <summary>编辑队伍按钮的文本</summary>
    string edtiTocClickContent { get; }
}
