/*
 * Loads the combat data tables and checks what they give. One test reads the shipped data's
 * BasicMelee ability; the other checks a growth mod's effect on a behavior's added value, using a
 * small set of files written to a temporary folder. LoadCombatData points Resources at a folder,
 * then runs each table's Init in a fixed order.
 */
using System;
using System.IO;
using CombatPrototype;
using net.velmevel.proto;
using Xunit;

namespace Tests.Combat
{
    using Assert = Xunit.Assert;

    // Both tests point the Unity stand-in's Resources at a folder, so they run one after the other.
    public class AbilityDataTests
    {
        // Loads every kind of combat data in the order GameCore starts them.
        internal static void LoadCombatData(string resources)
        {
            // Resources are read from the given folder, which is passed as the fifth argument.
            UnityEngine.Host.SetFolders(null, null, null, null, resources);
            AbilityDataGrowthMod.Init();
            AbilityDataStatMod.Init();
            AbilityDataBehaviorFXPack.Init();
            AbilityDataPayloadFXPack.Init();
            AbilityDataFXPack.Init();
            AbilityDataBehavior.Init();
            AbilityDataPayload.Init();
            AbilityData.Init();
        }

        [Fact]
        public void ShippedBasicAttackReachesItsPayloadAndDamage()
        {
            LoadCombatData(Path.Combine(Game.Folder(), "Resources"));

            AbilityData melee = AbilityData.GetAbilityData("BasicMelee");
            Assert.True(melee.IsBasicAttack());
            AbilityDataPayload payload = Assert.Single(melee.Payloads);
            Assert.Equal(AbilityTargetShape.ATS_Single, payload.TargetShape);
            Assert.Equal(AbilityTargetType.ATT_Enemy, payload.TargetType);
            Assert.True(payload.HasDamageBehavior());
        }

        [Fact]
        public void GrowthModRaisesValuesPastTheFirstLevelOnly()
        {
            // A fresh folder under the temp path for each run, deleted with its contents in the
            // finally block.
            string folder = Path.Combine(Path.GetTempPath(), "combat-data-" + Guid.NewGuid().ToString("N"));
            string combat = Path.Combine(folder, "Combat");
            Directory.CreateDirectory(combat);
            try
            {
                File.WriteAllText(Path.Combine(combat, "AbilityGrowthMods.json"),
                    "[{\"Growth_ID\": \"Slash\", \"Stat\": \"AGS_AddValue\", \"Per_Level\": 5}]");
                File.WriteAllText(Path.Combine(combat, "AbilityBehaviors.json"),
                    "[{\"Behavior_ID\": \"SlashHit\", \"Type\": \"APBT_Damage\", \"Damage_Type\": \"ADT_Physical\", \"Add_Value\": 10, \"Growth_Mod\": \"Slash\"}]");
                // Each table LoadCombatData loads gets a file; the other six are written as empty
                // arrays.
                foreach (string empty in new[] { "AbilityStatMods", "AbilityFXPacks", "PayloadFXPacks", "BuffFXPacks", "AbilityPayloads", "Abilities" })
                    File.WriteAllText(Path.Combine(combat, empty + ".json"), "[]");

                LoadCombatData(folder);

                AbilityDataBehavior hit = AbilityDataBehavior.GetAbilityDataBehavior("SlashHit");
                // With Add_Value 10 and Per_Level 5, levels 0 and 1 both give 10, and level 3
                // gives 10 + 5 × (3 − 1) = 20, so growth starts only past level 1.
                Assert.Equal(10f, hit.GetAddValue(0));
                Assert.Equal(10f, hit.GetAddValue(1));
                Assert.Equal(20f, hit.GetAddValue(3));
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }
    }
}
