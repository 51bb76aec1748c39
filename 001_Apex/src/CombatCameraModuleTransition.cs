/*
 * Moves the camera from its pose at SetTransition time to a given position, view direction and
 * FOV, easing in and out with SmoothDamp. The up vector straightens to world up by the end. Inputs
 * are ignored, and the module finishes once the eased progress reaches 1.
 */
using UnityEngine;

/// <summary>
/// perform simple transition on camera setting
/// 
/// transition time as given
/// </summary>
public class CombatCameraModuleTransition : CombatCameraModuleBase
{
    private Vector3 m_StartPos;
    private Vector3 m_EndPos;
    private Vector3 m_StartFocusDir;
    private Vector3 m_EndFocusDir;
    private Vector3 m_StartUpAround;
    private float m_StartFOV;
    private float m_EndFOV;

    private float m_elapsedTime;
    private bool m_isDone;

    private float m_speed = 0.5f;
    private float m_elapsedSpeedTime;

    public readonly float SpeedNormal = 0.5f;
    public readonly float SpeedFast = 1.0f;

    public CombatCameraModuleTransition(Camera camera) : base(camera)
    {
        TransitionTime = 0.0f;
    }

    public void SetTransition(Vector3 position, Vector3 focusDir,float FOV, float transitionTime)
    {
        m_StartPos = MyCamera.transform.position;
        m_StartFocusDir = MyCamera.transform.forward;
        m_StartFOV = MyCamera.fieldOfView;
        m_StartUpAround = MyCamera.transform.up;
        
        m_EndPos = position;
        m_EndFocusDir = focusDir;
        m_EndFOV = FOV;
        m_isDone = false;

        m_elapsedTime = 0.0f;
        // Stored as a rate that Update turns back into SmoothDamp's smooth time. A transition time
        // of 0.5 gives speed 2 and a smooth time of 0.5 s.
        m_speed = 1.0f / transitionTime;
        m_elapsedSpeedTime = 0.0f;

    }

    public override void OnActivate()
    {

    }

    public override void OnDeactivate()
    {

    }

    public override void PanCamera(Vector2 movement)
    {

    }

    public override void OnTap()
    {

    }

    public override void ZoomCamera(float distance)
    {

    }

    public override void Rotate(float angle)
    {
    }
    public override void Update(float deltaTime)
    {
        //SmoothDamp to accelerate
        m_elapsedTime = Mathf.SmoothDamp(m_elapsedTime, 1.05f, ref m_elapsedSpeedTime, 1.0f/ m_speed);
        // SmoothDamp only nears its goal, so aiming at 1.05 and then clamping lets progress
        // actually hit 1 and end the transition.
        m_elapsedTime = Mathf.Clamp01(m_elapsedTime);

        MyCamera.transform.position = Vector3.Lerp(m_StartPos, m_EndPos, m_elapsedTime);
        // Direction and up are blended linearly and handed to LookRotation, which builds the
        // orientation from them.
        MyCamera.transform.rotation = Quaternion.LookRotation(Vector3.Lerp(m_StartFocusDir, m_EndFocusDir, m_elapsedTime), Vector3.Lerp(m_StartUpAround, Vector3.up, m_elapsedTime));
        MyCamera.fieldOfView = Mathf.Lerp(m_StartFOV, m_EndFOV, m_elapsedTime);
        if (m_elapsedTime >= 1.0f)
        {
            m_isDone = true;
        }
    }
    public override bool IsFinished()
    {
        return m_isDone;
    }
}
