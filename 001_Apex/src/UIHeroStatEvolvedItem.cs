/*
 * Fills one stat-comparison row with a name, an old value and a new value. It accepts either a
 * changed-stat entry, whose numbers are formatted by value type, or a plain entry, whose two
 * strings are shown as given. Missing labels are skipped, and the table is repositioned after the
 * text changes.
 */
using UnityEngine;

public class UIHeroStatEvolvedItem : MonoBehaviour {
	
	public UILabel labelStat;
	
	public UILabel labelValueOld;
	
	public UILabel labelValueNew;
	
	public UITable table;
	
	// Use this for initialization
	void Awake() {
		if(table == null) {
			table = GetComponent<UITable>();
		}
	}
	
	/// <summary>
	/// newValueStr wraps the formatted new value: "+{0}" turns "12" into "+12", and the default
	/// "{0}" leaves it unchanged.
	/// </summary>
	public void SetInfo(UIHeroStatChangedEntry stat, string newValueStr = "{0}") {
		if(stat == null) {
			return;
		}
		
		if(labelStat != null) {
			labelStat.text = string.Format("{0}: ", stat.name);
		}
		
		if(labelValueOld != null) {
			labelValueOld.text = UIUtility.FormatValueString(stat.oldValue, stat.valueType);
		}
		
		if(labelValueNew != null) {
			labelValueNew.text = string.Format(newValueStr, UIUtility.FormatValueString(stat.newValue, stat.valueType));
		}
		
		if(table != null) {
			table.Reposition();
		}
	}
	public void SetInfo(UIHeroStatEntry stat, string newValueStr = "{0}") {
		if(stat == null) {
			return;
		}
		
		if(labelStat != null) {
			labelStat.text = string.Format("{0}: ", stat.name);
		}
		
		if(labelValueOld != null) {
			labelValueOld.text = stat.value;
		}
		
		if(labelValueNew != null) {
			labelValueNew.text = stat.exValue;
		}
		
		if(table != null) {
			table.Reposition();
		}
	}	
	
}
