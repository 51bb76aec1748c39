/*
 * Contract for the player center screen: player info, behaviour data, game settings and the
 * selectable icon list. Changing the icon or name and saving settings each return a bool, and
 * updateNameCost gives the price of a rename.
 */
using System;

public interface IPlayerCenterInfoProvider
{
    event Action OnPlayerInfoChanged;
    /// <summary>
    /// Raised once behaviour data is ready, before GetPlayerBehaviour is useful.
    /// </summary>
    event Action OnPlayerBehaviourDataReady;
    int updateNameCost { get; }
    
    UIPlayerBehaviourInfo GetPlayerBehaviour();
    UIGameSettings GetCurGameSettings();
    bool UpdatePlayerIcon(string newIcon);
    bool UpdatePlayerName(string newName);
    bool SaveGameSettings(UIGameSettings settings);
    void TurnBack();
    UIPlayerInfo GetCurPlayer();
    System.Collections.Generic.IList<string> GetSelectIconList();
}
