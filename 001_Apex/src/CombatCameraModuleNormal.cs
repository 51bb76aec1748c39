/*
 * Drives the regular combat camera from four damped values: the look-at point, the zoom distance,
 * the yaw, and an extra distance needed to fit the battle width. Update advances these values and
 * AlignCamera turns them into a camera pose. Pitch is not damped on its own. It is derived from
 * where the zoom distance sits between its limits, so zooming also tilts the camera. Input pans
 * the look-at point and zooms the distance, while Rotate and OnTap do nothing. SetLimits,
 * SetBounds and SetStartingValues prime the dampers, and SetBattleWidth only acts between
 * OnActivate and OnDeactivate.
 */
using UnityEngine;

public class CombatCameraModuleNormal : CombatCameraModuleBase
{
    /// <summary>
    /// True only between OnActivate and OnDeactivate, and gates SetBattleWidth.
    /// </summary>
    private bool m_PerspectiveActive;
    private float m_FOV;
    private float m_angleMin;
    private float m_angleMax;
    private CameraDampVector3 m_centerTarget = new CameraDampVector3();
    private CameraDampFloat m_distance = new CameraDampFloat(0.1f);
    private CameraDampFloat m_rotation = new CameraDampFloat(0.1f);
    /// <summary>
    /// Camera distance the battle width asks for. The larger of this and the zoom distance is used,
    /// so it can push the camera back but never pull it in.
    /// </summary>
    private CameraDampFloat m_extraBattleWidth = new CameraDampFloat(0.1f);
    private bool m_isFinished;
    private bool m_normalizeOnActivate;

    public CombatCameraModuleNormal(Camera camera)
        : base(camera)
    {
        TransitionTime = 1.0f;
        NormalizeOnActivate = false;
    }

    public bool NormalizeOnActivate { get { return m_normalizeOnActivate; } set { m_normalizeOnActivate = value; } }

    public void SetLimits(float zoomMin, float zoomMax, float angleMin, float angleMax)
    {
        m_distance.SetLimits(zoomMin, zoomMax);
        // Yaw is left unlimited and only the zoom distance gets clamp values here; the angle pair
        // feeds the pitch lerp in CalculateRotation.
        m_rotation.IgnoreLimits = true;
        m_angleMin = angleMin;
        m_angleMax = angleMax;
    }

    public void SetBounds( Rect targetBounds)
    {
        m_centerTarget.SetLimit(targetBounds);
    }

    public void SetStartingValues(float startingDistance, float startingRotation, Vector3 target, float FOV)
    {
        m_centerTarget.SetCurrent(target);
        m_distance.SetCurrent(startingDistance);
        m_rotation.SetCurrent(startingRotation);
        ResetBattleWidth();
        m_FOV = FOV;
    }

    public void SetTargetPoint(Vector3 targetPoint)
    {
        m_centerTarget.SetTarget(targetPoint, CameraDampBase.DampSpeed.Medium);
    }

    public void ResetBattleWidth()
    {
        m_extraBattleWidth.SetCurrent(0.0f);
        m_extraBattleWidth.SetTarget(0.0f, CameraDampBase.DampSpeed.Fast);
    }

    public void NormalizeBattleWidth()
    {
        // Seeds the width distance with the current zoom distance, so the max in
        // CalculatePositionFromTarget starts out unchanged.
        float lastDistance = m_distance.GetValue();
        m_extraBattleWidth.SetCurrent(lastDistance);
        m_extraBattleWidth.SetTarget(lastDistance, CameraDampBase.DampSpeed.Fast);
    }

    public void SetBattleWidth(float desiredFrustumWidth, bool fast)
    {
        if ( m_PerspectiveActive )
        {
            // Turns a frustum width into the distance that shows it. With width 32, aspect 16:9
            // and FOV 60, the height is 18 and the distance is 9 / tan 30°, about 15.6.
            float desiredHeight = desiredFrustumWidth / MyCamera.aspect;
            float desiredDistance = desiredHeight * 0.5f / Mathf.Tan(m_FOV * 0.5f * Mathf.Deg2Rad);
            CameraDampBase.DampSpeed dampSpeed = fast ? CameraDampBase.DampSpeed.Medium : CameraDampBase.DampSpeed.Slow;
            m_extraBattleWidth.SetTarget(desiredDistance, dampSpeed);
        }
    }

    private float CalculateRotation()
    {
        // The ratio of the current zoom distance, clamped to 0..1, picks the pitch linearly
        // between m_angleMin and m_angleMax; GetTargetRotation does the same with the target
        // distance.
        float ratio = m_distance.GetRatio();
        ratio = Mathf.Clamp01(ratio);
        float rot = Mathf.Lerp(m_angleMin, m_angleMax, ratio);
        return rot;
    }

    private float GetTargetRotation()
    {
        float ratio = m_distance.GetTargetRatio();
        ratio = Mathf.Clamp01(ratio);
        float rot = Mathf.Lerp(m_angleMin, m_angleMax, ratio);
        return rot;
    }

    public void AlignCamera()
    {
        MyCamera.transform.position = CalculatePositionFromTarget(m_centerTarget.GetValue(), CalculateRotation());
        MyCamera.transform.LookAt(m_centerTarget.GetValue());
        MyCamera.fieldOfView = m_FOV;
    }

    public Vector3 GetTargetCameraPosition()
    {
        return CalculatePositionFromTarget(m_centerTarget.GetTarget(), GetTargetRotation());
    }

    public Vector3 GetFocusDirection()
    {
        // Points from the settled camera position toward the settled look-at point, using target
        // values rather than current ones.
        return (m_centerTarget.GetTarget() - CalculatePositionFromTarget(m_centerTarget.GetTarget(), GetTargetRotation())).normalized;
    }

    public float GetFOV() { return m_FOV; }

    public void Reset()
    {
        m_isFinished = false;
    }

    public void Cancel()
    {
        m_isFinished = true;
    }

    private Vector3 CalculatePositionFromTarget(Vector3 targetPoint, float pitchAngle)
    {
        // Pitch splits the effective distance into height and ground distance. At 10 and 30° the
        // camera sits 5 up and 8.66 back from the point, measured along the yaw heading.
        float targetDistance = Mathf.Max(m_distance.GetValue(), m_extraBattleWidth.GetValue());

        float height = Mathf.Sin(pitchAngle * Mathf.Deg2Rad) * targetDistance;
        float dist2D = Mathf.Cos(pitchAngle * Mathf.Deg2Rad) * targetDistance;

        Vector3 direction = Quaternion.AngleAxis(m_rotation.GetValue(), Vector3.up) * Vector3.forward;
        Vector3 cameraGround = targetPoint - direction * dist2D;
        cameraGround.y += height;
        return cameraGround;
    }

    public float GetCurrentDistance() { return Mathf.Max(m_distance.GetValue(), m_extraBattleWidth.GetValue()); }

    public override void OnActivate()
    {
        if ( NormalizeOnActivate )
        {
            // Uses the point straight ahead of the current camera, at the target zoom distance, as
            // both the current and the target look-at point, so taking over starts from the spot
            // the camera already faces.
            Vector3 targetLocation = MyCamera.transform.position + MyCamera.transform.forward * m_distance.GetTarget();
            m_centerTarget.SetCurrent(targetLocation);
            m_centerTarget.SetTarget(targetLocation, CameraDampBase.DampSpeed.Fast);
            m_extraBattleWidth.SetCurrent(m_distance.GetValue());
        }
        m_PerspectiveActive = true;
    }

    public override void OnDeactivate()
    {
        m_PerspectiveActive = false;
    }

    public override void PanCamera(Vector2 movement)
    {
        //remove skew from camera
        Vector3 direction = Quaternion.AngleAxis(m_rotation.GetValue(), Vector3.up) * Vector3.forward;
        // Turns the input into the yaw frame: movement.y moves along the heading on the ground
        // plane and movement.x moves sideways.
        Vector3 forwardVector = Quaternion.LookRotation(direction) * new Vector3(movement.x, 0, movement.y);

        m_centerTarget.AddTarget(forwardVector, CameraDampBase.DampSpeed.Fast);
    }
    public override void OnTap()
    {
    }
    public override void ZoomCamera(float distance)
    {
        m_distance.AddTarget(distance, CameraDampBase.DampSpeed.Fast);
    }
    public override void Rotate(float angle)
    {

    }
    public override void Update(float deltaTime)
    {
        bool done = false;
        // Every damper advances each frame before AlignCamera places the camera from their values.
        done |= m_distance.UpdateValue(deltaTime);
        done |= m_centerTarget.UpdateValue(deltaTime);
        done |= m_rotation.UpdateValue(deltaTime);
        done |= m_extraBattleWidth.UpdateValue(deltaTime);
        AlignCamera();
    }
    public override bool IsFinished()
    {
        return m_isFinished;
    }
}
