/*
 * Shows a rules dialog. OnOpen takes the passed object as a UIRuleInfo, and SetContent writes the
 * localized title and content into the labels and then resets the scroll view. The close and
 * confirm buttons both close the dialog registered as "Rule". OnOpen and OnClose return false in
 * every case.
 */
using UnityEngine;

public class GameDialogRule :
    MonoBehaviour,
    IGameDialog
{
    #region Inspector
    public UILabel labelTitle;
    public UILabel labelContent;
    public UIScrollView scrollView;

    public UIButton buttonConfirm;
    public UIButton buttonClose;
    #endregion

    #region Unity
    void Awake()
    {
        // Each button is optional, so a prefab without one of them still works.
        if(buttonClose != null)
        {
            EventDelegate.Add(buttonClose.onClick, HandleBtnCloseClick);
        }

        if(buttonConfirm != null)
        {
            // Confirm uses the same handler as close, so confirming does nothing but close the
            // dialog.
            EventDelegate.Add(buttonConfirm.onClick, HandleBtnCloseClick);
        }
    }
    #endregion

    #region Handlers

    void HandleBtnCloseClick()
    {
        GameUI.CloseDialog("Rule");
    }

    void SetContent(UIRuleInfo ruleInfo)
    {
        if(labelContent != null)
        {
            labelContent.text = UIUtility.GetLocal(ruleInfo.content);
        }

        if (labelTitle != null)
        {
            labelTitle.text = UIUtility.GetLocal(ruleInfo.title);
        }

        if(scrollView != null)
        {
            // The scroll view is reset after the text changes, so new rule text is not left at the
            // scroll offset of the previous text.
            scrollView.ResetPosition();
        }
    }
   
    #endregion

    #region IGameDialog implementation   

    public virtual bool OnOpen(object passby)
    {
        UIRuleInfo ruleInfo = passby as UIRuleInfo;
        // On a null or wrong-typed passby, the labels keep the text from the previous opening.
        if(ruleInfo == null)
        {
            Debug.LogError("Passby of dialog \"Rule\" should be UIRuleInfo");
            return false;
        }

        SetContent(ruleInfo);
       
        return false;
    }

    public virtual bool OnClose()
    {
        return false;
    }

    #endregion
}
