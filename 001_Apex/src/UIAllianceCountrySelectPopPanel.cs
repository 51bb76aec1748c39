/*
 * Lets the player pick a country from a list of toggles. SetInfo stores the default and builds one
 * toggle per non-empty code, the one matching the default starting on; each toggle turning on
 * updates the stored choice, and closing sends that choice upward as HandleCountrySelect before
 * hiding the panel.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;

public class UIAllianceCountrySelectPopPanel : MonoBehaviour {
    public UIGrid countryRoot;
    public UIScrollView scrollView;
    public GameObject itemPrefab;
    public UIButton btnClose;

    string m_country = "us";

    void Awake(){
        if (btnClose != null){
            EventDelegate.Add(btnClose.onClick, HandleBtnCloseClick);
        }
    }

    void HandleBtnCloseClick(){
        SendMessageUpwards("HandleCountrySelect", m_country, SendMessageOptions.DontRequireReceiver);
        NGUITools.SetActive(gameObject, false);
    }

    public void SetInfo(string defaultValue, ICollection<string> countryList){
        m_country = defaultValue;
        if (countryRoot != null){
            OUtility.ClearChildren(countryRoot.transform);
            if (countryList != null){
                foreach (var one in countryList){
                    if (string.IsNullOrEmpty(one)){
                        continue;
                    }
                    CreatCountryItem(one);
                }
            }
        }
        // Zero-delay Invoke runs the grid reposition and scroll reset after SetInfo returns.
        Invoke("FilterAndSortItems", 0f);
    }

    void CountrySelect(){
        // onChange also fires for the toggle being switched off; only the one turned on is
        // handled.
        if (!UIToggle.current.value){
            return;
        }
        var helper = UIToggle.current.GetComponent<UIAllianceCountrySelectHelper>();
        if (helper == null || string.IsNullOrEmpty(helper.country) || helper.country == m_country){
            return;
        }
        // The selection is stored upper-cased, e.g. "usa" becomes "USA".
        m_country = helper.country.ToUpper();
    }

    UIAllianceCountrySelectHelper CreatCountryItem(string country){
        if (itemPrefab == null){
            return null;
        }

        var newGo = NGUITools.AddChild(countryRoot.gameObject, itemPrefab);
        newGo.name = itemPrefab.name + country;
        var helper = newGo.GetComponent<UIAllianceCountrySelectHelper>();
        if (helper != null){
            helper.SetInfo(country);
            if (helper.btnTarget != null){
                // A case-sensitive match against the current choice picks the toggle that starts
                // on.
                helper.btnTarget.startsActive = (country == m_country);
                EventDelegate.Add(helper.btnTarget.onChange, CountrySelect);
            }
        }
        return helper;
    }

    void FilterAndSortItems(){
        if (countryRoot != null){
            countryRoot.Reposition();
        }

        if (scrollView != null){
            scrollView.ResetPosition();
        }
    }
}
