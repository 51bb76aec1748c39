using UnityEngine;

/// <summary>
/// On a selector grid's item wrapper: a click reports the wrapper to the grid it lies in, and
/// with centerOnClick the grid's scroll view is moved to bring it to the middle. Option is the
/// text the item was added with.
/// </summary>
public class UISelectorClick : MonoBehaviour, IDisableObfuscation
{
    public bool centerOnClick = true;
    public string Option = string.Empty;

    void OnClick()
    {
        UISelectorGrid grid = NGUITools.FindInParents<UISelectorGrid>(gameObject);
        if (grid != null)
        {
            grid.OnSelectorItemClick(transform);
        }
        if (centerOnClick)
        {
            UIScrollView scrollView = NGUITools.FindInParents<UIScrollView>(gameObject);
            if (scrollView != null)
            {
                Vector3 pos = transform.localPosition;
                scrollView.transform.localPosition = new Vector3(-pos.x, -pos.y, scrollView.transform.localPosition.z);
            }
        }
    }
}
