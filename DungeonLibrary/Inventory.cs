/*
 * Tracks the player's item counts and quest flags, starting every new inventory with nothing but
 * 100 money; ToString turns the current values into a multi-line sheet, adding a message for the
 * boss's key or the magic water only when that flag is set.
 */
namespace DungeonLibrary
{
    /// <summary>
    /// Inventory for the player
    /// </summary>
    public class Inventory
    {
        /// <summary>
        /// Initialize players with base inventory
        /// </summary>
        public Inventory()
        {
            Bottle = 0;
            MagicWater = false;
            HealingPtn = 0;
            BossKey = false;
            Ore = 0;
            Money = 100;
        }

        public int Bottle { get; set; }
        public bool BossKey { get; set; }
        public int Ore { get; set; }
        public int Money { get; set; }
        public bool MagicWater { get; set; }
        public int HealingPtn { get; set; }

        public override string ToString()
        {   //person's inventory
            // A single space is the text used when the flag is false, so the sheet still gets a
            // line for each flag.
            string boss = " ";
            if (BossKey)
                boss = "You have the BOSS'S KEY!!!!  Now find his room!";

            string waterBottle = " ";
            if (MagicWater)
                waterBottle = "You have magical water, it is sure to quench ANY magical fire, no matter how hot!";

            return string.Format("=-=-=-=- Inventory: =-=-=-=\nBottles: {0} \tHealth Potions: {1}\nOre: {2} \tMoney: {3}\n{4}\n{5}", Bottle, HealingPtn, Ore, Money, waterBottle, boss);
        }
    }
}
