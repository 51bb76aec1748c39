/*
 * Runs a developer command console. OnSubmit strips NGUI symbols from the input, asks
 * DebugConsoleMgr to parse and run the command, and prints any error with a timestamp into the
 * text list. Suggestions come from a trie that Start builds from a text asset, one entry per line,
 * after putting in the local player id. OnChange and the help button fill a fixed pool of child
 * buttons under a grid with matches, and m_options holds the array on show so a click can map a
 * button back to its text.
 */
using UnityEngine;
using System.IO;

public class GameDialogConsole : MonoBehaviour, IGameDialog
{
    public UIInput input;
    public UITextList textList;

    public UIGrid autoCompletions;

    private UIInput mInput;
    /// <summary>
    /// Set in Awake, so Instance returns the console that awoke most recently.
    /// </summary>
    static GameDialogConsole s_instance;

    private string[] m_options;

    private Trie m_autoCompletionTrie;
    /// <summary>
    /// Upper limit passed to Trie.Match, so each lookup asks for at most this many suggestions.
    /// </summary>
    private const int AUTO_COMPLETION_MAX_MATCH = 15;

    public static GameDialogConsole Instance
    {
        get
        {
            return s_instance;
        }
    }

    public void AppendText(string text)
    {
        _AppendText(text);
    }

    void Awake()
    {
        s_instance = this;
    }

    void Start()
    {
        input.label.maxLineCount = 1;
        LoadAutoCompletionDict();
        InitAutoCompletionItems();
    }

    public void OnSubmit()
    {
        if (input == null)
        {
            return;
        }

        string text = NGUIText.StripSymbols(input.value);
        if (string.IsNullOrEmpty(text))
        {
            return;
        }

        string command = null;
        string parameters = null;
        // Parsing splits the text into command and parameters. The command runs only if parsing
        // succeeds, and the input is cleared and deselected only when running it does not throw.
        if (DebugConsoleMgr.Instance.ParseGMCommand(text, ref command, ref parameters))
        {
            try
            {
                DebugConsoleMgr.Instance.ExecuteGMCommand(command, parameters);
                input.value = string.Empty;
                input.isSelected = false;
            }
            catch (System.Exception ex)
            {
                _AppendText("Exception: [FF0000]" + ex.Message);
            }
        }
        else
        {
            _AppendText("Invalid command format, should be \"[00FF00]command [00FFFF]parameters[FFFFFF]\".");
        }
    }

    public void Close()
    {
        GameUI.CloseDialog("Console");
    }

    private void _AppendText(string text)
    {
        // Id 0 means no id column is printed; see the id > 0 branch below.
        AppendText(0, text);
    }

    public void AppendText(int id, string text)
    {
        if (textList == null)
        {
            return;
        }

        string time = System.DateTime.Now.ToString("HH:mm:ss");

        if (id > 0)
        {
            textList.Add(string.Format("[AAAAAA][{0}] [{1}] [FFFFFF]{2}", time, id, text));
        }
        else
        {
            textList.Add(string.Format("[AAAAAA][{0}] [FFFFFF]{1}", time, text));
        }
    }

    public void OnChange()
    {
        if (input == null)
        {
            return;
        }

        string text = NGUIText.StripSymbols(input.value);
        // Fewer than two characters hides the suggestions, but SetAutoCompletions is called only
        // when an array is on show, which avoids a needless regrid.
        if (string.IsNullOrEmpty(text) || text.Length < 2)
        {
            if (m_options != null && m_options.Length > 0)
            {
                SetAutoCompletions(null);
            }

            return;
        }

        string[] matched = CheckAutoCompletion(text);
        SetAutoCompletions(matched);
    }

    public void OnButtonHelp()
    {
        // Toggles the list: when nothing is shown, an empty prefix lists entries from the trie;
        // otherwise the list is hidden.
        if (m_options == null || m_options.Length == 0)
        {
            string[] matched = CheckAutoCompletion(string.Empty);
            SetAutoCompletions(matched);
        }
        else
        {
            SetAutoCompletions(null);
        }
    }

    // auto-completion
    void InitAutoCompletionItems()
    {
        if (autoCompletions == null)
        {
            return;
        }

        int count = autoCompletions.transform.childCount;
        for (int i = 0; i < count; ++i)
        {
            Transform tr = autoCompletions.transform.GetChild(i);

            UIButton button = tr.GetComponent<UIButton>();
            if (button == null)
            {
                continue;
            }

            // Each button is named by its child index, so HandleOnAutoCompletionItemClick can
            // parse the name back into an index into m_options.
            tr.gameObject.name = i.ToString();

            EventDelegate.Add(button.onClick, HandleOnAutoCompletionItemClick);
        }

        SetAutoCompletions(null);
    }

    void LoadAutoCompletionDict()
    {
        TextAsset autoDict = ResourceMgr.Load("chaos", "gm_auto_completion", typeof(TextAsset), true) as TextAsset;
        if (autoDict == null)
        {
            return;
        }

        m_autoCompletionTrie = new Trie();

        // replace {PlayerID} to local player id
        string playerId = null;
        Player local_player = PlayerMgr.Instance.GetLocalPlayer();
        if (local_player != null)
        {
            playerId = local_player.m_userId.ToString();
        }

        using (var stream = new StreamReader(new MemoryStream(autoDict.bytes)))
        {
            while (!stream.EndOfStream)
            {
                string line = stream.ReadLine();
                if (string.IsNullOrEmpty(line))
                {
                    continue;
                }

                // Without a local player, lines keep the literal {PlayerID} token.
                if (!string.IsNullOrEmpty(playerId))
                {
                    line = line.Replace("{PlayerID}", playerId);
                }

                m_autoCompletionTrie.Add(line);
            }
        }
    }

    string[] CheckAutoCompletion(string text)
    {
        if (m_autoCompletionTrie == null)
        {
            return null;
        }

        var matchDict = m_autoCompletionTrie.Match(text, AUTO_COMPLETION_MAX_MATCH);

        string[] list = new string[matchDict.Count];
        for (int i = 0; i < matchDict.Count; ++i)
        {
            // Leading whitespace is trimmed only on the shown copy; the trie entries keep it.
            list[i] = matchDict[i].TrimStart();
        }

        return list;
    }

    void SetAutoCompletions(string[] options)
    {
        m_options = options;

        if (autoCompletions == null)
        {
            return;
        }

        int count = autoCompletions.transform.childCount;
        for (int i = 0; i < count; ++i)
        {
            Transform tr = autoCompletions.transform.GetChild(i);

            // Child i shows options[i], and extra children are hidden. For example, 3 options over
            // 8 children leaves children 3 to 7 inactive.
            bool visible = (options != null && i < options.Length);
            if (visible)
            {
                NGUITools.SetActive(tr.gameObject, true);

                UILabel label = tr.GetComponentInChildren<UILabel>();
                if (label != null)
                {
                    label.text = options[i];
                }
            }
            else
            {
                NGUITools.SetActive(tr.gameObject, false);
            }
        }

        autoCompletions.Reposition();
    }

    void HandleOnAutoCompletionItemClick()
    {
        string name = UIButton.current.gameObject.name;

        int index;
        if (!int.TryParse(name, out index))
        {
            return;
        }

        // Ignores a stale click that arrives after the list was cleared or shrunk.
        if (index < 0 || m_options == null || index >= m_options.Length)
        {
            return;
        }

        // The chosen suggestion replaces the whole input and keeps focus, so it can be edited
        // before submitting.
        input.value = m_options[index];
        input.isSelected = true;

        SetAutoCompletions(null);
    }

    public virtual bool OnOpen(object passby)
    {
        return false;
    }

    public virtual bool OnClose()
    {
        return false;
    }
}
