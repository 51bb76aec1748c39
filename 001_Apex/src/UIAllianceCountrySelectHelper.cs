/*
 * Holds one country code and shows its icon and name; the pop panel reads country from the toggle
 * this is attached to when that toggle turns on.
 */
using UnityEngine;

public class UIAllianceCountrySelectHelper : MonoBehaviour {
    public UIToggle btnTarget;
    
    public UITexture iconCountry;
    public UILabel countryStr;
    public string country = "usa";

    public void SetInfo(string value){
        country = value;
        if (iconCountry != null){
            iconCountry.SetTexture(UIUtility.GetCountryIcon(country));
        }
        if (countryStr != null){
            countryStr.text = UIUtility.GetCountryStr(country);
        }
    }
}
