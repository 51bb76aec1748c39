/*
 * Backs a rune screen with two views: runes the owner holds in inventory, and runes worn by the
 * hero the parent snapshot has selected. It carries out equip, remove, sell and upgrade. Inventory
 * queries go through one predicate filter that turns each rune into a display item with
 * SnapshotUtility. Each change updates the local hero and owner lists, sends a server message and
 * fires the update event so listeners refresh. An equip that would replace a worn rune waits on a
 * confirm dialog, so the pending rune id and slot are kept in fields until DoEquipRune runs.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using net.velmevel.proto;

public class RuneSnapshot : IRuneInfoProvider
{
    Player m_owner;
    PlayerSnapshot m_upperSnapshot;
    /// <summary>
    /// The pending equip request, set by EquipRune and read by DoEquipRune and the two slot
    /// predicates, so the dialog callback finishes the same request.
    /// </summary>
    int m_equipRuneId;

    RuneSlot m_equipSlot;

    /// <summary>
    /// Exposes the private delegate as an event, which lets the class invoke it directly.
    /// </summary>
    public event Action onUpdateRuneItems {
        add {
            m_onUpdateRuneItems += value;
        }
        
        remove {
            m_onUpdateRuneItems -= value;
        }
    }


    Action m_onUpdateRuneItems;
    static Action s_emptyAction = delegate {};
    public RuneSnapshot(Player _owner, PlayerSnapshot _upperSnapshot)
    {
        m_owner = _owner;
        m_upperSnapshot = _upperSnapshot;
        // A change of selected hero is passed on as a rune update, because the worn-rune views
        // depend on which hero is selected.
        if (m_upperSnapshot != null)
            m_upperSnapshot.OnChangeSelectedHero += OnChangeSelectedHero;
        // Starting from an empty delegate lets the code invoke m_onUpdateRuneItems with no null
        // check, even after every subscriber has unsubscribed.
        m_onUpdateRuneItems = s_emptyAction;
    }

    void OnChangeSelectedHero()
    {
        m_onUpdateRuneItems();
    }

    /// <summary>
    /// Reads the local player's gold through PlayerMgr, not m_owner's, and UpgradeRune checks costs
    /// against this value.
    /// </summary>
    public int gold => PlayerMgr.Instance.GetLocalPlayer().GetResource(ResourceType.ResGoldCurrency);

    /// <summary>
    /// Runes worn by the selected hero; gives an empty list if no hero is selected.
    /// </summary>
    public ICollection<UIRuneItemInfo> GetOwnRuneItems()
    {
        List<UIRuneItemInfo> result = new List<UIRuneItemInfo>();
        Hero _currentSelectedHero = m_upperSnapshot.GetCurrentSelectedHero();
        if (_currentSelectedHero != null)
        {
            foreach (Rune _rune in _currentSelectedHero.info.runes)
            {
                result.Add(SnapshotUtility.GetRuneItemInfo(_rune));
            }
        }
        return result;
    }

    /// <summary>
    /// The runes the owner holds (not those a hero wears) that match, as items; a rune whose set
    /// has no definition is left out.
    /// </summary>
    List<UIRuneItemInfo> GetRuneItems(Predicate<Rune> match)
    {
        List<UIRuneItemInfo> result = new List<UIRuneItemInfo>();
        foreach (Rune _rune in m_owner.Runes)
        {
            UIRuneItemInfo info = match(_rune) ? SnapshotUtility.GetRuneItemInfo(_rune) : null;
            if (info != null)
                result.Add(info);
        }
        return result;
    }

    /// <summary>
    /// An empty set string lists every rune the owner holds.
    /// </summary>
    public ICollection<UIRuneItemInfo> GetRuneItems(string setStr)
    {
        // Otherwise a rune matches only when its set serial resolves to a definition whose set
        // name equals setStr.
        return GetRuneItems(_rune => string.IsNullOrEmpty(setStr) || (RuneMgr.GetSetDef(_rune.setSerial) != null && RuneMgr.GetSetDef(_rune.setSerial).@set == setStr));
    }

    public ICollection<UIRuneItemInfo> GetRuneItemsBySlot(int slot)
    {
        // The int is cast to the RuneSlot enum, so callers pass the enum's numeric value.
        return GetRuneItems(_rune => _rune.slot == (RuneSlot)slot);
    }

    public int GetRuneCountBySlot(int slot)
    {
        return GetRuneItemsBySlot(slot).Count;
    }

    public ICollection<UIRuneItemInfo> GetRuneItemsSortBySlot()
    {
        List<UIRuneItemInfo> result = GetRuneItems(_rune => true);
        // Ascending slotIndex.
        result.Sort(CompareBySlotIndex);
        return result;
    }

    /// <summary>
    /// One entry per rune set, counting the owner's runes of that set, most first.
    /// </summary>
    public ICollection<UIRuneSetInfo> GetRuneMenu()
    {
        List<UIRuneSetInfo> result = new List<UIRuneSetInfo>();
        foreach (RuneSetDef _setDef in RuneMgr.AllRuneSets)
        {
            UIRuneSetInfo info = SnapshotUtility.GetRuneSetInfo(_setDef.@set);
            if (info == null)
                continue;
            // Each set rescans every rune the owner holds, so building the menu costs sets times
            // runes.
            info.runeCount = GetRuneItems(_setDef.@set).Count;
            result.Add(info);
        }
        // Descending count; for example, counts 2, 5, 0 come out as 5, 2, 0.
        result.Sort(CompareByRuneCount);
        return result;
    }

    public UIRuneItemInfo GetRuneItem(string id)
    {
        // int.Parse throws FormatException on a non-numeric id.
        Rune _rune = m_owner.GetRune(int.Parse(id));
        return SnapshotUtility.GetRuneItemInfo(_rune);
    }

    public UIRuneItemInfo GetOwnRuneItem(string id)
    {
        Hero _currentSelectedHero = m_upperSnapshot.GetCurrentSelectedHero();
        if (_currentSelectedHero == null)
        { 
            return null;
        }

        // UpgradeRune falls back to this lookup when GetRuneItem finds nothing in the inventory.
        int _id = int.Parse(id);

        //返回RuneItem, 该RuneItem应该是属于当前selectedHero的
        UIRuneItemInfo info = SnapshotUtility.GetRuneItemInfo(_currentSelectedHero.info.runes.Find(
            r => r.id == _id));

        return info;
    }

    /// <summary>
    /// Counts worn runes per set serial, then adds one bonus line for each full multiple of
    /// bonusRequire. For example, 5 runes of a set with bonusRequire 2 give 5 / 2 = 2 identical
    /// lines, because integer division drops the fifth rune. Returns null rather than an empty list
    /// when no hero is selected.
    /// </summary>
    public IList<UIRuneStatsInfo> GetCurrentSets()
    {
        Hero _currentSelectedHero = m_upperSnapshot.GetCurrentSelectedHero();
        if (_currentSelectedHero == null)
            return null;
        Dictionary<int, int> _currentCountInSets = new Dictionary<int, int>();
        List<UIRuneStatsInfo> _resultList = new List<UIRuneStatsInfo>();
        foreach (Rune _rune in _currentSelectedHero.info.runes)
        {
            if (_currentCountInSets.ContainsKey(_rune.setSerial))
            {
                _currentCountInSets[_rune.setSerial]++;
            }
            else
            {
                 _currentCountInSets[_rune.setSerial] = 1;
            }
        }

        foreach (KeyValuePair<int, int> pair in _currentCountInSets)
        {
            RuneSetDef _runeSetDef = RuneMgr.GetSetDef(pair.Key);
            int _setSetCount = pair.Value / _runeSetDef.bonusRequire;
            for (int i = 0; i < _setSetCount; i++)
            {
                var _statItemInfo = new UIRuneStatsInfo();
                string _statValueFormat;
                if (RuneSetDef.IsPercent(_runeSetDef.bonus.Key))
                {
                    _statValueFormat = UIUtility.GetLocal("[!!PERCENTBONUS]", false);
                }
                else
                {
                    _statValueFormat = UIUtility.GetLocal("[!!FLATBONUS]", false);
                }
                _statItemInfo.statsName = RuneSetDef.GetLocalizationAttr(_runeSetDef.bonus.Key);
                // Positive values get an explicit plus sign, while zero and negatives use
                // ToString, so 15 becomes "+15" and -3 stays "-3".
                _statItemInfo.value = string.Format(_statValueFormat, (_runeSetDef.bonus.Value > 0 ? "+" + _runeSetDef.bonus.Value : _runeSetDef.bonus.Value.ToString()));
                _resultList.Add(_statItemInfo);
            }
        }  
        return _resultList;
    }

    static int CompareByRuneCount(UIRuneSetInfo left, UIRuneSetInfo right)
    {
        // Subtracting right from left sorts by rune count, largest first.
        return right.runeCount - left.runeCount;
    }

    static int CompareBySlotIndex(UIRuneItemInfo left, UIRuneItemInfo right)
    {
        // Left minus right sorts by slot index, smallest first.
        return left.slotIndex - right.slotIndex;
    }

    /// <summary>
    /// Both slot predicates compare against m_equipSlot, so they are only meaningful after
    /// EquipRune has set it.
    /// </summary>
    bool IsInEquipSlot(Rune rune)
    {
        return rune.slot == m_equipSlot;
    }

    bool MatchesEquipSlot(Rune rune)
    {
        return rune.slot == m_equipSlot;
    }

    /// <summary>
    /// Returns true only when the rune is equipped at once. It returns false when no hero is
    /// selected, when the rune is not in the inventory, when its slot differs from the requested
    /// one, or when the slot is occupied and a confirm dialog opens instead; in that case the equip
    /// happens later, if the player confirms.
    /// </summary>
    public bool EquipRune(int slot, string id)
    {

        Hero _currentSelectedHero = m_upperSnapshot.GetCurrentSelectedHero();
        if (_currentSelectedHero == null)
        {
            return false;
        }
        m_equipRuneId = int.Parse(id);
        Rune _specifiedRune = m_owner.GetRune(m_equipRuneId);
        if (_specifiedRune == null)
            return false;
        // Stored before the slot check so that IsInEquipSlot and DoEquipRune both see the
        // requested slot.
        m_equipSlot = (RuneSlot)slot;
        if (m_equipSlot != _specifiedRune.slot)
        {
            return false;
        }

        Rune _matchSlotRune = _currentSelectedHero.info.runes.Find(IsInEquipSlot);
        if (_matchSlotRune != null)
        {
            GameUI.OpenDialogResult _dialogResult = GameUI.Prompt(
                UIUtility.GetLocal("[!!RuneSystem_ChangeRuneDialog]", false),
                UIUtility.GetLocal("[!!TipTitle]", false),
                OnChangeRuneDialogResult, null, null, false);
            return false;
        }

        DoEquipRune();
        return true;
    }

    void DoEquipRune()
    {
        // The hero and rune are looked up again because this may run from the dialog callback,
        // after the selection or inventory has changed.
        Hero _currentSelectedHero = m_upperSnapshot.GetCurrentSelectedHero();
        if (_currentSelectedHero == null)
        {
            return;
        }

        Rune _specifiedRune = m_owner.GetRune(m_equipRuneId);
        if (_specifiedRune == null)
            return;
        Rune _matchSlotRune = _currentSelectedHero.info.runes.Find(MatchesEquipSlot);
        if (_matchSlotRune != null)
        {
            // The replaced rune is dropped from the hero and returned to the owner's inventory.
            _currentSelectedHero.info.runes.Remove(_matchSlotRune);
            m_owner.AddRune(_matchSlotRune);
        }
        // The new rune is added to the hero, then removed from the inventory by the stored id.
        _currentSelectedHero.info.runes.Add(_specifiedRune);
        m_owner.RemoveRune(m_equipRuneId);

        var _runeSetDef = RuneMgr.GetSetDef(_specifiedRune.setSerial);
        // Records an analytics event with the hero, the rune's set, slot, color rank and star.
        BIEventHelper _bi = OBi.CreatBIEvent();
        _bi.AddValue("param1", "hero_id", _currentSelectedHero.info.id);
        _bi.AddValue("param2", "new_rune_set_id", _runeSetDef.@set);
        _bi.AddValue("param3", "rune_type", _specifiedRune.slot.ToString());
        _bi.AddValue("param4", "color_rank", _specifiedRune.colorRank.ToString());
        _bi.AddValue("param5", "rune_star", _specifiedRune.star.ToString());
        OBi.TraceEvent("RuneEquip", _bi);

        // 发送服务端装备
        HeroMessage.SendChangeRune(_currentSelectedHero.info.id, m_equipRuneId, m_equipSlot);
        // Evaluated after the rune was added, so the set check includes the new rune.
        var _isFinalSet = _currentSelectedHero.IsCompleteSet(null);
        
        EventTriggerMgr.Instance.NotifyGameEventTrigger(GameEventType.GAME_EVENT_TYPE_EQUIPRUNE, _specifiedRune.star, _runeSetDef.@set, _isFinalSet); 
        // Fires after the local lists and the server message, so listeners read the post-equip
        // state.
        m_onUpdateRuneItems();
    }

    void OnChangeRuneDialogResult(bool confirmed)
    {
        if (confirmed)
        {
            DoEquipRune();
        }
    }

    /// <summary>
    /// Only a worn rune can be removed: if the id is still in the owner's inventory, the call
    /// fails. The rune must also sit in the given slot on the selected hero. The gold cost depends
    /// on the rune's star; if gold is short, a recharge dialog opens and nothing changes.
    /// </summary>
    public bool RemoveRune(int slot, string id)
    {
        Hero _currentSelectedHero = m_upperSnapshot.GetCurrentSelectedHero();
        int _id = int.Parse(id);
        if (_currentSelectedHero == null || m_owner.GetRune(_id) != null)
        {
            return false;
        }

        RuneSlot _runeSlotEnum = (RuneSlot)slot;
        Rune _matchSlotRune = _currentSelectedHero.info.runes.Find(
            rune => rune.slot == _runeSlotEnum && _id == rune.id);

        if (_matchSlotRune == null)
        {
            return false;
        }

        int _removeCost = RuneMgr.GetRemoveCost(_matchSlotRune.star);
        if (m_owner.GetResource(ResourceType.ResGoldCurrency) < _removeCost)
        {
            UIResourceRechargeInfo _rechargeInfo = new UIResourceRechargeInfo();
            _rechargeInfo.desc = string.Format(UIUtility.GetLocal("[!!ResourceNotEnoughDesc]", false), UIUtility.GetLocal("[!!IAP_Gold]", false));
            var _result = GameUI.OpenDialog("ResourceRecharge", _rechargeInfo, "RuneRemove_GoldEnough"); 
            return false;
        }

        // Gold is charged by adding a negative amount before the rune moves back to the inventory.
        m_owner.AddResource(ResourceType.ResGoldCurrency, -_removeCost, false);
        bool _isRemoveSuccessed = _currentSelectedHero.info.runes.Remove(_matchSlotRune);
        m_owner.AddRune(_matchSlotRune);
        // Slot 0 is sent to the server to mean that the rune was taken off.
        HeroMessage.SendChangeRune(_currentSelectedHero.info.id, _id, 0);
        m_onUpdateRuneItems();

        return true;
    }

    /// <summary>
    /// Looks for the rune in the inventory first, then on the selected hero. The price depends on
    /// star and color rank; the rune leaves whichever list held it, gold is credited and a sell
    /// request for one item is sent.
    /// </summary>
    public bool SellRune(string id)
    {
        int _id = int.Parse(id);
        Rune _rune = m_owner.GetRune(_id);
        Hero _hero = null;
        if (_rune == null) // 从玩家Rune列表中获取不到Rune，说明在玩家身上
        {
            _hero = m_upperSnapshot.GetCurrentSelectedHero();
            _rune = _hero.info.runes.Find(rune => _id == rune.id);
        }

        if (_rune == null)
        {
            return false;
        }

        int _sellPirce = RuneMgr.GetSellPrice(_rune.star, _rune.colorRank);
        if (_hero != null)
        {
            _hero.info.runes.Remove(_rune);
        }
        else
        {
            m_owner.RemoveRune(_id);
        }
        m_owner.AddResource(ResourceType.ResGoldCurrency, _sellPirce, false);
        ItemMessage.SendSellReq(id, 1);
        m_onUpdateRuneItems();

        return true;
    }

    /// <summary>
    /// Used by UpgradeRune's recharge dialog: on confirm it closes the RuneDismantleChange dialog
    /// if that is the current one, then opens the shop.
    /// </summary>
    void OnRechargeDialogResult(bool confirmed)
    {
        if (confirmed)
        {
            if (GameUI.GetCurDialogName() == "RuneDismantleChange")
            {
                GameUI.CloseDialog("RuneDismantleChange");
            }

            PremiumShopMgr.Instance.OpenShop("IAP", "IAP_Subpackage");
        }
    }

    //检查升级条件，接受升级
    public bool UpgradeRune(string id)
    {

        // The inventory is searched first, then the selected hero's worn runes.
        UIRuneItemInfo _runeItemDisplay = GetRuneItem(id);
        if (_runeItemDisplay == null)
        {
            //这是一个已经装备在自己身上的符文
            _runeItemDisplay = GetOwnRuneItem(id);
        }

        if (_runeItemDisplay != null)
        {
            //条件判断
            if (_runeItemDisplay.upgradeCost > gold)
            {
                UIResourceRechargeInfo _rechargeInfo = new UIResourceRechargeInfo();
                _rechargeInfo.desc = string.Format(UIUtility.GetLocal("[!!ResourceNotEnoughDesc]", false), UIUtility.GetLocal("[!!IAP_Gold]", false));
                _rechargeInfo.FunCallback += OnRechargeDialogResult;
                GameUI.OpenDialogResult _openDialogResult = GameUI.OpenDialog("ResourceRecharge", _rechargeInfo, "RuneUpgrade_GoldEnough");
                return false;
            }

            // Drops any earlier subscription first, so repeated upgrades keep a single handler.
            m_owner.OnRunePowerUp -= runeHandle;
            m_owner.OnRunePowerUp += runeHandle;
            // True means only that the request was sent; the refresh comes later through
            // OnRunePowerUp.
            RuneMessage.SendRunePowerUpReq(int.Parse(id));
            return true;
        }

        return false;
    }

    /// <summary>
    /// Ignores the rune argument and simply refreshes all listeners.
    /// </summary>
    void runeHandle(Rune rune)
    {
        m_onUpdateRuneItems();
    }


}
