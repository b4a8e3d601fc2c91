/*
 * Defines a rabbit monster that overrides block rather than damage, with a weak randomized default
 * and a fluffy flag that raises its block chance by half.
 */
namespace DungeonMonsters
{
    using DungeonLibrary;
    using System;
    public class Rabbit : Monster
    {
        // if isFluffy is true blockChance * 1.5 
        private bool isFluffy;
        public bool IsFluffy { get => isFluffy; set => isFluffy = value; }


        public Rabbit(string name, int hitChance, int blockChance, int life, int maxLife, int minDamage, int maxDamage, string description, bool isFluffy) 
         : base(name, hitChance, blockChance, life, maxLife, minDamage, maxDamage, description)
        {
            this.IsFluffy = isFluffy;
        }



        public Rabbit()
        {
            Random random = new Random();
            // The roll from 0 to 2 scales life, max damage and hit chance, but block stays fixed
            // at 14.
            int randomAmount = random.Next(3);

            this.MaxLife = 3 + randomAmount;
            this.MaxDamage = 3 + randomAmount;
            this.Name = "Baby Rabbit";
            this.Life = 3 + randomAmount;
            this.HitChance = 1 + randomAmount;
            this.BlockChance = 14;
            this.MinDamage = 1;
            this.Description = "It's just a cute little bunny, why would you hurt it?";
            this.IsFluffy = false;
        }

        public override string ToString()
        {
            return base.ToString() + "\nIs it Fluffy? " + this.IsFluffy.ToString();
        }

        public override int CalcBlock()
        {
            int blockChance = this.BlockChance;
            if(this.IsFluffy)
            {
                // Integer division drops the remainder, so 14 becomes 21 and 15 becomes 22; the
                // default rabbit is not fluffy and keeps 14.
                blockChance = blockChance + (blockChance / 2);
            }
            return blockChance;
        }
    }
}
