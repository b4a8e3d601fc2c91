/*
 * Defines a vampire monster, the strongest of these defaults, whose attacks heal it by the damage
 * dealt while its drain flag is set.
 */
namespace DungeonMonsters
{
    using System;
    using DungeonLibrary;

    public class Vampire : Monster
    {
        private bool drainsLife;

        public bool DrainsLife { get => this.drainsLife; set => this.drainsLife = value; }

        //constructor
        public Vampire(string name, int hitChance, int blockChance, int life, int maxLife, int minDamage, int maxDamage, string description, bool drainsLife)
            : base(name, hitChance, blockChance, life, maxLife, minDamage, maxDamage, description)
        {
            this.DrainsLife = drainsLife;
        }

        //default constructor
        public Vampire()
        {
            Random random = new Random();

            // Next(5) gives 0 to 4, a wider range than the other monsters, so default life runs
            // from 30 to 34 and max damage from 6 to 10.
            int randomAmount = random.Next(5);

            this.MaxLife = 30 + randomAmount;
            this.MaxDamage = 6 + randomAmount;
            this.Name = "Vampire Master";
            this.Life = 30 + randomAmount;
            this.HitChance = 4 + randomAmount;
            this.BlockChance = 14 + randomAmount;
            this.MinDamage = 2;
            this.Description = "You have found the true master of this Dungeon.";
            // Unlike the other defaults, the flag starts on, so every default vampire heals when
            // it attacks.
            this.DrainsLife = true;
        }

        //override tostring to add new fields
        public override string ToString()
        {
            return base.ToString() + "\nThis sucker drains life! " + drainsLife.ToString();
        }

        public override int CalcDamage()
        {
            int calcDamage = base.CalcDamage();
            // The full rolled damage goes to Life, so a hit of 5 adds 5 to the vampire's Life
            // while still returning 5.
            if (this.DrainsLife)
            {
                // increase life on attack
                this.Life += calcDamage;
                Console.WriteLine("The Vampire latches on to you and sucks away your life like a bad girlfriend.");
            }
            return calcDamage;
        }

    }
}
