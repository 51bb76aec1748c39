/*
 * Turns drag input into opposite rotation of HeroSummonedViewer, switching off its auto-rotation
 * first.
 */
using UnityEngine;

public class UIHeroSummonViewerDragPanel : UIDragPanel {

    protected override void DoDragLogic(float deltaDegree) {
        if (HeroSummonedViewer.InstanceValid) {
			HeroSummonedViewer.Instance.AutoRotation = false;
            HeroSummonedViewer.Instance.Rotate(-deltaDegree);
		}

    }
	
}
