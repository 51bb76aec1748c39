/*
 * Button that carries a command and two related objects for its handler. On Start, it sets the
 * "Icon" child's sprite when an icon name is given.
 */
using UnityEngine;

public class ButtonGeneric : GameButton
{
    public string	cmd;
    public object	relatedObject;
    public object	relatedObject2;
    public string   icon;

    #region Unity Methods

    // Use this for initialization
    private void Start()
    {
        if (!string.IsNullOrEmpty(icon))
        {
            SetIcon();
        }
    }

    #endregion

    /// <summary>
    /// The sprite is left unchanged when the "Icon" child or its UISprite is missing.
    /// </summary>
    void SetIcon()
    {
        Transform iconTransform = transform.FindChild("Icon");
        if (iconTransform == null)
            return;
        UISprite sprite = iconTransform.GetComponent<UISprite>();
        if (sprite == null)
            return;
        sprite.spriteName = icon;
    }
}
