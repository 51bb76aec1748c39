/*
 * An alliance application row whose two buttons send the inherited playerId up the hierarchy as
 * HandleApplicationOff or HandleApplicationOn; nothing is sent when playerId is null or empty, and
 * a missing receiver raises no error.
 */
using UnityEngine;

public class UIAllianceApplicationItem : UIAllianceMemberItem {
    public UIButton btnOff;
    public UIButton btnOn;

    void Awake(){
        if (btnOff != null){
            EventDelegate.Add(btnOff.onClick, HandleBtnOffClick);
        }
        if (btnOn != null){
            EventDelegate.Add(btnOn.onClick, HandleBtnOnClick);
        }
    }

    void HandleBtnOffClick(){
        if (!string.IsNullOrEmpty(playerId)){
            SendMessageUpwards("HandleApplicationOff", playerId, SendMessageOptions.DontRequireReceiver);
        }
    }

    void HandleBtnOnClick(){
        if (!string.IsNullOrEmpty(playerId)){
            SendMessageUpwards("HandleApplicationOn", playerId, SendMessageOptions.DontRequireReceiver);
        }
    }
}
