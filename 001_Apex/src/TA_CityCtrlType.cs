/// <summary>
/// City control actions a tutorial step can perform: camera, selection, focus, linking.
/// </summary>
public enum TA_CityCtrlType
{
    ResetCamera,
    ClearCitySelection,
    FocusToHeroList,
    LinkCityToWorldMap
}
