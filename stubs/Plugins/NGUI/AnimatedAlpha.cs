// Stands in for NGUI's AnimatedAlpha: a plain alpha value (set by code or an animation) that is copied
// to the widget or panel of its object every frame.
using UnityEngine;

public class AnimatedAlpha : MonoBehaviour
{
    public float alpha = 1f;

    private UIRect mRect;

    private void LateUpdate()
    {
        if (mRect == null)
        {
            mRect = GetComponent<UIRect>();
        }
        if (mRect != null)
        {
            mRect.alpha = alpha;
        }
    }
}
