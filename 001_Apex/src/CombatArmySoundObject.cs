/*
 * Plays an army's combat sounds in response to IArmySoundEvents: victory, hits, stun, knockdown
 * and named sounds. Handlers turn each event into a resource path prefixed by the lowercased army
 * type, sometimes suffixed with the army's size name, and play it through Play or PlayRandom,
 * looping for stun. Subscriptions are made in Start and removed in OnDestroy against the same
 * event source.
 */
using UnityEngine;

public class CombatArmySoundObject : SoundObject
{
    public IArmySoundEvents armySounds;

    public static void Initialize(GameObject obj)
    {
        // first check if we have a parent
        if (obj == null)
            return;

        // skip if existing
        if (obj.GetComponent<CombatArmySoundObject>() != null)
            return;

        var so = obj.AddComponent<CombatArmySoundObject>();
    }

    protected override void Start()
    {
        sourceType = Values.FOLDER_SND_COMBAT_ARMY;

        base.Start();

        // Falls back to an IArmySoundEvents component on the same object when none was assigned;
        // with none found, no handlers are attached.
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

        armySounds.onVictory += OnVictory;
        armySounds.onGetHit += OnGetHit;
        armySounds.onArmySound += OnArmySound;
        armySounds.onStunBegin += OnStunBegin;
        armySounds.onStunEnd += OnStunEnd;
        armySounds.onKnockDown += OnKnockDown;
        armySounds.onArmyTypeSoundTag += OnArmyTypeSoundTag;
    }

    private void UnregisterEvents()
    {
        if (armySounds == null)
            return;

        armySounds.onVictory -= OnVictory;
        armySounds.onGetHit -= OnGetHit;
        armySounds.onArmySound -= OnArmySound;
        armySounds.onStunBegin -= OnStunBegin;
        armySounds.onStunEnd -= OnStunEnd;
        armySounds.onKnockDown -= OnKnockDown;
        armySounds.onArmyTypeSoundTag -= OnArmyTypeSoundTag;
    }

    private void OnVictory()
    {
        // Victory uses the sized form of the victory/lose sound name.
        PlayRandomSized(Values.COL_VICTORY_LOSE, false);
    }

    private void OnGetHit()
    {
        // Hit sounds use the army type folder only, with no size suffix.
        PlayRandomArmyType(Values.COL_SND_GET_HIT, false);
    }

    private void OnArmyTypeSoundTag(string soundTag)
    {
        // The tag is used as a sound name under the army type folder.
        PlayRandomArmyType(soundTag, false);
    }

    private void OnStunBegin()
    {
        // Started with loop set; OnStunEnd calls Stop to end it.
        PlaySized(Values.SND_STUN_START, true);
    }

    private void OnStunEnd()
    {
        Stop();
    }

    private void OnKnockDown()
    {
        PlaySized(Values.SND_KNOCK_DOWN, false);
    }

    private void OnArmySound(string sound)
    {
        // The name is played as given, with no army type prefix.
        PlayRandom(sound);
    }

    private void PlayArmyType(string sound, bool loop = false) 
    {
        var p = string.Format("{0}/{1}", armySounds.ArmyType.ToString().ToLower(), sound);
        Play(p, loop);
    }

    private void PlaySized(string sound, bool loop = false)
    {
        // Sized paths take the form type/sound_size; for example type Foo, sound S and size name
        // large give foo/S_large.
        var path = string.Format("{0}/{1}_{2}", armySounds.ArmyType.ToString().ToLower(), sound, armySounds.ArmySizeName);
        Play(path, loop);
    }

    private bool PlayRandomArmyType(string sound, bool loop = false)
    {
        var soundPath = string.Format("{0}/{1}", armySounds.ArmyType.ToString().ToLower(), sound);
        return PlayRandom(soundPath, loop);
    }

    private bool PlayRandomWithSuffix(string sound, string suffix, bool loop = false)
    {
        var soundPath = string.Format("{0}/{1}_{2}", armySounds.ArmyType.ToString().ToLower(), sound, suffix);
        return PlayRandom(soundPath, loop);
    }

    private bool PlayRandomSized(string sound, bool loop = false)
    {
        var soundPath = string.Format("{0}/{1}_{2}", armySounds.ArmyType.ToString().ToLower(), sound, armySounds.ArmySizeName);
        return PlayRandom(soundPath, loop);
    }
}
