/*
 * Supplies the crusader tower screen with its round list, its resources and its actions, all read
 * from CrusaderMgr's shared state. Constructing an instance subscribes it to the manager's update
 * event. When no state or no levels exist, the constructor also asks the server for a restart. The
 * reply reaches HandleCrusaderUpdate, which shows an error or timeout message and then raises
 * OnRoundItemUpdate so the screen can rebuild from GetRoundItems. Only the most recently built
 * instance stays subscribed, and a static field tracks which one that is.
 */
using System;
using System.Collections.Generic;
using net.velmevel.proto;
using UnityEngine;
using I2.Loc;

public class CrusaderBattleTocSnapshot : ITocInfoProvider
{
    private Player m_player;
    /// <summary>
    /// Static so that a newer instance can unsubscribe the previous instance's handler.
    /// </summary>
    private static CrusaderBattleTocSnapshot s_current;
    /// <summary>
    /// Starts with an empty delegate so it can be raised without a null check.
    /// </summary>
    public event Action OnRoundItemUpdate = delegate { };

    public CrusaderBattleTocSnapshot()
    {
        m_player = PlayerMgr.Instance.GetLocalPlayer();
        // The provider of an earlier opening is let go, so an update is handled once.
        if (s_current != null)
        {
            CrusaderMgr.Instance.onCrusaderUpdate -= s_current.HandleCrusaderUpdate;
        }
        s_current = this;
        CrusaderMgr.Instance.onCrusaderUpdate += HandleCrusaderUpdate;

        // A state with zero levels is treated like no state at all; both cases send a restart
        // request.
        if (CrusaderMgr.Instance.State == null || CrusaderMgr.Instance.State.allLevels.Count < 1)
        {
            CrusaderMessage.SendRestartCrusaderReq();
        }
    }

    private void HandleCrusaderUpdate(bool timeOut, long time)
    {
        Debug.Log("Levels " + CrusaderMgr.Instance.State.allLevels.Count);
        if (CrusaderMgr.Instance.State.allLevels.Count < 1) // server generate level is 0
        {
            GameUI.MessageBox(ScriptLocalization.Get("MUD_CRUSADER_GENERATE_ERROR"));
        }
        else if (timeOut)
        {
            // The time is divided by 1000 before formatting, so 90000 becomes 90.
            GameUI.MessageBox(ScriptLocalization.Get("MUD_TIP_CRUSADER_TODAY2") + " " + OUtility.DayTimeToString(time / 1000));
        }
        // Raised in every case, including after an error message, so listeners always refresh.
        OnRoundItemUpdate();
    }

    #region IBattleTocMapInfoProvider

    public IList<UITocRoundItemInfo> GetRoundItems()
    {
        List<UITocRoundItemInfo> infos = new List<UITocRoundItemInfo>();
        Crusader crusader = CrusaderMgr.Instance.State;
        if (crusader != null)
        {
            foreach (CrusaderLevel level in crusader.allLevels)
            {
                UITocRoundItemInfo info = new UITocRoundItemInfo();
                info.round = level.level;
                info.level = level.playerLevel;
                info.name = level.name;

                // Status comes from comparing the round to the player's current level: with level
                // 3, round 2 is Finished, round 3 is UnLocked and round 4 is Locked.
                if (info.round < crusader.level)
                {
                    info.status = UITocRoundItemStatus.Finished;
                }
                else if (info.round == crusader.level)
                {
                    info.status = UITocRoundItemStatus.UnLocked;
                }
                else
                {
                    info.status = UITocRoundItemStatus.Locked;
                }

                info.isChestEpic = UnityEngine.Random.Range(0, 2) == 1;

                info.heros = new List<UIBattlePlayerHeroInfo>();
                HeroItemStatus state;
                float hp;
                foreach (net.velmevel.proto.MemHero h in level.levelHeros)
                {
                    state = HeroItemStatus.Common;
                    hp = 1.0f;

                    // Only the unlocked round reads saved hero progress; heroes missing from
                    // levelState keep full health and Common status.
                    if (info.status == UITocRoundItemStatus.UnLocked) //更新状态
                    {
                        // find hero state
                        CrusaderHero cHero = crusader.levelState.Find(item => item.id == h.id);
                        if (cHero != null)
                        {
                            state = cHero.defeat ? HeroItemStatus.Dead : HeroItemStatus.Common;
                            // The rate is stored in ten-thousandths, so 7500 becomes 0.75.
                            hp = cHero.hpRate / 10000.0f;
                        }
                    }
                    else if (info.status == UITocRoundItemStatus.Finished) // over rewards
                    {
                        state = HeroItemStatus.Dead;
                    }
                    else // locked
                    {
                        state = HeroItemStatus.Common;
                    }

                    info.heros.Add(SnapshotUtility.CreateUIBattlePvePlayerHeroInfo(state, h.id, h.level, h.star, h.colorRank, hp));
                }
                infos.Add(info);
            }
        }

        // Sorts with the default comparer of UITocRoundItemInfo, so display order depends on that
        // type's comparison.
        infos.Sort(); // show
        return infos;
    }

    public bool Back()
    {
        // From battle it returns to the crusader mode; from anywhere else it goes to the home
        // screen with the campaign map.
        if (ClientControl.Instance.GameMode == GameMode.GAMEMODE_BATTLE)
        {
            ClientControl.Instance.ChangeGameMode(GameMode.GAMEMODE_CRUSADER, true);
        }
        else
        {
            GameUI.SwitchScreen(GameUI.HOME, true, CampaignMapSnapshot.Instance);
        }

        return true;
    }

    public bool EnterRound(int round)
    {
        GameUI.SwitchScreen(GameUI.EDIT_TEAM, false, new CrusaderEditTeamSnapshot());

        return true;
    }

    public bool Redeem()
    {
        StoreMgr.Instance.OpenStore(StoreMgr.TAB_EXCHANGE, "MUD_CRUSADER_TITLE");

        return true;
    }

    public bool Reset()
    {
        CrusaderMessage.SendRestartCrusaderReq();
        return true;
    }
    #endregion

    #region ITocInfoProvider 
    public int food {
        get
        {
            return m_player.GetResource(ResourceType.ResFoodCurrency);
        }
    }

    public string chapterName
    {
        get
        {
            int tier = 0;
            if (CrusaderMgr.Instance.State != null)
            {
                tier = CrusaderMgr.Instance.State.tier;
            }

            // The tier is appended to a localization key, so tier 2 gives MUD_CRUSADER_CHAPTER2;
            // without a state, tier 0 is used.
            return "MUD_CRUSADER_CHAPTER" + tier;
        }
    }

    public int tocPoint
    {
        get
        {
            return m_player.GetResource(ResourceType.ResTocCurrency);
        }
    }

    public int resetCost {
        get
        {
            return UnityEngine.Random.Range(1, 100);
        }
    }

    public int resetTimes
    {
        get
        {
            return UnityEngine.Random.Range(0, 3);
        }
    }

    #endregion
}
