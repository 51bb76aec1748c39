using UnityEngine;

/// <summary>
/// Put all interfaces together for easy to manage,
/// </summary>
public class GameUIInterfaces
{
  /// <summary>
  /// PlayerInfoProvider
  /// </summary>
  public static IPlayerInfoProvider PlayerInfoProvider;
  /// <summary>
  /// HeroInfoProvider
  /// </summary>
  public static IHeroInfoProvider HeroInfoProvider;
  /// <summary>
  /// InventoryInfoProvider
  /// </summary>
  public static IInventoryInfoProvider InventoryInfoProvider;
  /// <summary>
  /// CityInfoProvider
  /// </summary>
  public static ICityInfoProvider CityInfoProvider;
  /// <summary>
  /// CouncilInfoProvider
  /// </summary>
  public static ICouncilInfoProvider CouncilInfoProvider;
  /// <summary>
  /// 战斗相关信息接口
  /// </summary>
  public static ICombatInfoProvider CombatInfoProvider;
}
