/*
 * Checks combat rules on armies built without a scene. Damage goes through penetration, defence,
 * crits and shields, and its totals land in the combat stats. Payload deliveries and targeters
 * report done after one update. Buffs add to and restore army stats. Most tests first load the
 * ability data from the game's Resources folder and make bare armies with NewArmy.
 */
using System.IO;
using CombatPrototype;
using net.velmevel.proto;
using UnityEngine;
using Xunit;

namespace Tests.Combat
{
    using Assert = Xunit.Assert;

    public class CombatRulesTests
    {
        // An army as Army.Init leaves it: stats over the hero's stat state, combat stats of its own.
        static Army NewArmy(string name, HeroStatsState stats)
        {
            // Reflection sets the Stats and CombatStats properties directly, giving a usable army
            // without running Army.Init; CombatStats is built over the army itself.
            Army army = new GameObject(name).AddComponent<Army>();
            typeof(Army).GetProperty("Stats").SetValue(army, new ArmyStats(stats));
            typeof(Army).GetProperty("CombatStats").SetValue(army, new ArmyStatsCombat(army));
            return army;
        }

        [Fact]
        public void A_basic_hit_is_cut_by_excess_defence_raised_by_a_crit_and_spends_the_shield_first()
        {
            // Loads the ability and behavior tables that the lookups below read by name.
            AbilityDataTests.LoadCombatData(Path.Combine(Game.Folder(), "Resources"));
            AbilityData melee = AbilityData.GetAbilityData("BasicMelee");
            AbilityDataBehavior hit = AbilityDataBehavior.GetAbilityDataBehavior("PhysicalHit");

            var attackerStats = new HeroStatsState();
            attackerStats.Set(HeroStatsEnum.BasicAttackDamage, 200f);
            attackerStats.Set(HeroStatsEnum.PhysicalPen, 100);
            attackerStats.Set(HeroStatsEnum.CriticalBonus, 1.5f);
            var targetStats = new HeroStatsState();
            targetStats.Set(HeroStatsEnum.PhysicalDef, 600);
            Army attacker = NewArmy("attacker", attackerStats);
            Army target = NewArmy("target", targetStats);
            // Puts a 40-point damage shield buff with id 1 on the target.
            target.Stats.RegisterBuff(1, new ArmyStats.BuffInfo(0, "Guard", "Shield", false), AbilityBuffStat.ABU_DamageShield, 40f, 10f);

            int absorbed;
            // 500 defence past the penetration halves 200 to 100; without a crit the shield takes 40.
            Assert.Equal(60, CombatCalculator.CalculateDamage(attacker, melee, hit, target, false, FlankBonus.FLANK_BONUS_NONE, false, 1, out absorbed));
            Assert.Equal(40, absorbed);
            Assert.Equal(0f, target.Stats.DamageShield);
            // The shield is spent, so a critical hit lands whole: 100 x 1.5.
            Assert.Equal(150, CombatCalculator.CalculateDamage(attacker, melee, hit, target, true, FlankBonus.FLANK_BONUS_NONE, false, 1, out absorbed));
            Assert.Equal(0, absorbed);
            // 210 is 60 plus 150: the 40 the shield absorbed is not counted as physical damage
            // taken, and only the second call was a crit.
            Assert.Equal(210f, target.CombatStats.DamagePhysicalTaken);
            Assert.Equal(1, attacker.CombatStats.CritAttacksMade);
        }

        [Fact]
        public void A_projectile_delivery_whose_payload_has_no_projectile_fx_is_done_once_fired()
        {
            AbilityDataTests.LoadCombatData(Path.Combine(Game.Folder(), "Resources"));
            AbilityData ranged = AbilityData.GetAbilityData("BasicRanged");
            Army attacker = NewArmy("attacker", new HeroStatsState());
            Army target = NewArmy("target", new HeroStatsState());
            // Gives the target id 2 before both armies go into the shared CombatObjMgr, since the
            // delivery is told the armies by id. Clear at the end empties the manager for other
            // tests.
            typeof(Army).GetProperty("ArmyId").SetValue(target, 2);
            CombatObjMgr.Instance.Add(attacker);
            CombatObjMgr.Instance.Add(target);
            var delivery = new AbilityPayloadDeliveryProjectile(new PayloadInfo(1, 0, 1, ranged, ranged.Payloads[0], attacker, null, target, attacker));

            // With no projectile effect to wait for, a single Update after firing is enough for
            // the delivery to report done.
            delivery.OnProjectileFired(attacker.ArmyId, target.ArmyId);
            delivery.Update();
            Assert.True(delivery.IsDone());
            CombatObjMgr.Instance.Clear();
        }

        [Fact]
        public void A_line_targeter_run_for_a_soldier_is_done_after_its_update()
        {
            // Boots the game first, unlike the other tests here. The soldier's GameObject is
            // destroyed at the end so it does not stay in the scene.
            Game.Boot();
            AbilityDataTests.LoadCombatData(Path.Combine(Game.Folder(), "Resources"));
            AbilityData melee = AbilityData.GetAbilityData("BasicMelee");
            Army owner = NewArmy("owner", new HeroStatsState());
            Army target = NewArmy("target", new HeroStatsState());
            Soldier soldier = new GameObject("soldier").AddComponent<Soldier>();
            var line = new AbilityPayloadTargeterLine(new PayloadInfo(1, 0, 1, melee, melee.Payloads[0], owner, soldier, target, owner), null);

            line.Update();
            Assert.True(line.IsDone());
            Object.DestroyImmediate(soldier.gameObject);
        }

        [Fact]
        public void Only_one_hp_buff_holds_and_removing_it_brings_current_hp_back_under_the_maximum()
        {
            var stats = new ArmyStats(new HeroStatsState());
            stats.MaxHp = 100;
            stats.CurrentHp = 100;
            var info = new ArmyStats.BuffInfo(0, "Rally", "Hp", false);

            // Raising MaxHp from 100 to 150 also lifts CurrentHp by 50, to 150.
            stats.RegisterBuff(1, info, AbilityBuffStat.ABU_MaxHp, 50f, 10f);
            Assert.Equal(150, stats.MaxHp);
            Assert.Equal(150, stats.CurrentHp);
            // A second HP buff is dropped while the first lasts.
            stats.RegisterBuff(2, info, AbilityBuffStat.ABU_MaxHp, 30f, 10f);
            Assert.Equal(150, stats.MaxHp);

            // Removing buff 1 drops MaxHp back to 100, and CurrentHp, at 150, is brought down to
            // the new maximum. The dropped second buff, which would have made 180, leaves nothing
            // to restore.
            stats.UnregisterBuff(1);
            Assert.Equal(100, stats.MaxHp);
            Assert.Equal(100, stats.CurrentHp);
        }

        [Fact]
        public void A_buff_trigger_with_a_zero_percent_chance_never_fires()
        {
            UnityEngine.Random.InitState(1);
            var trigger = new BuffTriggerPercentChance(null, null, null, 0, 0f, true);
            // Seeding Random makes the run repeatable. Rearm between rolls makes each of the 1000
            // iterations a fresh try at the zero chance.
            for (int roll = 0; roll < 1000; roll++)
            {
                Assert.False(trigger.TriggerActive());
                trigger.Rearm();
            }
        }

        [Fact]
        public void A_buff_of_a_fractional_stat_keeps_its_fraction_until_removed()
        {
            var baseStats = new HeroStatsState();
            baseStats.Set(HeroStatsEnum.CriticalChance, 0.1f);
            var stats = new ArmyStats(baseStats);

            // Crit chance is a fraction (AbilityPayloadBehavior rolls Random.value against it).
            stats.RegisterBuff(1, new ArmyStats.BuffInfo(0, "Focus", "Crit", false), AbilityBuffStat.ABU_CriticalChance, 0.25f, 10f);
            // 0.1 base plus the 0.25 buff is 0.35, compared to five decimal places so float
            // rounding does not fail the check.
            Assert.Equal(0.35f, stats.CriticalChance, 5);
            stats.UnregisterBuff(1);
            Assert.Equal(0.1f, stats.CriticalChance, 5);
        }
    }
}
