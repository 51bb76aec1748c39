/*
 * Announces a newly summoned hero or statue. OnOpen fills in the name, unit-type icon, stars,
 * title and description, then hands the model to the shared HeroSummonedViewer and plays a sound.
 * The viewer's object is switched on while this dialog is enabled and hidden again when it is
 * disabled. The viewer calls back SetupViewport, which hands the work to viewerHost. Closing goes
 * through ButtonMgr, which may refuse it.
 */
using UnityEngine;

public class GameDialogHeroSummoned : MonoBehaviour, IGameDialog, IModelViewerHost
{
	public const float CLOSE_DELAY_TIME = float.MaxValue;    

    public UILabel labelName;
    public Transform title_summon;
    public UILabel title_relic;
    public UISprite iconUnitType;
    public UIButton buttonClose;
    public StarRating stars;
    public ModelViewerHostHelper viewerHost;
    public UILabel relic_desc;

    // The name the dialog was opened under: HeroSummoned, or HeroInfoDialog for a hero from a chest.
    private string m_dialogName;

    void Awake()
    {
        UIScreenBlur.Init(gameObject);
    }

    void Start()
    {
        EventDelegate.Add(buttonClose.onClick, HandleOnButtonCloseClick);
    }

    void OnEnable()
    {
        if (HeroSummonedViewer.Instance != null)
        {
            HeroSummonedViewer.Instance.gameObject.SetActive(true);
        }
    }

    void OnDisable()
    {
        // The viewer is left alone when the whole UI is hidden or the game is quitting, so only a
        // normal dialog close hides it.
        if (!GameUI.IsVisible)
        {
            return;
        }

        if (!GameCore.IsQuiting)
        {
            if (HeroSummonedViewer.Instance != null)
            {
                HeroSummonedViewer.Instance.gameObject.SetActive(false);
            }
        }
    }

    void HandleOnButtonCloseClick()
    {
        // Drops any pending Invoke of this handler so it cannot run a second time after a click.
        if (IsInvoking("HandleOnButtonCloseClick"))
        {
            CancelInvoke("HandleOnButtonCloseClick");
        }

        if (ButtonMgr.Instance.NotifyButtonActivate("CloseNewHeroDialog"))
        {
            GameUI.CloseDialog(m_dialogName);
        }
    }

    void SetInfo(UIHeroSummonedInfo info)
    {
        if (labelName != null)
        {
            UIUtility.SetLocal(labelName, info.name);
        }

        if (iconUnitType != null)
        {
            UIUtility.SetSprite(iconUnitType, UIUtility.GetUnitTypeIcon(info.unitType, info.quality));
        }

        if (stars != null)
        {
            stars.SetStars(info.star);
        }

        if (title_relic != null)
        {
            // Statues show the relic title, whose text depends on chestRelic; normal summons show
            // title_summon instead.
            NGUITools.SetActive(title_relic.gameObject, info.statue);
            title_relic.text = info.chestRelic ? UIUtility.GetLocal("HERO/SUMMON_RELIC_TITLE") : UIUtility.GetLocal("HERO/SUMMON_STATUE_TITLE");
        }
        if (title_summon != null)
        {
            NGUITools.SetActive(title_summon.gameObject, !info.statue);
        }

        if (relic_desc != null)
        {
            relic_desc.text = info.chestRelic ? UIUtility.GetLocal("HERO/SUMMON_RELIC") : UIUtility.GetLocal("HERO/SUMMON_STATUE");
        }

        if (HeroSummonedViewer.Instance != null)
        {
            // Passes this dialog as the host, so the viewer can call back SetupViewport.
            HeroSummonedViewer.Instance.SetViewport(this);
            bool fullscreen;
            // Statues load with the Statue type and all other summons with Summoned.
            HeroSummonedViewer.Instance.SetHero(info.model, info.statue ? CharacterDef.LoadType.Statue : CharacterDef.LoadType.Summoned, out fullscreen);
        }

        SoundMgr.PlayUISound("new_hero_summoned");
    }
    
    public bool OnOpen(object passby)
    {
        // OpenDialog calls this once the dialog stands first on its stack, so that name is this one.
        m_dialogName = GameUI.GetCurDialogName();
        UIHeroSummonedInfo info = passby as UIHeroSummonedInfo;
        if (info == null)
        {
            return false;
        }

        SetInfo(info);

        return false;
    }

    public bool OnClose()
    {
        return false;
    }

    public void SetupViewport(UIViewport viewport, out bool fullscreen)
    {
        viewerHost.SetupViewport(viewport, out fullscreen);
    }
}
