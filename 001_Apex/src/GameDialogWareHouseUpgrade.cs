/*
 * Storage upgrade dialog that initializes itself under "WareHouseUpgrade" in Awake.
 */
using UnityEngine;

public class GameDialogWareHouseUpgrade :
    GameDialogStorageUpgrade
{
    void Awake()
    {
        Init("WareHouseUpgrade");
    }
}
