/*
 * Resource-building upgrade dialog that initializes itself under "TempleUpgrade" in Awake.
 */
using UnityEngine;

public class GameDialogTempleUpgrade :
    GameDialogResourceBuildingUpgrade
{
    #region Unity
    void Awake()
    {
        Init("TempleUpgrade");
    }
    #endregion

}
