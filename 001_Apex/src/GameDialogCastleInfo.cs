/*
 * Castle info dialog that registers its own name for closing.
 */
using UnityEngine;

public class GameDialogCastleInfo : GameDialogBuildingInfo
{
    private void Awake()
    {
        Init("CastleInfo");
    }
}
