/*
 * Serves as the default presentation camera module. Every input and lifecycle hook is empty, and
 * IsFinished stays false so it never ends on its own. Subclasses override SetPresentation,
 * FinishPresentation and GetTargetPosition to run an actual presentation.
 */
using System.Collections.Generic;
using UnityEngine;

public class CombatCameraModulePresentationBase : CombatCameraModuleBase
{
    public CombatCameraModulePresentationBase(Camera camera)
        : base(camera)
    {
        TransitionTime = 2.0f;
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
    }

    public override bool IsFinished()
    {
        return false;
    }

    public virtual void SetPresentation(float startingDistance, float targetDistance, GameObject focusObj, Transform focusPoint, float focusPointOffset, IList<GameObject> renderObjects, float duration, IAbilityPresentationCallback owner)
    {
    }

    public virtual void FinishPresentation()
    {
    }

    virtual protected Vector3 GetTargetPosition() { return new Vector3(); }

    protected Camera GetPresentationCamera()
    {
        Camera presentationCamera = null;

        // Looks up an object carrying the tag from the string table and returns its Camera, or
        // null when there is no such object or component.
        GameObject pGo = GameObject.FindGameObjectWithTag(j.StringTable.Get(43384));
        if (pGo != null)
        {
            presentationCamera = pGo.GetComponent<Camera>();
        }

        return presentationCamera;
    }

    virtual protected void SetCameraPosition() { }
}
