/*
 * Supplies the local player's title as an integer, or 0 when there is no local player. It shows
 * the current value through a localization key such as LABEL_TITLE3 for a value of 3.
 */
using UnityEngine;

public class TitleIndicator : DataIndicator
{
    public override int GetData()
    {
        Player player = PlayerMgr.Instance.GetLocalPlayer();
        if(player != null)
        {
            return player.title;
        }
        else
        {
            return 0;
        }
    }
    
    public override string GetString()
    {
        return Localization.Get("LABEL_TITLE" + CurrentVal.ToString());
    }
}
