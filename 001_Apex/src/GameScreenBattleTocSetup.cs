/*
 * Shows a trial battle setup summary once a provider arrives through PassbyObject. SetContent
 * fills the round title, army power, the menu button with its text and the lock marker. It also
 * builds a grid of at most ARMY_HERO_MAX hero items from the provider's setup info. Back and menu
 * clicks are passed to the provider.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// 试练场对战设置界面
/// </summary>
public class GameScreenBattleTocSetup : MonoBehaviour, IGameScreen
{
    private const int REWARD_ITEM_MAX = 6;
    private const int ARMY_HERO_MAX = 5;

    public UILabel labelArmyPower;
    public UILabel labelRoundName;
    public UIButton btnBack;
    public UIButton btnMenu;

    public Transform lockTran;
    public Transform armyHeroRoot;

    public GameObject armyHeroNormal;

    IBattleTocSetupInfoProvider m_infoprovider;


    /// <summary>
    /// Found inside the menu button in Start; SetContent can only write the provider's menu text
    /// when it was found, so a provider set before Start leaves that text unchanged.
    /// </summary>
    private UILabel labelMenu;

    void Start()
    {
        if (btnBack != null)
        {
            EventDelegate.Add(btnBack.onClick, OnButtonCloseClicked);
        }
        if (btnMenu != null)
        {
            EventDelegate.Add(btnMenu.onClick, OnBtnMenuClicked);
            labelMenu = btnMenu.GetComponentInChildren<UILabel>();
        }      
    }


    public void OnButtonCloseClicked()
    {
        if (m_infoprovider != null)
        {
            m_infoprovider.Back();
        }
    }

    public void OnBtnMenuClicked()
    {
        if (m_infoprovider != null)
        {
            m_infoprovider.EnterEdit();
        }
    }

    /// <summary>
    /// Does nothing when the provider has no setup info; battleTitle is localized first only when
    /// needLoc is set.
    /// </summary>
    public virtual void SetContent()
    {
        UIBattleSetupPreviewInfo armySetupInfo = m_infoprovider.GetBattleSetupInfo();

        if (armySetupInfo == null)
        {
            return;
        }

        if (labelRoundName != null)
        {
            labelRoundName.text = armySetupInfo.needLoc ? UIUtility.GetLocal(armySetupInfo.battleTitle) : armySetupInfo.battleTitle;
        }

        if (labelArmyPower != null)
        {
            labelArmyPower.text = UIUtility.NumFormat(armySetupInfo.armyPower);
        }

        if(btnMenu != null )
        {
            // editTeamClickable shows the menu button and hides the lock marker, so only one of
            // the two is active.
            NGUITools.SetActive(btnMenu.gameObject, m_infoprovider.editTeamClickable);
        }
        if(labelMenu != null)
        {
            labelMenu.text = m_infoprovider.edtiTocClickContent;
        }
        if(lockTran != null)
        {
            NGUITools.SetActive(lockTran.gameObject, !m_infoprovider.editTeamClickable);
        }


        CreateArmyHeros(armySetupInfo.armyHeros);




    }


    /// <summary>
    /// Removes old items, then creates at most ARMY_HERO_MAX; e.g. 7 heroes give 5 items. Null
    /// entries are skipped and make the row shorter.
    /// </summary>
    void CreateArmyHeros(IList<UIBattlePlayerHeroInfo> heros)
    {
        if (armyHeroRoot == null)
        {
            return;
        }

        OUtility.ClearChildren(armyHeroRoot);

        if (heros == null || heros.Count == 0)
        {
            return;
        }

        int itemNum = Mathf.Min(ARMY_HERO_MAX, heros.Count);


        for (int i = 0; i < itemNum; i++)
        {
            UIBattlePlayerHeroInfo hero = heros[i];

            if (hero != null)
            {
                // This flag is written onto the provider's hero objects before each item is built.
                hero.isEnemy = true;
                CreateHero(hero);
            }
        }

        // Invoke with delay 0 runs the grid reposition later rather than inside this call.
        Invoke("RepositionArmyHeros", 0);
    }

    void RepositionArmyHeros()
    {
        UIGrid heroGrid = armyHeroRoot.GetComponent<UIGrid>();
        if (heroGrid != null)
        {
            heroGrid.Reposition();
        }
    }

    GameObject CreateHero(UIBattlePlayerHeroInfo hero)
    {
        if (hero == null)
        {
            return null;
        }

        GameObject itemObj = SnapshotUtility.CreateUIHeroItem(hero, armyHeroNormal, armyHeroRoot.gameObject, false, false, true, hero.status);
        return itemObj;

    }

    /// <summary>
    /// Asks the provider for tip info by hero id and shows it at the item's position relative to
    /// this screen; nothing is shown when no info comes back.
    /// </summary>
    void OnHeroSelected(UIBattlePlayerHeroItem heroItem)
    {
        if (heroItem == null)
        {
            return;
        }

        UIBattlePveHeroInfo info = m_infoprovider.GetTocEnemyTipsInfo(heroItem.heroID);

        if (info == null)
        {
            return;
        }

        Vector3 pos = UIUtility.GetLocaltionPosition(transform, heroItem.transform);

        GameUI.Common.ShowHeroTips(pos, info);
    }

    void OnHeroPressRelease()
    {
        GameUI.Common.HideToolTips();
    }


    #region IGameScreen implementation

    public object PassbyObject
    {
        set
        {
            // Only the reference is dropped; this screen subscribes to no provider events.
            if (m_infoprovider != null)
            {
                m_infoprovider = null;
            }
            m_infoprovider = value as IBattleTocSetupInfoProvider;
            if (m_infoprovider == null)
            {
                Debug.LogError("Passby of screen \"BattleTocSetup\" should implement IBattleTocSetupInfoProvider");
                return;
            }

            SetContent();
        }
    }

    public void OnVisibleWithoutTransition()
    {
    }

    public bool BeginTransitionIn()
    {
        return false;
    }

    public bool BeginTransitionOut()
    {
        return false;
    }

    #endregion
}
