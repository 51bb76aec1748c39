/*
 * Resource-building info dialog that initializes itself under "TempleInfo" in Awake.
 */
using UnityEngine;

public class GameDialogTempleInfo :
    GameDialogResourceBuildingInfo
{
    #region Unity
    void Awake()
    {
        Init("TempleInfo");
    }
    #endregion
}
