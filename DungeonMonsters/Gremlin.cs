/*
 * Defines a gremlin monster whose attacks hit twice as hard in the early hours of the local clock,
 * with a randomized default and a settable hour that ends the doubled period.
 */
namespace DungeonMonsters
{
    using System;
    using DungeonLibrary;

    public class Gremlin : Monster
    {
        private int hourChangeBack;

        public int HourChangeBack { get => this.hourChangeBack; set => this.hourChangeBack = value; }

        public Gremlin()
        {
            Random random = new Random();
            // A roll from 0 to 2 raises life and both chances together, so a roll of 1 gives 9
            // life, block 13 and hit 4.
            int randomAmount = random.Next(3);

            this.MaxLife = 8 + randomAmount;
            this.MaxDamage = 6;
            this.Life = 8 + randomAmount;
            this.MinDamage = 1;
            this.BlockChance = 12 + randomAmount;
            this.HitChance = 3 + randomAmount;
            this.Name = "Ooogly";
            this.Description = "You're oogly and ugly and nasty";
            this.HourChangeBack = 6;
        }


        public Gremlin(string name, int hitChance, int blockChance, int life, int maxLife,
                            int minDamage, int maxDamage, string description, int hourChangeBack)
            : base(name, hitChance, blockChance, life, maxLife, minDamage, maxDamage, description)
        {
            this.HourChangeBack = hourChangeBack;
        }

        public override string ToString()
        {
            return base.ToString() + "\nHour Changes Back: " + this.HourChangeBack.ToString();
        }

        public override int CalcDamage()
        {
            int calcDamage = base.CalcDamage();
            // Hour runs from 0 to 23 on the local clock, so with the default of 6 any attack from
            // 0:00 to 5:59 doubles, and a value of 0 never doubles.
            if (DateTime.Now.Hour < this.HourChangeBack) // midnight until the change-back hour
            {
                calcDamage = calcDamage * 2;
            }

            return calcDamage;
        }
    }
}
