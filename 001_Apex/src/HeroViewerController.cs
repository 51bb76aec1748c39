/*
 * Rotates HeroViewer by the negated horizontal drag distance.
 */
using UnityEngine;

public class HeroViewerController : MonoBehaviour {

	void OnDragStart() {
	}

	void Initialize ()
	{
	}
	private void OnDrag(Vector2 delta) {
		HeroViewer.Instance.ViewRotate( -delta.x );
	}

}
