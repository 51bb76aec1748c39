/*
 * Deployment screen contract: army selection and ability events drive the view, int ids select
 * armies and fetch ability info, and the screen can test, turn back or finish deploying.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using net.velmevel.proto;
using UnityEngine;

public interface ICombatDeployInfoProvider
{
    event Action<int, UIArmyAbilityInfo, bool> onArmySelect;
    event Action<int, UIArmyAbilityInfo> onArmyAbilitySelect;
    event Action<int, IList<String>> onArmyDeployEffectChange;

    // UI actions
    void TestDefenderBattle();

    // 点击 返回预览界面
    void TurnBack();
    
    // Deploay acitions
    void FinishDeploy();

    bool showTest { get; }

    UIArmyAbilityInfo GetArmyAbilityInfo(int id);

    IList<UIBattlePlayerHeroInfo> GetArmyHeros(bool isPlayer);

    int thingCost { get;  }
    GameThing thingType { get; }

    void SelectArmy(int id);

    /// <summary>
    /// Lets callers switch input on and off during deployment.
    /// </summary>
    void SetInteractionEanbled(bool enabled);
}
