using UnityEngine;

public partial class CombatCameraWatcher2 : MonoBehaviour
{
    public CombatCameraControl CameraCtrl
    {
        get;
        private set;
    }

    public Camera MyCamera
    {
        get;
        private set;
    }

    public bool EnableCenter
    {
        get;
        set;
    }

    public bool EnableBattleSize
    {
        get;
        set;
    }

    public bool Fast
    {
        get;
        set;
    }

    private Vector3 m_padDirection = Vector3.zero;
    /// <summary>
    /// Not used by the code shown in this file.
    /// </summary>
    private readonly float k_sizePad = 8.0f;

    private void Awake()
    {
        CameraCtrl = GetComponent<CombatCameraControl>();
        MyCamera = GetComponent<Camera>();
        EnableCenter = false;
        EnableBattleSize = false;
        Fast = false;


        // Taken once in Awake from the starting forward direction, so the offset does not follow
        // later camera turns.
        m_padDirection = -MyCamera.transform.forward * 10.0f;
    }

    private void Update()
    {
        Vector3 center;
        float size = 0.0f;
        float god = 0.0f;
        if (GetCenterSize(out center, out size, out god))
        {
            if (EnableCenter)
            {
                // Moves the center back along the view by the pad so units are not framed at the
                // edge.
                CameraCtrl.SetBattleCenter(center + m_padDirection);
            }
            if (EnableBattleSize)
            {
                CameraCtrl.SetBattleWidth(size, Fast);
            }
        }
    }
}
