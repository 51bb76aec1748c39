using net.velmevel.proto;
using System.Collections.Generic;
using UnityEngine;

public class UIAllianceGuardianItemBaseInfo : UIBattlePlayerHeroInfo
{
  /// <summary>
  /// 名称
  /// </summary>
  public string name;
}

/// <summary>
/// 具体到每个士兵卡的信息信息
/// </summary>
public class UIAllianceGuardianOwnItemInfo : UIAllianceGuardianItemBaseInfo
{
  /// <summary>
  /// 索引
  /// </summary>
  public int index;

  /// <summary>
  /// 防卫战用时
  /// </summary>
  public int defenseTime;

  /// <summary>
  /// 防卫战战收益
  /// </summary>
  public UIGameThingInfo earnedItem;

  /// <summary>
  /// 状态
  /// </summary>
  public bool isLock;

  /// <summary>
  /// 解锁需求
  /// </summary>
  public string unLockRequirement;

  /// <summary>
  /// 最短回收时间
  /// </summary>
  public int recallableMinTime;

  /// <summary>
  /// 是否可召回
  /// </summary>
  public bool isRecallable
  {
    get
    {
      // Becomes true once the time spent on defense reaches the minimum recall time, with equality
      // counting. With both values at 0 the slot reads as recallable.
      return this.defenseTime >= this.recallableMinTime;
    }
  }

  /// <summary>
  /// 该位置是否为空
  /// </summary>
  public bool isEmpty
  {
    get
    {
      // An unlocked slot with no hero id is empty, and an unlocked slot with an id is dispatched.
      // A locked slot is neither, whatever its id holds.
      return string.IsNullOrEmpty(id) && !isLock;
    }
  }

  /// <summary>
  /// 该位置是否已派遣军团
  /// </summary>
  public bool isDisPatched
  {
    get
    {
      return !string.IsNullOrEmpty(id) && !isLock;
    }
  }
}

public class UIAllianceGuardianIncomeInfo
{
  public string heroId;

  /// <summary>
  /// 雇佣收入
  /// </summary>
  public UIGameThingInfo hireValue;

  /// <summary>
  /// 防卫战收益
  /// </summary>
  public UIGameThingInfo defenseValue;
}

/// <summary>
/// 盟会管理菜单
/// </summary>
public class UIAllianceOwnManageMenuInfo
{
  /// <summary>
  /// 显示管理菜单
  /// </summary>
  public bool showManage;
  /// <summary>
  /// 显示宣战菜单
  /// </summary>
  public bool showDeclareWar;
  /// <summary>
  /// 申请列表
  /// </summary>
  public bool applications;
  /// <summary>
  /// 设置入口
  /// </summary>
  public bool settings;
  /// <summary>
  /// 成员列表
  /// </summary>
  public bool memebers;
  /// <summary>
  /// 群邮件
  /// </summary>
  public bool groudMail;
  /// <summary>
  /// 解散盟会
  /// </summary>
  public bool disband;

  /// <summary>
  /// Every menu entry starts visible, so callers switch off the entries a member's role should not
  /// see.
  /// </summary>
  public UIAllianceOwnManageMenuInfo()
  {
    this.showManage = true;
    this.showDeclareWar = true;
    this.applications = true;
    this.settings = true;
    this.memebers = true;
    this.groudMail = true;
    this.disband = true;
  }
}

/// <summary>
/// 盟会Mail
/// </summary>
public class UIAllianceMailInfo
{
  public string playerId;
  public string subject;
  public string content;
  public bool ToAll
  {
    get
    {
      // A null or empty playerId means the mail goes to every member rather than to one player.
      return string.IsNullOrEmpty(playerId);
    }
  }
}

/// <summary>
/// 盟会基本信息
/// </summary>
public class UIAllianceItemBaseInfo
{
  /// <summary>
  /// 盟会Id
  /// </summary>
  public string allianceId;
  /// <summary>
  /// 名称
  /// </summary>
  public string nameValue;
  /// <summary>
  /// 人数
  /// </summary>
  public int memberNum;
  /// <summary>
  /// 等级
  /// </summary>
  public int requireLevel;
  /// <summary>
  /// 评级
  /// </summary>
  public int requireRating;
  /// <summary>
  /// 盟会类型
  /// </summary>
  public AllianceType allianceType;
  public string country;
  public int iconIndex;
  public string allianceNotice;
  public int maxMemberNum;
  public string declaration;
  public bool applied;
  public bool mask;
}

/// <summary>
/// 每个盟会的详细信息
/// </summary>
public class UIAllianceJoinInfo
{
  public string allianceId;
  public string country;
  public int iconIndex;
  public string nameValue;
  public string declaration;
  /// <summary>
  /// 加入状态
  /// </summary>
  public UIAllianceJoinStatus joinStatus;
}

/// <summary>
/// 每个成员的基本信息
/// </summary>
public class UIAllianceMemberBaseInfo
{
  public string playerId;
  public string icon;
  public string name;
  public int level;
  public int rating;
  public UIAllianceMemberType type;
}

/// <summary>
/// 建议点出来的弹出菜单信息
/// </summary>
public class UIAllianceManageMemberMenuInfo : UIAllianceMemberBaseInfo
{
  /// <summary>
  /// 打开踢出按钮
  /// </summary>
  public bool kickable;
  /// <summary>
  /// 打开转让按钮
  /// </summary>
  public bool promoteable;
  /// <summary>
  /// 打开降级按钮
  /// </summary>
  public bool demoteable;
  /// <summary>
  /// 打开站内信按钮
  /// </summary>
  public bool messageable;
}

/// <summary>
/// 盟会成员
/// </summary>
public class UIAllianceMemberItemInfo : UIAllianceMemberBaseInfo
{
  /// <summary>
  /// 活跃度
  /// </summary>
  public int activePoint;
  /// <summary>
  /// 最后登陆时间
  /// </summary>
  public int lastLoginTime;
}

public class UIAllianceWarInfo
{
  public string descInfo;
}

public class UIAllianceRaidItemInfo
{
  public string chapterId;
  public string chapterName;
  public float progressValue;
  public string bossIcon;
  public bool lockStatus;
  public int unlockCost;
  /// <summary>
  /// true 表示可以去战斗
  /// </summary>
  public bool goable;
  /// <summary>
  /// 可以解锁
  /// </summary>
  public bool unlockable;
}

/// <summary>
/// 盟会征战单品点击UI传参对象
/// </summary>
public class UIRaidRequestLootInfo : UIGameThingInfo
{
  public bool inQueue;
  public int applied;

  /// <summary>
  /// 战利品的倍数
  /// </summary>
  public int requestQueue;
}

public class UIRaidRequestMemberInfo : UIAllianceMemberBaseInfo
{
  public int contribution;
}

public class UIRaidRequestLootDetailInfo : UIRaidRequestLootInfo
{
  public List<UIRaidRequestMemberInfo> requestList;
}

public class UIEditTeamShootingTower
{
  public int level;
  public string icon;
}

public class UIEditTeamSelectShootingTower
{
  public int level;
  public string icon;
  public bool selected;
  public string name;
  public string type;
  public bool block;
}

public class UIBattlePlayerHeroInfo : UIBattleHeroInfo
{
  /// <summary>
  /// 血量百分比 [0,1]
  /// </summary>
  public float hpRate;

  /// <summary>
  /// 英雄Id
  /// </summary>
  public string id;

  /// <summary>
  /// 当前状态
  /// </summary>
  public HeroItemStatus status;

  public bool isEnemy = false;
}

public class UIBattleTroopInfo
{
  public UnitType type;

  public int capacity;

  public int count;
}

/// <summary>
/// 战斗奖励信息(只用于显示掉出的奖励)
/// </summary>
public class UICombatRewardDetail : UICombatReward
{
  public string requirements;
  public int price;
  public int ownCount;
  public string description;
  public string dropRateDesc;
}

public class UICampaignRaidInfo
{
  public int exp;

  public IList<UIGameThingInfo> loots;

  public IList<UIGameThingInfo> bonus;
}

/// <summary>
/// 战役最基本数据
/// </summary>
public class UICampaignBaseInfo
{
  /// <summary>
  /// 战役名称
  /// </summary>
  public string campaignName;
  /// <summary>
  /// 是否已解锁
  /// </summary>
  public bool isLock;
  /// <summary>
  /// 消耗粮食
  /// </summary>
  public int foodCost;
  /// <summary>
  /// 战役描述
  /// </summary>
  public string campaignDescription;
  /// <summary>
  /// 敌方战力
  /// </summary>
  public int enemiesPower;
  /// <summary>
  /// 出场英雄
  /// </summary>
  public IList<UIBattlePveHeroInfo> armyHeros;
  /// <summary>
  /// 通关奖励
  /// </summary>
  public IList<UIGameThingInfo> loots;
}

/// <summary>
/// 战役信息
/// </summary>
public class UICampaignInfo : UICampaignBaseInfo
{
  /// <summary>
  /// 掠夺功能是否已解锁
  /// </summary>
  public bool isRaidLock;
  /// <summary>
  /// 掠夺星级
  /// </summary>
  public int starLevel;
  /// <summary>
  /// 掠夺花费
  /// </summary>
  public int raidCost;
}

/// <summary>
/// 基本英雄信息
/// </summary>
public abstract class UIBattleHeroInfo
{
  /// <summary>
  /// 卡牌类型
  /// </summary>
  public UnitType unitType;
  /// <summary>
  /// 职业
  /// </summary>
  public string heroProfession;
  /// <summary>
  /// 简介
  /// </summary>
  public string preamble;
  /// <summary>
  /// 颜色等级 0~5 三色 六色 九色
  /// </summary>
  public int colorRank;
  /// <summary>
  /// 头像
  /// </summary>
  public string heroIcon;
  /// <summary>
  /// 角色类型
  /// </summary>
  public string roleIcon;
  /// <summary>
  /// 模型
  /// </summary>
  public string heroModel;
  /// <summary>
  /// torso模型
  /// </summary>
  public string torsoModel;
  /// <summary>
  /// 星级
  /// </summary>
  public int starRating;
  /// <summary>
  /// 等级
  /// </summary>
  public int level;
  /// <summary>
  /// 技能等级
  /// </summary>
  public int abilityLevel;
  /// <summary>
  /// 二维码 行
  /// </summary>
  public int row;
  /// <summary>
  /// 二维码 列
  /// </summary>
  public int column;

  public HeroGroupViewer.HeroInfo ToGroupViewerInfo()
  {
    // Passes only the model and the row and column placement. The other hero fields are not
    // carried into the viewer info.
    return new HeroGroupViewer.HeroInfo(heroModel, row, column);
  }
}

/// <summary>
/// pve英雄信息
/// </summary>
public class UIBattlePveHeroInfo : UIBattleHeroInfo
{
  public string name;

  public string description;
  /// <summary>
  /// 技能信息
  /// </summary>
  public UIHeroAbilityTipsInfo ability;
  /// <summary>
  /// 能量槽
  /// </summary>
  public float energyGrowsRate;

  /// <summary>
  /// 攻防血表示模型的拥有者
  /// </summary>
  public string ownerName;
}

public class UIHeroAbilityTipsInfo
{
  public string abilityName;
  public int abilityLevel;
  public string desc;
  public int abilityEnergyCost;
  public string abilityIcon;
}

public class UIPVPPlayerTeamInfo : UIPVPTeamBaseInfo
{
  public string playerID;
  public int fightCost;
  public string towerIcon;
  public string towerName;
  public int towerLevel;
}

/// <summary>
/// 战斗详情(pve/pvp征战/掠夺)
/// </summary>
public class UIBattleSetupPreviewInfo
{
  /// <summary>
  /// 标题
  /// </summary>
  public string battleTitle;
  /// <summary>
  /// 是否展示掠夺等级
  /// </summary>
  public bool needLoc;
  /// <summary>
  /// 描述 campaign 非攻城掠夺没有
  /// </summary>
  public string description;

  /// <summary>
  /// 总攻击力
  /// </summary>
  public int armyPower;

  /// <summary>
  /// 出战英雄 for pve/pvp/campaign
  /// </summary>
  public IList<UIBattlePlayerHeroInfo> armyHeros;

  /// <summary>
  /// 战利品
  /// </summary>
  public IList<UIGameThingInfo> loots;
}

/// <summary>
/// 章节信息
/// </summary>
public class UIChapterInfo : UIChapterInfoBaseInfo
{
  /// <summary>
  /// 掠夺等级
  /// </summary>
  public bool[] status;
  /// <summary>
  /// 当前的难度等级
  /// </summary>
  public int curHardLevel;
}

/// <summary>
/// 章节迷你版，没有包含掠夺信息
/// </summary>
public class UIChapterInfoBaseInfo
{
  /// <summary>
  /// 章节名称
  /// </summary>
  public string chapterName;
  /// <summary>
  /// 章节序号
  /// </summary>
  public int chapterNo;
  /// <summary>
  /// 图标
  /// </summary>
  public string chapterIcon;
  /// <summary>
  /// 章节整数
  /// </summary>
  public string chapterNumStr;
  /// <summary>
  /// 是否已解锁
  /// </summary>
  public bool locked;
}

/// <summary>
/// 宝箱信息
/// </summary>
public class UIChestInfo
{
  public string id;
  /// <summary>
  /// 名称
  /// </summary>
  public string name;
  /// <summary>
  /// 商店图标
  /// </summary>
  public string icon;
  /// <summary>
  /// 提供信息
  /// </summary>
  public string tip;
  /// <summary>
  /// 消耗钥匙图标
  /// </summary>
  public string keyIcon;
  /// <summary>
  /// 钥匙名字
  /// </summary>
  public string keyName;
  /// <summary>
  /// 拥有钥匙个数
  /// </summary>
  public int keyCount;
  /// <summary>
  /// 大开支持数量
  /// </summary>
  public int batchCount;
  /// <summary>
  /// 购买钥匙所需要的钻石
  /// </summary>
  public int keyPrice;
  /// <summary>
  /// chestUid
  /// </summary>
  public string chestUid;
  /// <summary>
  /// 免费开始时间
  /// </summary>
  public long nextFree;
  /// <summary>
  /// 是否可以免费开启
  /// </summary>
  public bool canFree;

  /// <summary>
  /// 与先的信息比较
  /// </summary>
  public bool CompareTo(UIChestInfo info)
  {
    if (info == null)
    {
      return true;
    }
    // Ranks the two chests by chestUid and returns true when this one ranks at least as high; a
    // null argument always loses. For example, "Gold_Chest" (priority 3) against "silver"
    // (priority 2) returns true, and two equal priorities also return true. This chest's chestUid
    // must not be null, because ToLower is called on it directly, while the other chest's null
    // chestUid is read as an empty string and ranks 1.
    int self = Priority(chestUid.ToLower());
    int other = Priority((info.chestUid ?? string.Empty).ToLower());
    return self >= other;
  }

  /// <summary>
  /// The id is expected in lower case. "gold" is checked before "sil", so an id containing both
  /// ranks 3. Anything matching neither ranks 1, the same as an empty id.
  /// </summary>
  private int Priority(string id)
  {
    if (id.Contains("gold"))
    {
      return 3;
    }
    if (id.Contains("sil"))
    {
      return 2;
    }
    return 1;
  }
}

public class UIChestItemInfo : UIGameThingInfo
{
  public bool IsDisplayHero = false;
}

/// <summary>
/// 军械所信息
/// </summary>
public class UIArmoryItemInfo
{
  public string itemID;
  /// <summary>
  /// 图标
  /// </summary>
  public string icon;
  /// <summary>
  /// 武器名称
  /// </summary>
  public string name;
  /// <summary>
  /// 已装备
  /// </summary>
  public bool equipped;
  /// <summary>
  /// 能够升级
  /// </summary>
  public bool upgradeable;
  /// <summary>
  /// 是否已锁住不可装备
  /// </summary>
  public bool locked;
  /// <summary>
  /// 武器星级
  /// </summary>
  public int rating;
  /// <summary>
  /// 附加信息
  /// </summary>
  public string requirement;
  /// <summary>
  /// 能否升级
  /// </summary>
  public bool levelMax;
  /// <summary>
  /// 升级所用材料
  /// </summary>
  public int tabletsCost;
  /// <summary>
  /// 展示模型
  /// </summary>
  public string model;
  /// <summary>
  /// 挂腰
  /// </summary>
  public string mount;
  /// <summary>
  /// 升级后的状态值
  /// </summary>
  public IList<UIHeroStatChangedEntry> baseStats;
}

/// <summary>
/// 建筑信息
/// </summary>
public class UIBuildingInfo
{
  /// <summary>
  /// 建筑类型
  /// </summary>
  public BuildingType type;
  /// <summary>
  /// 建筑名称
  /// </summary>
  public string name;
  /// <summary>
  /// 图标
  /// </summary>
  public string icon;
  /// <summary>
  /// 等级
  /// </summary>
  public int level;
  /// <summary>
  /// 建筑状态
  /// </summary>
  public UIBuildingStatus status;
  /// <summary>
  /// 作用描述
  /// </summary>
  public string description;
  /// <summary>
  /// 建造（升级）剩余时间
  /// </summary>
  public float constructionTimeRemaining;
  /// <summary>
  /// 建造（升级）总时间
  /// </summary>
  public int constructionTimeTotal;
  /// <summary>
  /// 升级费用
  /// </summary>
  public int upgradeCost;
  /// <summary>
  /// 建造/升级可以即时完成的花费（单位钻石）
  /// </summary>
  public int instantCost;
  /// <summary>
  /// 是否可被升级
  /// </summary>
  public bool upgradable;
  /// <summary>
  /// 描述升级时的附加条件
  /// </summary>
  public string requirement;
  /// <summary>
  /// 抽象工厂类，提供不同的建筑信息
  /// </summary>
  public ICityInfoProvider infoProvider;

  /// <summary>
  /// Both the plain upgrading state and upgrading-while-training count as upgrading.
  /// </summary>
  public bool IsUpgrading { get { return status == UIBuildingStatus.Upgrading || status == UIBuildingStatus.UpgradingAndTraining; } }
}

/// <summary>
/// 军械所信息
/// </summary>
public class UIBuildingInfoArmory : UIBuildingInfo
{
  /// <summary>
  /// 当前可容纳物品总量
  /// </summary>
  public int capacityCurrent;
  /// <summary>
  /// 下一级可容纳物品
  /// </summary>
  public int capacityNext;
  /// <summary>
  /// 新物品列表
  /// </summary>
  public List<ResArmoryItemInfo> newItems;
}

/// <summary>
/// 资源建筑信息
/// </summary>
public class UIBuildingInfoResource : UIBuildingInfo
{
  /// <summary>
  /// 资源存量
  /// </summary>
  public int resourceCurrent;
  /// <summary>
  /// 资源生产速率 （单位为个/小时）
  /// </summary>
  public int productionCurrent;
  /// <summary>
  /// 容量
  /// </summary>
  public int capacityCurrent;
  /// <summary>
  /// 产量 提升110%
  /// </summary>
  public int productionNext;
  /// <summary>
  /// 容量 提升150%
  /// </summary>
  public int capacityNext;
  /// <summary>
  /// 领取数量
  /// </summary>
  public int resourceCollect;
}

/// <summary>
/// 仓库信息
/// </summary>
public class UIBuildingInfoStorage : UIBuildingInfo
{
  /// <summary>
  /// 资源存量
  /// </summary>
  public int resourceCurrent;
  /// <summary>
  /// 当前可容纳资源总量
  /// </summary>
  public int capacityCurrent;
  /// <summary>
  /// 下一级可容纳资源总量 提升70%
  /// </summary>
  public int capacityNext;
}

public class UITroopInfo
{
  /// <summary>
  /// 兵种类型
  /// </summary>
  public UnitType type;
  /// <summary>
  /// 兵种在满级时的容量
  /// </summary>
  public int currentCount;
  /// <summary>
  /// 兵种招募容量上限
  /// </summary>
  public int maxCount;
  /// <summary>
  /// 招募容量上限-下一级
  /// </summary>
  public int maxCountNext;
  /// <summary>
  /// 同兵种招募排队数量
  /// </summary>
  public int trainingCount;

  /// <summary>
  /// 当前及排队所有兵种都招募完成需要的时间(s)
  /// </summary>
  public float trainTimeRemainingTotal
  {
    get
    {
      if (trainingCount <= 0)
      {
        return 0;
      }
      // The unit in training contributes its remaining time, and each queued unit behind it
      // contributes a full trainTimePerUnit. For example, 4 in the queue at 30 s each with 12.5 s
      // left on the current one gives 30 * 3 + 12.5 = 102.5 s. A count of zero or less returns 0
      // rather than a negative total.
      return (trainTimePerUnit * (trainingCount - 1) + trainTimeRemainingCurrent);
    }
  }
  /// <summary>
  /// 0 无队伍时，等于设置的默认招募时间
  /// </summary>
  public int trainCostPerUnit;
  /// <summary>
  /// 0 无队伍时，等于设置的默认招募时间
  /// 每单位兵种招募时间
  /// </summary>
  public int trainTimePerUnit;
  /// <summary>
  /// 当前队伍剩余时间
  /// </summary>
  public float trainTimeRemainingCurrent;
  /// <summary>
  /// 所有当前及排队兵种都招募完成需要的时间
  /// </summary>
  public int trainTimeTotal;
  /// <summary>
  /// 当前及排队兵种都招募完成需要的钻石
  /// </summary>
  public int instantCostTotal;
  public string desc;

  /// <summary>
  /// Only an exact match counts as full. A currentCount above maxCount reads as not full.
  /// </summary>
  public bool IsFull { get { return currentCount == maxCount; } }
}


/// <summary>
/// 兵营信息
/// </summary>
public class UIBuildingInfoBarrack : UIBuildingInfo
{
  /// <summary>
  /// 队伍信息
  /// </summary>
  public UITroopInfo troop;
  /// <summary>
  /// 剩余时间
  /// </summary>
  public float trainingTimeRemaining
  {
    get
    {
      // With no troop attached, the barrack reports zero remaining and zero total training time
      // instead of throwing.
      if (troop == null)
      {
        return 0.0f;
      }
      return troop.trainTimeRemainingTotal;
    }
  }

  /// <summary>
  /// 总时间
  /// </summary>
  public int trainingTimeTotal
  {
    get
    {
      if (troop == null)
      {
        return 0;
      }
      return troop.trainTimeTotal;
    }
  }
}

public class UIBuildingInfoCastle : UIBuildingInfo
{
}

public class UIBuildingInfoTemple : UIBuildingInfo
{
}

/// <summary>
/// 战斗中使用
/// </summary>
public class UIArmyAbilityInfo : UIBattlePveHeroInfo
{
  /// <summary>
  /// 英雄介绍
  /// </summary>
  public string detail;
  /// <summary>
  /// 消耗能量
  /// </summary>
  public bool isEnergyCost;
  /// <summary>
  /// 消耗能量点
  /// </summary>
  public int cost;
  /// <summary>
  /// 指示显示玩家信息
  /// </summary>
  public bool isPlayer;
  /// <summary>
  /// 玩家可战斗英雄技能列表
  /// </summary>
  public IList<UIHeroAbilityInfo> abilitys;
}

/// <summary>
/// 英雄状态：战斗状态
/// </summary>
public class UICombatArmyStatus
{
  /// <summary>
  /// 当前血量
  /// </summary>
  public int hpCurrent;
  /// <summary>
  /// 总血量
  /// </summary>
  public int hpTotal;
  /// <summary>
  /// 没有使用时延长的血量
  /// </summary>
  public int hpExtend;
  /// <summary>
  /// 技能状态
  /// </summary>
  public CombatAbilityStatus abilityStatus;
  /// <summary>
  /// 能量生成速率 点/秒
  /// </summary>
  public float energyGenerateRate;
  /// <summary>
  /// 下一次能量生成时间 ms
  /// </summary>
  public float energyGenerateTime;
  /// <summary>
  /// 技能是否就绪
  /// </summary>
  public bool abilityReady { get { return abilityStatus == CombatAbilityStatus.Ready; } }
}

/// <summary>
/// 战斗界面中使用
/// </summary>
public class UICombatArmyInfo
{
  /// <summary>
  /// 英雄Id
  /// </summary>
  public int id;
  /// <summary>
  /// 名称
  /// </summary>
  public string name;
  /// <summary>
  /// 英雄头像 base64
  /// </summary>
  public string commanderIcon;
  /// <summary>
  /// 英雄模型 base64
  /// </summary>
  public string iconModel;
  /// <summary>
  /// 颜色等级 0~5
  /// </summary>
  public int colorRank;
  /// <summary>
  /// 类型
  /// </summary>
  public UnitType type;
  /// <summary>
  /// 隐藏技能头像，AI的没有技能头像
  /// </summary>
  public bool hideAbilityIcon;
  /// <summary>
  /// 无技能英雄
  /// </summary>
  public bool hasAbility;
  /// <summary>
  /// 英雄技能名称
  /// </summary>
  public string abilityName;
  /// <summary>
  /// 英雄技能头像
  /// </summary>
  public string abilityIcon;
  /// <summary>
  /// 技能卡牌价值（能量消耗数值）
  /// </summary>
  public int abilityCost;
  /// <summary>
  /// 技能cd 秒
  /// </summary>
  public float abilityCooldown;
  /// <summary>
  /// 技能触发音频
  /// </summary>
  public string abilityTriggerSoundName;
  /// <summary>
  /// 音频Int值
  /// </summary>
  public string abilityTriggerSoundVariation;
  /// <summary>
  /// Army状态
  /// </summary>
  public UICombatArmyStatus status;
  /// <summary>
  /// 英雄Id
  /// </summary>
  public string heroId;
}

/// <summary>
/// 战斗结果统计信息
/// </summary>
public class UICombatReportStats
{
  /// <summary>
  /// 我方总Damage
  /// </summary>
  public int playerSummary;
  /// <summary>
  /// 敌方总Damage
  /// </summary>
  public int opponentSummary;
  /// <summary>
  /// 我方玩家名
  /// </summary>
  public string playerName;
  /// <summary>
  /// 敌方玩家名
  /// </summary>
  public string opponentName;
  /// <summary>
  /// 我方英雄信息-列表
  /// </summary>
  public List<UICombatReportHeroStatsInfo> playerHeroes;
  /// <summary>
  /// 敌方英雄信息-列表
  /// </summary>
  public List<UICombatReportHeroStatsInfo> opponentHeros;
}

/// <summary>
/// 单个英雄Damage统计
/// </summary>
public class UICombatReportStatsDetail
{
  /// <summary>
  /// 受到Damage
  /// </summary>
  public int damageTaken;
  /// <summary>
  /// 受到Damage进度
  /// </summary>
  public float takenProgress;
  /// <summary>
  /// 输出Damage
  /// </summary>
  public int damageDealt;
  /// <summary>
  /// 输出Damage进度
  /// </summary>
  public float dealtProgress;
  /// <summary>
  /// 技能触发数量
  /// </summary>
  public int energyCount;
}

/// <summary>
/// 单个英雄统计信息
/// </summary>
public class UICombatReportHeroStatsInfo : UIBattleHeroInfo
{
  /// <summary>
  /// 英雄ID
  /// </summary>
  public string id;
  /// <summary>
  /// 英雄头像 base64
  /// </summary>
  public string icon;
  /// <summary>
  /// 英雄单位类型
  /// </summary>
  public UnitType unitType;
  /// <summary>
  /// 星级
  /// </summary>
  public int starRating;
  /// <summary>
  /// 稀有度
  /// </summary>
  public int quality;
  /// <summary>
  /// 英雄伤害
  /// </summary>
  public int damage;
  /// <summary>
  /// 详细统计信息
  /// </summary>
  public UICombatReportStatsDetail detail;
}

public abstract class UIHeroCouncilInfo
{
  /// <summary>
  /// id
  /// </summary>
  public string id;
  /// <summary>
  /// name
  /// </summary>
  public string name;
  /// <summary>
  /// 简介
  /// </summary>
  public string preamble;
  /// <summary>
  /// 等级
  /// </summary>
  public int level;
  /// <summary>
  /// 星级
  /// </summary>
  public int starRating;
  /// <summary>
  /// 颜色等级 0~5 三色 六色 九色
  /// </summary>
  public int colorRank;
  /// <summary>
  /// 兵种类型
  /// </summary>
  public UnitType unitType;
  /// <summary>
  /// 头像
  /// </summary>
  public string icon;
}

public class UIHeroCouncilInfoUnlocked : UIHeroCouncilInfo
{
  /// <summary>
  /// 经验
  /// </summary>
  public int expCurrent;
  /// <summary>
  /// 经验
  /// </summary>
  public int expMax;
  /// <summary>
  /// 装备信息
  /// </summary>
  public IList<UIHeroEquipSlotInfo> equipments;
}

public class UIHeroCouncilInfoLocked : UIHeroCouncilInfo
{
  public int stoneCurrent;
  public int stoneRequired;
  /// <summary>
  /// 爪魂是否足够
  /// </summary>
  public bool CanBeSummoned;
}

public class UIDailyRewardItemInfo
{
  public int day;
  public UIGameThingInfo rewardInfo;
  public UIDailyClaimState claim;
}

/// <summary>
/// 炮台升级信息
/// </summary>
public class UIFortressUpgradeTowerInfo
{
  /// <summary>
  /// 是否是新种类炮台解锁
  /// </summary>
  public bool isNew;
  /// <summary>
  /// 炮台升级还是新炮台解锁
  /// </summary>
  public bool isUpgrade;
  /// <summary>
  /// 炮台头像信息
  /// </summary>
  public string icon;
  /// <summary>
  /// 炮台等级信息
  /// </summary>
  public int level;
}

/// <summary>
/// 占卜师员loot信息
/// </summary>
public class UIFortuneTellerLootItemInfo
{
  /// <summary>
  /// 第几个物品
  /// </summary>
  public int index;
  /// <summary>
  /// icon
  /// </summary>
  public string icon;
  /// <summary>
  /// 物品数量
  /// </summary>
  public int count;
  /// <summary>
  /// 物品类型
  /// </summary>
  public GameThing itemType;
  /// <summary>
  /// 物品名称
  /// </summary>
  public string itemName;
}


/// <summary>
/// 英雄信息
/// 英雄信息
/// </summary>
public class UIHeroInfo
{
  /// <summary>
  /// 英雄Id
  /// </summary>
  public string id;
  /// <summary>
  /// 名称
  /// </summary>
  public string name;
  /// <summary>
  /// 模型
  /// </summary>
  public string model;
  /// <summary>
  /// 头像
  /// </summary>
  public string icon;
  /// <summary>
  /// 角色类型
  /// </summary>
  public string roleIcon;
  /// <summary>
  /// 简介
  /// </summary>
  public string preamble;
  /// <summary>
  /// 身世
  /// </summary>
  public string story;
  /// <summary>
  /// 职业
  /// </summary>
  public string profession;
  /// <summary>
  /// 描述
  /// </summary>
  public string description;
  /// <summary>
  /// 兵种类型
  /// </summary>
  public UnitType unitType;
  /// <summary>
  /// 星级
  /// </summary>
  public int star;
  /// <summary>
  /// 稀有度
  /// </summary>
  public int quality;
  /// <summary>
  /// 最大品级
  /// </summary>
  public int qualityMax;
  /// <summary>
  /// 当前等级
  /// </summary>
  public int levelCurrent;
  /// <summary>
  /// 最大等级
  /// </summary>
  public int levelMax;
  /// <summary>
  /// 当前经验
  /// </summary>
  public int expCurrent;

  /// <summary>
  /// 下一级需要经验
  /// </summary>
  public int expMax;
  /// <summary>
  /// 最大战车数量
  /// </summary>
  public int troopMax;
  /// <summary>
  /// 攻击力
  /// </summary>
  public int attack;
  /// <summary>
  /// 防御力
  /// </summary>
  public int defense;
  /// <summary>
  /// 进化等级
  /// </summary>
  public int evolveCurrent;
  /// <summary>
  /// 最大进化等级
  /// </summary>
  public int evolveMax;
  /// <summary>
  /// 战力值
  /// </summary>
  public int powerValue;
  /// <summary>
  /// 爪魂是否足够进化
  /// </summary>
  public bool canEvolve;
  /// <summary>
  /// 状态
  /// </summary>
  public HeroState heroState;
  /// <summary>
  /// 爪魂是否足够召唤
  /// </summary>
  public bool canSummon;

  /// <summary>
  /// 技能
  /// </summary>
  public IList<UIHeroAbilityInfo> abilities;
  /// <summary>
  /// 装备
  /// </summary>
  public IList<UIHeroEquipSlotInfo> equipments;
  /// <summary>
  /// l以show的状态值
  /// </summary>
  public IList<UIHeroStatEntry> stats;
}

/// <summary>
/// 英雄选择
/// 英雄选择
/// </summary>
public class UIHeroSelectInfo
{
  /// <summary>
  /// Id
  /// </summary>
  public string id;
  /// <summary>
  /// 等级
  /// </summary>
  public int level;
  /// <summary>
  /// 星级
  /// </summary>
  public int starRating;
  /// <summary>
  /// 颜色等级 0~5 三色 六色 九色
  /// </summary>
  public int colorRank;
  /// <summary>
  /// 图标
  /// </summary>
  public string icon;
  /// <summary>
  /// 英雄状态
  /// </summary>
  public HeroState heroState;
  /// <summary>
  /// 庇护所该英雄上的爪魂数量
  /// </summary>
  public int stoneCurrent;
  /// <summary>
  /// 爪魂是否足够召唤
  /// </summary>
  public bool CanBeSummoned;
  /// <summary>
  /// 展示提示
  /// </summary>
  public bool notice;
}

/// <summary>
/// 英雄技能信息
/// 英雄技能信息
/// </summary>
public class UIHeroAbilityInfo
{
  /// <summary>
  /// 技能id
  /// </summary>
  public string id;
  /// <summary>
  /// 技能名称
  /// </summary>
  public string name;
  /// <summary>
  /// 技能显示名
  /// </summary>
  public string displayName;
  /// <summary>
  /// 技能等级
  /// </summary>
  public int level;
  /// <summary>
  /// 技能图标
  /// </summary>
  public string icon;
  /// <summary>
  /// 是否可以升级
  /// </summary>
  public bool upgradable;
  /// <summary>
  /// 如何不能升级，为什么
  /// </summary>
  public string unupgradableInfo;
  /// <summary>
  /// 解锁英雄等级
  /// </summary>
  public string unlockInfo;
  /// <summary>
  /// 花费＝下一级对应能量消耗
  /// </summary>
  public int cost;
  /// <summary>
  /// 技能描述
  /// </summary>
  public string description;
  /// <summary>
  /// 技能属性1（替换描述用）
  /// </summary>
  public string stats1;
  /// <summary>
  /// 技能属性2（替换描述用）
  /// </summary>
  public string stats2;
  /// <summary>
  /// 技能属性3（替换描述用）
  /// </summary>
  public string stats3;

  /// <summary>
  /// 判断技能是否锁住了
  /// </summary>
  public bool IsLocked { get { return level < 0; } }
}

/// <summary>
/// 英雄装备槽信息
/// </summary>
public class UIHeroEquipSlotInfo
{
  /// <summary>
  /// 物品定义Id
  /// </summary>
  public string itemId;
  /// <summary>
  /// 物品图标
  /// </summary>
  public string icon;
  /// <summary>
  /// 颜色等级 0~5 三色 六色 九色
  /// </summary>
  public int colorRank;

  /// <summary>
  /// 槽位状态
  /// </summary>
  public HeroEquipItemStatus status;

  /// <summary>
  /// 等级
  /// </summary>
  public int level;

  /// <summary>
  /// An item counts as worn only when the slot status is Equiped. Every other status reads as not
  /// equipped.
  /// </summary>
  public bool equiped { get { return status == HeroEquipItemStatus.Equiped; } }
}

public class UIHeroStatEntry
{
  /// <summary>
  /// 名称
  /// </summary>
  public string name;
  /// <summary>
  /// 值
  /// </summary>
  public string value;
  /// <summary>
  /// 额外值
  /// </summary>
  public string exValue;

  /// <summary>
  /// Both values are truncated to int before formatting, so 12.9 shows as 12. The extra value is
  /// only set when it is nonzero, and it then stays null. The prefix is picked from the sign of
  /// exVal, and the formatted number itself is not negated, so the "-" case depends on what
  /// StatsFormat does with a negative int. The Percentage branch appends "%" to both strings; every
  /// other value type gets the bare number.
  /// </summary>
  public UIHeroStatEntry(string name, float val, float exVal = 0, UIValueType valueType = UIValueType.Percentage)
  {
    this.name = name;
    switch (valueType)
    {
      case UIValueType.Percentage:
        this.value = string.Format("{0}%", UIUtility.StatsFormat((int)val));
        if (exVal != 0)
        {
          this.exValue = string.Format("{1}{0}%", UIUtility.StatsFormat((int)exVal), exVal > 0 ? "+" : "-");
        }
        break;
      default:
        this.value = string.Format("{0}", UIUtility.StatsFormat((int)val));
        if (exVal != 0)
        {
          this.exValue = string.Format("{1}{0}", UIUtility.StatsFormat((int)exVal), exVal > 0 ? "+" : "-");
        }
        break;
    }
  }

  /// <summary>
  /// An empty or null exValue leaves the field null rather than empty, which matches the float
  /// constructor when its extra value is 0.
  /// </summary>
  public UIHeroStatEntry(string name, string value, string exValue = "")
  {
    this.name = name;
    this.value = value;
    if (!string.IsNullOrEmpty(exValue))
    {
      this.exValue = exValue;
    }
  }
}

public class UIHeroStatChangedEntry
{
  /// <summary>
  ///  名称
  /// </summary>
  public string name;
  /// <summary>
  /// 旧值
  /// </summary>
  public float oldValue;
  /// <summary>
  /// 新值
  /// </summary>
  public float newValue;
  /// <summary>
  /// 值类型
  /// </summary>
  public UIValueType valueType;
  /// <summary>
  /// 格式化后的字符串
  /// </summary>
  public string formatStr;

  public UIHeroStatChangedEntry(string name, float oldValue, float newValue,
      UIValueType valueType = UIValueType.Percentage, string fm = "")
  {
    this.name = name;
    this.oldValue = oldValue;
    this.newValue = newValue;
    this.valueType = valueType;
    this.formatStr = fm;
  }

  /// <summary>
  /// Positive when the stat grows. For example, going from 1.5 to 2.0 gives 0.5.
  /// </summary>
  public float changedValue { get { return newValue - oldValue; } }
}

/// <summary>
/// 英雄属性改变信息
/// </summary>
public abstract class UIHeroStatsChangedInfo
{
  public string id;
  public string name;
  public IList<UIHeroStatChangedEntry> stats;
}

public class UIHeroEvolvedInfo : UIHeroStatsChangedInfo
{
  public int starOld;
  public int starNew;
  public int powerOld;
  public int powerNew;
}

public class UIHeroLevelUpInfo : UIHeroStatsChangedInfo
{
  public int levelOld;
  public int levelNew;
}

public class UIHeroPromotedInfo : UIHeroStatsChangedInfo
{
  public UIHeroAbilityInfo newSkill;
  public int colorRankOld;
  public int colorRankNew;
}

/// <summary>
/// 召唤英雄时使用
/// </summary>
public class UIHeroSummonedInfo
{
  /// <summary>
  /// 英雄的id
  /// </summary>
  public string id;
  /// <summary>
  /// 英雄的名称
  /// </summary>
  public string name;
  /// <summary>
  /// 英雄的等级，用颜色区分
  /// </summary>
  public int quality;
  /// <summary>
  /// 英雄的单位类型
  /// </summary>
  public UnitType unitType;
  /// <summary>
  /// 英雄的模型
  /// </summary>
  public string model;
  /// <summary>
  /// 英雄的星级
  /// </summary>
  public int star;
  /// <summary>
  /// 摧毁英雄召唤的雕像
  /// </summary>
  public bool statue;
  /// <summary>
  /// 摧毁英雄召唤的延时宝箱
  /// </summary>
  public bool chestDelay;
  /// <summary>
  /// 消耗神将令
  /// </summary>
  public bool chestRelic;
}

/// <summary>
/// 英雄装备使用，装备信息
/// </summary>
public class UIHeroEquipInfo
{
  /// <summary>
  /// 英雄Id
  /// </summary>
  public string heroId;

  public IInventoryInfoProvider inventoryInfo;

  public IHeroInfoProvider heroInfoProvider;

  /// <summary>
  /// 物品定义Id
  /// </summary>
  public string itemId;
  /// <summary>
  /// 槽位索引
  /// </summary>
  public int slotIndex;
  /// <summary>
  /// 是否已装备
  /// </summary>
  public bool equiped;
}

/// <summary>
/// 仓库物品信息
/// </summary>
public class UIInventoryItemInfo
{
  public string id;
  public int level;
  public string name;
  public string icon;
  public int quantity;
  public bool isFragment;
  public UIInventoryItemCategory category;
  public string requirements;
  public int colorRank = 1;
}

/// <summary>
/// 神将令信息
/// </summary>
public class UIInventoryItemInfoStoneSpecific
{
  /// <summary>
  /// 类型UnitType
  /// </summary>
  public UnitType unitType;
}
public class UIInventoryItemInfoStone : UIInventoryItemInfo
{
  /// <summary>
  /// 神将令独有信息
  /// </summary>
  public UIInventoryItemInfoStoneSpecific unit;
}

public class UIInventoryItemInfoEquip : UIInventoryItemInfo
{
}

/// <summary>
/// 物品获取途径
/// </summary>
public class UIInventoryItemDetailFrom
{
  /// <summary>
  /// 物品或从哪儿获取图标
  /// </summary>
  public string icon;
  /// <summary>
  /// 从哪儿获取描述
  /// </summary>
  public string description;
  /// <summary>
  /// 对应战役编号
  /// </summary>
  public string campaignNo;
  /// <summary>
  /// 跳转信息
  /// </summary>
  public string link;
  /// <summary>
  /// 是否可以跳转
  /// </summary>
  public bool linkable = false;
  /// <summary>
  /// 是否可以掠夺
  /// </summary>
  public bool raidable = false;
  /// <summary>
  /// 获取概率
  /// </summary>
  public string dropRateDesc;

  /// <summary>
  /// Defaults to a no-op so the action can be invoked without a null check when no handler is
  /// assigned.
  /// </summary>
  public System.Action<string> raidCampaign = (a) => { };
}

public class UIInventoryItemDetailUsedBy
{
  public string icon;
  public int quality;
  public UnitType unitType;
}

/// <summary>
/// 仓库物品详情
/// </summary>
public class UIInventoryItemDetail : UIInventoryItemInfo
{
  public int price;
  public int quantityMax;
  public string shortDescription;
  public string longDescription;
  public IList<UIInventoryItemDetailFrom> froms;
  public IList<UIInventoryItemDetailUsedBy> usedBys;
  /// <summary>
  /// 是否可以合成
  /// </summary>
  public bool isCraftable;
  public bool canCrafable;
  public bool canDirectCrafable;
  public string shardItemId;
  public int shardReqCount;

  /// <summary>
  /// Both callbacks default to no-ops, so Notify calls never hit a null delegate unless a caller
  /// sets one to null.
  /// </summary>
  public System.Action onItemUpdate = () => { };
  public void NotifyItemUpdate()
  {
    onItemUpdate();
  }
  public System.Action<string> onLinkSelected = (a) => { };
  public void NotifyLinkSelected(string linkStr)
  {
    onLinkSelected(linkStr);
  }
}

/// <summary>
/// 仓库神将令详情
/// </summary>
public class UIInventoryItemDetailStone : UIInventoryItemDetail
{
  public UIInventoryItemInfoStoneSpecific unit;
}

/// <summary>
/// 仓库装备详情
/// </summary>
public class UIInventoryItemDetailEquip : UIInventoryItemDetail
{
}

/// <summary>
/// 站内信单项信息
/// </summary>
public class UIMailItemInfo
{
  /// <summary>
  /// 邮件Id
  /// </summary>
  public string mailID;
  /// <summary>
  /// 邮件图标类型  battle 
  /// </summary>
  public string mailIcon;
  /// <summary>
  /// 是否已经阅读
  /// </summary>
  public bool read;
  /// <summary>
  /// 发送方
  /// </summary>
  public string sender;
  /// <summary>
  /// 标题
  /// </summary>
  public string title;
  /// <summary>
  /// 发送日期
  /// </summary>
  public string dateStr;
  /// <summary>
  /// 剩余时间
  /// </summary>
  public int remainTime;
}

/// <summary>
/// 战报或邮件详情信息
/// </summary>
public class UIMailDetailInfo
{
  /// <summary>
  /// 邮件id（后台根据邮件ID向后台拉取详情数据）
  /// </summary>
  public string mailID;
  /// <summary>
  /// 标题
  /// </summary>
  public string title;
  /// <summary>
  /// 内容
  /// </summary>
  public string body;
  /// <summary>
  /// 奖励（只有战胜宝藏奖励）
  /// UICombatReward===> [itemId, count, percent] - parseReward
  /// 也可使用：UIGameThingInfo
  /// </summary>
  public ICollection<UICombatReward> rewards;
}

/// <summary>
/// 玩家行为，统计信息
/// </summary>
public class UIPlayerBehaviourInfo
{
  /// <summary>
  /// 玩家历史最佳排名
  /// </summary>
  public int bestPvPRankAttained;
  /// <summary>
  /// 玩家历史最佳评级
  /// </summary>
  public int bestPvPRatingAttained;
  /// <summary>
  /// 硌取宝藏总次数
  /// </summary>
  public int totalKills;
  /// <summary>
  /// 开启宝箱，次数
  /// </summary>
  public int chestsOpened;
  /// <summary>
  /// 遇敌
  /// </summary>
  public int totalEncounter;
  /// <summary>
  /// 征战胜利总数
  /// </summary>
  public int encounterVictory;
  /// <summary>
  /// PVP 主动进攻
  /// </summary>
  public int totalPvpAttack;
  /// <summary>
  /// 进攻胜利总数
  /// </summary>
  public int pvpAttackVictory;
  /// <summary>
  /// PVP 守卫行为
  /// </summary>
  public int totalPvpDefend;
  /// <summary>
  /// 守卫成功数量
  /// </summary>
  public int pvpDefendVictory;
}

/// <summary>
/// 游戏一些设置选项信息
/// </summary>
public class UIGameSettings
{
  /// <summary>
  /// 音乐选项
  /// </summary>
  public bool music;
  /// <summary>
  /// Sound effect选项
  /// </summary>
  public bool soundsEffect;
  /// <summary>
  /// 背景音乐音量
  /// </summary>
  public float musicVolume;
  /// <summary>
  /// 音居爱你音量
  /// </summary>
  public float soundEffectVolume;
  /// <summary>
  /// 时区选项
  /// </summary>
  public int timeZone;
  /// <summary>
  /// 是否接受通告选项
  /// </summary>
  public bool notification;
  /// <summary>
  /// facebook list 
  /// </summary>
  public System.Action<OIxnelix.BindAccountResultHandler> faceBookCallback;
  /// <summary>
  /// facebook账户名
  /// </summary>
  public string snsNameFacebook;
  /// <summary>
  /// google plus
  /// </summary>
  public System.Action<OIxnelix.BindAccountResultHandler> googlePlusCallback;
  /// <summary>
  /// Google plus 账户名
  /// </summary>
  public string snsNameGooglePlus;
  /// <summary>
  /// 帮助回调
  /// </summary>
  public System.Action helpCallBack;
  /// <summary>
  /// Frequently asked questions 常见问题
  /// </summary>
  public System.Action FQACallBack;
  /// <summary>
  /// 退出登录回调
  /// </summary>
  public System.Action logoutCallBack;

  /// <summary>
  /// 游戏模式， 0 高模， 1 低模
  /// </summary>
  public int gameMode;

  public bool enemyDeployTargetLines;
}
/// <summary>
/// 玩家信息
/// </summary>
public class UIPlayerInfo
{
  /// <summary>
  /// 名称
  /// </summary>
  public string name;
  /// <summary>
  /// 等级
  /// </summary>
  public int level;
  /// <summary>
  /// 经验
  /// </summary>
  public int expCurrent;
  /// <summary>
  /// 经验
  /// </summary>
  public int expTotal;
  /// <summary>
  /// 头像
  /// </summary>
  public string icon;
  /// <summary>
  /// 排名
  /// </summary>
  public int rating;
  /// <summary>
  /// 军团
  /// </summary>
  public string allianceName;
  /// <summary>
  /// 拥有的钻石数量
  /// </summary>
  public int gemCurrency;
}

/// <summary>
/// 资源信息
/// </summary>
public class UIResourceInfo
{
  /// <summary>
  /// 资源类型
  /// </summary>
  public ResourceType resType;
  /// <summary>
  /// 资源数量
  /// </summary>
  public int resValue;
  /// <summary>
  /// 容量信息
  /// </summary>
  public int capacity;
}

/// <summary>
/// 角色界面战斗英雄信息
/// </summary>
public class UIPlayerHeroInfo
{
  /// <summary>
  /// 英雄名称
  /// </summary>
  public string name;
  /// <summary>
  /// 头像
  /// </summary>
  public string heroIcon;
  /// <summary>
  /// 类型
  /// </summary>
  public UnitType type;
  /// <summary>
  /// 星级
  /// </summary>
  public int starRate;
  /// <summary>
  /// 当前血量
  /// </summary>
  public int hpCurrent;
  /// <summary>
  /// 总血量
  /// </summary>
  public int hpTotal;
}

/// <summary>
/// 附带回放交互的战斗结果
/// </summary>
public class UICombatReplayInfo
{
  /// <summary>
  /// 显示反抗按钮
  /// </summary>
  public bool showRevenge;
  /// <summary>
  /// 显示分享按钮
  /// </summary>
  public bool showShare;
  /// <summary>
  /// 进攻方名称
  /// </summary>
  public string attackerName;
  /// <summary>
  /// 进攻方头像 base64
  /// </summary>
  public string attackerIcon;
  /// <summary>
  /// 防守方名称
  /// </summary>
  public string defenderName;
  /// <summary>
  /// 防守方头像 base64
  /// </summary>
  public string defenderIcon;
}

/// <summary>
/// 战斗排名基本信息，BY THIS CLASS DEFINED, INHERITED FOR FUTURE AVAILABLE
/// </summary>
public class UIRankListItemBaseInfo
{
  /// <summary>
  /// 玩家名称
  /// </summary>
  public string playerName;
  /// <summary>
  /// 登记
  /// </summary>
  public int level;
  /// <summary>
  /// 排名
  /// </summary>
  public int rank;
  /// <summary>
  /// 评级
  /// </summary>
  public int rating;
}

/// <summary>
/// 我的排行信息
/// </summary>
public class UIRankOwnInfo : UIRankListItemBaseInfo
{
  /// <summary>
  /// 军衔等级
  /// </summary>
  public LeagueType rankTier;
}

/// <summary>
/// Rank榜列表单项信息
/// </summary>
public class UIRankListItemInfo : UIRankListItemBaseInfo
{
  /// <summary>
  /// 头像
  /// </summary>
  public string icon;
}

/// <summary>
/// 战场排名奖励统计
/// </summary>
public class UIRankListRewardInfo : UIRankListItemBaseInfo
{
  /// <summary>
  /// 奖励信息
  /// </summary>
  public ICollection<UICombatReward> rewards;
}

/// <summary>
/// 每日任务的单项信息，
/// </summary>
public class UIQuestItemInfo
{
  /// <summary>
  /// 编号
  /// </summary>
  public QuestType questType;
  /// <summary>
  /// ID
  /// </summary>
  public string questID;
  /// <summary>
  /// 图标
  /// </summary>
  public string questIcon;
  /// <summary>
  /// 优先级 活动 70/ 主线 60/日常目标 50/跑图 40
  /// </summary>
  public int priority;
  /// <summary>
  /// 是否到时了
  /// </summary>
  public bool showRemainTime;
  /// <summary>
  /// 剩余时间（s）
  /// </summary>
  public int remainTime;
  /// <summary>
  /// 颜色等级 0~5
  /// </summary>
  public int colorRank;
  /// <summary>
  /// 名字
  /// </summary>
  public string questName;
  /// <summary>
  /// 描述
  /// </summary>
  public string description;
  public string detailDesc;
  /// <summary>
  /// 目标
  /// </summary>
  public string objectiveStr;
  /// <summary>
  /// 奖励
  /// </summary>
  public IList<UIGameThingInfo> rewards;
  /// <summary>
  /// 进度
  /// </summary>
  public string progress;
  /// <summary>
  /// 领取按钮是否打开
  /// </summary>
  public bool claim;

  /// <summary>
  /// 时间是否持续转动
  /// </summary>
  public bool keepTime = true;
}

public class UIRolCampaignInfo : UICampaignBaseInfo
{
  public float rolProgress;

  public int maxStage = 0;

  public int triesLeft;

  public int triesCapacity;

  public int tier;

  public string availableIcon = string.Empty;

  /// <summary>
  /// 规则标题
  /// </summary>
  public string ruleTitle;

  /// <summary>
  /// 规则说明
  /// </summary>
  public string ruleContent;

  /// <summary>
  /// 重置时间
  /// </summary>
  public int resetTime;
}
#region implemented
/// <summary>
/// 符文属性
/// </summary>
public class UIRuneStatsInfo
{
  /// <summary>
  /// 属性名称
  /// </summary>
  public string statsName;
  /// <summary>
  /// 值
  /// </summary>
  public string value;
  /// <summary>
  /// 升级到下一级后的值
  /// </summary>
  public string upgradeValue;
}

/// <summary>
/// 符文套装信息
/// </summary>
public class UIRuneSetInfo
{
  /// <summary>
  /// 套装名称
  /// </summary>
  public string set;

  /// <summary>
  /// 套装作用
  /// </summary>
  public UIRuneStatsInfo setStat;

  /// <summary>
  /// icon
  /// </summary>
  public string iconStr;

  /// <summary>
  /// 套装生效所需的符文数量
  /// </summary>
  public int setRequireCount;

  /// <summary>
  /// 英雄身上穿戴的符文数量
  /// </summary>
  public int runeCount;
}

/// <summary>
/// 英雄卡牌详情界面符文信息
/// </summary>
public class UIRuneItemInfo : System.IComparable
{
  /// <summary>
  /// id
  /// </summary>
  public string id;
  /// <summary>
  /// 名称
  /// </summary>
  public string name;

  //套装信息
  public UIRuneSetInfo setInfo;
  /// <summary>
  /// 是否吸附在了英雄身上
  /// </summary>
  public int runeAttach;
  /// <summary>
  /// 升级开销
  /// </summary>
  public int progNumber;
  /// <summary>
  /// 槽位
  /// </summary>
  public int slotIndex;
  /// <summary>
  /// 品级
  /// </summary>
  public int rating;
  /// <summary>
  /// 品级 对应颜色框
  /// </summary>
  public int frameRank;
  /// <summary>
  /// 对应颜色框颜色
  /// </summary>
  public UnityEngine.Color frameColor;
  /// <summary>
  /// 等级
  /// </summary>
  public int level;
  /// <summary>
  /// 出售价格
  /// </summary>
  public int sellPrice;
  /// <summary>
  /// 脱离金币
  /// </summary>
  public int removeCost;
  /// <summary>
  /// 升级金币
  /// </summary>
  public int upgradeCost;
  /// <summary>
  /// 符文信息
  /// </summary>
  public UIRuneStatsInfo[] stats;
  /// <summary>
  /// 是否升满级
  /// </summary>
  public bool capped;
  /// <summary>
  /// 升满级显示信息
  /// </summary>
  public string cappedStr;

  /// <summary>
  /// Sorts by rating descending, then by level descending within the same rating, so a rating-5
  /// level-3 rune comes before a rating-5 level-1 rune, which comes before any rating-4 rune. A
  /// null argument sorts this rune after it. Any non-null object that is not a UIRuneItemInfo makes
  /// the cast throw. The subtractions assume rating and level stay small enough that the difference
  /// cannot overflow int.
  /// </summary>
  public int CompareTo(object to)
  {
    if (to == null)
    {
      return 1;
    }
    UIRuneItemInfo go = (UIRuneItemInfo)to;
    if (this.rating == go.rating) return go.level - this.level;
    return go.rating - this.rating;
  }
}
#endregion implemented
/// <summary>
/// 高级商店Item详情
/// </summary>
public class UIStoreItemPremiumDetail : UIStoreItemPremiumInfo
{
  /// <summary>
  /// 物品列表
  /// </summary>
  public IList<UIGameThingInfo> itemList;
  /// <summary>
  /// 描述
  /// </summary>
  public string desc;

  /// <summary>
  /// 剩余时间
  /// </summary>
  public string lastDayTimeStr;

  /// <summary>
  /// 旧的价格显示
  /// </summary>
  public string oldFormattedPrice;

  /// <summary>
  /// 剩余时间
  /// </summary>
  public int promotionLeftTime;



  /// <summary>
  /// 确认购买回调
  /// </summary>
  public event System.Action<string> OnBuyConfirm = (a) => { };
  /// <summary>
  /// Raises the confirm event with this offer's id. The default empty handler keeps the call from
  /// failing when no subscriber exists.
  /// </summary>
  public void NotifyBuy()
  {
    OnBuyConfirm(this.id);
  }
}

/// <summary>
/// Store物品item，公共抽出来
/// </summary>
public class UIStoreItemPremiumInfo
{
  /// <summary>
  /// id
  /// </summary>
  public string id;
  /// <summary>
  /// 高级消耗payType
  /// NOTICE: USE price and priceIcon while type is GemReward
  /// </summary>
  public GameThing premiumType;
  /// <summary>
  /// 名字
  /// </summary>
  public string name;
  /// <summary>
  /// 数量
  /// </summary>
  public string qty;
  /// <summary>
  /// 图标，暂时不用
  /// </summary>
  public string icon;
  /// <summary>
  /// 还剩余次数
  /// </summary>
  public int inStock;
  /// <summary>
  /// 价格
  /// </summary>
  public int price;
  /// <summary>
  /// 价格图标 greenGem or goldGem
  /// </summary>
  public string priceIcon;

  /// <summary>
  /// 当时是否类型, 如果是 REALMONEY的格式化金额 price 为0， 相应价格从json中获取
  /// </summary>
  public bool isRealMoney { get { return this.premiumType == GameThing.GameCashCurrency; } }

  /// <summary>
  /// 格式化后的价格
  /// </summary>
  public string formattedPrice;

  /// <summary>
  /// 宝石是否足够购买
  /// </summary>
  public bool canAfford;

  /// <summary>
  /// 是否是热门
  /// </summary>
  public bool hot;

  /// <summary>
  /// 优惠描述
  /// </summary>
  public string specialOffer;
  /// <summary>
  /// 剩余时间（s）
  /// </summary>
  public int leftTime;

  /// <summary>
  /// 限时时间显示（s）
  /// </summary>
  public string limitTimeStr;

  /// <summary>
  /// 是否还有 1个库存
  /// </summary>
  public bool oneInStock { get { return this.inStock == 1; } }

  /// <summary>
  /// 是否是已经销售完的
  /// </summary>
  public bool soldOut { get { return this.inStock == 0; } }

  /// <summary>
  /// 无限次
  /// </summary>
  public bool unlimited { get { return this.inStock == -1; } }

  /// <summary>
  /// 显示排序
  /// </summary>
  public int displayOrder;

  public struct Comparer : System.Collections.Generic.IComparer<UIStoreItemPremiumInfo>
  {
    /// <summary>
    /// Sorts offers by displayOrder ascending. Neither argument is null-checked, so a list holding
    /// null entries throws during the sort.
    /// </summary>
    public int Compare(UIStoreItemPremiumInfo x, UIStoreItemPremiumInfo y)
    {
      return x.displayOrder.CompareTo(y.displayOrder);
    }
  }
}

/// <summary>
/// ToC征战一期信息
/// </summary>
public class UITocRoundItemInfo : System.IComparable
{
  public int round;
  /// <summary>
  /// 名称
  /// </summary>
  public string name;
  /// <summary>
  /// 等级
  /// </summary>
  public int level;
  /// <summary>
  /// 状态
  /// </summary>
  public UITocRoundItemStatus status;
  /// <summary>
  /// 特别宝箱状态
  /// </summary>
  public bool isChestEpic;
  /// <summary>
  /// 英雄
  /// </summary>
  public IList<UIBattlePlayerHeroInfo> heros;

  /// <summary>
  /// Orders rounds by round ascending. The argument is read through an "as" cast with no null
  /// check, so a null or a non-UITocRoundItemInfo argument throws when round is read.
  /// </summary>
  public int CompareTo(object obj)
  {
    int cmp = 0;
    UITocRoundItemInfo other = obj as UITocRoundItemInfo;
    if (other.round > this.round)
    {
      return -1;
    }
    if (other.round < this.round)
    {
      return 1;
    }
    return cmp;
  }
}

/// <summary>
/// 宝箱reward信息
/// </summary>
public class UIChestRewardInfo
{
  public int gold;
  public int tocPoint;
  /// <summary>
  /// [0] = itemId, [1] = count
  /// </summary>
  public ICollection<UICombatReward> items;

  public System.Action onConfirmed;
}
