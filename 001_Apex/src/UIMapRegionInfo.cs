/*
 * HUD label for a campaign map region. Create spawns it under the HUD root with a UIFollowTarget
 * aimed at the region's Top child, or at the region itself when there is no such child. SetContext
 * fills the chapter texts, icon and lock and caches the follow component. Show uses that cached
 * component, so SetContext must run before Show.
 */
using UnityEngine;

public class UIMapRegionInfo : MonoBehaviour
{
    public GameObject root;
    public UILabel chapterNo;
    public UILabel chapterName;
    public Transform iconTran;
    public Transform lockTran;

    /// <summary>
    /// Loaded from Resources on the first Create and reused afterwards; a failed load is tried
    /// again on the next call.
    /// </summary>
    static GameObject s_hudPrefab;

    private UIFollowTarget followTarget;

    public static UIMapRegionInfo Create(Transform region)
    {
        // Returns null when there is no HUD root, no prefab, or the prefab lacks this component;
        // in the last case the spawned object is destroyed.
        if (HUDRoot.go == null)
        {
            return null;
        }

        GameObject prefab = null;
        
        if (s_hudPrefab == null)
        {
            s_hudPrefab = Resources.Load("Game/hud_mapRegion", typeof(GameObject)) as GameObject;
        }

        prefab = s_hudPrefab;

        if (prefab == null)
        {
            return null;
        }

        GameObject go = NGUITools.AddChild(HUDRoot.go, prefab);

        UIMapRegionInfo win = go.GetComponent<UIMapRegionInfo>();
        if (win == null)
        {
            Destroy(go);
            return null;
        }

        Transform target = (region == null) ? null : region.Find("Top");
        if (target == null)
        {
            target = region;
        }

        UIFollowTarget ftarget = go.AddComponent<UIFollowTarget>();
        ftarget.target = target;

        return win;
    }

    public void ResetFollowTarget(Transform region)
    {
        Transform target = (region == null) ? null : region.Find("Top");
        if (target == null)
        {
            target = region;
        }

        UIFollowTarget ftarget = GetComponent<UIFollowTarget>();
        ftarget.target = target;

        ftarget.ForceUpdatePos(false);
    }

    public void SetContext(UIChapterInfoBaseInfo baseIfno)
    {
        if (chapterNo != null)
        {
            // Shows the localised chapter word, a space, then chapterNumStr.
            chapterNo.text = UIUtility.GetLocal("CAMPAIGN/CHAPTER", false) + " " + baseIfno.chapterNumStr;
        }

        if (chapterName != null)
        {
            chapterName.text = UIUtility.GetLocal(baseIfno.chapterName, false);
        }

        if (iconTran != null)
        {
            UIUtility.SetImage(iconTran, baseIfno.chapterIcon);
            // The chapter icon and the lock marker are shown in opposite states.
            NGUITools.SetActive(iconTran.gameObject, !baseIfno.locked);
        }

        if (lockTran != null)
        {
            NGUITools.SetActive(lockTran.gameObject, baseIfno.locked);
        }

        followTarget = GetComponent<UIFollowTarget>();
    }

    public void UpdateLock(bool active)
    {
        if (lockTran != null)
        {
            NGUITools.SetActive(lockTran.gameObject, active);
        }
    }

    public void Show()
    {
        if (root != null)
        {
            NGUITools.SetActive(root, true);
        }

        // The position is forced to the target before following is re-enabled.
        followTarget.ForceUpdatePos(false);
        followTarget.enabled = true;
    }

    public void Hide()
    {
        // Following is paused while hidden; Show re-enables it.
        if (followTarget != null)
        {
            followTarget.enabled = false;
        }

        

        if (root != null)
        {
            NGUITools.SetActive(root, false);
        }
    }

}
