/*
 * Rotates HeroViewer opposite to the drag delta when an instance exists.
 */
using UnityEngine;

public class UIHeroViewerDragPanel : UIDragPanel {

    protected override void DoDragLogic(float deltaDegree) {
		if(HeroViewer.Instance != null) {
            HeroViewer.Instance.Rotate(-deltaDegree);
		}
    }
}
