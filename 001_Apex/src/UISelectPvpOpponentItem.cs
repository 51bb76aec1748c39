/*
 * One row of a PvP opponent list. SetContent records the row index and fills the name, level,
 * formatted power and rating and the icon. It also shows a fight button tagged with that index; a
 * null team clears the row and hides the button. Clicking fight sends HandleTeamItemSelect upward
 * with the index. Selection swaps between the selected marker and the info block.
 */
using UnityEngine;

public class UISelectPvpOpponentItem : MonoBehaviour
{
    public UILabel playerName;
    public UILabel playerLevel;
    public UILabel powerValue;
    public UILabel ratingValue;
    public UITexture icon;
    public UIButton btnFight;
    public Transform selectedTran;
    public Transform infoRoot;

    /// <summary>
    /// Mirrors the last SetSelected call; SetContent resets it to false.
    /// </summary>
    public bool selected;

    /// <summary>
    /// Stored even for a null team, so an empty row still reports its position.
    /// </summary>
    public int index;

    void Awake()
    {
        if (btnFight != null) {
            EventDelegate.Add(btnFight.onClick, HandleItemClick);
        }
    }

    void ClearInfo()
    {
        if (playerName != null) {
            playerName.text = string.Empty;
        }
        if (playerLevel != null) {
            // Cleared numeric labels show "0" rather than being empty.
            playerLevel.text = "0";
        }
        if (powerValue != null) {
            powerValue.text = "0";
        }
        if (ratingValue != null) {
            ratingValue.text = "0";
        }
        if (icon != null) {
            UIUtility.SetTexture(icon, string.Empty);
        }
        if (btnFight) {
            NGUITools.SetActive(btnFight.gameObject, false);
        }
    }

    public void SetSelected(bool value)
    {
        selected = value;

        if (selectedTran != null) {
            // The selected marker and the info block are shown exclusively: selecting hides the
            // info.
            NGUITools.SetActive(selectedTran.gameObject, value);
        }
        if (infoRoot != null) {
            NGUITools.SetActive(infoRoot.gameObject, !value);
        }
    }

    public void SetContent(UIPVPPlayerTeamInfo team, int indexValue)
    {
        index = indexValue;

        if (team == null) {
            ClearInfo();
            return;
        }

        if (playerName != null) {
            playerName.text = team.name;
        }
        if (playerLevel != null) {
            playerLevel.text = string.Format("{0}", team.level);
        }
        if (powerValue != null) {
            powerValue.text = UIUtility.NumFormat(team.power);
        }
        if (ratingValue != null) {
            ratingValue.text = UIUtility.NumFormat(team.rating);
        }
        if (icon != null) {
            UIUtility.SetTexture(icon, team.playerIcon);
        }
        if (btnFight != null) {
            NGUITools.SetActive(btnFight.gameObject, true);
            // For index 2 the tag is "PvpOpponent_2".
            GameButton.ScriptSetup(btnFight.gameObject, "PvpOpponent_" + index);
        }

        SetSelected(false);
    }

    void HandleItemClick()
    {
        SendMessageUpwards("HandleTeamItemSelect", index, SendMessageOptions.DontRequireReceiver);
    }
}
