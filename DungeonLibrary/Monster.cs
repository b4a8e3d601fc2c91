/*
 * Monster extends the shared character sheet with a damage range and a description. The
 * constructor sets MaxDamage before MinDamage because the MinDamage setter clamps against the
 * current MaxDamage. CalcDamage then rolls a value in that range, which the combat code subtracts
 * from the defender's life.
 */
using System;

namespace DungeonLibrary
{
    /// <summary>
    /// Main Character for monsters
    /// </summary>
    public class Monster : Character
    {
        private int _minDamage;

        public Monster()
        {

        }
        /// <summary>
        /// Create a Monster
        /// </summary>
        /// <param name="name"></param>
        /// <param name="maxDamage"></param>
        /// <param name="minDamage"></param>
        /// <param name="hitChance"></param>
        /// <param name="blockChance"></param>
        /// <param name="life"></param>
        /// <param name="maxLife"></param>
        /// <param name="description"></param>
        public Monster(string name, int hitChance, int blockChance, int life, int maxLife, int minDamage, int maxDamage, string description)
        {
            // Must stay first: MinDamage and Life both clamp against maximums, so MaxDamage and
            // MaxLife need their values before the minimum and current values are assigned.
            this.MaxDamage = maxDamage;
            this.MaxLife = maxLife;
            this.Name = name;
            this.HitChance = hitChance;
            this.BlockChance = blockChance;
            this.Life = life;
            this.MinDamage = minDamage;
            this.Description = description;
        }

        public int MaxDamage { get; set; }
        /// <summary>
        /// Description of the monster
        /// </summary>
        public string Description { get; set; }
        public int MinDamage
        {
            get
            {
                return _minDamage;
            }
            set
            {
                // Clamps to MaxDamage, e.g. MinDamage 8 with MaxDamage 5 stores 5, so the range
                // used in CalcDamage does not start above its end.
                if (value > this.MaxDamage)
                {
                    _minDamage = this.MaxDamage;
                }
                else
                {
                    _minDamage = value;
                }
            }
        }

        public override string ToString()
        {
            return string.Format("******** Monster *******\n{0}\nLife: {1} of {2}\nDamage: {3} to {4}\nHit Chance: {5} Block Chance: {6}\nDescription: {7}\n",
                                  this.Name, this.Life, this.MaxLife, this.MinDamage, this.MaxDamage, this.HitChance, this.BlockChance, this.Description);
        }
        /// <summary>
        /// Generate random damage for monsters
        /// </summary>
        /// <returns></returns>
        public override int CalcDamage()
        {
            Random rand = new Random();
            // The upper bound of Next is exclusive, so the +1 includes MaxDamage: a 2 to 5 range
            // yields 2, 3, 4 or 5.
            return rand.Next(this.MinDamage, this.MaxDamage + 1);
        }
    }
}
