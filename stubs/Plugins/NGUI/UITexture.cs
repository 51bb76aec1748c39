// Stands in for NGUI's UITexture: a widget showing a whole texture, optionally through a material or
// shader. It holds what it is given; nothing is drawn.
using UnityEngine;

public class UITexture : UIWidget
{
    [SerializeField]
    private Texture mTexture;

    [SerializeField]
    private Material mMaterial;

    [SerializeField]
    private Shader mShader;

    public Texture mainTexture
    {
        get { return mTexture != null ? mTexture : (mMaterial != null ? mMaterial.mainTexture : null); }
        set { mTexture = value; }
    }

    public Material material
    {
        get { return mMaterial; }
        set { mMaterial = value; }
    }

    public Shader shader
    {
        get { return mShader != null ? mShader : (mMaterial != null ? mMaterial.shader : null); }
        set { mShader = value; }
    }
}
