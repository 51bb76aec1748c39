/*
 * Places a popup at a given local point plus an offset, then clamps x so the popup stays within a
 * screen whose centre is x = 0.
 */
using UnityEngine;

public class UIPopBasePanel : MonoBehaviour
{
    public int offsetX = 0;
    public int offsetY = 210;
    public int leftMargin = 690;
    public int rightMargin = 110;
    
    public void SetPopPosition(Vector3 pos)
    {
        pos.y += offsetY;
        pos.x += offsetX;
        
        // With ScreenWidth 1920 and pos.x 400, 400 + 690 exceeds 960, so x becomes 270.
        if(pos.x + leftMargin > UIUtility.ScreenWidth / 2){
            pos.x = UIUtility.ScreenWidth / 2 - leftMargin;
        }
        
        if(pos.x - rightMargin < -UIUtility.ScreenWidth / 2){
            pos.x = -UIUtility.ScreenWidth / 2 + rightMargin;
        }
        
        this.transform.localPosition = pos;
    }
}
