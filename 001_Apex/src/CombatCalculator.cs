using net.velmevel.proto;
using UnityEngine;

/// <summary>
/// Combat math for damage, buffs and heals.
/// </summary>
public static class CombatCalculator
{
    /// <summary>
    /// Calculates the buff.
    /// </summary>
    /// <returns>The buff.</returns>
    /// <param name="attacker">Attacker.</param>
    /// <param name="buffTarget">Buff target.</param>
    /// <param name="data">Data.</param>
    /// <param name="behaviorData">Behavior data.</param>
    public static float CalculateBuff(ICombatObject attacker, Army buffTarget, AbilityData data, AbilityDataBehavior behaviorData)
    {
        // Stays zero for behaviors that are not buffs, and nothing is logged in that case.
        float buffAmount = 0.0f;
        if (behaviorData.IsBuffType)
        {
            int abilityLevel = attacker.ICO_GetAbilityLevel(data.Name);
            float curStatVal = GetBuffTargetStatValue(buffTarget, behaviorData);
            float baseBuffAmount = behaviorData.GetAddValue(abilityLevel); 
            float statBasedBuffAmount = behaviorData.StatMods.GetTotalModValue(AbilityStatModType.ASM_BuffStat, attacker.ICO_Stats);
            // Flat amount plus stat-based amount plus a percent of the target's current stat; e.g.
            // 10 + 5 + 200 * (20 / 100) = 55.
            buffAmount = baseBuffAmount + statBasedBuffAmount + curStatVal * (behaviorData.GetBuffPercentAddValue(abilityLevel) / 100.0f);
            
            // Perform logging
            CombatTransaction ct = new CombatTransaction(attacker, buffTarget, data, behaviorData, 0.0f, buffAmount, curStatVal, 0.0f, false, 0.0f, false, 0);
            CombatLogger.LogTransaction(ct);
        }
        return buffAmount;
    }

    /// <summary>
    /// Calculates the damage.
    /// </summary>
    /// <returns>The damage.</returns>
    /// <param name="attacker">Attacker.</param>
    /// <param name="data">Data.</param>
    /// <param name="behaviorData">Behavior data.</param>
    /// <param name="target">Target.</param>
    /// <param name="critIfAllowed">Allow to do a critical hit.</param>
    public static int CalculateDamage(ICombatObject attacker, AbilityData data, AbilityDataBehavior behaviorData, Army target, bool critIfAllowed, FlankBonus flankBonus, bool isProc, int abilityLevel, out int damageAbsorbed)
    {
        // Non-damage behaviors return zero and leave the shield and combat stats untouched.
        int damage = 0;
        damageAbsorbed = 0;

        if (behaviorData.IsDamageType)
        {
            // figure out which stat to use for penetration (physical or magic, stat of the attacker)
            float attackerPen = GetPenetration(attacker, behaviorData);
            // figure out which stat to use for defense (physical or magic, stat of the target)
            float targetDef = GetDefense(target, behaviorData);

            // Figure out percentage damage reduction
            float defenseModifier = targetDef - attackerPen;

            // Ensure no negative values
            defenseModifier = Mathf.Clamp(defenseModifier, 0.0f, float.MaxValue);

            // Diminishing mitigation: 500 excess defense halves damage (1 - 500/1000 = 0.5), and
            // zero excess leaves full damage.
            float percentModifier = (1.0f - (defenseModifier / (500.0f + defenseModifier)));
            if (IsTrueDamage(behaviorData))
            {
                // True damage ignores defense and penetration entirely.
                percentModifier = 1.0f;
            }

            // Figure out the base damage
            // basic attack damage is pre-stored value
            float baseDamage = 0.0f;
            // Procs of a basic attack use the ability sheet values rather than the stored basic
            // attack damage.
            if (data.IsBasicAttack() && !isProc)
            {
                baseDamage = attacker.ICO_Stats.BasicAttackDamage;
            }
            else // other abilities are setup in the combat data sheets
            {
                float baseFlatAmount = behaviorData.GetAddValue(abilityLevel);
                float bonusFlatAmount = behaviorData.StatMods.GetTotalModValue(AbilityStatModType.ASM_BaseDamage, attacker.ICO_Stats);
                baseDamage = baseFlatAmount + bonusFlatAmount;
            }

            float critModifier = 1.0f;
            bool isCrit = critIfAllowed && behaviorData.AllowCrit;
            if (isCrit)
            {
                // CriticalBonus is used as a multiplier, so a value of 1.5 gives 150% damage.
                critModifier = attacker.ICO_Stats.CriticalBonus;
            }

            // finally, put all together
            damage = (int)(baseDamage * percentModifier * critModifier);

            // Add flank bonus
            if (flankBonus == FlankBonus.FLANK_BONUS_PREEMPTIVE_STRIKE)
            {
                float percentBonus = damage * (GameCore.Configuration.GetFloat(DebugConstants.PreemptiveStrikeBonusKey, 0) / 100.0f);
                damage += (int)percentBonus;
            }
            else if (flankBonus == FlankBonus.FLANK_BONUS_FLANK)
            {
                float percentBonus = damage * (GameCore.Configuration.GetFloat(DebugConstants.FlankBonusKey, 0) / 100.0f);
                damage += (int)percentBonus;
            }

            int targetMaxShield = (int)target.Stats.DamageShield;
            // Absorption can never exceed the damage dealt, so the shield only loses what it
            // actually stopped.
            int shieldDamageAbsorbed = Mathf.Min(targetMaxShield, damage);

            damageAbsorbed = shieldDamageAbsorbed;

            if (targetMaxShield > 0.0f)
            {
                // Clamped at zero so a shield larger than the hit leaves no damage and never
                // heals.
                damage = Mathf.Clamp(damage - targetMaxShield, 0, int.MaxValue);
                target.Stats.RemoveDamageShield(shieldDamageAbsorbed);
            }

            float copyValue = 0.0f;
            // Logs the stored basic attack value only for real basic attacks; everything else logs
            // zero.
            if (data.IsBasicAttack() && !isProc)
            {
                copyValue = attacker.ICO_Stats.BasicAttackDamage;
            }

            // Perform logging
            CombatTransaction ct = new CombatTransaction(attacker, target, data, behaviorData, copyValue, damage, 0.0f, targetDef, isCrit, critModifier, target.Stats.IsTurtle, shieldDamageAbsorbed);
            CombatLogger.LogTransaction(ct);
            attacker.ICO_CombatStats.RegisterTransaction(ct);
            target.CombatStats.RegisterTransaction(ct);
        }
        return damage;
    }

    /// <summary>
    /// Calculates the heal.
    /// </summary>
    /// <returns>The heal.</returns>
    /// <param name="attacker">Attacker.</param>
    /// <param name="data">Data.</param>
    /// <param name="behaviorData">Behavior data.</param>
    /// <param name="target">Target.</param>
    public static int CalculateHeal(ICombatObject attacker, AbilityData data, AbilityDataBehavior behaviorData, Army target, bool critIfAllowed, FlankBonus flankBonus, bool isProc, int abilityLevel)
    {
        // Heals reuse the damage-type check and the damage stat mods; defense, crit, flank and
        // shield are not applied.
        int computedHeal = 0;
        if (behaviorData.IsDamageType)
        {
            float baseDamage = 0.0f;
            if (data.IsBasicAttack() && !isProc)
            {
                baseDamage = 0.0f;
                // A basic attack that is not a proc has no heal value, so it heals zero and logs
                // an error.
                Debug.LogError(DebugConstants.BasicAttackHealError);
            }
            else
            {
                float baseFlatAmount = behaviorData.GetAddValue(abilityLevel);
                float bonusFlatAmount = behaviorData.StatMods.GetTotalModValue(AbilityStatModType.ASM_BaseDamage, attacker.ICO_Stats);
                baseDamage = baseFlatAmount + bonusFlatAmount;
            }

            computedHeal = (int)baseDamage;

            // Perform logging
            CombatTransaction ct = new CombatTransaction(attacker, target, data, behaviorData, 0.0f, computedHeal, 0.0f, 0.0f, false, 1.0f, target.Stats.IsTurtle, 0);
            CombatLogger.LogTransaction(ct);
            attacker.ICO_CombatStats.RegisterTransaction(ct);
            target.CombatStats.RegisterTransaction(ct);
        }
        return computedHeal;
    }

    /// <summary>
    /// Gets the penetration value.
    /// </summary>
    /// <returns>The penetration.</returns>
    /// <param name="attacker">Attacker.</param>
    /// <param name="behaviorData">Behavior data.</param>
    static int GetPenetration(ICombatObject attacker, AbilityDataBehavior behaviorData)
    {
        // Damage types that are neither physical nor magical, such as true damage, get zero
        // penetration.
        int penetration = 0;
        if (IsPhysicalDamage(behaviorData))
        {
            penetration = attacker.ICO_Stats.PhysicalPen;
        }
        else if (IsMagicalDamage(behaviorData))
        {
            penetration = attacker.ICO_Stats.MagicalPen;
        }
        return penetration;
    }

    /// <summary>
    /// Gets the defense value.
    /// </summary>
    /// <returns>The defense.</returns>
    /// <param name="target">Target.</param>
    /// <param name="behaviorData">Behavior data.</param>
    static int GetDefense(Army target, AbilityDataBehavior behaviorData)
    {
        // Damage types that are neither physical nor magical get zero defense, so no mitigation
        // applies.
        int defense = 0;
        if (IsPhysicalDamage(behaviorData))
        {
            defense = target.Stats.PhysicalDef;
        }
        else if (IsMagicalDamage(behaviorData))
        {
            defense = target.Stats.MagicalDef;
        }
        return defense;
    }

    /// <summary>
    /// Gets the current value of the stat the buff applies to.
    /// </summary>
    /// <returns>The stat value.</returns>
    /// <param name="buffTarget">Buff target.</param>
    /// <param name="behaviorData">Behavior data.</param>
    static float GetBuffTargetStatValue(Army buffTarget, AbilityDataBehavior behaviorData)
    {
        switch (behaviorData.BuffStat)
        {
            case AbilityBuffStat.ABU_PhysPwr:
                return buffTarget.Stats.PhysicalPower;
            case AbilityBuffStat.ABU_PhysPen:
                return buffTarget.Stats.PhysicalPen;
            case AbilityBuffStat.ABU_PhysDef:
                return buffTarget.Stats.PhysicalDef;
            case AbilityBuffStat.ABU_MagPwr:
                return buffTarget.Stats.MagicalPower;
            case AbilityBuffStat.ABU_MagPen:
                return buffTarget.Stats.MagicalPen;
            case AbilityBuffStat.ABU_MagDef:
                return buffTarget.Stats.MagicalDef;
            case AbilityBuffStat.ABU_MaxHp:
                return buffTarget.Stats.MaxHp;
            case AbilityBuffStat.ABU_Speed:
                return buffTarget.Stats.Speed;
            case AbilityBuffStat.ABU_EnergyGenRate:
                return buffTarget.Stats.EnergyGenRate;
            case AbilityBuffStat.ABU_CriticalChance:
                return buffTarget.Stats.CriticalChance;
            case AbilityBuffStat.ABU_CriticalBonus:
                return buffTarget.Stats.CriticalBonus;
            case AbilityBuffStat.ABU_BasicAttackDamage:
                return buffTarget.Stats.BasicAttackDamage;
            case AbilityBuffStat.ABU_BasicAttackCycleTime:
                return buffTarget.Stats.BasicAttackCycleTime;
            case AbilityBuffStat.ABU_DamageShield:
                return buffTarget.Stats.DamageShield;
            case AbilityBuffStat.ABU_LifeSteal:
                return buffTarget.Stats.LifeSteal;
            default:
                // Unlisted buff stats give zero, so only the flat and stat-based parts of the buff
                // apply.
                return 0.0f;
        }
    }

    /// <summary>
    /// Determines if is physical damage the specified behaviorData.
    /// </summary>
    /// <returns><c>true</c> if is physical damage the specified behaviorData; otherwise, <c>false</c>.</returns>
    /// <param name="behaviorData">Behavior data.</param>
    public static bool IsPhysicalDamage(AbilityDataBehavior behaviorData)
    {
        return behaviorData.DamageType == AbilityDamageType.ADT_Physical;
    }

    /// <summary>
    /// Determines if is magical damage the specified behaviorData.
    /// </summary>
    /// <returns><c>true</c> if is magical damage the specified behaviorData; otherwise, <c>false</c>.</returns>
    /// <param name="behaviorData">Behavior data.</param>
    public static bool IsMagicalDamage(AbilityDataBehavior behaviorData)
    {
        return behaviorData.DamageType == AbilityDamageType.ADT_Magical;
    }

    public static bool IsTrueDamage(AbilityDataBehavior behaviorData)
    {
        return behaviorData.DamageType == AbilityDamageType.ADT_True;
    }

    private static bool IsDirectDamage(AbilityDataBehavior behaviorData)
    {
        return behaviorData.DamageType == AbilityDamageType.ADT_Physical || behaviorData.DamageType == AbilityDamageType.ADT_Magical;
    }

    private static bool IsDamageOverTime(AbilityDataBehavior behaviorData)
    {
        return false;
    }

    private static bool IsAreaDamage(AbilityDataBehavior behaviorData)
    {
        return false;
    }

    /// <summary>
    /// Determines if is heal the specified behaviorData.
    /// </summary>
    /// <returns><c>true</c> if is heal the specified behaviorData; otherwise, <c>false</c>.</returns>
    /// <param name="behaviorData">Behavior data.</param>
    public static bool IsHeal(AbilityDataBehavior behaviorData)
    {
        return behaviorData.DamageType == AbilityDamageType.ADT_Heal;
    }
}
