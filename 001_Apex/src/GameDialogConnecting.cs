/*
 * Shows a connecting notice whose label text comes from the UIConnectingInfo passed to OnOpen,
 * falling back to the label's authored text when that info carries none.
 */
using UnityEngine;

public class GameDialogConnecting : MonoBehaviour, IGameDialog
{
    public UILabel labelInfo;

    private string m_originalInfo;

    void Awake()
    {
        if (labelInfo != null)
        {
            // Captured once, before any OnOpen, so a later open with null text can restore the
            // authored text.
            m_originalInfo = labelInfo.text;
        }
    }

    /// <summary>
    /// will be called when the dialog was shown.
    /// </summary>
    /// <param name="passby">
    /// it use to carry some info when open the dialog, it should be avoid to modify.
    /// </param>
    /// <returns>
    /// return true if open dialog success, or false on cancelled.
    /// </returns>
    public virtual bool OnOpen(object passby)
    {
        UIConnectingInfo info = passby as UIConnectingInfo;
        if (info == null)
        {
            return false;
        }

        if (labelInfo != null)
        {
            labelInfo.text = info.text != null ? info.text : m_originalInfo;
        }

        return false;
    }

    /// <summary>
    /// will be called when the dialog was closed.
    /// </summary>
    /// <returns>
    /// return true if close dialog success, or false on cancelled.
    /// </returns>
    public virtual bool OnClose()
    {
        return false;
    }
}
