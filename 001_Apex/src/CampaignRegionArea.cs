/*
 * Shows a chapter HUD over a campaign region's guide area and decides when it appears. Start
 * creates the HUD and subscribes to chapter enter and exit and to game mode changes. Entering a
 * chapter hides the HUD at once. Exiting shows it after a delay, if the chapter can be played,
 * with a lock mark when the player's level is below the chapter's minimum.
 */
using net.velmevel.proto;
using UnityEngine;

public class CampaignRegionArea : MonoBehaviour, IDisableObfuscation
{
    public int chapter;
    public float minAlpha;
    public float maxAlpha;
    public Collider guideArea;
    public CampaignRegionBG background;
    public CampaignNode[] nodes;
    private UIMapRegionInfo hud;

    private Vector2 GetPointFromTrans(Vector2 p, Vector2 offset)
    {
        // The point plus offset is rotated by this transform's rotation and then moved by its x
        // and y position. For example, (1,0) rotated 90 degrees about z becomes (0,1).
        Vector3 point = transform.rotation * new Vector3(p.x + offset.x, p.y + offset.y);
        return new Vector2(transform.position.x + point.x, transform.position.y + point.y);
    }

    void Start()
    {
        InitHud();
    }

    void OnDestroy()
    {
        // While the game is quitting, the unsubscribe calls are skipped.
        if (!GameCore.IsQuiting)
        {
            CampaignMgr.Instance.onChapterEnter -= OnChapterEnter;
            CampaignMgr.Instance.onChapterExit -= OnChapterExit;
            ClientControl.Instance.onGameModeChanged -= OnGameModeChanged;
        }
    }

    void InitHud()
    {
        // Without a guide area or a created HUD, no events are subscribed.
        if (guideArea == null)
        {
            return;
        }
        hud = UIMapRegionInfo.Create(guideArea.transform);
        if (hud == null)
        {
            return;
        }
        var info = GetChapterUiInfo();

        if (info == null)
        {
            // The HUD is destroyed when the chapter has no data. Unity's null check then treats
            // hud as null, so the handlers subscribed below return early.
            Object.DestroyImmediate(hud.gameObject);
        }
        else
        {
            hud.SetContext(info);
            // Applies the current show, hide and lock state right after creation.
            HandleExitChapter();
        }

        CampaignMgr.Instance.onChapterEnter += OnChapterEnter;
        CampaignMgr.Instance.onChapterExit += OnChapterExit;
        ClientControl.Instance.onGameModeChanged += OnGameModeChanged;
    }

    private void OnGameModeChanged(GameMode from, GameMode to)
    {
        if (hud == null)
        {
            return;
        }
        if (to == GameMode.GAMEMODE_MANOR)
        {
            if (!CampaignMgr.Instance.IsRegionView)
            {
                // Returning to the manor outside region view schedules the HUD to show after 0.65
                // seconds, using a visual time of 1. Any other mode hides it.
                OnChapterExit(1);
            }
        }
        else
        {
            OnChapterEnter(0);
        }
    }

    private void OnChapterExit(float visualTime)
    {
        // Cancelling first keeps only one pending show.
        CancelInvoke("HandleExitChapter");
        //等视野动画后半程再显示
        Invoke("HandleExitChapter", visualTime * 0.65f);
    }

    private void HandleExitChapter()
    {
        if (hud != null)
        {
            if (CampaignMgr.Instance.CanDoChapter(chapter))
            {
                ResChapterInfo info = CampaignMgr.GetChapterInfo(chapter);
                if (info != null)
                {
                    // The HUD is locked when the player's level is below the chapter's minimum.
                    // For example, level 9 against a minLv of 10 is locked.
                    hud.UpdateLock(PlayerMgr.Instance.GetLocalPlayer().level < info.minLv);
                }
                hud.Show();
            }
            else
            {
                hud.Hide();
            }
        }
    }

    private void OnChapterEnter(int enteredChapter)
    {
        // Cancelling stops a pending delayed show from reopening the HUD after the chapter has
        // been entered.
        CancelInvoke("HandleExitChapter");
        if (hud != null)
        {
            hud.Hide();
        }
    }

    private UIChapterInfoBaseInfo GetChapterUiInfo()
    {
        var info = CampaignMgr.GetChapterInfo(chapter);
        if (info == null)
        {
            return null;
        }
        return new UIChapterInfoBaseInfo
        {
            chapterName = info.name,
            chapterIcon = info.icon,
            chapterNumStr = info.numStr,
            locked = PlayerMgr.Instance.GetLocalPlayer().level < info.minLv
        };
    }

    public bool Contain(float alpha)
    {
        // The range is inclusive at both ends. With 0.2 and 0.4 as bounds, 0.4 is contained.
        return alpha >= minAlpha && alpha <= maxAlpha;
    }
}
