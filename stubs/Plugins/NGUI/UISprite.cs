// Stands in for NGUI's UISprite and UIAtlas: a widget showing one named sprite of an atlas, with a fill
// amount for bars and dials. The atlas is the list of sprite names it holds.
using System.Collections.Generic;
using UnityEngine;

public class UISprite : UIWidget
{
    [SerializeField]
    private string mSpriteName;

    [SerializeField]
    private float mFillAmount = 1f;

    public UIAtlas atlas;

    public string spriteName
    {
        get { return mSpriteName; }
        set { mSpriteName = value; }
    }

    public float fillAmount
    {
        get { return mFillAmount; }
        set { mFillAmount = Mathf.Clamp01(value); }
    }
}

[System.Serializable]
public class UISpriteData
{
    public string name;

    public UISpriteData(string name)
    {
        this.name = name;
    }
}

public class UIAtlas : MonoBehaviour
{
    public List<UISpriteData> spriteList = new List<UISpriteData>();

    /// <summary>The sprite of that name, or null when the atlas holds none.</summary>
    public UISpriteData GetSprite(string name)
    {
        if (string.IsNullOrEmpty(name))
        {
            return null;
        }
        foreach (UISpriteData sprite in spriteList)
        {
            if (sprite != null && sprite.name == name)
            {
                return sprite;
            }
        }
        return null;
    }
}
