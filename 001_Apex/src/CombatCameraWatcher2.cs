/*
 * Each frame, frames all living armies that take part in camera watching and passes the result to
 * CombatCameraControl. When EnableCenter is set it sends the centre of their bounding box, shifted
 * back along the view. When EnableBattleSize is set it sends the box's width plus a pad. Fast is
 * handed through to SetBattleWidth, and both switches start off in Awake.
 */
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
    private readonly float k_sizePad = 8.0f;

    private void Awake()
    {
        CameraCtrl = GetComponent<CombatCameraControl>();
        MyCamera = GetComponent<Camera>();
        EnableCenter = false;
        EnableBattleSize = false;
        Fast = false;


        // A fixed offset of 10 units opposite the camera's facing at Awake, added to every centre
        // sent.
        m_padDirection = -MyCamera.transform.forward * 10.0f;
    }

    private void Update()
    {
        Vector3 center;
        float size = 0.0f;
        float depth = 0.0f;
        if (GetCenterSize(out center, out size, out depth))
        {
            if (EnableCenter)
            {
                CameraCtrl.SetBattleCenter(center + m_padDirection);
            }
            if (EnableBattleSize)
            {
                CameraCtrl.SetBattleWidth(size, Fast);
            }
        }
    }

    /// <summary>
    /// Frames the living armies the camera watches: the centre of their spread, its width plus the
    /// pad, and its depth. False when no such army is left.
    /// </summary>
    private bool GetCenterSize(out Vector3 center, out float size, out float depth)
    {
        center = Vector3.zero;
        size = 0.0f;
        depth = 0.0f;
        bool found = false;
        Vector3 min = Vector3.zero;
        Vector3 max = Vector3.zero;
        foreach (Army army in CombatObjMgr.Instance.GetAllArmies())
        {
            if (army == null || !army.IsAlive || army.IgnoresCameraWatcher)
            {
                continue;
            }
            Vector3 pos = army.Position;
            // The first counted army seeds both corners, and later ones widen them component by
            // component.
            min = found ? Vector3.Min(min, pos) : pos;
            max = found ? Vector3.Max(max, pos) : pos;
            found = true;
        }
        if (!found)
        {
            return false;
        }
        center = (min + max) / 2.0f;
        // Only the x extent sets the width: armies at x -5 and 15 give 20 + 8 = 28.
        size = (max.x - min.x) + k_sizePad;
        depth = max.z - min.z;
        return true;
    }
}
