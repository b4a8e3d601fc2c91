using System;

namespace DungeonLibrary
{
    /// <summary>
    /// Class to do each turn
    /// </summary>
    public class Combat
    {
        /// <summary>
        /// One round of combat: the player attacks, then the monster if it is still alive
        /// </summary>
        /// <param name="player"></param>
        /// <param name="monster"></param>
        public static void DoBattle(Player player, Monster monster)
        {
            DoAttack(player, monster);
            // The monster strikes back only while its Life stays above zero. Life may already be
            // negative here because it has no lower clamp.
            if (monster.Life > 0)
            {
                DoAttack(monster, player);
            }
        }

        /// <summary>
        /// Do an attack between a player and a monster, or a monster and a player
        /// This finds a specific damage to be done in a combat turn
        /// </summary>
        /// <param name="attacker"></param>
        /// <param name="defender"></param>
        public static void DoAttack(Character attacker, Character defender)
        {
            Random rand = new Random();

            //d20
            int roll = rand.Next(1, 21) + attacker.CalcHitChance();

            //miss:
            if (roll < defender.CalcBlock())
            {
                Console.WriteLine("{0} missed!", attacker.Name);
            }
            else
            {//hit:
                // A miss needs the roll to be strictly below the block, so a tie hits. For
                // example, a roll of 8 plus hit chance 5 is 13, which hits against a block of 13.
                int dmg = attacker.CalcDamage(); //get damage

                defender.Life -= dmg; //lower defender's life by the damage.

                Console.ForegroundColor = ConsoleColor.Red; //making the text red to identify the damage

                //Format the damage text
                Console.WriteLine("{0} hit {1} for {2} damage!", attacker.Name, defender.Name, dmg);
                // Restores the default color so later console output is not red.
                Console.ResetColor(); //reset text color
            }
        }
    }
}
