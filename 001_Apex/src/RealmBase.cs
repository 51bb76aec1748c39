/*
 * Defines the abstract contract that each realm mode implements: lookup by realm id, UI encounter
 * data, asset gathering, installation, a per-frame update lifecycle, retreat, and end-of-combat
 * results. Subclasses set Mode in their constructors.
 */
using net.velmevel.proto;
using System;
using System.Collections.Generic;
using UnityEngine;

public abstract class RealmBase
{
    public RealmMode Mode
    {
        get;
        protected set;
    }

    public abstract bool ContainsRealm(string realmId);

    public abstract IList<EncounterInfo> GetUIEncounterInfo(string realmId);

    public abstract void GatherAssetsForLoading(string realmId, Action<MemHero> loader);

    public abstract bool InstallRealm(string realmId, List<BattleHero> replayList);

    public abstract void InitUpdate();
    public abstract void UpdateRealm();
    public abstract bool IsComplete();
    public abstract void Retreat();
    public abstract bool RequiresEnemyBot();

    /// <summary>
    /// Results come back through out parameters so that one call can supply all three values.
    /// </summary>
    public abstract void GetFinalResults(out CombatResult result, out int score, out float progress);

    public abstract bool ResultShouldInclude(Army army);
}
