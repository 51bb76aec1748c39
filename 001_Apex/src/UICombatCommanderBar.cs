/*
 * Bar of commander portraits for one side of a combat. Setting infoProvider moves five event
 * subscriptions to the new provider and drops the tracked items. On combat ready or Preload,
 * CreateHeroes fills the fixed itemList slots with this side's armies that have abilities, centres
 * them along the grid axis and records each one in a dictionary keyed by army id. Status,
 * cooldown, abort and energy events reach items through that dictionary. Ability hits add up a
 * per-army hit count, shown until three seconds pass without a hit.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class UICombatCommanderBar : MonoBehaviour
{
	public Transform root;
	public GameObject itemPrefab;
	
	private bool isReplay = false;
	
	/// <summary>
	/// 是否是回放，只是一些行为不同，比如英雄技能飞行、音效等，(其它建议在Provider层也做检查）
	/// </summary>
	public bool IsReplay
	{
		get { return isReplay; }
		set
		{
			isReplay = value;

			// Pushes the flag to items already built; items built later read isReplay in
			// UpdateHeroItem.
			foreach (UICombatCommanderBarItem cmdCtrl in m_itemDict.Values)
			{
				cmdCtrl.isReplay = value;
			}
		}
	}
	private UIGrid m_grid;

	private ICombatInfoProvider m_infoProvider;
	public ICombatInfoProvider infoProvider
	{
		get { return m_infoProvider; }
		set
		{
			// Assigning the same provider again returns early, so handlers are never subscribed
			// twice.
			if (m_infoProvider == value)
			{
				return;
			}

			if (m_infoProvider != null)
			{
				m_infoProvider.onCombatReady -= HandleOnBattleReady;
				m_infoProvider.onArmyStatusChange -= HandleOnHeroStatusChanged;
				m_infoProvider.onGlobalCooldownReset -= HandleGlobalCooldownReset;
				m_infoProvider.onAbortAbility -= HandleAbortAbility;
				m_infoProvider.onAbilityHit -= HandleAbilityHit;
			}

			if (m_infoProvider != value)
			{
				// Only the dictionary is cleared; slot objects keep their state until CreateHeroes
				// runs again.
				ClearHeroes();
			}

			m_infoProvider = value;

			if (m_infoProvider != null)
			{
				m_infoProvider.onCombatReady += HandleOnBattleReady;
				m_infoProvider.onArmyStatusChange += HandleOnHeroStatusChanged;
				m_infoProvider.onGlobalCooldownReset += HandleGlobalCooldownReset;
				m_infoProvider.onAbortAbility += HandleAbortAbility;
				m_infoProvider.onAbilityHit += HandleAbilityHit;
			}
		}
	}
	//hero list  这个list是写死在ui上的，和spacing是对应的，为了减少动态创建的资源消耗。
	public GameObject[] itemList;


	//有了天赋能力后，恢复技能命中次数显示
	//UILabel熟悉的值
	public UILabel skillHitValues;

	//2个Sprite
	public  Transform skillHitFront;
	public  Transform skillHitBack;

	public  UIPanel skillHitRoot;
	/// <summary>
	/// Seconds without a new hit before the running hit count resets.
	/// </summary>
	const float SKILL_HIT_DELAY = 3f;
	
	/// <summary>
	/// Army whose hits are being summed; 0 means none.
	/// </summary>
	public int m_armyId = 0;
	public int m_count = 0;
	/// <summary>
	/// Slot distance in pixels, replaced by the grid's cell width or height when a grid is found.
	/// </summary>
	public int spacing  = 245;

	public bool isPlayer = true;
	
	//用于显示和更新的data
	private Dictionary<int, UICombatCommanderBarItem> m_itemDict = new Dictionary<int, UICombatCommanderBarItem>();
	
	private void Awake()
	{
		// Falls back to this object's transform when no root is assigned.
		if (root == null)
		{
			root = transform;
		}
		if (m_grid == null)
		{
			m_grid = root.GetComponent<UIGrid>();
		}
	}

	private void ClearHeroes()
	{
		m_itemDict.Clear();
	}

	/// <summary>
	/// 创建英雄列表，，不参与回放模式的显示创建
	/// </summary>
	private void CreateHeroes()
	{
		ClearHeroes();

		if (m_infoProvider == null)
		{
			return;
		}

		IList<UICombatArmyInfo> heroes = m_infoProvider.GetArmies(isPlayer);
		if (heroes == null)
		{
			return;
		}
		IList<UICombatArmyInfo> armies = new List<UICombatArmyInfo>();
		for (int i = 0; i < heroes.Count; i++)
		{
			UICombatArmyInfo army = heroes[i];
			// Only armies with an ability get a slot; the others are skipped without leaving gaps.
			if (army.hasAbility)
			{
				armies.Add(army);
			}
		}

		int count = armies.Count;
		
		float currentEnergy, totalEnergy;
		m_infoProvider.GetEnergy(isPlayer,out currentEnergy,out totalEnergy);
		// Horizontal grids lay items out along x using cellWidth; any other arrangement lays them
		// out along y.
		bool isHorizontal = m_grid != null && m_grid.arrangement == UIGrid.Arrangement.Horizontal;
		if (m_grid != null)
		{
			spacing  = Mathf.RoundToInt(isHorizontal ? m_grid.cellWidth : m_grid.cellHeight);
		}
		
		// This is half the row length, used to centre the row on zero. With spacing 245 and 3
		// armies it gives 245, so a horizontal row sits at -245, 0 and 245, and a vertical column
		// at 245, 0 and -245. Integer division rounds down: 2 armies give 122, so -122 and 123.
		int startPos = spacing * (count - 1) / 2;
		if (isHorizontal)
		{
			startPos = -startPos;
		}

		// The loop runs over itemList, not the armies, so armies beyond the slot count get no
		// item.
		for (int i = 0; i < itemList.Length; i++)
		{
			//根据数据是否为空来，确定是否要创建水平的头像列表
			if (i < count)
			{
				UICombatCommanderBarItem item = UpdateHeroItem(armies[i], itemList[i]);
				if(null == item)
					continue;
				if (isHorizontal)
				{
					item.transform.localPosition = new Vector3(startPos + i * spacing, 0, 0);
				}
				else
				{
					item.transform.localPosition = new Vector3(0, startPos - i * spacing, 0);
				}
				item.UpdateEnergy(currentEnergy);
			}
			else
			{
				// Unused slots are hidden and their item id set to -1.
				UpdateHeroItem(null, itemList[i]);
			}
		}

		if (m_grid != null)
		{
			// Repositioning runs through a later Invoke rather than right now.
			Invoke("RepositionItems", 0);
		}
		
		//只有我方的列表会触发 战斗命中次数显示，敌方只做显示位置用。
		m_armyId = 0;
		m_count=0;
		NGUITools.SetActive(skillHitRoot.gameObject,false);
	}
	
	private void HandleAbilityHit(int armyId, int count)
	{
		if (skillHitRoot != null)
		{
			NGUITools.SetActive(skillHitRoot.gameObject,true);
			UIUtility.PlayTweener(skillHitRoot.gameObject ,false);
			skillHitRoot.alpha = 1;//因为UIPanel播放TweenAlpha会导致activeSelf=true没设置过来，所以恢复UIPanel.alpha值
		}

		//在命中延迟时间内
		if (IsInvoking("HideAbilityHitInfo"))
		{
			CancelInvoke("HideAbilityHitInfo");
		}

		//刷新前置时间
		if (armyId != m_armyId)
		{
			m_armyId = armyId;
			m_count = count;
			//记录第一次命中特效
			if (skillHitBack != null)
			{
				DisplaySkillHitAnimation(skillHitBack.gameObject);
			}
		}
		else
		{
			m_count += count;
		}

		if (skillHitValues != null)
		{
			skillHitValues.text = m_count.ToString();
		}

		//记录非第一次命中特效
		if (skillHitFront != null)
		{
			DisplaySkillHitAnimation(skillHitFront.gameObject);
		}

		//到最后一次命中会有一个消失动画
		if (skillHitRoot != null)
		{
			UIUtility.PlayTweener(skillHitRoot.gameObject ,true);
		}
		
		// After SKILL_HIT_DELAY with no further hit, the tracked army and count reset, so the next
		// hit starts a new count even from the same army.
		Invoke("HideAbilityHitInfo",SKILL_HIT_DELAY);
	}

	private void HideAbilityHitInfo()
	{
		m_armyId = 0;
		m_count = 0;
	}
	
	private void DisplaySkillHitAnimation(GameObject obj)
	{
		if (obj != null)
		{
			NGUITools.SetActive(obj, true);
			Animator animator = obj.GetComponent<Animator>();
			if (animator != null)
			{
				animator.Play(0);
				animator.enabled = true;
			}
		}
	}
	private void RepositionItems()
	{
		m_grid.enabled = true;
		m_grid.Reposition();
	}

	private UICombatCommanderBarItem UpdateHeroItem(UICombatArmyInfo info, GameObject heroObject)
	{
		if (heroObject == null)
		{
			return null;
		}
		UICombatCommanderBarItem item = heroObject.GetComponent<UICombatCommanderBarItem>();
		if (item == null)
		{
			item = heroObject.AddComponent<UICombatCommanderBarItem>();
			//attached child object awake first when attached
		}

		// Every call runs Initialize and ClearInfo before filling, so a reused slot starts blank.
		item.Initialize();
		item.ClearInfo();
		if (info == null)
		{
			item.id = -1;
			item.isPlayer = false;
			NGUITools.SetActive(heroObject, false);
			return null;
		}
		NGUITools.SetActive(heroObject, true);
		item.id = info.id;
		item.isPlayer = isPlayer;
		item.isReplay = isReplay;
		item.SetInfo(info);
		// Dictionary.Add throws on a repeated key, so army ids in one list must be unique.
		m_itemDict.Add(info.id, item);

		// Button keys use the hero id, which is separate from the army id that keys the
		// dictionary.
		NGUITools.AddMissingComponent<GameButton>(heroObject).ScriptAwake("CombatHero_" + info.heroId);
		
		if(item.mask != null)
			NGUITools.AddMissingComponent<GameButton>(item.mask.gameObject).ScriptAwake("CombatHeroMask_" + info.heroId);

		return item;
	}

	private void HandleOnBattleReady()
	{
		// Builds only while no items are tracked, so later ready events leave existing items
		// alone.
		if (m_itemDict.Count == 0)
		{
			CreateHeroes();
		}
	}
	
	/// <summary>
	/// 当将领势力变化的时候，，需要做图片修改：表现为：
	/// 功能按钮如果可用，，置亮--已经经由内置代码实现，
	/// 隐藏英雄显示--已经经由内置代码实现隐藏动作序列
	/// </summary>
	/// <param name="id"></param>
	/// <param name="status"></param>
	private void HandleOnHeroStatusChanged(int id, UICombatArmyStatus status)
	{
		UICombatCommanderBarItem item;
		// Ids with no item, such as armies without an ability, are ignored.
		if (!m_itemDict.TryGetValue(id, out item) || item == null)
		{
			return;
		}
		item.UpdateStatus(status);
	}

	private void HandleGlobalCooldownReset()
	{
		foreach (UICombatCommanderBarItem item in m_itemDict.Values)
		{
			item.ResetCooldown();
		}
	}
	
	private void HandleAbortAbility(int id)
	{
		UICombatCommanderBarItem item;
		if (!m_itemDict.TryGetValue(id, out item) || item == null)
		{
			return;
		}
		item.AbortAbility();
	}

	void OnHeroBarItemClicked(int id)
	{
		// The click sound plays even when there is no provider to trigger the ability.
		SoundMgr.PlayUISound("combat_trigger_ability_click");
		if (m_infoProvider != null)
		{
			m_infoProvider.TriggerCommanderAbility(id, true);
		}
	}

	public UICombatCommanderBarItem GetCommanderItem(int id)
	{
		UICombatCommanderBarItem item;
		if (m_itemDict.TryGetValue(id, out item))
		{
			return item;
		}
		return null;
	}
	
	/// <summary>
	///都给真正的值，不给份数 
	/// </summary>
	/// <param name="current"></param>
	public void OnEnergyChanged(float current)
	{
		foreach(var kp in m_itemDict)
		{
			UICombatCommanderBarItem cmdCtrl = kp.Value;
			// Only player items take energy updates.
			if (!cmdCtrl.isPlayer)
			{
				continue;
			}
			cmdCtrl.UpdateEnergy(current);
		}
	}

	public void Preload(ICombatInfoProvider provider)
	{
		infoProvider = provider;
		m_grid = root.GetComponent<UIGrid>();
		// Builds the list at once instead of waiting for onCombatReady; a later ready event then
		// skips building if at least one item was added.
		CreateHeroes();
	}
}
