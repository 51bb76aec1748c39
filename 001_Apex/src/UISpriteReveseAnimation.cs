/*
 * Plays the base sprite animation's frames in reverse by rebuilding the frame list and then
 * swapping it end for end. SetSnap exposes the base snap flag.
 */
using UnityEngine;

[ExecuteInEditMode]
[RequireComponent(typeof(UISprite))]
public class UISpriteReveseAnimation : UISpriteAnimation
{
	public void SetSnap(bool active)
	{
		mSnap = active;
	}	
    
    override protected void Start()
    {
        RebuildSpriteList();
    }
    
    public void RebuildSpriteList()
    {
        base.RebuildSpriteList();
        
        // Our sprite is reversed
        if(mSprite == null)
        {
            mSprite = this.GetComponent<UISprite>();
        }
        // Swaps pairs from both ends. With 4 names imax is 2 and pairs 0/3 and 1/2 are swapped;
        // with 5 names imax is 3 and the middle name is swapped with itself.
        for(int i = 0, imax = (mSpriteNames.Count + 1) / 2; i < imax; i ++)
        {
            string tempStr = mSpriteNames[i];
            mSpriteNames[i] = mSpriteNames[(mSpriteNames.Count - 1) - i];
            mSpriteNames[(mSpriteNames.Count - 1) - i] = tempStr;
        }
    }
}
