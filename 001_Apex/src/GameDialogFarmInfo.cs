/*
 * Farm info dialog: Awake passes the name "FarmInfo" to the inherited Init.
 */
using UnityEngine;

public class GameDialogFarmInfo : GameDialogResourceBuildingInfo
{
    void Awake()
    {
        Init("FarmInfo");
    }
}
