/*
 * Shows a resource tooltip whose single label is localized only when needLoc is set on the given
 * UIResTipsInfo.
 */
using UnityEngine;
using net.velmevel.proto;

public class UIResTipsInfo
{
    public string desc;
    public bool needLoc = false;
}

public class UIPopResTips : UIPopBasePanel
{
    public UILabel labelInfo;

    public void SetInfo(UIResTipsInfo detail)
    {
        if (detail == null)
        {
            return;
        }

        if (labelInfo != null)
        {
            labelInfo.text = detail.needLoc ? UIUtility.GetLocal(detail.desc) : detail.desc;
        }
    }
}
