/*
 * Setup provider extending the base battle setup with tips, updates and test-group check.
 */
using System;

public interface IRolSetupInfoProvider : IBattleBaseSetupInfoProvider
{
    event Action OnRolDataUpdate;
    bool IsTestGroup();
    void ReqUpdate();
    UIRolTipsInfo GetRolTips(int index);
}
