/*
 * Unit tests for the combat, player and monster rules. Each test builds fighters with fixed
 * numbers and checks the exact life, damage, hit or block values that result. Two helpers make a
 * weapon that never crits and a player with a known life, so each expected number can be traced by
 * hand. Where a random roll is still involved, a test either pins the outcome with extreme chances
 * or samples many times.
 */
using System.Collections.Generic;
using System.Linq;
using DungeonLibrary;
using DungeonMonsters;
using Xunit;

namespace DungeonTests
{
    public class LibraryTests
    {
        /// <summary>
        /// A weapon that never crits: its crit chance is below every roll.
        /// </summary>
        private static Weapon NoCritWeapon(int minDamage, int maxDamage, int bonusHit, int bonusDamage, bool isTwoHanded)
        {
            // Bounds go maximum first, then minimum, in the order this Weapon constructor takes
            // them (the other tests pass them the same way); the -1 sits in the slot where the
            // sure-crit weapon below passes 100.
            return new Weapon("Test Blade", maxDamage, minDamage, -1, bonusHit, bonusDamage, isTwoHanded);
        }

        private static Player NewPlayer(int hitChance, Weapon weapon, Race race = Race.HumanKnight)
        {
            // Block is 0, and life and max life both start at 20, which the battle assertions
            // count down from.
            return new Player("Tester", hitChance, 0, 20, 20, race, weapon, "plain", new Inventory());
        }

        [Fact]
        public void DoBattle_HitsTheMonsterWhichStrikesBackOnlyIfStillAlive()
        {
            // The weapon always deals exactly 3, so each hit's effect is fixed.
            Player player = NewPlayer(100, NoCritWeapon(3, 3, 0, 0, false));
            Monster tough = new Monster("Rat", 100, 0, 10, 10, 2, 2, "test");
            Monster weak = new Monster("Rat", 100, 0, 3, 10, 2, 2, "test");

            // The tough rat takes 3 and drops from 10 to 7; still alive, it strikes back for 2,
            // taking the player from 20 to 18.
            Combat.DoBattle(player, tough);
            Assert.Equal(7, tough.Life);
            Assert.Equal(18, player.Life);

            // The weak rat's 3 life reaches 0 on the first hit, so the player stays at 18 because
            // a dead monster gets no counterattack.
            Combat.DoBattle(player, weak);
            Assert.Equal(0, weak.Life);
            Assert.Equal(18, player.Life);
        }

        [Fact]
        public void DoAttack_MissesWhenTheRollIsUnderTheBlock()
        {
            // The attacker's -100 and the defender's 0 are extreme enough that no roll should
            // land, so the defender's 20 life must be untouched.
            Monster attacker = new Monster("Rat", -100, 0, 10, 10, 5, 5, "test");
            Player defender = NewPlayer(0, NoCritWeapon(1, 1, 0, 0, false));

            Combat.DoAttack(attacker, defender);

            Assert.Equal(20, defender.Life);
        }

        [Fact]
        public void CalcDamage_StaysInTheWeaponRangeAndAddsBonusDamage()
        {
            Player player = NewPlayer(0, NoCritWeapon(1, 3, 0, 2, false));
            HashSet<int> seen = new HashSet<int>();
            // With three equally likely values, 200 rolls make a missing value vanishingly
            // unlikely, so the set check is reliable.
            for (int roll = 0; roll < 200; roll++)
            {
                seen.Add(player.CalcDamage());
            }

            // A 1..3 roll plus 2 bonus damage gives exactly 3, 4 and 5.
            Assert.Equal(new[] { 3, 4, 5 }, seen.OrderBy(damage => damage));
        }

        [Fact]
        public void CalcDamage_TwoHandedAddsHalfAndACritDoubles()
        {
            // 4 damage plus 2 bonus is 6, and two-handed adds half of that for 9.
            Assert.Equal(9, NewPlayer(0, NoCritWeapon(4, 4, 0, 2, true)).CalcDamage());
            // A crit chance of 100 always crits: (4 + 2) doubled is 12.
            Assert.Equal(12, NewPlayer(0, new Weapon("Sure Crit", 4, 4, 100, 0, 2, false)).CalcDamage());
        }

        [Fact]
        public void CalcHitChance_AddsTheWeaponBonusHit()
        {
            // 5 base hit chance plus the weapon's 3 bonus hit gives 8.
            Assert.Equal(8, NewPlayer(5, NoCritWeapon(1, 1, 3, 0, false)).CalcHitChance());
        }

        [Theory]
        [InlineData(Race.HumanKnight, "A Human Knight")]
        [InlineData(Race.ElvenTreasureHunter, "Elven Treasure Hunters")]
        [InlineData(Race.DwarvenFighter, "Dwarven Fighter")]
        [InlineData(Race.HalflingNinja, "Halfling Ninja")]
        [InlineData(Race.GnomeWizard, "Gnome Wizard")]
        [InlineData(Race.TaxCollector, "Goblin Tax Collector")]
        public void PlayerToString_ShowsTheChosenJobsDescription(Race race, string description)
        {
            string sheet = NewPlayer(0, NoCritWeapon(1, 1, 0, 0, false), race).ToString();

            Assert.Contains(description, sheet);
            // That text is what the sheet shows for a race with no description, so no listed race
            // may produce it.
            Assert.DoesNotContain("What were you again?", sheet);
        }

        [Fact]
        public void Rabbit_BlocksHalfAgainWhenFluffy()
        {
            // Fluffy adds half of the 14 block again: 14 + 7 = 21; without fluff the block stays
            // 14.
            Assert.Equal(21, new Rabbit("Fluffy", 1, 14, 5, 5, 1, 1, "test", true).CalcBlock());
            Assert.Equal(14, new Rabbit("Bald", 1, 14, 5, 5, 1, 1, "test", false).CalcBlock());
        }

        [Fact]
        public void Vampire_DrainsItsDamageAsLife()
        {
            Vampire vampire = new Vampire("Count", 1, 1, 10, 30, 4, 4, "test", true);
            Vampire tame = new Vampire("Tame", 1, 1, 10, 30, 4, 4, "test", false);

            // The vampire deals its fixed 4 and heals that much, 10 to 14 life, which is under its
            // max of 30; the tame one's life stays at 10.
            Assert.Equal(4, vampire.CalcDamage());
            Assert.Equal(14, vampire.Life);
            tame.CalcDamage();
            Assert.Equal(10, tame.Life);
        }

        [Fact]
        public void Goblin_RichDrinksAPotionBelowSevenLife()
        {
            Goblin hurt = new Goblin("Hurt", 1, 1, 6, 15, 2, 2, "test", true);
            Goblin healthy = new Goblin("Healthy", 1, 1, 7, 15, 2, 2, "test", true);
            Goblin poor = new Goblin("Poor", 1, 1, 6, 15, 2, 2, "test", false);

            // Only a rich goblin below 7 life heals, 6 to 11; at exactly 7, or without money, life
            // is unchanged.
            Assert.Equal(2, hurt.CalcDamage());
            healthy.CalcDamage();
            poor.CalcDamage();

            Assert.Equal(11, hurt.Life);
            Assert.Equal(7, healthy.Life);
            Assert.Equal(6, poor.Life);
        }

        [Fact]
        public void Gremlin_DoublesDamageUntilItsChangeBackHour()
        {
            // The hours 24 and -1 lie outside the clock's 0 to 23, so the result does not depend
            // on when the test runs: 3 doubles to 6 at one end and stays 3 at the other.
            Assert.Equal(6, new Gremlin("Night", 1, 1, 5, 5, 3, 3, "test", 24).CalcDamage());
            Assert.Equal(3, new Gremlin("Day", 1, 1, 5, 5, 3, 3, "test", -1).CalcDamage());
        }
    }
}
