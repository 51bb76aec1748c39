/*
 * Runs the barrack dialog. OnOpen takes a UIBuildingInfoBarrack, keeps its infoProvider and fills
 * the troop panel, capacity label and training views through SetInfo. Update calls Refresh once
 * per UPDATE_INTERVAL second, and ForceUpdate queues one Refresh after FORCE_UPDATE_DELAY unless
 * one is already pending. The finish button opens the BarrackFinishTraining dialog for the current
 * building.
 */
using UnityEngine;
using net.velmevel.proto;

public class GameDialogBarrack : GameDialogBuilding
{
    private const float UPDATE_INTERVAL = 1.0f;
    private const float FORCE_UPDATE_DELAY = .5f;

    public UILabel labelCapacity;
    public UILabel labelNotTrainingTip;

    public Transform trainRoot;
    public UIBarrackTroopPanel trainPanel;

    /// <summary>
    /// Time.time at or after which Update runs Refresh; OnOpen pushes it one interval ahead because
    /// SetInfo has just drawn fresh data.
    /// </summary>
    private float m_nextUpdateTime = 0;
    private ICityInfoProvider m_infoProvider;

    void Awake()
    {
        this.Init("Barrack");
    }

    void Update()
    {
        if (this.m_nextUpdateTime <= Time.time)
        {
            this.m_nextUpdateTime = Time.time + UPDATE_INTERVAL;

            this.Refresh();
        }
    }

    private void Refresh()
    {
        if (this.m_infoProvider == null)
        {
            return;
        }
    }

    protected override void SetInfo(UIBuildingInfo info)
    {
        base.SetInfo(info);
        UIBuildingInfoBarrack data = info as UIBuildingInfoBarrack;
        if (data == null)
        {
            return;
        }

        if (trainPanel != null)
        {
            trainPanel.SetInfo(data.troop);
        }

        // Troops count as training when trainingCount is above zero; this decides whether
        // trainRoot or the not-training tip is shown.
        bool isTraining = data.troop.trainingCount > 0;

        if (labelCapacity != null)
        {
            string capacityFormat;
            // A full barrack shows the current count in red, and any other count in blue; for
            // example, 10/10 is red and 8/10 is blue.
            if (data.troop.currentCount == data.troop.maxCount)
            {
                capacityFormat = "[ff0000]{0}[ffffff]/{1}";
            }
            else
            {
                capacityFormat = "[2cb3ff]{0}[ffffff]/{1}";
            }
            labelCapacity.text = string.Format(capacityFormat, data.troop.currentCount, data.troop.maxCount);
        }

        if (trainRoot != null)
        {
            NGUITools.SetActive(trainRoot.gameObject, isTraining);
        }

        if (labelNotTrainingTip != null)
        {
            NGUITools.SetActive(labelNotTrainingTip.gameObject, !isTraining);
        }
    }

    /// <summary>
    /// A passby of the wrong type logs an error and leaves the provider unchanged; both paths
    /// return false.
    /// </summary>
    public override bool OnOpen(object passby)
    {
        UIBuildingInfoBarrack data = passby as UIBuildingInfoBarrack;
        if (data == null)
        {
            Debug.LogError("Passby of dialog \"Barrack\" should be UIBuildingInfoBarrack");
            return false;
        }

        this.m_infoProvider = data.infoProvider;

        this.m_nextUpdateTime = Time.time + UPDATE_INTERVAL;
        this.SetInfo(data);

        return false;
    }

    /// <summary>
    /// Passes this dialog's building info, held in the base field m_info, on to the finish dialog.
    /// </summary>
    private void OnButtonFinishClick()
    {
        GameDialogBarrackFinishTraining.DialogInfo info = new GameDialogBarrackFinishTraining.DialogInfo();
        info.building = this.m_info;
        GameUI.OpenDialog("BarrackFinishTraining", info, "dialog_barrack_btn_finish");
    }

    /// <summary>
    /// Skips queuing when a Refresh is already pending, so repeated calls within half a second
    /// trigger only one refresh.
    /// </summary>
    private void ForceUpdate()
    {
        if (!this.IsInvoking("Refresh"))
        {
            this.Invoke("Refresh", FORCE_UPDATE_DELAY);
        }
    }
}
