/*
 * Shows one level-up stat row. The entry overload formats old and new values with the entry's own
 * format string and passes them to the string overload, which fills whichever labels are set.
 */
using UnityEngine;
public class UIHeroStatLevelupItem : MonoBehaviour {
	
	public UILabel labelStat;
	
	public UILabel labelValueOld;
	
	public UILabel labelValueChange;
	
	void Awake() {
	}
	

	public void SetInfo(UIHeroStatChangedEntry stat) {
		if(stat == null) {
			return;
		}

        SetInfo(stat.name, stat.oldValue.ToString(stat.formatStr), stat.newValue.ToString(stat.formatStr));
		
	}

    public void SetInfo(string stat, string old, string val)
    {
        if (labelStat != null)
        {
            labelStat.text = string.Format("{0}: ", stat);
        }

        if (labelValueOld != null)
        {
            labelValueOld.text = old;
        }

        if (labelValueChange != null)
        {
            labelValueChange.text = val;
        }
    }

}
