/*
 * Shows a loading screen whose look is picked by layout name and whose content comes from a task.
 * UIScreenLoadingPassby carries the task, the layout name and the categories. GameScreenLoading
 * keeps one current layout from its configured list. A layout that is not yet instanced is loaded
 * on demand from Resources at loadPathPrefix plus its name. When the screen switches away, the
 * previous layout is either destroyed or only deactivated. Transitions play an optional UITweener
 * and notify GameUI through timed Invoke calls.
 */
using System.Collections.Generic;
using UnityEngine;

public class UIScreenLoadingPassby
{
    public const string TITLE_LAYOUT    = "TitleScreen";
    public const string DEFAULT_LAYOUT = "normal";

    public ITask task;
    public string layout;
    public string tipCategory;
    public string imageCategory;

    /// <summary>
    /// The layout defaults to DEFAULT_LAYOUT and both categories to null.
    /// </summary>
    public UIScreenLoadingPassby(ITask task, string layout = DEFAULT_LAYOUT,
        string tipCategory = null, string imageCategory = null)
    {
        this.task = task;
        this.layout = layout;
        this.tipCategory = tipCategory;
        this.imageCategory = imageCategory;
    }
}

public class GameScreenLoading : MonoBehaviour, IGameScreen
{
    [System.Serializable]
    public class LayoutCfg
    {
        public string name;
        public UILoadingScreenLayout layout;
        /// <summary>
        /// When true, switching away destroys the instance and forgets it, so the next use reloads
        /// it from Resources.
        /// </summary>
        public bool destroyOnSwitch = true;
    }

    public LayoutCfg[] layouts;
    public string loadPathPrefix = "ScreenLoadingLayout/";

    /// <summary>
    /// Built once from layouts; two configs with the same name make Dictionary.Add throw.
    /// </summary>
    private Dictionary<string, LayoutCfg> m_layoutDict = new Dictionary<string, LayoutCfg>();

    private ITask m_task;

    private UITweener m_tweener;
    private UILoadingScreenLayout m_currentLayout;

    private bool m_isInit;

    void Awake()
    {
        CheckForInit();
    }

    /// <summary>
    /// Runs lazily from both Awake and SwitchLayout so the map exists whichever happens first;
    /// m_isInit prevents adding the entries twice.
    /// </summary>
    private void CheckForInit()
    {
        if(m_isInit)
        {
            return;
        }

		m_tweener = GetComponent<UITweener>();

        foreach (LayoutCfg cfg in layouts)
        {
            m_layoutDict.Add(cfg.name, cfg);
        }

        m_isInit = true;
    }

    /// <summary>
    /// Returns null for an unknown name, a failed Resources load, or a prefab without a
    /// UILoadingScreenLayout. For example, the "normal" layout with no instance loads
    /// "ScreenLoadingLayout/normal".
    /// </summary>
    private UILoadingScreenLayout SwitchLayout(string name)
    {
        CheckForInit();

        LayoutCfg cfg;
        if (!m_layoutDict.TryGetValue(name, out cfg))
        {
            return null;
        }

        if (cfg.layout == null)
        {
			string filePath = loadPathPrefix + cfg.name;
			GameObject template = Resources.Load<GameObject>(filePath);
			if(template == null)
			{
				Debug.LogError("Faild to load Loading Screen Layout at \"" + filePath + "\".");
				return null;
			}

			GameObject item = NGUITools.AddChild(gameObject, template);
			item.name = cfg.name;

            cfg.layout = item.GetComponent<UILoadingScreenLayout>();
        }

        UILoadingScreenLayout screenLayout = cfg.layout;
        if (screenLayout == null)
        {
            return null;
        }

        // Each switch refreshes the layout's link to its config, which is what decides
        // destroy-or-hide when it is later replaced.
        screenLayout.cfg = cfg;

        // Reselecting the current layout returns it without toggling its active state.
        if (m_currentLayout == screenLayout)
        {
            return m_currentLayout;
        }

        if (m_currentLayout != null)
        {
            if (m_currentLayout.cfg != null && m_currentLayout.cfg.destroyOnSwitch)
            {
                // The reference is cleared before destroying, so a later switch back to this name
                // reloads the prefab instead of using a destroyed object.
                m_currentLayout.cfg.layout = null;
                Destroy(m_currentLayout.gameObject);
            }
            else
            {
                NGUITools.SetActive(m_currentLayout.gameObject, false);
            }
        }

        m_currentLayout = screenLayout;

        NGUITools.SetActive(screenLayout.gameObject, true);

        return screenLayout;
    }

    #region IGameScreen 

    public object PassbyObject
    {
        set
        {
            UIScreenLoadingPassby passby = value as UIScreenLoadingPassby;
            if (passby == null)
            {
                Debug.LogError("Passby of screen \"Loading\" should be of type \"UIScreenLoadingPassby\"!");
                return;
            }

            ITask newTask = passby.task;
            // Ignores a null task, and a repeat of the current task whose layout name equals the
            // current layout object's name. Loaded layouts are named after their config, so
            // "normal" matches a layout loaded for "normal".
            if (newTask == null || (newTask == m_task && m_currentLayout != null && passby.layout == m_currentLayout.name))
            {
                return;
            }

            // The task is stored even when the layout switch below returns null.
            m_task = newTask;

            UILoadingScreenLayout layout = SwitchLayout(passby.layout);
            if (layout != null)
            {
                layout.SetInfo(passby.task, passby.tipCategory, passby.imageCategory);
            }
        }
    }

    /// <summary>
    /// Jumps the tweener to its end state and stops it, and brings the current layout's task
    /// display up to date.
    /// </summary>
    public void OnVisibleWithoutTransition()
    {
        if (m_currentLayout != null)
        {
            m_currentLayout.UpdateTask();
        }

        if (m_tweener != null)
        {
            m_tweener.Sample(1, true);
            m_tweener.enabled = false;
        }
    }

    public bool BeginTransitionIn()
    {
        if (m_currentLayout != null)
        {
            m_currentLayout.UpdateTask();
        }

        if (m_tweener != null)
        {
            m_tweener.tweenFactor = 0f;
            // Cancels a pending out-transition notice so that an earlier fade-out cannot report
            // its end after this fade-in has started.
            CancelInvoke("OnTransitionOutFinished");
            m_tweener.PlayForward();
            // The end is signalled by a timer of the tweener's duration, not by the tween's own
            // completion; Invoke finds the handler by its name string.
            Invoke("OnTransitionInFinished", m_tweener.duration);
            return true;
        }

        return false;
    }

    public bool BeginTransitionOut()
    {
        if (m_tweener != null)
        {
            m_tweener.tweenFactor = 1f;
            m_tweener.PlayReverse();
            Invoke("OnTransitionOutFinished", m_tweener.duration);
            return true;
        }

        return false;
    }

    private void OnTransitionInFinished()
    {
        GameUI.OnScreenTransitionInEnd();
    }

    private void OnTransitionOutFinished()
    {
        GameUI.OnScreenTransitionOutEnd();
    }

    #endregion
}
