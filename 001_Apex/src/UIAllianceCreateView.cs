/*
 * Form for creating an alliance: name, declaration, country, logo and type. Country and logo
 * buttons send the current value upward to open a picker, and SetCountryInfo and SetLogoIcon apply
 * the result. The create button strips NGUI markup from the texts, gathers the fields into a
 * UIAllianceItemBaseInfo and sends it upward as HandleAllianceCreateReq.
 */
using UnityEngine;

public class UIAllianceCreateView : MonoBehaviour {
    public UIInput inputNameValue;
    public UIButton btnCreate;

    public UIButton btnChangeCountry;
    public UIButton btnChangeIcon;

    public UILabel maxNameTips;
    public UILabel maxMessageTips;

    public UIInput inputMessage;

    public UILabel countryStr;
    public UITexture iconCountry;
    public UITexture iconAlliance;

    public UILabel costValue;

    public UIButton btnAllianceTypeLeft;
    public UIButton btnAllianceTypeRight;
    public UILabel allianceTypeValue;

    public int allianceType = 1;

    public int MAX_ALLIANCE_TYPE = 2;
    public int MIN_ALLIANCE_TYPE = 1;

    public string country = "US";
    public int iconIndex = 1;

    void Awake(){
        if (btnCreate != null){
            EventDelegate.Add(btnCreate.onClick, HandleBtnCreateClick);
        }
        if (btnChangeCountry != null){
            EventDelegate.Add(btnChangeCountry.onClick, HandleBtnChangeCountryClick);
        }
        if (btnChangeIcon != null){
            EventDelegate.Add(btnChangeIcon.onClick, HandleBtnChangeIconClick);
        }
        if (btnAllianceTypeLeft != null){
            EventDelegate.Add(btnAllianceTypeLeft.onClick, HandleAllianceTypeLeft);
        }
        if (btnAllianceTypeRight != null){
            EventDelegate.Add(btnAllianceTypeRight.onClick, HandleAllianceTypeRight);
        }
    }

    void HandleAllianceTypeLeft(){
        // Stepping stays within MIN_ALLIANCE_TYPE..MAX_ALLIANCE_TYPE; with 1..2, pressing left at
        // 1 keeps 1.
        allianceType = Mathf.Clamp(allianceType - 1, MIN_ALLIANCE_TYPE, MAX_ALLIANCE_TYPE);
        ShowAllianceType();
    }

    void HandleAllianceTypeRight(){
        allianceType = Mathf.Clamp(allianceType + 1, MIN_ALLIANCE_TYPE, MAX_ALLIANCE_TYPE);
        ShowAllianceType();
    }

    void ShowAllianceType(){
        if (allianceTypeValue != null){
            // allianceType is a UI index; GetTypeByUIType maps it to the value that is shown and
            // sent.
            allianceTypeValue.text = UIUtility.GetAllianceTypeStr(UIAllianceSettingPanel.GetTypeByUIType(allianceType));
        }

        if (btnAllianceTypeLeft != null){
            // Each arrow hides at its own bound, e.g. at type 1 only the right arrow shows, at
            // type 2 only the left.
            NGUITools.SetActive(btnAllianceTypeLeft.gameObject, allianceType != MIN_ALLIANCE_TYPE);
        }

        if (btnAllianceTypeRight != null){
            NGUITools.SetActive(btnAllianceTypeRight.gameObject, allianceType != MAX_ALLIANCE_TYPE); 
        }
    }

    /// <summary>
    /// Refreshes logo, country, tip texts, type arrows and cost from the current fields and the
    /// local player's gem count.
    /// </summary>
    public void SetContent(int gem){
        SetLogoIcon(iconIndex);
        SetCountryInfo(country);

        if (maxMessageTips != null){
            // Tip texts fill the localized format with limits of 64 for the message and 16 for the
            // name.
            maxMessageTips.text = string.Format(UIUtility.GetLocal("INPUT/MAX_CHAR_TIPS"), 64);
        }

        if (maxNameTips != null){
            maxNameTips.text = string.Format(UIUtility.GetLocal("INPUT/MAX_CHAR_TIPS"), 16);
        }

        ShowAllianceType();

        var player = PlayerMgr.Instance.GetLocalPlayer();
        var gemValue = player.gemCurrency;

        if (costValue != null){
            // NGUI color tags show the cost in red when the local player has fewer gems than it,
            // e.g. 50 gems against a cost of 100 gives [ff0000]100.
            var color = gemValue < gem ? "[ff0000]{0}" : "[E7AA5A]{0}";
            costValue.text = string.Format(color, gem);
        }
    }

    public void SetLogoIcon(int value){
        iconIndex = value;
        if (iconAlliance != null){
            iconAlliance.SetTexture(UIUtility.GetAllianceIcon(iconIndex));
        }
    }

    public void SetCountryInfo(string value){
        country = value;
        if (iconCountry != null){
            iconCountry.SetTexture(UIUtility.GetCountryIcon(country));
        }
        if (countryStr != null){
            countryStr.text = UIUtility.GetCountryStr(country);
        }
    }

    void HandleBtnChangeCountryClick(){
        SendMessageUpwards("HandlePopSelectCountryPanel", country, SendMessageOptions.DontRequireReceiver);
    }

    void HandleBtnChangeIconClick(){
        SendMessageUpwards("HandlePopSelectLogoPanel", iconIndex, SendMessageOptions.DontRequireReceiver);
    }

    void HandleBtnCreateClick(){
        var itemInfo = new UIAllianceItemBaseInfo();
        // A missing name or message input aborts creation with nothing sent.
        if (inputNameValue == null){
            return;
        }
        itemInfo.nameValue = NGUIText.StripSymbols(inputNameValue.value);

        if(inputMessage == null){
            return;
        }
        itemInfo.declaration = NGUIText.StripSymbols(inputMessage.value);

        // The country is sent upper-cased whatever case was set.
        itemInfo.country = country.ToUpper();
        itemInfo.iconIndex = iconIndex;

        itemInfo.allianceType = UIAllianceSettingPanel.GetTypeByUIType(allianceType);

        SendMessageUpwards("HandleAllianceCreateReq", itemInfo, SendMessageOptions.DontRequireReceiver);
    }
}
