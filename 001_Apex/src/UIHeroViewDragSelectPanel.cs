/*
 * Treats a drag larger than minDragDegree as a hero switch: positive deltas raise the event with
 * false and negative ones with true, while smaller drags do nothing.
 */
using System;
using UnityEngine;

public class UIHeroViewDragSelectPanel : UIDragPanel {

    public float minDragDegree = 5;

    public event Action<bool> OnHeroDragSelect = (bool a) => { };

    protected override void DoDragLogic(float deltaDegree) {
        if (deltaDegree > minDragDegree) {
            OnHeroDragSelect.Invoke(false);
        }else if(deltaDegree < -minDragDegree) {
            OnHeroDragSelect.Invoke(true);
        }
    }
}
