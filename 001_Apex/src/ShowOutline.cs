/*
 * Puts the Outline shader on the first renderer's material, with a white base and the chosen
 * outline colour, and removes itself at once when its object is deselected.
 */
using UnityEngine;

public class ShowOutline : MaterialModifier, IDisableObfuscation
{
    public Color color = Color.green;
    
    static private Shader s_outlineShader;
    
    static ShowOutline()
    {
        s_outlineShader = Shader.Find("Outline");
    }
    
    private void OnSelectionChanged(bool selected)
    {
        if(selected == false)
        {
            DestroyImmediate(this);
        }
    }
    
    public override void ApplyMaterial(Renderer[] r)
    {        
        r[0].material.shader = s_outlineShader;
        r[0].material.SetColor("_Color", Color.white);
        r[0].material.SetColor("_OutlineColor", color);
    }
}
