using UnityEngine;

/// <summary>
/// Combat camera module base base.
/// Blueprint for any type of combat camera (deploy, presentation, etc...)
/// </summary>
public abstract class CombatCameraModuleBase
{
    private Camera m_targetCamera = null;
    private float m_transitionTime = 0.0f;

    public abstract void OnActivate();
	public abstract void OnDeactivate();
    public abstract void PanCamera(Vector2 movement);
    public abstract void OnTap();
    public abstract void ZoomCamera(float distance);
    public abstract void Rotate(float angle);
    public abstract void Update(float deltaTime);
	public abstract bool IsFinished();
    
	/// <summary>
	/// The camera is fixed at construction; the transition time starts at zero and only subclasses
	/// may change it.
	/// </summary>
	public CombatCameraModuleBase(Camera camera)
    {
		MyCamera = camera;
		TransitionTime = 0.0f;
	}

	#region PublicData

	/// <summary>
	/// Gets the camera
	/// </summary>
	public Camera MyCamera
	{
        get { return m_targetCamera; }
        private set { m_targetCamera = value; }
    }
    /// <summary>
    /// Gets or sets the transition time.
    /// </summary>
    /// <value>The transition time.</value>
    public float TransitionTime
	{
        get { return m_transitionTime; }
        protected set { m_transitionTime = value; }
    }

    #endregion // PublicData
}
