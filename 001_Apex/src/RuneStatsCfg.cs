/*
 * Serializable bundle of three UILabel references, assignable together as one inspector field.
 */
using UnityEngine;

[System.Serializable]
public class RuneStatsCfg
{
    public UILabel name;
    public UILabel value;
    public UILabel upgradeValue;
}
