/*
 * Player extends the character sheet with gender, race, an equipped weapon and an inventory. Its
 * hit chance and damage come from the equipped weapon, so EquippedWeapon must be set before combat
 * calls CalcHitChance or CalcDamage. CalcDamage rolls within the weapon's range, adds bonus
 * damage, then applies the two-handed and critical increases in that order and prints a notice on
 * a critical hit. ToString picks a flavour paragraph by race for the character sheet.
 */
using System;

namespace DungeonLibrary
{
    /// <summary>
    /// Player class
    /// </summary>
    public class Player : Character
    {
        /// <summary>
        /// initiates player and their info
        /// </summary>
        public Player(string name, int hitChance, int blockChance, int life, int maxLife, Race characterRace, Weapon equippedWeapon, string gender, Inventory characterInventory)
        {
            // MaxLife is assigned before Life because the Life setter caps the value at the
            // current MaxLife; with MaxLife still unset at 0, a starting life of 100 would be
            // stored as 0.
            this.MaxLife = maxLife;
            this.Name = name;
            this.HitChance = hitChance;
            this.BlockChance = blockChance;
            this.Life = life;
            this.CharacterRace = characterRace;
            this.EquippedWeapon = equippedWeapon;
            this.Gender = gender;
            this.CharacterInventory = characterInventory;

        }

        public string Gender { get; set; }
        public Weapon EquippedWeapon { get; set; }
        public Race CharacterRace { get; set; }
        public Inventory CharacterInventory { get; set; }

        /// <summary>
        /// Formats the Player sheet
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            string desc = "";
            // Any Race value without a case here, such as an integer cast to Race outside the
            // declared values, falls through to the default text.
            switch (this.CharacterRace)
            {
                case Race.HumanKnight:
                    desc = "A Human Knight and their weapon have always been one.  Your prowess in battle is unmatched. Your balanced nature has always been without peer, and Now you hold the fate of the land in your hands.";
                    break;

                case Race.ElvenTreasureHunter:
                    desc = "Elven Treasure Hunters have never worried about Honor, and you don't now.  Your keen sense has given you many treasures through the years.  Today, your treasure skills are needed for something greater than yourself, but that doesn't mean you can't profit too...";
                    break;

                case Race.GnomeWizard:
                    desc = "A little magic goes a LONG way for a Gnome Wizard.  Shorter than everyone but a Halfling, Your magic sees you through the toughest of times.  Now, your intellect and wit will show everyone that the Pen is always mightier than the sword.";
                    break;

                case Race.HalflingNinja:
                    desc = "What a sword can't kill, a deadly Halfling Ninja can.  No matter your small size, you have mastered the art of striking swiftly from the shadows and dodging quickly away from those who would harm you.";
                    break;

                case Race.DwarvenFighter:
                    desc = "Stamina and a sharp weapon is everything to a Dwarven Fighter.  No one can take more than you can.  Let monsters try to hit you, it doesn't matter, because at the end of the day, you'll be back in the bar drinking grog.";
                    break;

                case Race.TaxCollector:
                    desc = "The most hated of all races, the Goblin Tax Collector is sneaky and conniving. Although your not fast, you can certainly dish damage out and keep monsters guessing how to get you off their back.";
                    break;

                default:
                    desc = "What were you again?";
                    break;
            }
            return string.Format("=-=-=-=- Name: {0} =-=-=-=\nLife: {1} of {2}\nHit Chance: {3}\tBlock Chance: {4}\nWeapon: {6}\nDescription: {5}\nJob Description: {7}", this.Name, this.Life, this.MaxLife, this.HitChance, this.BlockChance, this.Gender, this.EquippedWeapon, desc);
        }

        /// <summary>
        /// Random damage for weapon
        /// </summary>
        /// <returns></returns>
        public override int CalcDamage()
        {
            Random rand = new Random();
            // Next excludes its upper bound, so MaxDamage + 1 lets the roll land on MaxDamage
            // itself.
            int damage = rand.Next(this.EquippedWeapon.MinDamage, this.EquippedWeapon.MaxDamage + 1);
            damage += this.EquippedWeapon.BonusDamage;

            // critRoll is 0 to 99, so CritChance acts as a percentage: 10 crits on rolls 0 to 9, 0
            // never crits, and 100 or more always does.
            int critRoll = rand.Next(100);

            if (this.EquippedWeapon.IsTwoHanded)
            {
                // Integer division truncates the half: 9 damage becomes 9 + 4 = 13.
                damage += damage / 2;
            }
            if (critRoll < this.EquippedWeapon.CritChance)
            {
                // Doubling happens after the two-handed bonus, so with a 5 to 10 weapon, bonus
                // damage 2 and a roll of 7: 9, then 13 if two-handed, then 26 on a crit.
                damage += damage;
                Console.ForegroundColor = ConsoleColor.Magenta;
                Console.WriteLine("CRITICAL HIT!!!");
                Console.ResetColor();
            }
            return damage;
        }
        /// <summary>
        /// Adds chance to hit
        /// </summary>
        /// <returns></returns>
        public override int CalcHitChance()
        {
            // Combat adds this to its d20 roll and compares the total with the defender's block
            // chance.
            return this.HitChance + this.EquippedWeapon.BonusHitChance;
        }
    }
}
