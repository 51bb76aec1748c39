/*
 * Carries the animator and config references into a controller built by CreateController; Start
 * destroys the adapter, so the controller must be created before then.
 */
using UnityEngine;


public class MeshAnimatorAdapter : MonoBehaviour
{
    public MeshAnimator animator;
    public MeshAnimatorConfig config;

    private MeshAnimatorController m_controller;

    void Start()
    {
        Destroy(this);
    }

    public MeshAnimatorController Controller
    {
        get { return m_controller; }
    }

    public void CreateController()
    {
        if (config != null)
        {
            m_controller = config.CreateController(this);
        }
    }
}
