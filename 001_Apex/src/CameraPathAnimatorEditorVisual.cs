/*
 * Draws a scene gizmo on the camera path where the animator's editor percentage points: a wire
 * sphere for the body and a smaller sphere placed along the path's facing direction, showing both
 * where the animated object is and which way it looks.
 */
using UnityEngine;

[RequireComponent(typeof(CameraPathAnimator))]
[RequireComponent(typeof(CameraPath))]
public class CameraPathAnimatorEditorVisual : MonoBehaviour {

	public Color draw_color=Color.green;
	public float body_size=1f;
	public float head_size=0.5f;

	public CameraPathAnimatorEditorVisual() {
	}

	void OnDrawGizmos() {
		CameraPath path=GetComponent<CameraPath>();
		CameraPathAnimator editor=GetComponent<CameraPathAnimator>();

		if(editor==null || path==null) {
			return;
		}

		Vector3 position=path.GetPathPosition(editor.editorPercentage);
		Quaternion rotation=path.GetPathRotation(editor.editorPercentage,true);

		// The offset length equals body_size, so the head sphere is centred on the body sphere's
		// surface; with body_size 1 it sits one unit ahead.
		Vector3 offset=body_size*(rotation*Vector3.forward);

		Gizmos.color=draw_color;
		Gizmos.DrawWireSphere(position,body_size);
		Gizmos.DrawWireSphere(position+offset,head_size);
	}
}
