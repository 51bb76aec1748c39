/*
 * Shows console log lines from ConsoleMgr in an NGUI table and pages through the console's cached
 * list with first, previous, next and current buttons. m_index is -1 while following the live
 * tail, where each new console message is appended and the oldest rows pushed past the bottom
 * margin are destroyed. Any other value means a paged view, and live messages are then ignored.
 * m_realFirstIndex and m_realLastIndex hold the console range on screen. MoveTo rebuilds the page
 * either forward from an index, appending until a row overflows, or backward, inserting at the top
 * until one overflows.
 */
using System.Collections.Generic;
using UnityEngine;

public class GamePanelLog : MonoBehaviour
{
    public UITable logTable;
    public GameObject logPrefab;
    public Transform screenBottomRight;

    int marginBottom = 200;
    /// <summary>
    /// -1 means the live view of the newest messages; otherwise it is the console index the paged
    /// view was requested from.
    /// </summary>
    int m_index = -1;
    /// <summary>
    /// Console indices of the first and last shown entries; 0 and -1 together mean nothing is
    /// shown.
    /// </summary>
    int m_realFirstIndex;
    int m_realLastIndex = -1;

    public static GamePanelLog Instance
    {
        get { return GameUI.Common.panelLog; }
    }

    public static bool Visible
    {
        get
        {
            return Instance != null && Instance.gameObject.activeSelf;
        }

        set
        {
            var instance = Instance;
            if (instance == null)
                return;
            NGUITools.SetActive(instance.gameObject, value);
        }
    }

    ConsoleMgr Console
    {
        get
        {
            if (GameCore.Instance == null)
                return null;
            return GameCore.Instance.ConsoleMgr;
        }
    }

    void Awake()
    {
        Clear();
    }

    void OnEnable()
    {
        if (Console == null)
            return;
        Console.ConsoleListener = OnConsoleMessage;
        // A zero-delay Invoke defers the jump to the newest entries until after OnEnable returns.
        Invoke("OnButtonCurrentClick", 0);
    }

    void OnDisable()
    {
        if (Console == null)
            return;
        Console.ConsoleListener = null;
    }

    void OnConsoleMessage(string inMessage, int index)
    {
        // Only the live view takes new messages; in a paged view they stay in the console cache
        // and are reached by paging.
        if (m_index == -1)
        {
            int deleteCount;
            AppendMessage(inMessage, out deleteCount, true);
            // Rows deleted from the top push the first shown index forward by the same count, and
            // the new message is the last one shown.
            m_realFirstIndex += deleteCount;
            m_realLastIndex++;
        }
    }

    void Clear()
    {
        OUtility.ClearChildren(logTable.transform);
    }

    /// <summary>
    /// Adds a row at the bottom; only with reposition set does it lay out the table and check
    /// overflow, otherwise it returns false with deleteCount 0.
    /// </summary>
    bool AppendMessage(string message, out int deleteCount, bool reposition = false, bool deleteOverflow = true)
    {
        deleteCount = 0;
        var go = NGUITools.AddChild(logTable.gameObject, logPrefab);
        if (go == null)
            return false;
        var label = go.GetComponent<UILabel>();
        if (label == null)
            return false;
        label.text = message;
        if (reposition)
        {
            logTable.Reposition();
            return HandleOverflow(deleteOverflow, out deleteCount);
        }
        return false;
    }

    /// <summary>
    /// Adds a row at the top and reports overflow without deleting anything, which is how backward
    /// paging knows the page is full.
    /// </summary>
    bool InsertMessage(string message, bool reposition = false)
    {
        var go = NGUITools.AddChild(logTable.gameObject, logPrefab);
        if (go == null)
            return false;
        go.transform.SetSiblingIndex(0);

        var label = go.GetComponent<UILabel>();
        if (label == null)
            return false;
        label.text = message;
        if (reposition)
        {
            logTable.Reposition();
            int deleteCount;
            return HandleOverflow(false, out deleteCount);
        }
        return false;
    }

    /// <summary>
    /// A row overflows when the last row's y, shifted by the table's y minus marginBottom, is not
    /// above screenBottomRight's y. With deleteOverflow it destroys the first row and lays out
    /// again, repeating up to childCount-1 times while the check holds; otherwise it stops at the
    /// first hit. Fewer than two rows never overflow.
    /// </summary>
    bool HandleOverflow(bool deleteOverflow, out int deleteCount)
    {
        bool dataMoved = false;
        deleteCount = 0;

        if (logTable == null || screenBottomRight == null)
            return dataMoved;

        var t = logTable.transform;
        var childCount = t.childCount;
        if (childCount <= 1)
            return dataMoved;

        // Example: a table at y=300 with marginBottom 200 gives yOffset 100, so a tail row at
        // y=-450 tests as -350 and overflows when screenBottomRight is at -350 or higher.
        var yOffset = t.localPosition.y - marginBottom;
        var childTail = t.GetChild(childCount - 1);
        for (int i = 1; i < childCount; i++)
        {
            if (childTail.localPosition.y + yOffset > screenBottomRight.localPosition.y)
                break;
            dataMoved = true;
            if (deleteOverflow)
            {
                deleteCount++;
                // DestroyImmediate removes the row at once, so the Reposition that follows lays
                // out without it.
                DestroyImmediate(t.GetChild(0).gameObject);
                logTable.Reposition();
            }
            else
            {
                break;
            }
        }
        return dataMoved;
    }

    public void OnButtonCloseClick()
    {
        Visible = false;
    }

    public void OnButtonFirstClick()
    {
        MoveToFirst();
    }

    public void OnButtonPreviousClick()
    {
        MoveToPrevious();
    }

    public void OnButtonNextClick()
    {
        MoveToNext();
    }

    public void OnButtonCurrentClick()
    {
        MoveToCurrent();
    }

    public void OnButtonClearClick()
    {
        // 清空显示的log 
        Clear();
        m_index = -1;
        m_realFirstIndex = 0;
        m_realLastIndex = -1;

        // 清空log缓存
        if (Console != null)
            Console.Clear();
    }

    void MoveToFirst()
    {
        MoveTo(0);
    }

    void MoveToCurrent()
    {
        // int.MaxValue with a backward fill clamps to the newest entry and fills the page upward
        // from it.
        MoveTo(int.MaxValue, false);
    }

    void MoveToPrevious()
    {
        // Fills backward from the entry just above the page; a negative index clamps to 0.
        MoveTo(m_realFirstIndex - 1, false);
    }

    void MoveToNext()
    {
        if (m_index == -1)
            return;
        MoveTo(m_realLastIndex + 1);
    }

    /// <summary>
    /// 显示指定位置的log消息
    /// </summary>
    void MoveTo(int index, bool frontToBack = true)
    {
        // Keeps the requested index so a current-view request (int.MaxValue) can still be
        // recognised after clamping.
        int to = index;
        var console = Console;
        if (console == null)
            return;
        Clear();
        List<string> consoleLog = console.ConsoleLog;
        int consoleCount = consoleLog.Count;
        int consoleLast = consoleCount - 1;

        if (frontToBack)
        {
            if (index < 0)
            {
                index = 0;
                m_index = 0;
            }
            else if (index >= consoleCount)
            {
                index = consoleLast;
                m_index = -1;
                // A forward request past the end turns into a backward fill from the newest entry,
                // which enters the live view.
                frontToBack = !frontToBack;
            }
            else
            {
                m_index = index;
            }
        }
        else if (index < 0)
        {
            index = 0;
        }
        else if (index >= consoleCount)
        {
            index = consoleLast;
        }

        if (frontToBack)
        {
            m_realFirstIndex = index;
            m_realLastIndex = consoleLast;

            for (int i = index; i < consoleCount; i++)
            {
                int deleteCount;
                bool dataMoved = AppendMessage(consoleLog[i], out deleteCount, true, false);
                if (dataMoved)
                {
                    m_realLastIndex = i;
                    break;
                }
            }

            // If the forward fill reached the newest entry without overflowing, the page is
            // rebuilt from the bottom as the live view.
            if (m_realLastIndex == consoleLast)
            {
                MoveToCurrent();
            }
        }
        else
        {
            // The backward fill is live (-1) only when it ends at the newest entry.
            if (index != consoleLast)
            {
                m_index = 0;
            }
            else
            {
                m_index = -1;
            }

            m_realFirstIndex = 0;
            m_realLastIndex = index;

            for (int i = index; i >= 0; i--)
            {
                bool dataMoved = InsertMessage(consoleLog[i], true);
                if (dataMoved)
                {
                    if (m_index != -1)
                        m_index = i;
                    m_realFirstIndex = i;
                    break;
                }
            }

            // If the backward fill reached entry 0 with room to spare and this was not a
            // current-view request, it is redone forward from 0 so the page starts at the top. An
            // empty log skips this, so no recursion happens.
            if (m_realFirstIndex == 0 && to != int.MaxValue && consoleCount > 0)
            {
                MoveToFirst();
            }
        }
    }
}
