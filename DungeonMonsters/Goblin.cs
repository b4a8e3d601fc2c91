/*
 * Defines a goblin monster that adds a rich flag to the shared Monster stats, with a randomized
 * default lackey and a damage roll that can heal a rich, wounded goblin.
 */
namespace DungeonMonsters
{
    using System;
    using DungeonLibrary;

    public class Goblin : Monster
    {
        // Properties
        public bool IsRich { get; set; }

        //constructor()
        public Goblin(string name, int hitChance, int blockChance, int life, int maxLife,
                            int minDamage, int maxDamage, string description, bool isRich)
            : base(name, hitChance, blockChance, life, maxLife, minDamage, maxDamage, description)
        {
            this.IsRich = isRich;
        }

        public Goblin()
        {
            Random random = new Random();
            // One roll from 0 to 2 raises life, max life, hit and block chance together, so a roll
            // of 2 gives 12 life, hit 6 and block 12.
            int randomAmount = random.Next(3);

            this.MaxLife = 10 + randomAmount;
            this.MaxDamage = 8;
            this.Name = "Goblin Lackey";
            this.Life = 10 + randomAmount;
            this.HitChance = 4 + randomAmount;
            this.BlockChance = 10 + randomAmount;
            this.MinDamage = 1;
            this.Description = "Green, Greed, Goblins FTW!";
            // The default goblin is never rich, so the potion only comes from the full
            // constructor.
            this.IsRich = false;
        }

        public override string ToString()
        {
            return base.ToString() + "\nRich is Relative. " + this.IsRich.ToString();
        }

        public override int CalcDamage()
        {
            // calculate base damage
            int damage = base.CalcDamage();

            // if goblin is rich and has less than 7 life, sip a healing potion to recover
            if (IsRich && this.Life < 7)
            {
                // The damage is already rolled, so healing never changes this hit; a rich goblin
                // at 6 life gains 5.
                this.Life += 5;
                Console.WriteLine("The Goblin hits you and takes the opportunity to sip a healing potion!");
            }

            // return damage
            return damage;
        }
    }
}
