/*
 * Runs the dialog that asks to finish barrack training. OnOpen takes a DialogInfo wrapping the
 * building info, and SetInfo shows the localised message and the troop panel. Once a second Update
 * re-reads the building info from the provider through RefreshInfo. Whenever the troop data shows
 * no training, the dialog closes itself.
 */
using UnityEngine;
using net.velmevel.proto;

public class GameDialogBarrackFinishTraining : GameDialogBuilding
{
    /// <summary>
    /// Wrapper passed as passby by the barrack dialog; it carries the building info whose troop
    /// data this dialog shows.
    /// </summary>
    public class DialogInfo
    {
        public UIBuildingInfo building;
    }

    const float REFRESH_INFO_INTERVAL = 1.0f;

    public UILabel labelMessage;

    private float m_nextUpdateTime = 0;

    public UIBarrackTroopPanel trainPanel;

    void Awake()
    {
        this.Init("BarrackFinishTraining");
    }

    /// <summary>
    /// Uses a strict less-than comparison, so a first update at time 0 with m_nextUpdateTime 0 does
    /// not refresh until time moves on.
    /// </summary>
    void Update()
    {
        if (this.m_nextUpdateTime < Time.time)
        {
            this.m_nextUpdateTime = Time.time + REFRESH_INFO_INTERVAL;

            this.RefreshInfo();
        }
    }

    protected override void Start()
    {
        base.Start();
    }

    private void OnButtonFinishClick()
    {
    }

    protected void SetInfo(DialogInfo info)
    {
        SetInfo(info.building);
    }

    protected override void SetInfo(UIBuildingInfo info)
    {
        base.SetInfo(info);
        UIBuildingInfoBarrack data = info as UIBuildingInfoBarrack;
        if (data == null)
        {
            return;
        }

        if (labelMessage != null)
        {
            UIUtility.SetLocal(labelMessage, "BARRACKS_FINISH_TRAINING_DLG_MESSAGE");
        }

        UITroopInfo troopInfo = data.troop;
        if (troopInfo == null)
        {
            return;
        }

        if (trainPanel != null)
        {
            trainPanel.SetInfo(troopInfo);
        }

        // Closing here means the periodic refresh dismisses the dialog as soon as training ends,
        // for example when the last troop finishes while the dialog is open.
        bool isTraining = troopInfo.trainingCount > 0;
        if (isTraining)
        {
        }
        else
        {
            GameUI.CloseDialog(this.m_dialogName);
        }

        if (troopInfo.trainingCount == 0)
        {
            GameUI.CloseDialog(this.m_dialogName);
        }
    }

    /// <summary>
    /// Re-queries the building by its type from the provider held in m_info, so the panel follows
    /// the live training state. Nothing happens until m_info is set.
    /// </summary>
    private void RefreshInfo()
    {
        if (this.m_info == null)
        {
            return;
        }

        UIBuildingInfo info = this.m_info.infoProvider.GetBuildingInfo(this.m_info.type);
        this.SetInfo(info);
    }

    /// <summary>
    /// A passby that is not a DialogInfo logs an error and shows nothing; both paths return false.
    /// </summary>
    public override bool OnOpen(object passby)
    {
        DialogInfo data = passby as DialogInfo;
        if (data == null)
        {
            Debug.LogError("Passby of dialog \"BarrackFinishTraining\" should be GameDialogBarrackFinishTraining.DialogInfo");
            return false;
        }

        this.SetInfo(data);
        return false;
    }
}
