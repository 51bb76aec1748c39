/*
 * Callbacks for a name prompt: one for cancel, one receiving the confirmed name string.
 */
using UnityEngine;

public class UISetPlayerNameInfo
{
    public System.Action cancelledCallback;
    public System.Action<string> confirmedCallback;    
}
