/*
 * Gathers a prefab's animation clips, grouped into combat and city slots, and later maps the baked
 * results back into two animator config assets. GetClips flattens every assigned clip into one
 * dictionary keyed by clip name. SetupAnimatorConfigs then takes a dictionary of MeshAnimation
 * keyed by those same names and fills each config slot by looking up its clip's name. So the two
 * calls must agree on names, and the second needs an entry for every clip the first returned. The
 * fps value is copied into both configs, so playback rate is set here.
 */
using System.Collections.Generic;
using UnityEngine;


[CreateAssetMenu()]
public class MeshAnimationBakeConfig : ScriptableObject
{
    /// <summary>
    /// Slots that hold arrays allow several variants; SetupAnimatorConfigs keeps their order index
    /// for index.
    /// </summary>
    [System.Serializable]
    public class Combat
    {
        public AnimationClip idle;
        public AnimationClip combatReady;
        public AnimationClip[] defaultAttacks;
        public AnimationClip ability;
        public AnimationClip[] locomotions;
        public AnimationClip stun;
        public AnimationClip throwAir;
        public AnimationClip throwDown;
        public AnimationClip down;
        public AnimationClip standUpDown;
        public AnimationClip[] dies;
        public AnimationClip toVictory;
        public AnimationClip victory;
    }

    [System.Serializable]
    public class City
    {
        public AnimationClip idle;
        public AnimationClip walk;
        public AnimationClip train;
    }

    public GameObject prefab;

    public Combat combat;
    public City city;

    public MeshAnimatorConfigCombat animatorCfgCombat;
    public MeshAnimatorConfigCity animatorCfgCity;

    /// <summary>
    /// Copied into each animator config by SetupAnimatorConfigs.
    /// </summary>
    public int fps = 30;

    public bool preGenerateFrames = true;
    public string outputFolder = "Central/MeshAnimations";

    /// <summary>
    /// Null slots are skipped, but the three array fields must not be null, since foreach over a
    /// null array throws. A clip placed in several slots appears once, because entries are keyed by
    /// name.
    /// </summary>
    public IDictionary<string,AnimationClip> GetClips()
    {
        Dictionary<string,AnimationClip> clips = new Dictionary<string, AnimationClip>();
        AddClip(clips, combat.idle);
        AddClip(clips, combat.combatReady);
        foreach (var clip in combat.defaultAttacks)
        {
            AddClip(clips, clip);
        }
        AddClip(clips, combat.ability);
        foreach (var clip in combat.locomotions)
        {
            AddClip(clips, clip);
        }
        AddClip(clips, combat.stun);
        AddClip(clips, combat.throwAir);
        AddClip(clips, combat.throwDown);
        AddClip(clips, combat.down);
        AddClip(clips, combat.standUpDown);
        foreach (var clip in combat.dies)
        {
            AddClip(clips, clip);
        }
        AddClip(clips, combat.toVictory);
        AddClip(clips, combat.victory);

        AddClip(clips, city.idle);
        AddClip(clips, city.walk);
        AddClip(clips, city.train);

        return clips;
    }

    /// <summary>
    /// Mutates the referenced config assets in place, and a null config asset is simply skipped.
    /// The lookup by name throws when dict lacks an entry for an assigned clip. So dict should come
    /// from baking the clips that GetClips returned.
    /// </summary>
    public void SetupAnimatorConfigs(IDictionary<string, MeshAnimation> dict)
    {
        if (animatorCfgCombat != null)
        {
            animatorCfgCombat.fps = fps;
            animatorCfgCombat.idle = GetAnimation(dict, combat.idle);
            animatorCfgCombat.combatReady = GetAnimation(dict, combat.combatReady);
            // The new array has the same length as the clip array, so slot idx matches clip idx. A
            // null clip leaves a null entry rather than shifting later entries.
            animatorCfgCombat.defaultAttacks = new MeshAnimation[combat.defaultAttacks.Length];
            for (int idx = 0; idx < combat.defaultAttacks.Length; ++idx)
            {
                animatorCfgCombat.defaultAttacks[idx] = GetAnimation(dict, combat.defaultAttacks[idx]);
            }
            animatorCfgCombat.ability = GetAnimation(dict, combat.ability);
            animatorCfgCombat.locomotions = new MeshAnimation[combat.locomotions.Length];
            for (int idx = 0; idx < combat.locomotions.Length; ++idx)
            {
                animatorCfgCombat.locomotions[idx] = GetAnimation(dict, combat.locomotions[idx]);
            }
            animatorCfgCombat.stun = GetAnimation(dict, combat.stun);
            animatorCfgCombat.throwAir = GetAnimation(dict, combat.throwAir);
            animatorCfgCombat.throwDown = GetAnimation(dict, combat.throwDown);
            animatorCfgCombat.down = GetAnimation(dict, combat.down);
            animatorCfgCombat.standUpDown = GetAnimation(dict, combat.standUpDown);
            animatorCfgCombat.dies = new MeshAnimation[combat.dies.Length];
            for (int idx = 0; idx < combat.dies.Length; ++idx)
            {
                animatorCfgCombat.dies[idx] = GetAnimation(dict, combat.dies[idx]);
            }
            animatorCfgCombat.toVictory = GetAnimation(dict, combat.toVictory);
            animatorCfgCombat.victory = GetAnimation(dict, combat.victory);
        }

        if (animatorCfgCity != null)
        {
            animatorCfgCity.fps = fps;
            animatorCfgCity.idle = GetAnimation(dict, city.idle);
            animatorCfgCity.walk = GetAnimation(dict, city.walk);
            animatorCfgCity.train = GetAnimation(dict, city.train);
        }
    }

    /// <summary>
    /// If two different clips share a name, for example both "Idle", a warning is logged and the
    /// later one replaces the earlier. The same clip object added twice is quietly kept once.
    /// </summary>
    static private void AddClip(Dictionary<string, AnimationClip> clips, AnimationClip clip)
    {
        if (clip == null)
        {
            return;
        }

        string name = clip.name;
        AnimationClip other;
        if (clips.TryGetValue(name, out other))
        {
            if (other != clip)
            {
                Debug.LogWarning("Duplicate name: " + name);
            }
        }
        clips[name] = clip;
    }

    /// <summary>
    /// Returns null for an empty slot, so optional slots stay empty in the config.
    /// </summary>
    static private MeshAnimation GetAnimation(IDictionary<string,MeshAnimation> dict, AnimationClip clip)
    {
        if (clip == null)
        {
            return null;
        }
        return dict[clip.name];
    }
}
