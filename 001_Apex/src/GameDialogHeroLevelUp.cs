/*
 * Holds inspector references for a hero level-up screen; it has no behavior of its own.
 */
using UnityEngine;

public class GameDialogHeroLevelUp : MonoBehaviour
{
    public UIHeroStatEvolved panelStats;
    public StarRating starRating;
    public UISprite iconUnitType;
    public UISprite spriteHeroPortrait;

    public UIButton buttonClose;

    public ModelViewerHostHelper viewerHost;
}
