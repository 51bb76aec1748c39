/*
 * Forwards UploadEvent as an OnFocusMiddle message to this object and its ancestors.
 */
using UnityEngine;

public class GameScreenTreasureRoot : MonoBehaviour {
    public void UploadEvent() {
        SendMessageUpwards("OnFocusMiddle");
    }
}
