/*
 * Tutorial helpers. RebuildFormat swaps a tutorial placeholder in a string for a value taken from
 * current game state, and two other methods start and remove a looping tap effect. Only the first
 * matching kind of placeholder is handled, tested in a fixed order: last waited hero id, first
 * rune category, first rune, team hero by position, then a hero's first rune slot. A string with
 * no placeholder, or one whose lookup fails one of the checks, comes back unchanged.
 */
using System;
using System.Text.RegularExpressions;
using net.velmevel.proto;
using UnityEngine;

public class TutorialUtility
{
    /// <summary>
    /// Replaced by the hero id that TActionWaitHeroEnergy last stored.
    /// </summary>
    private const string LAST_WAIT_HERO_ENERGY_FINISH = "<LastWaitHeroEnergyId>";
    private const string FIRST_RUNE_TAB = "<FirstRuneCategory>";
    private const string FIRST_RUNE_BUTTON = "<FirstRune>";
    private static Regex FIRST_RUNE_HERO_PARTTERN = new Regex("<FirstRuneOf_([\\S]*)>");
    /// <summary>
    /// Captures a one-digit team position and a team name; for example,
    /// "&lt;PlayerSelectHeroBust_2_Tutorial&gt;" gives position 2 and team text "Tutorial".
    /// </summary>
    private static Regex HERO_IN_TEAM_PARTTERN = new Regex("<PlayerSelectHeroBust_(\\d)_([\\S]*)>");
    private static Rune GetFirstRuneInPlayer()
    {
        var player = PlayerMgr.Instance.GetLocalPlayer();
        if (player.Runes.Count < 1)
        {
            return null;
        }

        // Copies the rune collection into a list in order to take its first element in enumeration
        // order.
        var rune = new System.Collections.Generic.List<Rune>(player.Runes)[0];
        return rune;
    }
    public static string RebuildFormat(string content)
    {
        if (content.Contains(LAST_WAIT_HERO_ENERGY_FINISH))
        {
            // Replace substitutes the placeholder inside the surrounding text, unlike the branches
            // below, which return only the looked-up value.
            return content.Replace(LAST_WAIT_HERO_ENERGY_FINISH, TActionWaitHeroEnergy.lastWaitFinishHeroId);
        }
        else if (content.Contains(FIRST_RUNE_TAB))
        {
            var rune = GetFirstRuneInPlayer();
            RuneSetDef setdef = RuneMgr.GetSetDef(rune.setSerial);
            // The whole string becomes the category name, not just the placeholder part.
            return string.Format("RuneCategory_{0}", setdef.set);
        }
        else if (content.Contains(FIRST_RUNE_BUTTON))
        {
            var rune = GetFirstRuneInPlayer();
            return string.Format("Rune_{0}", rune.id);
        }
        else if (HERO_IN_TEAM_PARTTERN.IsMatch(content))
        {
            var result = HERO_IN_TEAM_PARTTERN.Match(content);
            if (result.Success)
            {
                // The position is one-based, so position 1 reads element 0 of the team list; a
                // position larger than the list size returns the text unchanged.
                var pos = int.Parse(result.Groups[1].ToString());
                var strTeam = result.Groups[2].ToString();
                var player = PlayerMgr.Instance.GetLocalPlayer();
                // The team name falls back to BattleTeam_Tutorial when it matches no BattleTeamType.
                var heroList = player.HeroMgr.GetTeam(Spreadsheet.ParseContainEnum<BattleTeamType>(strTeam, BattleTeamType.BattleTeam_Tutorial), null);
                if (pos > heroList.Count)
                {
                    return content;
                }
                var heroDef = HeroMgr.GetDef(heroList[pos - 1]);
                if (heroDef == null)
                {
                    return content;
                }
                // The hero's torso model name replaces the whole string.
                return heroDef.torsoModel;
            }
        }
        else if (FIRST_RUNE_HERO_PARTTERN.IsMatch(content))
        {
            var result = FIRST_RUNE_HERO_PARTTERN.Match(content);
            if (result.Success)
            {
                var heroId = result.Groups[1].ToString();
                var player = PlayerMgr.Instance.GetLocalPlayer();
                var hero = player.HeroMgr.GetHero(heroId, false);
                // Only the first rune is used because the loop returns on its first pass, so a
                // rune in slot 2 gives "RuneSlot_2"; a hero with no runes falls through and the
                // input is returned.
                foreach (var rune in hero.info.runes)
                {
                    return string.Format("RuneSlot_{0}", (int)rune.slot);
                }
            }
        }
        return content;
    }

    public static GameObject CreateLoopTapEffect(Vector3 center)
    {

        GameObject tapEffectObj = GameUI.CreateTapEffect();
        tapEffectObj.transform.localPosition = center;

        // Looping is turned on so the effect repeats until EndTapEffect destroys it.
        UISpriteAnimation anitmationCpt = tapEffectObj.GetComponent<UISpriteAnimation>();
        anitmationCpt.enabled = true;
        anitmationCpt.loop = true;
        anitmationCpt.Play();
        return tapEffectObj;

    }

    public static void EndTapEffect(GameObject tapEffect)
    {
        if (tapEffect != null)
        {
            // DestroyImmediate removes the object at once rather than at the end of the frame.
            GameObject.DestroyImmediate(tapEffect);
        }
    }
}
