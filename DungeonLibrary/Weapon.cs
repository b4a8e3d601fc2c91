/*
 * Weapon holds the stats a player's attacks draw on: a damage range, bonus damage, bonus hit
 * chance, a critical percentage and a two-handed flag. The constructor assigns MaxDamage first so
 * the MinDamage setter can clamp against it. Race, the enum used to choose a player's description
 * text, is also declared here.
 */
namespace DungeonLibrary
{
    /// <summary>
    /// Class to initiate a weapon
    /// </summary>
    /// 
    public class Weapon
    {
        private int _minDamage;

        public Weapon()
        {

        }
        /// <summary>
        /// Initialization statistics for a weapon 
        /// </summary>
        /// <param name="name"></param>
        /// <param name="maxDamage"></param>
        /// <param name="minDamage"></param>
        /// <param name="critChance"></param>
        /// <param name="bonusHitChance"></param>
        /// <param name="bonusDamage"></param>
        public Weapon(string name, int maxDamage, int minDamage, int critChance, int bonusHitChance, int bonusDamage, bool isTwoHanded)
        {
            // Order matters: if MinDamage were assigned first, it would be clamped against a
            // MaxDamage still at 0 and stored as 0.
            this.MaxDamage = maxDamage;
            this.MinDamage = minDamage;
            this.Name = name;
            this.IsTwoHanded = isTwoHanded;
            this.CritChance = critChance;
            this.BonusHitChance = bonusHitChance;
            this.BonusDamage = bonusDamage;
        }

        private int _maxDamage;
        public int MaxDamage
        {
            get
            {
                return _maxDamage;
            }
            set
            {
                _maxDamage = value;
            }
        }

        public string Name { get; set; }
        public int CritChance { get; set; }
        public int BonusHitChance { get; set; }
        public int BonusDamage { get; set; }
        public bool IsTwoHanded { get; set; }

        public int MinDamage
        {
            get
            {
                return _minDamage;
            }
            set
            {
                // Clamps against MaxDamage as it stands at assignment, e.g. min 12 with max 10
                // stores 10, which keeps the player's damage roll from starting above its end.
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
        /// <summary>
        /// Format the weapons sheet
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return string.Format("<=========[==o {0} o==]=========> \n{1} to {2} Damage\nBonus Hit: {3}\tBonus Crit: {4}\nBonus Damage: {5}\tIs it TwoHanded? {6}",
                this.Name, this.MinDamage, this.MaxDamage, this.BonusHitChance, this.CritChance, this.BonusDamage, this.IsTwoHanded);
        }
    }

    /// <summary>
    /// Values start at 0 in declared order; Player.ToString maps each one to its description text.
    /// </summary>
    public enum Race
    {
        HumanKnight,
        ElvenTreasureHunter,
        DwarvenFighter,
        HalflingNinja,
        GnomeWizard,
        TaxCollector
    }
}
