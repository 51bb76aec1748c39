/*
 * Castle upgrade dialog that registers its own name for closing.
 */
using UnityEngine;

public class GameDialogCastleUpgrade : GameDialogBuildingUpgrade
{
    private void Awake()
    {
        Init("CastleUpgrade");
    }
}
