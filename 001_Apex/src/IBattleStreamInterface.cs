/*
 * Battle command sink keyed by army ids: movement, death and victory, ability and projectile
 * firing, damage, life steal, buffs, proc payloads and energy removal each take one call with all
 * context passed as arguments.
 */
using UnityEngine;
using net.velmevel.proto;

public interface IBattleStreamInterface
{
    void Die(int armyId);
    void March(int armyId);
    void MoveToPoint(int armyId, Vector3 point);
    void MoveToTarget(int armyId, int targetId, Vector3 offset);
    void Victory(int armyId);

    void FireAbility(int armyId, AbilitySlot slot);
    void FireProjectile(int armyId, int payloadId, int initiatorId, int targetId);
    void TakeDamage(int targetId, int attackerId, string abilityName, string payloadName, 
        string behaviorName, Vector3 direction, Vector3 location,
        bool critIfAllowed, FlankBonus flankBonus,
        bool isProc, int levelOverride);
    void TakeLifeSteal(int armyId, int life);
    void TakeBuff(int targetId, int buffId, int attackerId, string abilityName, string behaviorName);
    void RemoveBuff(int targetId, int buffId);
    /// <summary>
    /// Enable and disable form a pair keyed by army id and buff id.
    /// </summary>
    void EnableProcPayload(int armyId, int buffId);
    void DisableProcPayload(int armyId, int buffId);

    void RemoveEnergy(int armyId, Team team, int amount, int tag);
}
