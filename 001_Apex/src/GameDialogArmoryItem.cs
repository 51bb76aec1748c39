/*
 * Runs the armory item dialog, which is opened through IGameDialog.OnOpen with an
 * ICityInfoProvider as passby. OnOpen removes the handlers from any earlier provider, subscribes
 * to the new provider's building-status and player-item events, and calls SetContent;
 * building-status changes call SetContent again. OnDisable unsubscribes and clears the provider,
 * but only while GameUI is visible. Start wires the close, equip and evolve buttons, and Update
 * counts down m_evolveCD, which blocks evolve clicks while it is above zero.
 */
using UnityEngine;
using net.velmevel.proto;

public class GameDialogArmoryItem : MonoBehaviour, IGameDialog
{
    #region ui refence

    public UIButton buttonClose;
    public StarRating stars;
    public Transform icon;
    public UILabel labelTitle;
    public UILabel labelRequirement;
    public UIProgressBar progressbar;
    public Transform progressView;
    public UILabel labelCostInfo;
    public Transform equipped;
    public UIButton btnEquip;
    public UIButton btnEvolve;

    private ICityInfoProvider m_infoProvider;
    private UIArmoryItemStatePanel m_statePanel;

    /// <summary>
    /// The evolve click resets m_evolveCD to this value; at 0 the click sets no wait.
    /// </summary>
    const float EVOLVE_CD = 0f;
    private float m_evolveCD = 0;

    #endregion

    void Start()
    {

        if (buttonClose != null)
        {
            EventDelegate.Add(this.buttonClose.onClick, HandleOnButtonCloseClick);
        }

        if (btnEquip != null)
        {
            EventDelegate.Add(this.btnEquip.onClick, HandleOnButtonEquipClick);
        }

        if (btnEvolve != null)
        {
            EventDelegate.Add(this.btnEvolve.onClick, HandleOnButtonEvolveClick);
        }
    }

    void HandleOnButtonCloseClick()
    {
        GameUI.CloseDialog("ArmoryItem");
    }

    /// <summary>
    /// Clamping at zero ends the countdown exactly, so the greater-than-zero checks stop blocking.
    /// </summary>
    void Update()
    {
        if (this.m_evolveCD > 0)
        {
            this.m_evolveCD -= Time.deltaTime;
            if (this.m_evolveCD <= 0)
            {
                this.m_evolveCD = 0;
            }
        }
    }

    /// <summary>
    /// Ignored while the cooldown runs; the cooldown is set only when a provider is attached.
    /// </summary>
    void HandleOnButtonEvolveClick()
    {
        if (this.m_evolveCD > 0)
        {
            return;
        }

        if (this.m_infoProvider != null)
        {
            this.m_evolveCD = EVOLVE_CD;
        }
    }

    /// <summary>
    /// Closes the dialog only when a provider is attached.
    /// </summary>
    void HandleOnButtonEquipClick()
    {
        if (this.m_infoProvider != null)
        {
            this.HandleOnButtonCloseClick();
        }
    }

    void HandleOnButtonUnequipClick()
    {
        if (this.m_infoProvider != null)
        {
        }
    }

    private void SetContent()
    {
    }

    void HandleBuildingStatusChanged(net.velmevel.proto.BuildingType type)
    {
        this.SetContent();
    }

    private void HandlePlayerItemChanged(string itemID)
    {
        if (this.m_infoProvider == null)
        {
            return;
        }
    }

    /// <summary>
    /// When GameUI is not visible the provider and its handlers stay attached; the next OnOpen
    /// removes them before subscribing again, which avoids double handlers.
    /// </summary>
    void OnDisable()
    {
        if (!GameUI.IsVisible)
        {
            return;
        }

        if (this.m_infoProvider != null)
        {
            this.m_infoProvider.onBuildingStatusChanged -= HandleBuildingStatusChanged;
            this.m_infoProvider.onPlayerItemChanged -= HandlePlayerItemChanged;
            this.m_infoProvider = null;
            this.m_evolveCD = 0;
        }
    }

    /// <summary>
    /// A passby that is not an ICityInfoProvider logs an error and keeps no handlers. Both paths
    /// return false.
    /// </summary>
    public bool OnOpen(object passby)
    {
        if (this.m_infoProvider != null)
        {
            this.m_infoProvider.onBuildingStatusChanged -= HandleBuildingStatusChanged;
            this.m_infoProvider.onPlayerItemChanged -= HandlePlayerItemChanged;
        }

        ICityInfoProvider info = passby as ICityInfoProvider;
        if (info == null)
        {
            Debug.LogError("Passby of dialog \"ArmoryInfo\" should be UIArmoryItemInfo");
            return false;
        }

        this.m_infoProvider = info;
        this.m_infoProvider.onBuildingStatusChanged += HandleBuildingStatusChanged;
        this.m_infoProvider.onPlayerItemChanged += HandlePlayerItemChanged;

        this.SetContent();

        return false;
    }

    public bool OnClose()
    {
        if (this.m_infoProvider != null)
        {
        }

        return false;
    }
}
