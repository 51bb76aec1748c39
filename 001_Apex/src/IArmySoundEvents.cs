/*
 * Audio hooks for an army: events for victory, death, hits, stuns, knockdowns and throws, several
 * carrying a sound name, plus queries on army type, size and troop movement.
 */
using net.velmevel.proto;
using System;
using UnityEngine;

public interface IArmySoundEvents
{
    event Action onVictory;
    event Action<string> onDeath;
    event Action onGetHit;
    event Action<string> onMagicSound;
    event Action<string> onArmySound;
    event Action<string> onMovementSound;
    event Action<string> onArmyTypeSoundTag;

    event Action onStunBegin;
    event Action onStunEnd;

    event Action onKnockDown;

    event Action<string> onThrowBegin;
    event Action onThrowEnd;

    UnitType ArmyType { get; }
    string ArmySizeName { get; }

    int GetNumMovingTroops();
    bool IsArmyMoving();
    int GetNumTroops();
}
