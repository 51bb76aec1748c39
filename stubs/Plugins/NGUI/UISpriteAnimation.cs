// Stands in for NGUI's UISpriteAnimation: shows in turn, framesPerSecond a second, the sprites of the
// sprite's atlas whose names start with namePrefix (in name order), once or in a loop.
using System.Collections.Generic;
using UnityEngine;

public class UISpriteAnimation : MonoBehaviour
{
    public int framesPerSecond = 30;

    public string namePrefix = "";

    public bool loop = true;

    protected UISprite mSprite;

    /// <summary>Kept for the sprite's pixel-perfect snapping; nothing is drawn here.</summary>
    protected bool mSnap = true;

    protected List<string> mSpriteNames = new List<string>();

    private float mDelta = 0f;

    private int mIndex = 0;

    private bool mActive = true;

    protected virtual void Start()
    {
        RebuildSpriteList();
    }

    public void Play()
    {
        mActive = true;
    }

    public void RebuildSpriteList()
    {
        if (mSprite == null)
        {
            mSprite = GetComponent<UISprite>();
        }
        mSpriteNames.Clear();
        if (mSprite != null && mSprite.atlas != null)
        {
            foreach (UISpriteData sprite in mSprite.atlas.spriteList)
            {
                if (string.IsNullOrEmpty(namePrefix) || sprite.name.StartsWith(namePrefix))
                {
                    mSpriteNames.Add(sprite.name);
                }
            }
            mSpriteNames.Sort(System.StringComparer.Ordinal);
        }
    }

    protected virtual void Update()
    {
        if (!mActive || mSpriteNames.Count < 2 || framesPerSecond <= 0 || mSprite == null)
        {
            return;
        }
        mDelta += Time.deltaTime;
        float rate = 1f / framesPerSecond;
        while (mActive && mDelta >= rate)
        {
            mDelta -= rate;
            if (++mIndex >= mSpriteNames.Count)
            {
                mIndex = 0;
                mActive = loop;
            }
            if (mActive)
            {
                mSprite.spriteName = mSpriteNames[mIndex];
            }
        }
    }
}
