/*
 * Turns off the blur camera one frame late, waiting for the end of the frame so the current frame
 * still renders with it.
 */
using UnityEngine;
using System.Collections;

public class UIPanelScreenBlur : MonoBehaviour
{
    public UITexture texture;

    public void ScheduleDetachCamera()
    {
        StartCoroutine(DetachCameraProcess());
    }

    IEnumerator DetachCameraProcess()
    {
        yield return new WaitForEndOfFrame();

        UIScreenBlur.DisableCamera();
    }
}
