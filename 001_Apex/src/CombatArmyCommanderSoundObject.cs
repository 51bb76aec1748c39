/*
 * Adds a sound component to an army's commander object that passes each magic sound name announced
 * through its IArmySoundEvents to PlayRandom, subscribing in Start and unsubscribing in OnDestroy.
 */
using UnityEngine;

public class CombatArmyCommanderSoundObject : SoundObject
{
    public IArmySoundEvents armySounds;

    public static void Initialize(GameObject obj)
    {
        // first check if we have a parent
        if (obj == null)
            return;

        // skip if existing
        if (obj.GetComponent<CombatArmyCommanderSoundObject>() != null)
            return;

        var so = obj.AddComponent<CombatArmyCommanderSoundObject>();
    }

    protected override void Start()
    {
        sourceType = Values.FOLDER_SND_SELECT_COMMANDER;

        base.Start();

        // When not assigned in the inspector, the event source is taken from a component on the
        // same object implementing IArmySoundEvents; with none found, no events are hooked.
        if (armySounds == null)
        {
            var c = GetComponent(typeof(IArmySoundEvents));
            if (c != null)
            {
                var e = c as IArmySoundEvents;
                if (e != null)
                    armySounds = e;
            }
        }

        RegisterEvents();
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();

        UnregisterEvents();
    }

    private void RegisterEvents()
    {
        if (armySounds == null)
            return;

        armySounds.onMagicSound += OnMagicSound;
    }

    private void UnregisterEvents()
    {
        if (armySounds == null)
            return;

        armySounds.onMagicSound -= OnMagicSound;
    }

    private void OnMagicSound(string sound)
    {
        PlayRandom(sound);
    }
}
