/*
 * Plays death and throw emote sounds for an army, driven by the events of an IArmySoundEvents
 * component on the same object. Start resolves the event source if none is assigned and
 * subscribes, and OnDestroy unsubscribes the same handlers. Each event builds a resource path from
 * the army type and an emote resource name and hands it to PlayRandom.
 */
using UnityEngine;

public class CombatArmyEmoteSoundObject : SoundObject
{
    public IArmySoundEvents armySounds;

    public static void Initialize(GameObject obj)
    {
        // first check if we have a parent
        if (obj == null)
            return;

        // skip if existing
        if (obj.GetComponent<CombatArmyEmoteSoundObject>() != null)
            return;

        var so = obj.AddComponent<CombatArmyEmoteSoundObject>();
    }

    protected override void Start()
    {
        sourceType = Values.FOLDER_SND_SELECT_SPECIAL;

        base.Start();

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

        armySounds.onDeath += OnDeath;
        armySounds.onThrowBegin += OnThrowBegin;
        armySounds.onThrowEnd += OnThrowEnd;
    }

    private void UnregisterEvents()
    {
        if (armySounds == null)
            return;

        armySounds.onDeath -= OnDeath;
        armySounds.onThrowBegin -= OnThrowBegin;
        armySounds.onThrowEnd -= OnThrowEnd;
    }

    private void OnDeath(string emoteRes)
    {
        Play(Values.EMOTE_DEATH, emoteRes);
    }

    private void OnThrowBegin(string emoteRes)
    {
        Play(Values.EMOTE_THROW, emoteRes);
    }

    private void OnThrowEnd()
    {
    }

    private bool Play(string emote, string emoteRes, bool loop = false)
    {
        // The path is the lowercased army type, a slash, then the emote and resource joined by an
        // underscore; for example type Foo, emote E and resource R give foo/E_R.
        var soundRes = string.Format("{0}/{1}_{2}", armySounds.ArmyType.ToString().ToLower(), emote, emoteRes);
        return PlayRandom(soundRes, loop);
    }
}
