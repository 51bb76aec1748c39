/*
 * Hero tests that drive the game's own managers and screen snapshots with no server behind them.
 * Each test starts with Game.Boot, most serve sheets through Sheets so the managers read test
 * data, then check what PlayerSnapshot, PlayerCouncilSnapshot, ItemsSnapshot or RuneMessage make
 * of a player. Serving sheets leaves ResourceMgr.ExternalLoader set, so those tests clear it in
 * finally; tests that touch the shared local player from PlayerMgr put back what they changed or
 * unhook their handlers.
 */
using System.Collections.Generic;
using System.Linq;
using net.velmevel.proto;
using UnityEngine;
using Xunit;

namespace Tests.Heroes
{
    using Assert = Xunit.Assert;

    public class HeroTests
    {
        /// <summary>
        /// Builds a fresh Player rather than the shared local one, so a test sees no heroes or
        /// items left by other tests.
        /// </summary>
        static global::Player PlayerWith(MemHero hero, string stone, int stones)
        {
            var player = new global::Player();
            player.HeroMgr.AddHero(new Hero(hero), false);
            player.SetItems(new List<PropertyItem> { new PropertyItem { name = stone, number = stones } });
            return player;
        }

        [Fact]
        public void The_hero_screen_shows_an_owned_and_a_locked_hero_and_the_council_a_statue_among_the_locked()
        {
            Game.Boot();
            try
            {
                Sheets.ServeHeroes();
                var knight = new MemHero { id = "knight", level = 3, colorRank = 1, star = 1, state = HeroState.HERO_STATE_READY };
                global::Player player = PlayerWith(knight, "stone_bandit", 5);

                // A new snapshot fills its roster as it shows its first hero: the knight, and the
                // bandit the player has stones for.
                var screen = new PlayerSnapshot(player, false);
                Assert.NotNull(screen.CurrentHero);
                Assert.True(screen.SwitchToHero("knight", false));
                Assert.Equal(3, screen.CurrentHero.levelCurrent);
                Assert.Equal(HeroState.HERO_STATE_READY, screen.CurrentHero.heroState);

                Assert.True(screen.SwitchToHero("bandit", false));
                UIHeroInfo bandit = screen.CurrentHero;
                Assert.Equal(HeroState.HERO_STATE_NONE, bandit.heroState);
                Assert.Equal(1, bandit.levelCurrent);
                // evolveCurrent is the 5 bandit stones handed to PlayerWith, half of evolveMax,
                // and canSummon stays false with them.
                Assert.Equal(5, bandit.evolveCurrent);
                Assert.Equal(10, bandit.evolveMax);
                Assert.False(bandit.canSummon);

                // The server keeps the bandit as a statue: locked still, and summoned without stones.
                player.HeroMgr.AddHero(new Hero(new MemHero { id = "bandit", level = 1, colorRank = 1, star = 1, state = HeroState.HERO_STATE_STATUE }), false);
                // Built after the statue is added, so the council snapshot reads it; the screen
                // snapshot above filled its roster before.
                var council = new PlayerCouncilSnapshot(player);
                // Although the bandit is now in HeroMgr, its statue state keeps it out of the
                // unlocked list.
                Assert.Equal(new[] { "knight" }, council.GetUnlockedHeroes().Select(h => h.id));
                UIHeroCouncilInfoLocked statue = Assert.Single(council.GetLockedHeroes());
                Assert.Equal("bandit", statue.id);
                // True with the same 5 stones that left canSummon false above.
                Assert.True(statue.CanBeSummoned);
            }
            finally
            {
                // Clears the loader the served sheets use, so a later test reads the real
                // resources rather than these sheets.
                ResourceMgr.ExternalLoader = null;
            }
        }

        [Fact]
        public void The_hero_temple_s_screen_shows_a_hero_s_ability()
        {
            Game.Boot();
            try
            {
                Sheets.ServeHeroes();
                // Ability data comes from the combat files in the game's Resources folder, loaded
                // on top of the served hero sheets.
                Tests.Combat.AbilityDataTests.LoadCombatData(System.IO.Path.Combine(Game.Folder(), "Resources"));
                // abilityLevels holds one level, 2, which is what ability.level reports for
                // ability "0" below.
                var knight = new MemHero { id = "knight", level = 3, colorRank = 1, star = 1, state = HeroState.HERO_STATE_READY, abilityLevels = { 2 } };
                // The hero temple opens the hero screen over a temporary snapshot (BuildingBehavior).
                var screen = new PlayerSnapshot(PlayerWith(knight, "stone_knight", 0));
                screen.GetAllHeroInfo();
                UIHeroAbilityInfo ability = screen.GetAbilityInfo("0");
                Assert.Equal("BasicMelee", ability.name);
                Assert.Equal(2, ability.level);
            }
            finally
            {
                ResourceMgr.ExternalLoader = null;
            }
        }

        [Fact]
        public void A_star_up_reports_the_power_the_new_star_gives()
        {
            Game.Boot();
            // Evolving sends the star-up request, as the start sets the clients up.
            PreCalcClient.Init();
            var client = new GameObject("ONetworkClient").AddComponent<ONetworkClient>();
            try
            {
                Sheets.ServeHeroes();
                var knight = new MemHero { id = "knight", level = 5, colorRank = 1, star = 1, state = HeroState.HERO_STATE_READY };
                // Power is worked out by the same EvaluateHeroPower the assertions use, so
                // powerOld can be compared exactly.
                knight.power = HeroMgr.EvaluateHeroPower(knight);
                global::Player player = PlayerWith(knight, "stone_knight", 20);
                var screen = new PlayerSnapshot(player, false);
                UIHeroEvolvedInfo evolved = null;
                // The handler only stores the info; the checks straight after EvolveHero need the
                // event raised within that call, since no server ever answers.
                screen.onHeroEvolved += info => evolved = info;

                screen.GetAllHeroInfo();
                Assert.True(screen.EvolveHero());

                Assert.Equal(2, evolved.starNew);
                Assert.Equal(knight.power, evolved.powerOld);
                // powerNew matches the power recomputed from the hero now held in HeroMgr, so the
                // new star is applied on the client without a reply.
                Assert.Equal(HeroMgr.EvaluateHeroPower(player.HeroMgr.GetHero("knight").info), evolved.powerNew);
                Assert.True(evolved.powerNew > evolved.powerOld);
            }
            finally
            {
                // The client and its request, which no server answers: left waiting, it would open the
                // Connecting dialog on a later test's UI.
                Object.DestroyImmediate(client.gameObject);
                ResourceMgr.ExternalLoader = null;
            }
        }

        [Fact]
        public void An_experience_item_the_player_has_none_of_gives_no_experience()
        {
            Game.Boot();
            // The local player is shared by all tests, so its level is saved here and put back in
            // finally.
            global::Player player = PlayerMgr.Instance.GetLocalPlayer();
            int level = player.level;
            try
            {
                // An item worth 50 XP, levels of 100 XP each, and a level 5 player owning the knight at
                // 0 XP and none of the item.
                Sheets.Serve(Sheets.Sheet("Item.csv", new[] { "ID", "exp" }, new[] { "Items", "xp_potion", "50" }),
                             Sheets.Sheet("HeroXp", new[] { "level", "ship_exp" }, Enumerable.Range(1, 9).Select(l => new[] { "Xp", l.ToString(), "100" }).ToArray()));
                // Both managers are initialised after Serve so they read the served item and level
                // sheets instead of the real ones.
                ItemMgr.Init();
                HeroMgr.Init();
                player.level = 5;
                player.SetItems(new List<PropertyItem>());
                // Cleared first so the knight added next is the player's only hero, at level 1
                // with no exp.
                player.HeroMgr.ClearAllHeros();
                player.HeroMgr.AddHero(new Hero(new MemHero { id = "knight", level = 1, colorRank = 1, star = 1 }), false);

                // Using an item the player has none of fails and leaves the knight's exp at 0, not
                // 50.
                Assert.False(ItemsSnapshot.Instance.UseInventoryItem("xp_potion", "knight"));
                Assert.Equal(0, player.HeroMgr.GetHero("knight").info.exp);
            }
            finally
            {
                player.level = level;
                player.HeroMgr.ClearAllHeros();
                ResourceMgr.ExternalLoader = null;
            }
        }

        [Fact]
        public void A_worn_rune_the_server_powers_up_is_replaced_on_its_hero_and_announced()
        {
            Game.Boot();
            global::Player player = PlayerMgr.Instance.GetLocalPlayer();
            player.SetRunes(null); // no loose rune (an earlier test may have left one)
            // The knight wears rune 7 at colorRank 1; the response below names the same id at
            // colorRank 2.
            player.HeroMgr.AddHero(new Hero(new MemHero { id = "knight", runes = { new Rune { id = 7, star = 2, colorRank = 1 } } }), false);
            Rune announced = null;
            // Kept in a variable so the very same delegate can be unhooked in finally.
            global::Player.RunePowerUpHandler handler = rune => announced = rune;
            player.OnRunePowerUp += handler;
            try
            {
                var rsp = new MsgRunePowerUpRsp { id = 7, rune = new Rune { id = 7, star = 2, colorRank = 2 } };
                RuneMessage.HandleRunePowerUp(rsp);

                // Assert.Same: the hero's only rune is now the response's Rune object itself.
                Assert.Same(rsp.rune, player.HeroMgr.GetHero("knight").info.runes.Single());
                // The powered-up rune is not put among the player's loose runes.
                Assert.Null(player.GetRune(7));
                Assert.Same(rsp.rune, announced);
            }
            finally
            {
                player.OnRunePowerUp -= handler;
            }
        }
    }
}
