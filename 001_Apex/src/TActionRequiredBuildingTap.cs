/*
 * Runs a tutorial step that waits for a building of a given type to exist, can reset the city
 * camera first, then shows the text and a mask over the building and completes when that building
 * is selected. UpdateAction does the setup once. When camera fixing is on, it calls ResetCamera on
 * one call and, while a camera exists, waits on later calls until IsCameraOnPosition holds. It
 * then sizes the mask from the building's collider and scale, forces the camera and subscribes to
 * selection changes. Abort removes the subscription, mask, text and forced camera.
 */
using UnityEngine;

public class TActionRequiredBuildingTap : TActionBasicText {
    public net.velmevel.proto.BuildingType m_type;
    public bool m_fixCamera;
    /// <summary>
    /// This is the arrow shown with the mask; LoadFrom leaves it unchanged when the sheet text is
    /// not exactly up, down, left or right.
    /// </summary>
    public UITutorialArrow.ArrowType m_attrowType;
    public float m_tapScale;

    private bool required;
    /// <summary>
    /// Set once ResetCamera has been issued, so later calls wait for the camera instead of
    /// resetting it again.
    /// </summary>
    private bool cameraFixed;

    public override void Execute()
    {
        required = false;
        cameraFixed = false;
        GameUI.FullScreenOpMask(CheckForBlockedButton);
    }

    public override TutorialAction MakeCopy()
    {
        TActionRequiredBuildingTap copy = new TActionRequiredBuildingTap();
        copy.m_type = m_type;
        copy.m_fixCamera = m_fixCamera;
        copy.m_style = m_style;
        copy.m_attrowType = m_attrowType;
        copy.m_tapScale = m_tapScale;
        CopyTo(copy);
        return copy;
    }

    public override void LoadFrom(Spreadsheet ss, string tabName, int row)
    {
        base.LoadFrom(ss, tabName, row);
        m_type = ss.GetEnum<net.velmevel.proto.BuildingType>(tabName, "Building Type", row);
        m_fixCamera = ss.GetString(tabName, "Fix Camera", row, string.Empty).ToLower().Contains("y");

        if (string.IsNullOrEmpty(m_portrait))
        {
            m_style = UITutorialText.Style.Text;
        }
        else
        {
            m_style = UITutorialText.Style.TextWithPortrait;
        }

        // Multiplies the mask size computed in UpdateAction; it defaults to 1.
        m_tapScale = ss.GetFloat(tabName, "Scale", row, 1.0f);

        // A missing cell reads as "Down"; matching is on the whole lowercased word, so "Up"
        // matches but "upward" keeps the previous value.
        string directionStr = ss.GetString(tabName, "Arrow Direction", row, "Down").ToLower();
        switch (directionStr)
        {
            case "up":
                m_attrowType = UITutorialArrow.ArrowType.Up;
                break;
            case "down":
                m_attrowType = UITutorialArrow.ArrowType.Down;
                break;
            case "left":
                m_attrowType = UITutorialArrow.ArrowType.Left;
                break;
            case "right":
                m_attrowType = UITutorialArrow.ArrowType.Right;
                break;
            default:
                break;
        }
    }

    public override void UpdateAction()
    {
        if (required)
        {
            return;
        }

        BuildingCtrl ctrl = BuildingBehavior.Instance.GetCtrl(m_type);
        if (null == ctrl)
        {
            return;
        }

        if (m_fixCamera)
        {
            if (cameraFixed)
            {
                if (null != CityCamera.Instance)
                {
                    if (!CityCamera.Instance.IsCameraOnPosition())
                    {
                        return;
                    }
                }
            }
            else
            {
                if (null != CityCamera.Instance)
                {
                    CityCamera.Instance.ResetCamera();
                }

                cameraFixed = true;
                // Returning here gives the camera a call to start moving before the on-position
                // check runs.
                return;
            }
        }

        SendText();

        Collider collider = ctrl.GetComponentInChildren<Collider>();
        Vector3 uiPos = UIUtility.WorldPointToUI(collider.bounds.center);
        Vector3 uiMax = UIUtility.WorldPointToUI(collider.bounds.max);
        // For example, a projected centre at (200,300) and max corner at (260,380) are 100 apart,
        // so a scale of 1.5 gives a 150 by 150 mask.
        float opSize = Vector3.Distance(uiMax, uiPos) * m_tapScale;
        GameUI.BasicEnableOpMask(uiPos, new Vector2(opSize, opSize), m_attrowType);

        BuildingBehavior.Instance.onBuildingSelectionChanged += HandleBuildingSelectionChanged;

        if (null != CityCamera.Instance)
        {
            CityCamera.Instance.ForceCamera();
        }

        required = true;
    }

    private void HandleBuildingSelectionChanged(net.velmevel.proto.BuildingType type, bool select, string context){
        // Only a selection of this building type completes the step; a deselection does not.
        if (type == m_type && select)
        {
            Abort();
            ActionComplete();
        }
    }

    public override void Abort()
    {
        // Setting required keeps UpdateAction from setting up the mask again after Abort.
        required = true;

        BuildingBehavior.Instance.onBuildingSelectionChanged -= HandleBuildingSelectionChanged;
        GameUI.DisableOpMask();
		CloseText();

        if (null != CityCamera.Instance)
        {
            CityCamera.Instance.CancelForceCamera();
        }
    }

    public override void OnEventTrigger(TutorialEventTrigger inTrigger)
    {
    }
}
