/// <summary>
/// Farm upgrade dialog; Awake registers it with the inherited Init as "FarmUpgrade".
/// </summary>
public class GameDialogFarmUpgrade : GameDialogResourceBuildingUpgrade
{
    void Awake()
    {
        Init("FarmUpgrade");
    }
}
