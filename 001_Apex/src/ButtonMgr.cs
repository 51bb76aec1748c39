/*
 * Keeps one lazily created registry of game buttons and UI objects, each keyed by a string, along
 * with a multicast activation listener and a set of disabled button names. Callers register
 * buttons and UIs, look them up by key, and subscribe to activations. NotifyButtonActivate checks
 * the disabled set before calling every listener, so SetButtonEnable decides whether a press
 * reaches listeners at all.
 */
using System.Collections.Generic;

public class ButtonMgr
{
	private static ButtonMgr m_instance = null;
	/// <summary>
	/// The first read builds the instance, and later reads return that same object.
	/// </summary>
	public static ButtonMgr Instance
	{
		get
		{
			if(m_instance == null)
			{
				m_instance = new ButtonMgr();
			}
			return m_instance;
		}
	}

    private Dictionary<string, GameButton> m_buttons = new Dictionary<string, GameButton>();
    private Dictionary<string, GameBasicUI> m_uis = new Dictionary<string, GameBasicUI>();
    /// <summary>
    /// Multicast delegate that stays null until the first listener is added.
    /// </summary>
    private ButtonActivated m_buttonListeners;
    private HashSet<string> m_disableButtons = new HashSet<string>();

	public delegate void ButtonActivated(string btnName);

    public ButtonMgr()
	{
		
	}

    public void RegisterUI(GameBasicUI ui)
    {
        m_uis[ui.Id] = ui;
    }
	public void RegisterButton(GameButton inButton)
	{
		// Indexer assignment, so a second button with the same key replaces the first instead of
		// throwing.
		m_buttons[inButton.button] = inButton;
	}

	/// <summary>
	/// Notifies the button activate.
	/// </summary>
	/// <returns><c>true</c>, if button activate was notifieded, <c>false</c> otherwise.</returns>
	/// <param name="button">Button.</param>
	public bool NotifyButtonActivate(string button)
	{
	    // For a disabled name the method returns false without calling any listener.
	    if (m_disableButtons.Contains(button)) return false;

		if(m_buttonListeners != null)
		{
			m_buttonListeners(button);
		}
        return true;
	}

	/// <summary>
	/// Gets the button.
	/// </summary>
	/// <returns>The button.</returns>
	/// <param name="btnName">Button name.</param>
	public GameButton GetButton(string btnName)
	{
		// Null or empty names return null before the dictionary lookup, which would throw on a
		// null key.
		if(string.IsNullOrEmpty(btnName))
		{
			return null;
		}
		GameButton button;
		if(!m_buttons.TryGetValue(btnName, out button))
		{
			return null;
		}

		return button;
	}

    public GameBasicUI GetUI(string id)
    {
        if (string.IsNullOrEmpty(id))
        {
            return null;
        }
        GameBasicUI ui;
        if (!m_uis.TryGetValue(id, out ui))
        {
            return null;
        }

        return ui;
    }

	/// <summary>
	/// Adds the button listener.
	/// </summary>
	/// <param name="inListener">In listener.</param>
	public void AddButtonListener(ButtonActivated inListener)
	{
		m_buttonListeners += inListener;
	}

    public void SetButtonEnable(string id, bool on)
    {
        if (on)
        {
            // Enabling a name that was never disabled does nothing, and disabling one twice keeps
            // a single entry because the set ignores duplicates.
            if (m_disableButtons.Contains(id)) m_disableButtons.Remove(id);
        }else
        {
            m_disableButtons.Add(id);
        }
    }

	/// <summary>
	/// Removes the button listener.
	/// </summary>
	/// <param name="inListener">In listener.</param>
	public void RemoveButtonListener(ButtonActivated inListener)
	{
		m_buttonListeners -= inListener;
	}
}
