/*
 * Sends its filter string up the hierarchy when the UIToggle on the same object turns on; turning
 * off is ignored, so only the newly chosen filter is reported.
 */
using UnityEngine;

public class UIInventoryCategoryFilter : MonoBehaviour {

	public string filter;
	
	
	// Use this for initialization
    void Start() {
        var toggle = GetComponent<UIToggle>();
        if(toggle != null) {
            EventDelegate.Add(toggle.onChange, HandleOnToggleValueChange);
        }
    }
	
    void HandleOnToggleValueChange() {
		if(!UIToggle.current.value) {
			return;
		}
        SendMessageUpwards("OnCategoryFilterChanged", filter, SendMessageOptions.DontRequireReceiver);
    }
}
