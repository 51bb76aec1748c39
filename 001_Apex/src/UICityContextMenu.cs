/*
 * City context menu. Awake indexes the inspector-set building configs by building type. SetContext
 * records the selected building and then either stops or goes straight into that building's
 * screen. Menu buttons report clicks through OnMenuButtonClick, which HandleMenuButtonClick turns
 * into a campaign switch or a building entry. A guide button calls the info provider and then
 * stays disabled for GUIDE_CD seconds, counted down in Update. With no provider set through
 * InfoProvider, the battle count shows 0 and the guide button only starts its cooldown.
 */
using System;
using net.velmevel.proto;
using UnityEngine;

public class UICityContextMenu : MonoBehaviour
{
	/// <summary>
	/// Inspector entry tying a building type to its dialog names; only type is read here.
	/// </summary>
	[Serializable]
	public class BuildingCfg
	{
		public string dialogInfo;
		public string dialogUpgrade;
		public BuildingType type;
	}

	/// <summary>
	/// Seconds the guide button stays disabled after a successful press.
	/// </summary>
	public const float GUIDE_CD = 5.5f;
	
	public UIGrid menuGridRight;
	public UICityContextMenuButtonBattle buttonBattle;
	public UIButton buttonGuideBuildings;
	public BuildingCfg[] buildings;

	private BuildingCfg[] m_buildingMap;
	private ICityInfoProvider m_infoProvider;

	private BuildingType m_selectedBuilding;
	private UIBuildingInfo m_info;
	private float m_guideDisableTime;

	public ICityInfoProvider InfoProvider
	{
		set { m_infoProvider = value; }
	}

	void Awake()
	{
		Init();
	}
	void OnDisable()
	{
		if (GameCore.IsQuiting)
		{
			return;
		}
	}
	
	void Init()
	{
		// 根据建筑类型的index生成BuildingCfg列表，
		BuildingCfg[] map = new BuildingCfg[13];
		foreach (BuildingCfg building in buildings)
		{
			// The enum value is the array slot, so every configured type must have a value below
			// 13; a later entry for the same type replaces an earlier one.
			map[(int)building.type] = building;	
		}
		m_buildingMap = map;
		
		if (buttonGuideBuildings != null)
		{
			EventDelegate.Add(buttonGuideBuildings.onClick, GuideBuildings);
			// Registers the "CityGuide" key, the same key GuideBuildings checks before acting.
			GameButton.ScriptSetup(buttonGuideBuildings.gameObject, "CityGuide");
		}
	}

	private void GuideBuildings()
	{
		// If the button manager refuses the key, nothing happens and no cooldown starts.
		if (!ButtonMgr.Instance.NotifyButtonActivate("CityGuide"))
		{
			return;
		}

		if (buttonGuideBuildings != null)
		{
			buttonGuideBuildings.isEnabled = false;
		}

		if (m_infoProvider != null)
		{
			m_infoProvider.GuideBuildings();
		}
		// Update counts this down by frame time and re-enables the button at zero; at 60 frames
		// per second that takes about 330 frames.
		m_guideDisableTime = GUIDE_CD;
	}

	void OnEnable() 
	{
		if (buttonGuideBuildings != null)
		{
			// Re-enabling on show discards any cooldown left from before the menu was hidden.
			buttonGuideBuildings.isEnabled = true;
			m_guideDisableTime = 0;
		}
	}

	void Update()
	{
		if (m_guideDisableTime > 0)
		{
			m_guideDisableTime -= Time.deltaTime;
			if (m_guideDisableTime <= 0 && buttonGuideBuildings != null)
			{
				buttonGuideBuildings.isEnabled = true;
			}
		}
	}
	/// <summary>
	/// 获取BuildingCfg
	/// </summary>
	/// <param name="type"></param>
	/// <returns></returns>
	private BuildingCfg GetBuildingCfg(BuildingType type)
	{
		if (m_buildingMap == null || m_buildingMap.Length == 0)
		{
			return null;
		}
		// A type with no configured entry gives null, which the enter case treats as nothing to
		// open.
		return m_buildingMap[(int)type];
	}
	/// <summary>
	/// 处理按钮点击消息
	/// </summary>
	/// <param name="message"></param>
	private void OnMenuButtonClick(string message)
	{
		HandleMenuButtonClick(message);
	}
	/// <summary>
	/// 处理圆圈菜单按钮点击
	/// </summary>
	/// <param name="message"></param>
	private void HandleMenuButtonClick(string message, string context="")
	{
		BuildingCfg building = GetBuildingCfg(m_selectedBuilding);
		if (string.IsNullOrEmpty(context))
		{
			// An empty context falls back to the manor context-menu name passed on to the building
			// screen.
			context = "screen_manor_contextmenu";
		}

		switch (message)
		{
			case "battle":
			{
				if(ButtonMgr.Instance.NotifyButtonActivate("ManorEnterCampaign"))
				{
					TActionCityCtrl.OnTapCityToMap();
					// 可能是"任意时间在曹操征伐界面"，或"在曹操征伐界面"，则切换到征伐界面的场景，然后切换到区域界面（如果是大世界界面则切地图）
					// 可能是其它界面(如主界面，武将界面，城池城内界面)，则切换到征伐界面的区域场景，然后不切换场景
					if (CampaignMgr.Instance.IsRegionView)
					{
						ClientContext.Instance.SwitchTo(ContextNodeType.Campaign, "IgnoreOnce", true);
						ClientContext.Instance.SwitchIn(ContextNodeType.CampaignRegion,
						                                new object[] { "EnterRegion", CampaignMgr.Instance.RegionNo, "Instant", false, "OverrideLoader", true });
					}
					else if (CampaignMgr.Instance.ChapterFlag < 2)
					{
						ClientContext.Instance.SwitchTo(ContextNodeType.Campaign, "IgnoreOnce", true);
						ClientContext.Instance.SwitchIn(ContextNodeType.CampaignRegion,
						                                new object[] { "EnterRegion", 1, "Instant", false, "OverrideLoader", true });
					}
					else
					{
						ClientContext.Instance.SwitchTo(ContextNodeType.Campaign);
					}
				}
				break;
			}
			//manor的各种建筑入口点，
			case "enter":
			{
				if (building != null && ButtonMgr.Instance.NotifyButtonActivate("EnterBuilding"))
				{
					BuildingBehavior.Instance.OpenBuildingScreen(building.type, context, true, false);
					// Clearing the selection means a repeat enter without a new SetContext looks
					// up type 0.
					ManorMgr.Instance.ResetSelection();
					m_selectedBuilding = 0;
				}
				break;
			}
		}
	}
	/// <summary>
	/// 暂时隐藏点地皮的选中
	/// </summary>
	/// <param name="building"></param>
	/// <param name="info"></param>
	/// <param name="isUpdate"></param>
	/// <param name="context"></param>
	public void SetContext(BuildingType building, UIBuildingInfo info, bool isUpdate = true,string context="")
	{
		m_selectedBuilding = building;
		m_info = info;
		//打开城池，自动打开聚坐标气点菜单，上右方。
		EnableButtonBattle();
		
		if (info == null)
		{
			SetContextNoSelection();
		}
		else
		{
			switch (building)
			{
			case BuildingType.BUILDING_CASTLE:
			case BuildingType.BUILDING_TREASURE://寰宇
			case BuildingType.BUILDING_FORTUNETELLER://资源点坐标开处理
			case BuildingType.BUILDING_COURTYARD://学宫
			case BuildingType.BUILDING_TOC://军械厂
			case BuildingType.BUILDING_DUNGEON://黑市 
			case BuildingType.BUILDING_EVENTAREA://将府（训练场）
			case BuildingType.BUILDING_FORTRESS://科举
			case BuildingType.BUILDING_SHOP://洗掠
			case BuildingType.BUILDING_ALLIANCE://街市
				// With isUpdate true, the listed buildings stop here and open nothing; with false,
				// they open at once through the enter path. Either way they skip the grid
				// reposition below.
				if (isUpdate)
				{
					return;
				}
				HandleMenuButtonClick("enter", context);
				return;
			}
		}
		// Reached for a null info or a building type not listed above.
		if (menuGridRight != null)
		{
			menuGridRight.Reposition();
		}
	}

	private void SetContextNoSelection()
	{
	}

	private void EnableButtonBattle()
	{
		//需求文书，会压上左下按钮，，刚生成的气点将会压下部分，响应的UIGrid也需要重新Reposition
		buttonBattle.SetBattleNum(m_infoProvider != null ? m_infoProvider.BattleNum : 0);
		NGUITools.SetActive(buttonBattle.gameObject, true);
	}
}
