/*
 * Contract for PvP battle history: attack and defend replay lists, and a replay detail looked up
 * by a long battle id. RequestUpdateHistory starts a refresh whose completion is signalled by
 * onHistoryUpdateComplete; the player's rank, rating, level and name are read from properties.
 */
using System;

public interface IPvpHistoryInfoProvider
{
    event Action onHistoryUpdateComplete;
    void RequestUpdateHistory();
    int rank { get; }
    int rating { get; }
    int level { get; }
    string nameStr { get; }
    UIReplayInfo GetDetail(long battleId);
    System.Collections.Generic.ICollection<UIReplayInfo> GetAttackHistoryList();
    System.Collections.Generic.ICollection<UIReplayInfo> GetDefendHistoryList();
}
