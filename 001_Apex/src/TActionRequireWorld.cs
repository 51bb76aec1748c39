/*
 * Runs a tutorial step that points the player at either a campaign chapter area on the map or a
 * single campaign node, and completes when that target is tapped. Execute checks the target: an
 * empty ID completes at once, and a chapter ID that is not an integer logs a warning and
 * completes; otherwise it raises a full-screen mask. UpdateAction then looks for the target's
 * collider only on every fourth call. Once the collider is found, it shows the text and a
 * downward-arrow mask over it, creates a helper GameObject for the mask to follow, and subscribes
 * to the tap event. The tap handlers and Abort unsubscribe, destroy the helper and close the mask
 * and text.
 */
using UnityEngine;

public class TActionRequireWorld : TActionBasicText
{
    /// <summary>
    /// UpdateAction skips this many calls before each lookup: checkLimit counts 0 to 1, 1 to 2 and
    /// 2 to 3 while returning, and the fourth call resets it and does the lookup.
    /// </summary>
    private const int CHECK_TIME_LIMIT = 3;
    
    private string m_world;
    private bool m_isRegion;

    public TActionRequireWorld()
    {
        m_world = string.Empty;
    }

    public override void Execute()
    {
        // Both flags are reset so the action can run again; Abort sets close, and UpdateAction
        // sets required once the mask is placed.
        close = false;
        required = false;
        if (string.IsNullOrEmpty(m_world))
        {
            ActionComplete();
        }
        else
        {
            if (m_isRegion)
            {
                try
                {
                    // In chapter mode the ID must be an integer chapter number; "3" parses to 3,
                    // while "a3" throws and ends the step at once.
                    chapter = int.Parse(m_world);
					GameUI.FullScreenOpMask(CheckForBlockedButton);
                }
                catch (System.Exception)
                {
                    ActionComplete();
                    Debug.LogWarning("Tutorial Action: can not parse region from " + m_world);
                }
            }
            else
            {
				GameUI.FullScreenOpMask(CheckForBlockedButton);
            }
        }
    }

    private bool close;
    private bool required;

    private int chapter;
    private CampaignNode node;
    private GameObject m_tapEffect;
    private int checkLimit;
    private GameObject followTarget;

    public override void UpdateAction()
    {
        if (close || required)
        {
            return;
        }

        if (checkLimit < CHECK_TIME_LIMIT)
        {
            checkLimit++;
            return;
        }
        checkLimit = 0;

        if (m_isRegion)
        {
            if (null == CampaignMap.Instance)
            {
                return;
            }
            CampaignRegionArea area = CampaignMap.Instance.GetArea(chapter);
            if (null == area)
            {
                return;
            }

            Collider collider = area.guideArea;

            if (null == collider)
            {
                return;
            }

            SendText();

            Vector3 uiPos = UIUtility.WorldPointToUI(collider.bounds.center);
            // Chapter areas get a fixed 200 by 200 UI mask instead of one sized from the collider.
            int OP_SIZE = 200;
            GameUI.BasicEnableOpMask(uiPos, new Vector2(OP_SIZE, OP_SIZE), UITutorialArrow.ArrowType.Down);

            // The mask follows this empty object placed at the collider's world centre.
            followTarget = new GameObject("FollowTarget");
            followTarget.transform.position = collider.bounds.center;
            GameUI.OpMaskFollow3dObject(followTarget);

            // The handler is subscribed only once, because required is set below and makes later
            // UpdateAction calls return early.
            CampaignMap.Instance.onChapterTap += HandleChapterTaped;
        }
        else
        {
            node = CampaignMgr.Instance.GetNode(m_world);
            if (null == node)
            {
                return;
            }

            Collider collider = node.GetComponent<Collider>();

            if (null == collider)
            {
                return;
            }

            if (!collider.enabled)
            {
                return;
            }

            SendText();

            Vector3 uiPos = UIUtility.WorldPointToUI(collider.bounds.center);
            Vector3 uiMax = UIUtility.WorldPointToUI(collider.bounds.max);
            // The mask side is the UI distance from the collider's projected centre to its
            // projected max corner; for example, a centre at (100,100) and a corner at (130,140)
            // give a 50 by 50 mask.
            float opSize = Vector3.Distance(uiMax, uiPos);
            GameUI.BasicEnableOpMask(uiPos, new Vector2(opSize, opSize), UITutorialArrow.ArrowType.Down);

            followTarget = new GameObject("FollowTarget");
            followTarget.transform.position = collider.bounds.center;
            GameUI.OpMaskFollow3dObject(followTarget);

            node.onNodeTaped += HandleNodeTaped;
        }

        required = true;
    }

    private void HandleChapterTaped(int c)
    {
        // Taps on other chapters are ignored.
        if (c != chapter)
        {
            return;
        }

        Abort();
        ActionComplete();
    }

    private void HandleNodeTaped()
    {
        Abort();
        ActionComplete();
    }

    public override void Abort()
    {
        // Setting close stops UpdateAction from placing a new mask after the step has been torn
        // down.
        close = true;
        if (m_isRegion)
        {
            CampaignMap.Instance.onChapterTap -= HandleChapterTaped;
        }
        else if (null != node)
        {
            node.onNodeTaped -= HandleNodeTaped;
        }

        GameUI.OpMaskCancelFollow();
        if(null != followTarget)
        {
            GameObject.DestroyImmediate(followTarget);
        }

        GameUI.DisableOpMask();
		CloseText();
    }

    public override void OnEventTrigger(TutorialEventTrigger inTrigger)
    {
    }

    public override void LoadFrom(Spreadsheet ss, string tabName, int row)
    {
        base.LoadFrom(ss, tabName, row);

        m_world = ss.GetValue(tabName, "ID", row, string.Empty);
        // Any value containing "y" after lowercasing, such as "Yes", selects chapter mode; a blank
        // cell selects node mode.
        m_isRegion = ss.GetValue(tabName, "Is Chapter", row, string.Empty).ToLower().Contains("y");

        if (string.IsNullOrEmpty(m_portrait))
        {
            m_style = UITutorialText.Style.Text;
        }
        else
        {
            m_style = UITutorialText.Style.TextWithPortrait;
        }
    }

    public override TutorialAction MakeCopy()
    {
        TActionRequireWorld copy = new TActionRequireWorld();
        copy.m_world = m_world;
        copy.m_isRegion = m_isRegion;
        CopyTo(copy);
        return copy;
    }
}
