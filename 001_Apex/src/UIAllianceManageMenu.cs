/*
 * Alliance management menu in which only the close button is wired. Close and the public CloseMenu
 * both just hide this menu's own GameObject.
 */
using UnityEngine;

public class UIAllianceManageMenu : MonoBehaviour
{

    public UIButton btnClose;
    public UIButton btnApplications;
    public UIButton btnSettings;
    public UIButton btnMembers;
    public UIButton btnMail;
    public UIButton btnDisband;
  
    void Awake()
    {
        if(btnClose != null)
        {
            EventDelegate.Add(btnClose.onClick,HandleBtnCloseClick);
        }
    }

    private void HandleBtnCloseClick()
    {
        CloseMenu();
    }

    public void CloseMenu()
    {
        NGUITools.SetActive(gameObject, false);
    }
  
}
