/*
 * Re-broadcasts FinishGetClose calls as the onGetCloseEnd event, which starts with an empty
 * handler.
 */
using System;
using UnityEngine;

public class GameTreasurePlatformCamera : MonoBehaviour {
    public event Action onGetCloseEnd = delegate { };

    public void FinishGetClose() {
        onGetCloseEnd();
    }
}
