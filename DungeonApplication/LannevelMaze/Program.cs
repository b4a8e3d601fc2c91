/*
 * Runs a console text adventure: Main creates the character, then alternates between a town menu
 * loop and a dungeon encounter loop until the character dies, quits or settles the boss encounter,
 * and finally prints one ending chosen from a set of flags. The player (pc), the inventory (gear)
 * and the upgradable weapon (pcWpn) are locals of Main that every stage shares, and the ending
 * flags are reset at each dungeon entry. GetRoom turns a room index from 0 to 11 into its
 * description, and SearchRoom uses that same index to run the room's search event. GetMonster
 * draws a weighted random opponent for each encounter, and the fights themselves are handed to
 * Combat.
 */
using System;
using System.Linq;
using DungeonLibrary;
using DungeonMonsters;

namespace DungeonApplication
{
    /// <summary>
    /// Holds the entry point and three static helpers but no fields, so all game state lives in
    /// Main's locals and reaches SearchRoom only as arguments.
    /// </summary>
    class Program
    {
        /// <summary>
        /// An outer while(true) wraps one town visit (a do-while that runs until exiting is set)
        /// followed by one dungeon trip (another do-while on exiting). The outer loop repeats only
        /// when the trip ended at the exit room with backToTown set; every other way out of the
        /// dungeon breaks to the ending screens.
        /// </summary>
        static void Main(string[] args)
        {
            //setting up the console window
            Console.Title = "o==[}============>Lannevel Maze!<============{]==o";
            // Colors are set before Clear so the cleared screen fills with the new background; the
            // same set-then-Clear pattern marks each scene change below.
            Console.ForegroundColor = ConsoleColor.White;
            Console.BackgroundColor = ConsoleColor.DarkBlue;
            Console.Clear();

            //quick instructions in case someone finds instructions useful

            Console.WriteLine("Welcome to the Lannevel Maze!");
            Console.WriteLine("Do you need to know how to play?  Press Y or N and then enter.");
            // Input is upper-cased once so every comparison can use upper-case literals. The
            // single | evaluates both string tests, which gives the same result as || here; Y or
            // YES shows the help, anything else skips it.
            string i = Console.ReadLine().ToUpper();
            if (i == "Y" | i == "YES")
            {
                Console.WriteLine("	You will have an avatar in a hypothetical world that will take actions in that world. When you are given a choice, you can input anything you like.  If it is an option in the game, (such as the above choice of Y), then special events will occur.  Generally, the game will prompt you for the options you can select, such as the question above.  However, there are several Easter Eggs in the game, along with ways to find them. " +
                    "\n	  While going through the game, you will be given the option to sleep. Sleeping, healing potions, & divine intervention will recover life points.  Once your life points reach 0, your avatar will die.  " +
                    "\n	There are places where you can increase your character's strength.  Two of those places are the temple and the smithy.  Before you upgrade, you look at your character's status; you can look at your character's stats in town and during battle.  You can also look at an opponent's status during battle.  " +
                    "\n	One thing you should buy is a bottle.  Bottles hold healing potions and other liquids that are important to your quest.  Don't be afraid to keep exploring; there is an exit to the ever-changing dungeon, if you can only find it.  From the exit, you can return to town to shop or heal.  " +
                    "\n	There is an end to the game.  All you have to do is pay attention and use your wits to find it.");
                // ReadKey keeps the help text on screen until a key is pressed, then Clear removes
                // it before character creation starts.
                Console.ReadKey();
                Console.Clear();
            }

            // One starting weapon per race choice. The constructor arguments are positional and
            // interpreted by Weapon; exactly one of these six is assigned to pcWpn in the
            // selection loop below.
            Weapon humanWpn = new Weapon("Long Sword", 8, 1, 10, 0, 2, false);
            Weapon elfWpn = new Weapon("Dagger", 6, 1, 20,4, 0, false);
            Weapon dwarfWpn = new Weapon("Axe", 12, 1, 0, 0, 0, true);
            Weapon halflingWpn = new Weapon("Ninja-To", 8, 1, 10, 1, 1, true);
            Weapon gnomeWpn = new Weapon("Wand", 10, 1, 15, 0, 1, false);
            Weapon goblinWpn = new Weapon("W2", 10, 1, 0, 0, 2, true);

            // pcWpn is the reference the smithy and Spike's jewel upgrade later. Every valid race
            // choice replaces this default instance with that race's weapon, and the selection
            // loop cannot be left without a valid choice, so no upgrade is ever written to this
            // first instance.
            Weapon pcWpn = new Weapon();

            //creating items
            Inventory gear = new Inventory();

            // The name, race, weapon and the "Male" string are placeholders: the name is read
            // next, the race and weapon are replaced in the selection loop, and Gender is
            // overwritten by the appearance answer. The race bonuses below are added on top of
            // whatever HitChance, BlockChance, MaxLife and Life this constructor sets. gear is
            // also kept as a local, and the rest of Main changes money, ore, bottles and potions
            // through that local.
            Player pc = new Player("UM?", 1, 10, 15, 15, Race.TaxCollector, elfWpn, "Male", gear);

            //Create our character
            Console.WriteLine("What is your Character's name? ");
            pc.Name = Console.ReadLine();

            // Repeats until a listed number is entered. Each valid case ends its switch with break
            // and the break after the switch leaves the loop, while the default case uses continue
            // to skip that break and prompt again. Because input is upper-cased, only the digits 1
            // to 6 match.
            while (true)
            {
                Console.WriteLine("Select a Number: What job do you want?\n1) Human Knight" + "\n2) Elven Treasure Hunter" + "\n3) Dwarven Fighter" + "\n4) Halfling Ninja" + "\n5) Gnome Wizard" + "\n6) Goblin Tax Collector" + "\n");

                i = Console.ReadLine().ToUpper();

                switch (i)
                {
                    case "1":
                        // Each race adds to HitChance, BlockChance and MaxLife, and raises Life by
                        // the same amount as MaxLife so the gap between current and maximum life
                        // is unchanged. The three additions always total 15: human 5+5+5, elf
                        // 5+10+0, dwarf 3+3+9, halfling 6+6+3, gnome 10+5+0, goblin 9+3+3.
                        pc.CharacterRace = Race.HumanKnight;
                        //Defense bonus for human
                        pc.HitChance += 5;
                        pc.BlockChance += 5;
                        pc.MaxLife += 5;
                        pc.Life += 5;

                        pcWpn = humanWpn;
                        // Both pcWpn and EquippedWeapon are set from the same race weapon
                        // variable; every later weapon upgrade is written through pcWpn.
                        pc.EquippedWeapon = pcWpn;

                        break;
                    case "2":
                        pc.CharacterRace = Race.ElvenTreasureHunter;
                        //Defense bonus for elf
                        pc.HitChance += 5;
                        pc.BlockChance += 10;
                        // The zero additions keep the same four-step pattern as the other races
                        // and leave MaxLife and Life unchanged.
                        pc.MaxLife += 0;
                        pc.Life += 0;

                        pcWpn = elfWpn;
                        pc.EquippedWeapon = pcWpn;
                        break;
                    case "3":
                        pc.CharacterRace = Race.DwarvenFighter;
                        //Hit chance bonus for dwarf
                        pc.HitChance += 3;
                        pc.BlockChance += 3;
                        pc.MaxLife += 9;
                        pc.Life += 9;

                        pcWpn = dwarfWpn;
                        pc.EquippedWeapon = pcWpn;

                        break;
                    case "4":
                        pc.CharacterRace = Race.HalflingNinja;
                        pc.HitChance += 6;
                        pc.BlockChance += 6;
                        pc.MaxLife += 3;
                        pc.Life += 3;
                        pcWpn = halflingWpn;
                        pc.EquippedWeapon = pcWpn;

                        break;
                    case "5":
                        pc.CharacterRace = Race.GnomeWizard;
                        //Attack bonus for gnome
                        pc.HitChance += 10;
                        pc.BlockChance += 5;
                        pc.MaxLife += 0;
                        pc.Life += 0;

                        pcWpn = gnomeWpn;
                        pc.EquippedWeapon = pcWpn;

                        break;
                    case "6":
                        // The goblin race matters at the boss: it is the only race for which JOIN
                        // ends the game alive in the joined ending instead of offering the
                        // poisoned drink.
                        pc.CharacterRace = Race.TaxCollector;
                        //Attack bonus for goblin
                        pc.HitChance += 9;
                        pc.BlockChance += 3;
                        pc.MaxLife += 3;
                        pc.Life += 3;
                        pcWpn = goblinWpn;
                        pc.EquippedWeapon = pcWpn;
                        break;
                    default:
                        Console.WriteLine("Your entry was invalid, please select a number");
                        // continue applies to the enclosing while loop, not to the switch, so the
                        // break after the switch is skipped and the job menu is printed again.
                        continue;
                }
                break;
            }



            Console.WriteLine("Describe how your character looks. ");
            // Whatever the player types is stored in Gender, replacing the placeholder given to
            // the constructor; it is not checked or parsed.
            pc.Gender = Console.ReadLine();

            Console.ForegroundColor = ConsoleColor.White;
            Console.BackgroundColor = ConsoleColor.DarkGreen;
            Console.Clear();
            // The story screen stays up until the ReadKey below; the next screen then switches to
            // the town colors.
            Console.WriteLine("	In the small Kingdom of Eternia, the forest and land teamed with natural riches and bounty.  The King was well loved due to his benevolence.  His trusted advisor was a wizard named Garrison.  " +
                    "\n	Although the King was a good and dutiful man, he began to slack in his duties to his people. Garrison began to run the Kingdom.  Garrison hired a Goblin Tax Collectors who gouged the people for as much money as they could get. " +
                    "\n	One day, the princess was in a nearby tavern in disguise, and she saw how the people suffered.  When she got back to the castle, she told The king how the people toiled and labored keeping nothing.  " +
                    "\n	The king was outraged and made arrangements to hang Garrison for his treachery. Garrison gathered up the Kingdom's taxes and hid them.  " +
                    "\n	However, before he could escape, Garrison was caught and imprisoned. The night before he was to be hanged, some of the tax collectors came together and freed him from the prison.  " +
                    "\n	As they traversed through the castle,  they captured the princess.  Using the princess as a shield, Garrison retreated to a dungeon where he hid his ill-gotten treasure. He took the princess with him as the crown jewel.  " +
                    "\n	Desperate, the King called upon the champions of the kingdom, offering rewards and riches up to and including the hand of his daughter.  " + "\n\n o==]=========>For reasons of your own, you responded to his replies...");
            Console.ReadKey();

            Console.ForegroundColor = ConsoleColor.White;
            Console.BackgroundColor = ConsoleColor.DarkGray;
            Console.Clear();
            // This town text is printed only once. On later returns from the dungeon the outer
            // loop goes straight to the ReadKey at its top.
            Console.WriteLine("	You begin your journey in the City of Eternia.  The smells of refuse assault your nose as there are no sewers here.  The main streets are made of Cobblestone, but the street you are on right now is dirt alone. Flies buzz around horse droppings nearby.  As you pinch your nose, you quicken your steps to move you away from this area of town. " +
                "\n	Relaxing when your stride takes you to breathable air, you note the nervousness of the people here.  Having visited before, the unpleasant feeling is somewhat uncanny.  You stop and think about what you want to do.");

            //Variables below used to know when things in game are over
            bool victory = false;
            // These outcome flags are read by the ending screens after the outer loop. They are
            // declared outside it so the values from the final dungeon trip survive it, and they
            // are cleared again at each dungeon entry.
            bool joinedGarrison = false;
            bool killedGarrison = false;
            bool leftWithPrincess = false;
            // Each pass is one town visit followed by one dungeon trip. The loop is left only
            // through the break after the dungeon loop, which is taken when the trip did not end
            // with a return to town.
            while (true)
            {
                //Town stuff
                bool exiting = false;

                // On the first pass this keeps the opening town text on screen; on later passes it
                // keeps the message printed when leaving through the dungeon exit.
                Console.ReadKey();
                Console.ForegroundColor = ConsoleColor.White;
                Console.BackgroundColor = ConsoleColor.DarkGray;
                Console.Clear();
                // Declared inside the outer loop, so the worship bonus and the coupon reward reset
                // on every return to town: each can be claimed once per town visit, not once per
                // game.
                bool hasWorshipped = false;
                bool gotCoupons = false;
                do
                {
                //Here's town choices.

                
                Console.WriteLine("\nPlease choose an action in town: \n1) Look around Town\n2) Go to the Inn\n3) Go Shopping\n4) Character Info\n5) Go to the Dungeon\nEnter your choice: ");
                // Input is upper-cased once and matched against numbers and word aliases, so
                // "inn", "Inn" and "2" all pick the inn.
                i = Console.ReadLine().ToUpper();
                
                // Every branch falls through to the ReadKey and Clear after the switch, so each
                // action's text stays visible until a key press. Unlisted input goes to the
                // default message and the menu repeats.
                switch (i)
                    {
                        case "2":
                    case "INN":
                case "HEAL":
                            Console.WriteLine("	You go to a brick inn with a slate roof named \"The Purple Pig\".  A one stage tavern is on the first floor with rooms on the second floor.  " +
                                "\n	The innkeeper is a smart looking slender blonde with a petite nose and titilating thighs.  She wears a purple slip under a black dress made only of lace.  Her rotund husband stands near a window to the kitchen chopping vegetables. " +
                                "\n	\"Would you like a room, hun?\" she asks, while putting her right hand on her hip.  \"It's 10 gold.\" Y or N");
                            i = Console.ReadLine().ToUpper();

                            if (i == "Y" | i == "YES")
                            {
                                // With at least 10 gold a yes costs 10 and adds a flat 100 to Life
                                // rather than setting Life to MaxLife. With less than 10 gold a
                                // yes prints nothing and charges nothing.
                                if (gear.Money >= 10)
                                {
                                    Console.WriteLine("The Innkeeper smiles beautifully at you and your gold disappears into a beltpouch swaying seductively on one of her hips.  \"Stay up for awhile and enjoy supper and some company.  Breakfast is also on the house.\"");

                                    gear.Money -= 10;
                                    pc.Life += 100;
                                    Console.WriteLine("\n\nYou awake the following morning refreshed.  You've been fully healed!");
                                }
                            }
                            else
                            {
                                Console.WriteLine("You decide not to stay.  You leave the inn, keeping your money.");
                            }
                            break;
                        case "5":
                    case "DUNGEON":
                case "GO":
                            // Only sets the flag; the do-while ends after the ReadKey and Clear
                            // below, and control moves on to the dungeon entrance.
                            exiting = true;
                            break;
                        case "4":
                        case "C":
                case "CHARACTER":
                case "STATUS":
                            Console.Clear();
                            Console.WriteLine("Character info:");
                            // WriteLine(object) prints each object's ToString text; the same pc
                            // and gear pair is printed from the market and during combat.
                            Console.WriteLine(pc);
                            Console.WriteLine(gear);
                            Console.WriteLine();
                            break;
                        case "3":
                    case "SHOPPING":
                            // The marketplace loop runs until option 5 or EXIT sets outside. Each
                            // pass clears the screen and redraws the market menu, so every
                            // sub-shop returns here before the player is back in town.
                            bool outside = false;
                        do
                        {
                            Console.Clear();
                            Console.WriteLine("	You enter the marketplace.  There are tons of shops.  Most notably for you, there is a Smithy and a Glassblower selling bottles.  Perhaps you should go get some coupons from Dorian's wife...");
                            Console.WriteLine(
                                "\nWhat would you like to do?  " +

                                "\n1) Go to the Smithy. " +
                                "\n2) Go to the Glass Blower to get bottles. " +
                                "\n3) Go to the Temple to get healing items or be blessed. " +
                                "\n4) Look at my Character " +
                                "\n5) Exit the marketplace."

                                );


                            // The choice is read and upper-cased inline rather than stored in i,
                            // so i keeps its earlier value through this switch.
                            switch (Console.ReadLine().ToUpper())
                            {
                                case "1":
                                case "SMITH":
                                case "SMITHY":
                                case "ORE":
                                    Console.WriteLine("	You shoulder your way through the crowd until you get to the smithy.  A boy no older than 10 stands outside hawking the wares.  If your tall, you have to duck through the small entrance.\n" +
                                        "\n	Inside a stout, aged dwarven woman pounds out a weapon.  \"If you want me to work, I need ore.  Do you have Ore?");
                                    // Each pass sells one upgrade for one ore or leaves. Ore is
                                    // only subtracted after the Ore >= 1 check, so it never falls
                                    // below zero here and the gear.Ore >= 0 condition always
                                    // holds; the loop actually ends through outofHere, set on EXIT
                                    // or when a pass finds no ore.
                                    bool outofHere = false;
                                    do
                                    {
                                        if (gear.Ore >= 1)
                                        {
                                            Console.WriteLine("You show her that you have ore.  \"Well, I can work with that, and its more than enough to pay for my fee too.  What would you like to enhance?\"");
                                            Console.WriteLine("\n1) Enhance my armor.  " +

                                                "\n2) Enhance my weapon damage.  " +
                                                "\n3) Enhance my hit chance.  " +
                                                "\n4) Enhance my critical chance.  " +
                                                "\n5) I'd like to sell it for 50 gold.  " +
                                                "\n6) I don't want anything.");

                                            // Input that matches no case leaves the switch without
                                            // spending ore, and the menu comes back after the key
                                            // press.
                                            switch (Console.ReadLine().ToUpper())
                                            {
                                                case "1":
                                                case "ARMOR":
                                                    Console.WriteLine("\n\"Well, strip down, then, I can't forge it while your in it,\" she says.  After you take off your armor, she adds the ore to the plates or rings in your armor.");
                                                    gear.Ore -= 1;
                                                    // Costs per ore: armor adds 1 to the player's
                                                    // BlockChance, damage and hit chance add 1 to the
                                                    // weapon's bonuses, and critical chance adds 5 to
                                                    // the weapon's CritChance.
                                                    pc.BlockChance += 1;
                                                    break;

                                                case "2":
                                                case "DAMAGE":
                                                    Console.WriteLine("\n\"Hmm... this looks like it could be a little sharper...\"  She takes your weapon and sharpens it, embedding the ore inside of it.");
                                                    gear.Ore -= 1;
                                                    // Weapon upgrades go through pcWpn, the race weapon
                                                    // picked at character creation.
                                                    pcWpn.BonusDamage += 1;
                                                    break;

                                                case "3":
                                                case "HIT CHANCE":
                                                    Console.WriteLine("\n\"Hmm... this looks like it could be a little quicker...\"  She takes your weapon and lightens it, embedding the ore inside of it.");
                                                    gear.Ore -= 1;
                                                    pcWpn.BonusHitChance += 1;
                                                    break;

                                                case "4":
                                                case "CRIT CHANCE":
                                                case "CRITICAL CHANCE":
                                                    Console.WriteLine("\n\"Hmm... this looks like it could be a little more deadly...\"  She takes your weapon and streamlines it, embedding the ore inside of it.");
                                                    gear.Ore -= 1;
                                                    pcWpn.CritChance += 5;
                                                    break;

                                                case "5":
                                                case "SELL":
                                                    Console.WriteLine("The dwarf asks, \"Are you sure you want to sell it for 50 gold?\"");
                                                    i = Console.ReadLine().ToUpper();
                                                    // Selling asks for confirmation. Only Y or YES
                                                    // trades one ore for 50 gold; any other answer keeps
                                                    // the ore and returns to the smithy menu.
                                                    if (i == "Y" || i == "YES")
                                                    {
                                                        gear.Ore -= 1;
                                                        gear.Money += 50;
                                                        Console.WriteLine("You sell the ore for 50 gold.");
                                                    }
                                                    break;

                                                case "6":
                                                case "EXIT":
                                                    Console.WriteLine("You leave the smithy.");
                                                    outofHere = true;
                                                    break;
                                            }
                                        }
                                        else
                                        {

                                            Console.WriteLine("\nThe dwarven blacksmith grunts. \"It doesn't look like you have any more Ore... I don't need wallflowers in my shop. See you when you have ore.\"");
                                            outofHere = true;
                                        }

                                        // This wait runs on every pass, including the one that
                                        // leaves, so the last message can be read before the
                                        // screen clears.
                                        Console.ReadKey();
                                        Console.Clear();
                                    } while (!outofHere && gear.Ore >= 0);
                                    break;
                                case "2":
                                case "BOTTLE":
                                case "GLASS BLOWER":
                                    Console.WriteLine("	You watch as an elf with a pointed goatee blows on a tube affixed with a ball of molten glass on the end.  The glass blows bubbles out and he twists the pole in a hot fire.");
                                    Console.WriteLine("	Nearby, his brother peddles the bottles that they have made.  He fixes you with a stare. \"You look like you would want a bottle!  You can't go wrong here, you need bottles to carry potions and potions make the world a safer place.  25 gold a bottle!  You can't find a better deal!  Do you want one?\"  y or n");
                                    i = Console.ReadLine().ToUpper();

                                    // Both the yes answer and at least 25 gold are required, and
                                    // one bottle is sold per visit to the stall; every other case
                                    // gets the refusal line. Example: with 40 gold a yes leaves 15
                                    // gold and one more bottle.
                                    if ((i == "Y" || i == "YES") && gear.Money >= 25)
                                    {
                                        gear.Money -= 25;
                                        gear.Bottle += 1;
                                        Console.WriteLine("The elf points at you. \"YOU have a deal!\"");
                                    }
                                    else
                                    {
                                        Console.WriteLine("Hey, it's your funeral.  Move along, I don't like seeing dead people.");
                                    }
                                    break;
                                case "3":
                                case "TEMPLE":
                                case "POTIONS":
                                case "BLESS":
                                    //Temple stuff
                                    bool exitTemple = false;
                                    Console.WriteLine("	You meander through the marketplace up to the stone steps to the temple.  You climb the long staircase to the gilded double doors.  With a great shove, you open one door.");
                                    // The temple loop runs until option 3 or EXIT. Unknown input
                                    // prints nothing, waits for a key and shows the acolyte's menu
                                    // again.
                                    do
                                    {
                                        Console.WriteLine("Just inside an alcolyte with a shaved head in a white robe greets you. \"What can I do for you?\" She says.");
                                        Console.WriteLine("\n1) I need to be blessed!!!  " +

                                            "\n2) I need a potion of healing, please!!! " +
                                            "\n3) Exit the Temple");

                                        switch (Console.ReadLine().ToUpper())
                                        {

                                            case "1":
                                            case "BLESS":
                                                Console.WriteLine("The acolyte bows her head.  \"Blessings require an offering.  Did you bring an offering of 50 gold?\"");
                                                // Gold is checked before any answer is read: with
                                                // less than 50 gold the refusal prints without
                                                // waiting for a reply, and with enough gold any
                                                // answer other than Y or YES leaves money and life
                                                // unchanged.
                                                if (gear.Money >= 50)
                                                {
                                                    i = Console.ReadLine().ToUpper();
                                                    if (i == "Y" || i == "YES")
                                                    {
                                                        Console.WriteLine("	The acolyte runs off and grabs the high priest.  The priest comes to you and after accepting the money, blesses you.  You feel power run through your body.  Your Maximum Life has gone up!");
                                                        // A blessing raises MaxLife and Life by 3 together,
                                                        // for 50 gold.
                                                        pc.MaxLife += 3;
                                                        pc.Life += 3;
                                                        gear.Money -= 50;
                                                    }
                                                }
                                                else
                                                {
                                                    Console.WriteLine("The acolyte shakes her head sadly.  \"Without an offering, there is nothing I can do for you.\"");
                                                }

                                                break;
                                            case "2":
                                            case "POTION":
                                                Console.WriteLine("The acolyte smiles.  \"Ah yes, healing for later.  This can always be arranged; for 50 gold, IF you have a bottle.  Do you want a healing potion?\" Y or N");
                                                // A potion needs both an empty bottle and 50 gold;
                                                // the purchase turns one bottle into one healing
                                                // potion, which the heal action in combat later
                                                // turns back into a bottle.
                                                if (gear.Bottle >= 1 && gear.Money >= 50)
                                                {
                                                    i = Console.ReadLine().ToUpper();
                                                    if (i == "Y" || i == "YES")
                                                    {
                                                        Console.WriteLine("The acolyte takes your money and then dips your bottle into a holy fountain bathed in light.  She smiles as she corks the bottle and hands it back to you.");
                                                        gear.HealingPtn += 1;
                                                        gear.Bottle -= 1;
                                                        gear.Money -= 50;
                                                    }
                                                }
                                                else
                                                {
                                                    Console.WriteLine("The acolyte's head bows.  \"I'm sorry, there is nothing I can do for you at this time.  Get a bottle and some money for the temple's expenses...\"");
                                                }
                                                break;
                                            case "3":
                                            case "EXIT":
                                                Console.WriteLine("You exit the temple.");
                                                exitTemple = true;
                                                break;
                                            // WORSHIP is not on the menu. It grants 2 MaxLife and
                                            // 2 Life once per town visit, guarded by
                                            // hasWorshipped, which resets when the outer loop
                                            // starts the next town visit.
                                            case "WORSHIP":
                                                if (!hasWorshipped)
                                                {

                                                    Console.WriteLine("You worship at the temple.  This is also an offering, and your deity smiles favorably upon you.  You feel power rush through your body.  Your Max Life has gone up!");
                                                    pc.MaxLife += 2;
                                                    pc.Life += 2;
                                                    hasWorshipped = true;
                                                }
                                                else
                                                {
                                                    Console.WriteLine("The power from your prior worship is still with you.  Your deity still favors you.  Perhaps you should provide a more tangible offering to the priests.");
                                                }
                                                break;
                                        }
                                        Console.ReadKey();
                                        Console.Clear();
                                    } while (!exitTemple);
                                    break;
                                case "4":
                            case "C":
                        case "CHARACTER":
                        case "STATUS":
                                Console.Clear();
                                Console.WriteLine("Character info:");
                                Console.WriteLine(pc);
                                Console.WriteLine(gear);
                                Console.WriteLine();
                                break;
                                case "5":
                            case "EXIT":
                                    outside = true;
                                    break;
                            }

                            // Waits after every market action, exiting included, before the loop
                            // clears the screen and either redraws the market or returns to the
                            // town menu.
                            Console.ReadKey();
                            Console.Clear();
                        } while (!outside);
                        break;
                // A hidden town command not listed in the menu. Its first use per town visit adds
                // 10 gold and 1 ore, and gotCoupons blocks repeats until the next visit resets it.
                // The only other place ore is added is the rubble room in SearchRoom.
                case "DORIAN'S WIFE":
                    if (gotCoupons)
                    {
                        Console.WriteLine("Hey!!! Find your own coupons!!!");

                    }
                    else
                    {
                        Console.WriteLine("COUPONS ARE THE BEST!!!! Have a gold and some ore!!!");
                        gear.Money += 10;
                        gear.Ore += 1;
                        gotCoupons = true;
                    }
                    break;
                //Town Description
                case "1":
                case "LOOK":
                    Console.WriteLine("	You look around Town.  Most of the buildings have slate roofs.  Some of them have thatch.  The town is like a hive of bees, worrying about food and angry about a recent disturbance. You see taverns deadened by the time of day, and people wandering about their business.  If you need rest and healing, an inn would be the best place to go. There is a marketplace near the town square, just outside the temple grounds.  Provisions can surely be found there.");

                    break;
                default:
                    Console.WriteLine("You run all over town doing that.  When your finished, your right back where you started... with these choices.");
                    break;
            }
            // Shared pause for every town action; the loop condition then checks exiting.
            Console.ReadKey();
            Console.Clear();

                } while (!exiting);


                Console.BackgroundColor = ConsoleColor.Black;
                Console.Clear();
                // Outcome flags are cleared at every dungeon entry, so only the trip that ends the
                // game decides the ending.
                victory = false;
                joinedGarrison = false;
                killedGarrison = false;
                leftWithPrincess = false;
                // Set only when the player leaves through the exit room; it decides whether the
                // outer loop returns to town after this trip.
                bool backToTown = false;

                Console.WriteLine("	You approach the Dungeon.  It's maw yawns wide and stalactites look like sharp fangs ready to chomp your bones and pierce your flesh. Courageously, or perhaps foolishly, you enter the dungeon to search for the lost treasure and the princess... " +
                    "\n	You wander through the endless halls.  Somehow, the halls and very walls shift behind you, only allowing you to move forward. You turn and try to leave, but somehow, someway, the way you just came is blocked by an impassive wall.  The only way is forward. " +
                    "\n	After awhile, you come to your first room. \n");
                Console.ReadKey();
                Console.Clear();
                // The entrance screen uses a black background; ResetColor returns to the console's
                // default colors for the encounter screens.
                Console.ResetColor();


                //Loop with quit conditions 
                exiting = false;

                //Random Room
                Random rndm = new Random();
                // Next(12) yields 0 through 11, matching the twelve room descriptions. This first
                // roll only feeds the boss-door check on the first pass of the encounter loop; the
                // room actually shown is rolled again further down.
                int roomNbr = rndm.Next(12);
                string encounterMsg = GetRoom(roomNbr);

                //Combat loop
                do
                {
                    //Start monster generation
                    Monster monster1 = GetMonster();

                    //Loop ends battle... if effects of combat (such as fleeing), skip next section
                    bool exit = false;


                    // roomNbr still holds the room of the previous encounter here (the entrance
                    // roll on the first pass), so the boss door is offered on the pass after an
                    // encounter in room 11, before the next room is rolled, and only once the
                    // chest has given the boss key.
                    if (roomNbr == 11 && gear.BossKey)
                    {

                        // The while(true) exists so that answering No to both questions asks about
                        // the door again: the continue after a No to wandering repeats the prompt,
                        // while any other answer, and the end of the boss conversation, leave
                        // through a break.
                        while (true)
                        {
                            Console.WriteLine("You have found the boss's room.  Do you wish to open the door? Y or N");
                            i = Console.ReadLine().ToUpper();
                            if (i == "Y" || i == "YES")
                            {
                                Console.WriteLine("	The heavy door is well oiled and swings open easily to reveal a plush chamber filled with the riches from the town's people's taxes." +
                                   "Inside, chained on a canopied bed lies the princess.  Her beautiful face is streaked with running makeup.  She looks up and sees you.  Hope gleams in her eyes. " + "\n\n" +
                                   "	Garrison sits on an plush velvet chair, his green legs propped on a human slave's back.  Two brunettes in bikinis comb his stringy black goblin hair.  Garrison's yellowed eyes fix on you, watching like an old keen owl.  \"Well, what have we here!\" He says in a grating cat voice.  \"Have you come to join me, or to die fighting me?\"");

                                // The conversation repeats until some answer sets victory. FIGHT
                                // sets it without exiting, so the fight happens in the combat loop
                                // below; accepted JOIN, BARTER and PRINCESS answers set both flags
                                // and end the trip without combat. Declining any offer leaves
                                // victory false and asks again.
                                do
                                {
                                    Console.WriteLine("Choose: JOIN or FIGHT");
                                    i = Console.ReadLine().ToUpper();
                                    switch (i)
                                    {
                                        case "JOIN":
                                            // Only the goblin race joins and survives; every other
                                            // race is offered the poisoned drink.
                                            if (pc.CharacterRace == Race.TaxCollector)
                                            {
                                                Console.WriteLine("Garrison laughs a hearty laugh. \"OF COURSE!!! We were always friends, weren't we?  After all, didn't you help plan this?\"  Garrison crosses his feet lazily, jabbing his heels into the human slave's back.  \"I assure you, you still have your cut.  Preparations are almost complete to flee the kingdom.  We'll leave together.  As for the princess, I imagine she'll sell verry well on the open market which means more for you, and more for me.\"");
                                                joinedGarrison = true;
                                                victory = true;
                                                exiting = true;

                                                break;
                                            }
                                            else
                                            {
                                                Console.WriteLine("Garrison grins. \"Oh, I imagine you have all kinds of questions, like what's your cut, and all of that.  I assure you, that you'll get a sizeable chunk.  Come, let's drink to our new friendship!");
                                                Console.WriteLine("Do you accept the drink and seal the deal?");

                                                i = Console.ReadLine().ToUpper();
                                                if (i == "Y" || i == "YES")
                                                {
                                                    Console.WriteLine("You toast to your new parnership with Garrison and realize too late that you have been poisoned and betrayed.");
                                                    // Life drops by 1000 while victory is also set; if
                                                    // that leaves Life at or below zero, the loss screen
                                                    // at the end runs instead of the joined ending.
                                                    pc.Life -= 1000;
                                                    joinedGarrison = true;
                                                    victory = true;
                                                    exiting = true;
                                                }
                                                break;
                                            }
                                        case "DIE":
                                        case "FIGHT":
                                        case "KILL":
                                            Console.WriteLine("Garrison flips forward in his seat and now crouches on the back of the human slave who has fallen to the floor in surprise. \"Now THAT is exactly what I wanted to hear!!!\" He howls as he rushes to kill you.");
                                            // monster1 is replaced by the boss, and victory ends
                                            // the conversation loop while exiting stays false, so
                                            // the combat loop below runs against this Goblin.
                                            // Because victory is true, the room reroll is skipped
                                            // and encounterMsg keeps the previous room's text.
                                            monster1 = new Goblin("Garrison", 10, 20, 30, 30, 3, 9, "He's the meanest Goblin you've ever seen!", true);
                                            victory = true;
                                            break;
                                        case "BARTER":
                                        case "MONEY":
                                        case "NEGOTIATE":
                                            Console.WriteLine("\"How about 25 you, 75 me?  Come on, I did all the hard work.  Just join me and we'll be unstoppable together!!!\"  Garrison jerks a cup out of the nearest brunette's hands and drinks deeply.");
                                            Console.WriteLine("Do you take the money and run?");
                                            i = Console.ReadLine().ToUpper();
                                            if (i == "Y" || i == "YES")
                                            {
                                                Console.WriteLine("Garrison directs one of the two brunettes to bring you a bag with diamonds inside.  \"There, that's your cut.  Now leave.\"  You gain 1,000,000 gold.");
                                                // The ending screen detects this outcome by
                                                // gear.Money >= 1000000, tested after the joined and
                                                // princess endings and before the killed-boss one.
                                                gear.Money += 1000000;
                                                victory = true;
                                                exiting = true;
                                            }
                                            break;
                                        case "PRINCESS":
                                            Console.WriteLine("\"If she's all you want, I'll tell you what, she's yours.  Leave with her and keep your life.\"  Oh, is that a yes?");
                                            i = Console.ReadLine().ToUpper();
                                            if (i == "Y" || i == "YES")
                                            {
                                                Console.WriteLine("\"Then done is done.  Leave the wench gagged until you leave.\"  It's a pleasure doing business with you.");

                                                // leftWithPrincess is the second ending tested,
                                                // right after joinedGarrison.
                                                leftWithPrincess = true;
                                                victory = true;
                                                exiting = true;
                                            }
                                            break;
                                        default:
                                            Console.WriteLine("What did you say?");
                                            break;


                                    }
                                } while (!victory);
                            }
                            else
                            {
                                Console.WriteLine("You have chosen not to continue into the boss's lair and continue wandering the dungeon.  Do you want to continue wandering through the dungeon?");
                                i = Console.ReadLine().ToUpper();
                                // Only an explicit N or NO repeats the door question; anything
                                // else breaks out, and the pass continues to a normal room and
                                // monster.
                                if (i == "N" || i == "NO")
                                {
                                    continue;
                                }
                                else
                                {
                                    Console.WriteLine("You continue meandering through the dungeon halls.");
                                    break;
                                }
                            }
                            // Reached once the conversation loop ends, leaving the while(true)
                            // whatever the outcome.
                            break;
                        }
                    }

                    //Let's make sure we're not exiting and handle normal encounters next:
                    if (!victory)
                    {
                        //Reroll room and display
                        rndm = new Random();
                        // Rolled only inside the !victory guard, so each normal pass shows a fresh
                        // room, and the boss check on the next pass sees this number. The monster
                        // was drawn at the top of the pass, independently of the room.
                        roomNbr = rndm.Next(12);
                        encounterMsg = GetRoom(roomNbr);
                        Console.WriteLine(encounterMsg + "\n\n");


                        Console.WriteLine("In this room is a " + monster1.Name);
                    }
                    // At this point exiting can only have been set by an accepted JOIN, BARTER or
                    // PRINCESS answer, which skips combat; every other pass, FIGHT included,
                    // enters the action loop.
                    if (!exiting)
                    {
                        // One encounter: repeats until the monster is beaten or fled (exit) or the
                        // trip ends (exiting). defeated is reset on every action, so the reward
                        // block below runs only after the action that killed the monster.
                        do
                        {
                            //Player chooses here.
                            Console.WriteLine("\nPlease choose an action: \n1) Attack\n2) Run Away\n3) Character Info\n4) Monster Info\n5) Use Healing Potion\nX) Exit Game\nEnter your choice: ");
                            i = Console.ReadLine().ToUpper();
                            // The screen is cleared straight after reading the choice, so each
                            // action's result appears on a fresh screen.
                            Console.Clear();
                            bool defeated = false;
                            switch (i)
                            {
                                case "ATTACK":
                                case "A":
                                case "1":
                                    // DoBattle is passed the player first and the monster second.
                                    // Only the monster's Life is checked here; the player's Life
                                    // is checked after the switch.
                                    Combat.DoBattle(pc, monster1);
                                    if (monster1.Life <= 0)
                                    {
                                        Console.WriteLine("\nYou defeated {0}!!!\n", monster1.Name);
                                        defeated = true;

                                    // The boss is recognised by the Name given when FIGHT created
                                    // it. Killing it sets killedGarrison for the ending and
                                    // exiting to end the trip, while victory is still true from
                                    // FIGHT.
                                    if (monster1.Name == "Garrison")
                                    {
                                        exiting = true;
                                        killedGarrison = true;
                                    }
                                }
                                    break;
                                case "RUN":
                                case "RUN AWAY":
                                case "R":
                                case "2":
                                    // Fleeing costs one DoAttack with the monster as the first
                                    // argument and the player as the second, the reverse of
                                    // DoBattle's order. exit then ends this encounter. Since
                                    // fleeing the boss skips the room reroll, roomNbr is still 11
                                    // and the next pass offers the door again.
                                    Combat.DoAttack(monster1, pc);
                                    Console.WriteLine();
                                    victory = false; //Running from Garrison leaves him unbeaten
                                    exit = true;
                                    break;
                                case "STATUS":
                            case "C":
                            case "CHARACTER":
                                case "3":
                                    // Info screens take no turn: after the key press the room text
                                    // and monster line are redrawn and the same monster waits for
                                    // the next action.
                                    Console.WriteLine("Character info:");
                                    Console.WriteLine(pc);
                                    Console.WriteLine(gear);

                                    Console.ReadKey();
                                    Console.Clear();
                                    Console.WriteLine(encounterMsg + "\n\n");
                                    Console.WriteLine("In this room is a " + monster1.Name);
                                    break;
                                case "M":
                            case "MONSTER":
                            case "4":
                                    Console.WriteLine("Monster Info");
                                    Console.WriteLine(monster1);
                                    Console.WriteLine();

                                    Console.ReadKey();
                                    Console.Clear();
                                    Console.WriteLine(encounterMsg + "\n\n");
                                    Console.WriteLine("In this room is a " + monster1.Name);
                                    break;
                                
                                case "HEAL":
                            case "H":
                            case "5":
                                    // Drinking needs at least one potion. It adds Next(5, 21), an
                                    // amount from 5 to 20 because the upper bound is exclusive,
                                    // returns the empty bottle, and gives the monster one attack.
                                    // Example: a roll of 12 adds 12 Life and leaves one potion
                                    // fewer and one bottle more.
                                    if (gear.HealingPtn >= 1)
                                    {
                                        
                                        int healed = rndm.Next(5, 21);
                                        Console.WriteLine("You embibe the healing potion, gaining {0} Life.", healed);
                                        pc.Life += healed;
                                        gear.HealingPtn -= 1;
                                        gear.Bottle += 1;

                                        Combat.DoAttack(monster1, pc);
                                        break;
                                    }
                                    else
                                    {
                                        // Without a potion nothing else happens, not even a
                                        // monster attack.
                                        Console.WriteLine("You don't have any healing potions!");
                                        break;
                                    }
                                case "X":
                                case "EXIT":
                                    // Setting exiting ends the encounter and dungeon loops, and
                                    // since backToTown stays false the outer loop ends too; the
                                    // ending then depends on the flags set during this trip.
                                    exiting = true;
                                    victory = true; //Alive: you give up on the quest
                                    break;
                                default:
                                    Console.WriteLine("Invalid Choice.  Try again.");
                                    break;
                            }

                            // Rewards are keyed by monster Name, so they only fire for monsters
                            // built with exactly these names.
                            if (defeated)
                            {
                                if (monster1.Name == "White Rabbit")
                                {
                                    // Only Y or YES eats the rabbit for 5 Life; any other answer
                                    // leaves it.
                                    Console.WriteLine("The rabbit looks extra tasty.  Do you want to eat it? press y for yes.");
                                    i = Console.ReadLine().ToUpper();
                                    if (i == "Y" || i == "YES")
                                    {
                                        Console.Write("You fry the rabbit up on the spot.  It IS extra tasty.  You healed: ");
                                        Console.ForegroundColor = ConsoleColor.Green;
                                        Console.Write("5");
                                        Console.ResetColor();
                                        Console.WriteLine(" Life!!!");
                                        pc.Life += 5;
                                    }
                                    else
                                    {
                                        Console.WriteLine("You leave the corpse of the White Rabbit behind to rot.");
                                    }
                                }

                                // Spike is the named Gremlin from GetMonster; beating it offers
                                // one permanent jewel upgrade.
                                if (monster1.Name == "Spike")
                                {
                                    Console.WriteLine("Spike left behind a magical jewel." +
                                 "It looks like it could improve your stats! What would you like to improve?" +
                                 "\nSelect a number: " +

                                 "\n1)Damage" +
                                 "\n2)Critical Chance" +
                                 "\n3)Health");

                                    // Anything other than 1 or 2, empty input included, picks the
                                    // third option of 3 MaxLife and 3 Life.
                                    string jewel = Console.ReadLine().ToUpper();
                                    if (jewel == "1")
                                    {
                                        Console.WriteLine("You improved your Damage!");
                                        // Damage and critical chance go to pcWpn with the same
                                        // amounts as one smithy upgrade.
                                        pcWpn.BonusDamage += 1;
                                    }
                                    else if (jewel == "2")
                                    {
                                        Console.WriteLine("You improved your Critical Chance!");
                                        pcWpn.CritChance += 5;
                                    }
                                    else
                                    {
                                        Console.WriteLine("You gain 3 maximum health!");
                                        pc.MaxLife += 3;
                                        pc.Life += 3;
                                    }
                                }

                                if (monster1.Name == "Goblin Treasurer")
                                {
                                    Console.WriteLine("The Goblin Treasurer left behind some gold.  You gain 50 gold!!!");
                                    gear.Money += 50;
                                }
                                // Unlike the blessing and the jewels, this reward raises MaxLife
                                // by 3 without raising Life.
                                if (monster1.Name == "Vampire Master")
                                {
                                    Console.WriteLine("The battle with the Vampire has left you with a lot of experience.  Your ability to strike with your weapon has increased by 1 and your maximum life has increased by 3!!!");
                                    pc.HitChance += 1;
                                    pc.MaxLife += 3;
                                }

                                //Search room at the end of combat
                                if (monster1.Name != "Garrison")
                                {
                                    // The search is offered after every win except against the
                                    // boss. It passes the room number that was just shown, so
                                    // SearchRoom runs the event for the room the player saw.
                                    Console.WriteLine("You have a chance to look around.... Again, what you see is: " + encounterMsg);
                                    Console.WriteLine("Would you like to search the room? Type y or yes to search.");
                                    i = Console.ReadLine().ToUpper();
                                    if (i == "Y" || i == "YES" || i == "SEARCH")
                                    {
                                        Console.WriteLine("You search the room.");
                                        SearchRoom(roomNbr, pc, gear);
                                        // Only room 10, the exit, offers the return to town, and
                                        // only when the player chose to search.
                                        if (roomNbr == 10)
                                        {
                                            Console.WriteLine("Would you like to go rest in town?");
                                            i = Console.ReadLine().ToUpper();
                                            if (i == "Y" || i == "YES")
                                            {
                                                Console.Write("You retreat from the Dungeon and return to the much safer town.");
                                                backToTown = true;
                                                exiting = true;
                                                // This break leaves the action loop directly,
                                                // skipping the key wait, the exit flag and the life
                                                // check below; exiting then ends the dungeon loop,
                                                // and backToTown sends the outer loop back to town.
                                                break;
                                            }
                                        }
                                    }
                                }

                                //Combat is over-- we won, but still alive
                                if (pc.Life > 0 && monster1.Name != "Garrison")
                                    Console.WriteLine("You leave the room behind and begin to run through the ever-changing halls once again.\n");

                                //wait within ...loop
                                Console.ReadKey();
                                // The pause lets reward and search messages be read before the
                                // next room clears the screen.
                                Console.Clear();

                                // Marks this encounter finished, so the next dungeon pass draws a
                                // new monster and room.
                                exit = true;
                            }

                            // Checked after every action, so damage from combat, fleeing, drinking
                            // or a room search (stew, fire, library) ends the game at once;
                            // backToTown stays false, so the outer loop ends as well.
                            if (pc.Life <= 0)
                                exiting = true;
                        } while (!exit && !exiting);
                    }
                } while (!exiting); //Break out of this loop if exiting conditions are met
                // Every way out of the dungeon except the exit-room return ends the game here.
                if (!backToTown)
                    break;
            }

            //Wait before end of game
            Console.ReadKey();
            // The two blocks below have complementary conditions (Life at or below zero or victory
            // false, against Life above zero and victory true), so exactly one of them runs.
            Console.Clear();

            // loss condition
            if (pc.Life <= 0 || victory == false)
            {
                Console.BackgroundColor = ConsoleColor.DarkRed;
                Console.Clear();
                Console.WriteLine("Garrison escapes from the king with the people's money and the princess is never heard from again! You're DEAD!\u0007");
            }
            if (pc.Life > 0 && victory == true)
            {
                // Endings are tested in priority order: joined, left with the princess, buyout by
                // gold amount, killed boss, then quitting. Example: pressing X with Life above
                // zero and no other flag set reaches the final else.
                if (joinedGarrison == true)
                {
                    Console.WriteLine("You could have been the goblin Tax Collector who showed everyone that goblins could really be good. Instead, you fell into the stereotype.  Well, at least you live for awhile longer with lots of money.  Garrison winds up selling the princess, so you are even richer than you initially planned.  Gobbies stick together!");
                }
                else if (leftWithPrincess == true)
                {
                    Console.WriteLine("You saved the princess, but she never forgives you for not saving the people's money.  The king thinks of you as a hero, but the townspeople never regain trust in him or his daughter.  You find yourself leaving the country prematurely when the peasants start to revolt... darn peasants... can't they be grateful?");
                }
                else if (gear.Money >= 1000000)
                {
                    Console.BackgroundColor = ConsoleColor.DarkGray;
                    Console.ForegroundColor = ConsoleColor.Yellow;
                    Console.Clear();
                    Console.WriteLine("You took the buyout.  Yeah, it was sweet.  Yeah, it was great, but you couldn't hardly stay in town, so you skipped town, forgot about the princess, and made it to a nice cozy place somewhere else.  However, you always look over your shoulder, after all, Garrison is still out there and you have some of his money.");
                }
                else if (killedGarrison == true)
                {
                    Console.BackgroundColor = ConsoleColor.DarkBlue;
                    Console.ForegroundColor = ConsoleColor.White;
                    Console.Clear();
                    Console.WriteLine("You were the goodguy to the end.  You saved the princess and brought Garrison to justice.  The king is true to his word and the princess is more than happy to marry you, should you wish.  After all, you have the entire population screaming cheers for you.");
                }
                else
                {
                    Console.WriteLine("You give up on the quest and head home.");
                }
            }
            //Wait at end of game
            Console.ReadKey();
        }
        /// <summary>
        /// Maps a room number to its description in a fixed twelve-entry array rebuilt on each
        /// call. Valid input is 0 to 11, as produced by Next(12); any other index throws
        /// IndexOutOfRangeException. SearchRoom uses the same numbers for its events, so both must
        /// keep this order, with 10 as the exit and 11 as the boss door.
        /// </summary>
        static string GetRoom(int roomIndexNbr)
        {
            string[] rooms = new string[]
            {
                "You enter a dark prison, musty with the smell of lost souls.  You hear metal on metal as a prison door opens...", //0
                "The halls wind, depositing you into a kitchen.  People haven't eaten here in ages, but the cutlery is still in use.  Sitting on the counter is a decaying finger.  A head floats to the top in a nearby boiling cauldron.",//1
                "A set of chains are bolted to the far wall of a room with tables and broken beakers.  Several cages of varying sizes line one of the walls.",//2
                "Pews line an aisle which ends in a dais with a podium.  Warm light filters through a skylight in the stony ceiling illuminating a small basin filled with water next to an oak altar on the dais.  Precariously perched on the lip of the basin is a silver chalice.",//3
                "The hallway leads you past a bedroom on the right.  Curious, you peer inside.  A lavish bed sheathed in silk lounges in the center of the room.  Knickknacks congregate on a cherry wood dresser boasting a mirror.  Standing guard on the far wall, a cherry wood dresser invites voyeurism with one door unmodestly open.",//4
                "A metal door to your right is cracked open.  Inside the room, a locked stone chest burns in hungry magical fire.  The whole room is hot.",//5
                "You come to a wide atrium with a covered well in the center of it.  The well exerts a faint blue aura.",//6
                "You have come to a vault.  Mysterious runes flicker over the surface of the small locked metal door.",//7
                "You enter a library.  Hundreds of books lie scattered on the ground.  Several bookcases have fallen over spilling their contents in the aisles.  A single table with 3 chairs sits in the center of the room; an open book sits on the table the corners of some of its pages have been purposefully bent.",//8
                "You enter a smithy.  Countless armaments have been forged here, all taken.  Rubble, ore, and broken items litter the floor.  A nearby anvil is cold and rusty red.  The fires of this room have long been out.",//9
                "You have found the exit!!!  You can go back to town from here, if you want.",//10
                "You come to a 10 foot indent in the wall to your right.  There is a locked door centered in the indent."//11
        };
            return rooms[roomIndexNbr];
        }
        /// <summary>
        /// Runs the search event for the room the player just saw and changes the passed Player and
        /// Inventory directly; it returns nothing, so Main sees every effect through those objects.
        /// One riddle index is drawn per call and shared by the well, the vault and the library, so
        /// the library reveals the answer only for the riddle drawn in that same call.
        /// </summary>
        static void SearchRoom (int roomIndexNbr, Player pc1, Inventory bPack)
        {
           
            string answer = " ";

            // riddles and riddleAnswers must keep the same length and order, since one index
            // selects from both.
            string[] riddles = { "32 white horses up a red hill, " +
                    "First they stamp, Then they champ, Then they stand still.",
            "Box without hinges, lock or lid, yet golden treasures inside are hid.",
            "I have teeth and yet no bite; in my touch ladies delight.",
            "What has roots as nobody sees, Is taller than trees, Up, up it goes, And yet never grows?",
            "Voiceless it cries, wingless flutters, toothless bites, mouthless mutters",
            "It cannot be seen, cannot be felt, cannot be smelt.  It lies behind stars and under hills, And empty holes it fills.  It comes out first and follows after, ends life, kills laughter.",
            "Alive without breath, As cold as death; Never thirsty, ever drinking, All in mail never clinking.",
            "This thing all things devours; Birds, beasts, trees, flowers; Gnaws iron, bites steel; Grinds hard stones to meal; slays king, ruins town, And beats mountain down.",
            "Just beside me, seldom noticed; two times each day, it goes furthest; returns at night, sleeps the closest.",
            "I walk on water and dance on air, but not too far from my maker's hair."
        };

            //parallel index for both arrays.  Answers exist at the same index because of randomized index selection.
            string[] riddleAnswers = { "TEETH",
            "EGG",
            "COMB",
            "MOUNTAIN",
            "WIND",
            "DARK",
            "FISH",
            "TIME",
            "SHADOW",
            "LEAF"
        };

            //Generate an index
            Random puzzleChooser = new Random();
            // Next(riddles.Length) gives 0 to 9 for the ten riddles; i is drawn on every call,
            // even for rooms that never use it.
            int i = puzzleChooser.Next(riddles.Length);
            switch (roomIndexNbr)
            {
                case 0:
                    Console.WriteLine("You rummage through the prison, finding nothing but rags and waste.");
                    Console.WriteLine("Do you leave?");
                    answer = Console.ReadLine().ToUpper();
                    // PRINCESS is a hidden answer to the yes/no question and adds 10 gold; Y, YES
                    // and any other input print nothing further.
                    if (answer == "PRINCESS")
                    {
                        Console.WriteLine("The Princess is not being held here anymore.  However, you do find a cot where she WAS being held.  A beltpouch sits underneath the cot.");
                        bPack.Money += 10;
                    }
                    else if (answer == "NO" || answer == "N")
                    {
                        Console.WriteLine("You can't think of anything else to do here right now and leave anyway.");
                    }
                    break;
                case 1:
                    Console.WriteLine("You rummage through the items in the kitchen.  Do you want to try the stew?");
                    answer = Console.ReadLine().ToUpper();
                    // Yes costs 5 Life, the hidden answer MONEY gives 10 gold instead, and any
                    // other input does nothing.
                    if (answer == "Y" || answer == "YES")
                    {
                        Console.ForegroundColor = ConsoleColor.Red;
                        Console.Write("The stew makes you sick.  You lose 5 Life");
                        pc1.Life -= 5;
                        Console.ForegroundColor = ConsoleColor.White;
                    }
                    else if (answer == "MONEY")
                    {
                        Console.WriteLine("Apparently, either the cook was well paid, or the victim in the stew had some change in his pocket.  You find 10 gold under the counter.");
                        bPack.Money += 10;
                    }
                    break;
                case 2:
                    // Hint text only; no state changes.
                    Console.WriteLine("The legible notes talk about a magical wardrobe.  If you find one, you should search it. Dorian's Wife is somewhere in town.  Potion can be gotten in one of the rooms of the dungeon if you have a bottle. Worship somewhere sacred.  Money & princess are also powerful words. The Vampire, the Treasurer, Spike, and the White Rabbit all give special rewards if you defeat them!  Beware the Vampire!!!");
                    break;
                case 3:
                    Console.WriteLine("Do you want to pray?");
                    answer = Console.ReadLine().ToUpper();
                    // | binds tighter than ||, so this reads as (Y | YES) || WORSHIP and any of
                    // the three heals 10. The break inside the if skips the potion check.
                    if (answer == "Y" | answer == "YES" || answer == "WORSHIP")
                    {
                        Console.WriteLine("Your prayers are answered.");
                        Console.ForegroundColor = ConsoleColor.Green;
                        Console.WriteLine("You heal 10 Life.");
                        pc1.Life += 10;
                        Console.ResetColor();
                        break;
                    }
                    else if ((answer == "PTN" || answer == "WATER" || answer == "POTION") && bPack.Bottle >= 1)
                    {
                        Console.WriteLine("You take a bottle and reverently fill it with the water from the basin.  You receive a healing potion.");
                        bPack.Bottle -= 1;
                        bPack.HealingPtn += 1;
                    }
                    break;
                case 4:
                    Console.WriteLine("Do you want to take a rest? Y or N");
                    answer = Console.ReadLine().ToUpper();
                    // Yes restores 10 Life. The hidden answer WARDROBE trades the rest for a
                    // permanent jewel: 1 adds to HitChance, 2 adds to BlockChance, and anything
                    // else gives 3 MaxLife and 3 Life.
                    if (answer == "Y" || answer == "YES")
                    {
                        Console.ForegroundColor = ConsoleColor.Green;
                        Console.Write("You shut the door and rest uneasily.  The wardrobe seems like it might be a portal to another world... A world you really don't want to worry about right now.  Oh, and the wandering monsters occasionally scratch on the door, waking you up.  You regain up to 10 Life.");
                        pc1.Life += 10;
                        Console.ResetColor();
                    }
                    else if (answer == "WARDROBE")
                    {
                        Console.WriteLine("Instead of resting, you examine the Wardrobe.  There is no back of the Wardrobe from the inside.  The further you press in, the less the clothes feel like clothes and the more they feel like sticks and firs.  You realize this will not end well for you and you return quickly to the bedroom.  On your way back, you find a magical jewel.  It will enhance your stats.  Which stat would you like to enhance?" +
                         "\nSelect a number: " +

                         "\n1)Attack" +
                         "\n2)Defense" +
                         "\n3)Health");
                        
                        string response = Console.ReadLine().ToUpper();
                        if (response == "1")
                        {
                            Console.WriteLine("You improved your Hit Chance!");
                            pc1.HitChance += 1;
                        }
                        else if (response == "2")
                        {
                            Console.WriteLine("You improved your Defense!");
                            pc1.BlockChance += 1;
                        }
                        else
                        {
                            Console.WriteLine("You gain 3 maximum health!");
                            pc1.MaxLife += 3;
                            pc1.Life += 3;
                        }
                    }
                    break;
                case 5:
                    Console.WriteLine("Inside, the chest burns with unholy fire.  If you don't have something to put out the fire, you could try reaching through the fire to open it, but you feel the flames are hotter than a mortal should be able to resist.  If you do have something to use to put out the fire, it will be used if you try to open it now.  Do you want to open the chest? y or n");
                    answer = Console.ReadLine().ToUpper();
                    if (answer == "Y" || answer == "YES")
                    {
                        // Magic water from the well room is used up, its bottle goes back into the
                        // inventory, and the boss key is granted without damage.
                        if (bPack.MagicWater == true)
                        {
                            Console.WriteLine("You dowse the chest with the magic water, putting out the flames.  Once the fires are out, you open the chest and receive the boss's key.  Now you need to find the boss's lair!");

                            bPack.BossKey = true;
                            bPack.Bottle += 1;

                            bPack.MagicWater = false;
                        }
                        else
                        {
                            Console.WriteLine("You unwisely reach through the magical fire to open the chest.  It is much hotter than you ever imagined.");
                            Console.ForegroundColor = ConsoleColor.Red;
                            Console.WriteLine("You take 25 damage as you open the chest.");
                            Console.ResetColor();

                            // Without magic water the key costs 25 Life and is given only if the
                            // character survives. Example: at 30 Life the player drops to 5 and
                            // gets the key; at 25 or below there is no key and the life check in
                            // Main ends the game.
                            pc1.Life -= 25;
                            if (pc1.Life > 0)
                            {
                                Console.WriteLine("Surprisingly, despite the immense pain, you were able to get the key from the chest.");
                                bPack.BossKey = true;
                            }
                        }
                    }
                    else
                    {
                        Console.WriteLine("You wisely choose to leave the room and hungry fire behind.");
                    }
                    break;
                case 6:
                    Console.WriteLine("With the room cleared of a threat, for now, you can clearly see runes written on the surface of the well cover.  They detail a riddle; if you answer it, perhaps the magical locks upon the surface of the well will open, allowing you to take the water inside.");
                    bool leaving = false;
                    // Repeats the same riddle, since i is fixed for the call, until the player
                    // declines a retry or answers correctly. A correct answer always ends the
                    // loop, either with water taken or with a message saying why not.
                    do
                    {
                        Console.WriteLine("The riddle reads: {0}", riddles[i]);
                        // Both sides are upper-cased, so letter case never matters.
                        if (Console.ReadLine().ToUpper() == riddleAnswers[i].ToUpper())
                        {
                            Console.WriteLine("The runes skitter across the lid of the well opening the lid like chains, revealing eerily glowing azure water.  It is cool and refreshing, sure to satiate even the hungriest fire.  Do you want to fill a bottle with it?");
                            answer = Console.ReadLine().ToUpper();
                            if (answer == "Y" | answer == "YES")
                            {
                                if (bPack.Bottle >= 1)
                                {
                                    // MagicWater is a single flag, so at most one bottle of it is
                                    // held; a second fill is refused without spending a bottle.
                                    if (bPack.MagicWater == false)
                                    {
                                        bPack.Bottle -= 1;
                                        bPack.MagicWater = true;
                                        Console.WriteLine("You fill up a bottle with magical water.");
                                        leaving = true;
                                    }
                                    else
                                    {
                                        Console.WriteLine("You already have magic water!");
                                        leaving = true;
                                    }
                                }
                                else
                                {
                                    Console.WriteLine("Come back when you have a bottle.");
                                    leaving = true;
                                }
                            }
                            else
                            {
                                Console.WriteLine("You should come back when you want Magic Water.");
                                leaving = true;
                            }
                        }
                        else
                        {
                            Console.WriteLine("That is incorrect.  Try again? Y or N");
                            answer = Console.ReadLine().ToUpper();
                            if (answer == "N" | answer == "NO") leaving = true;
                        }
                    } while (!leaving);
                    break;
                case 7:
                    Console.WriteLine("With the hostiles indisposed at the moment, you turn your attention to the runes on the cat-sized door.  The door is shut tight and bound in magical runes.  There is another riddle to open this door.");
                    Console.WriteLine("The riddle reads: {0}", riddles[i]);
                    Console.WriteLine("What is your answer?");
                    answer = Console.ReadLine().ToUpper();
                    // One attempt only: a wrong answer prints the shield message, and a later
                    // search of a vault draws a fresh riddle.
                    if (answer == riddleAnswers[i])
                    {
                        Console.WriteLine("The vault's door implodes inward as the magical runes turn the door to golden dust.  A small vault is inside.  You acquire 50 gold!");
                        bPack.Money += 50;
                    }
                    else
                    {
                        Console.WriteLine("The runes react defensively, scattering across the vault door and forming a blue shield.  There is no way in, now.");
                    }
                    break;
                case 8:
                    Console.WriteLine("The library books on the table refer to the riddles in this place.  There are a few books from a writer named Tolkien on the table.  Nearby, a manual for Conquests of the Longbow sits.  Finally, two of the riddles are newly penned.  All of the riddles are only one word answers.");
                    Console.WriteLine("The answers to riddles are in this room, though they must be researched.  You also sense a malevolent presence haunting the books.");
                    Console.WriteLine("The riddle you have found is: \n{0}", riddles[i]);
                    Console.WriteLine("Do you want to stay and get the answer, despite your misgivings?");
                    answer = Console.ReadLine().ToUpper();
                    // Reading shows the answer to riddle i and costs i Life, from 0 for the first
                    // riddle to 9 for the last. Example: if i is 4, the fifth riddle's answer is
                    // shown and Life drops by 4. The next search draws a new index, so the answer
                    // helps only if the same riddle comes up again.
                    if (answer == "Y" || answer == "YES")
                    {
                        Console.WriteLine("You continue to read despite the warnings.  After thumbing through the pages, you find a passage, with an answer.");
                        Console.WriteLine("The answer to the riddle is: {0}", riddleAnswers[i]);
                        Console.ForegroundColor = ConsoleColor.Red;
                        Console.WriteLine("You received an answer, but you have paid the price.  The runes light up on the book and you feel your blood being pulled through your skin and into the pages.  You take {0} damage.", i);
                        pc1.Life -= i;
                        Console.ResetColor();
                    }
                    break;
                case 9:
                    Console.WriteLine("You paw through the rubble and find a piece of quality ore.");
                    // The rubble room yields one ore on every search; the town coupons are the
                    // only other ore source.
                    bPack.Ore += 1;
                    break;
                // Room 10 has no search event here; Main offers the return to town after this
                // method returns.
                case 10:
                    break;
                case 11:
                    Console.WriteLine("This elaborately gilded door is locked by a large magical key.  The only way in, is to find that key.");
                    // Only prints text; the boss door prompt itself is in Main's encounter loop,
                    // which checks BossKey there.
                    if (bPack.BossKey) Console.WriteLine("When you approach the door, the gilded door swings open revealing a more elaborate hallway with tapestries and well hewn statues.");
                    break;
                    default:
                    // Unreachable for the indexes 0 to 11 that Main passes.
                    Console.WriteLine("If this prints, there's an error.");
                    break;
            }
        }

        //Method for generating a monster
        static Monster GetMonster()
        {
            //generate monsters
            Rabbit baseRabbit = new Rabbit();
            // Builds fresh monster instances on every call, so damage from an earlier fight does
            // not carry over into the next. The named variants use constructors with explicit
            // values and names matching the reward checks in Main; the base ones use parameterless
            // constructors.
            Rabbit bunny = new Rabbit("White Rabbit", 5, 13, 10, 10, 2, 6, "He's Late, He's late, don't get in his way", true);
            Gremlin baseGremlin = new Gremlin();
            Gremlin spike = new Gremlin("Spike", 7, 16, 16, 16, 1, 8, "Mohawks are awesome", 16);

            Goblin baseGoblin = new Goblin();
            Goblin goblinTreasurer = new Goblin("Goblin Treasurer", 7, 15, 15, 15, 1, 8, "Even Goblins need someone to manage their money", true);
            Vampire baseVampire = new Vampire();

            //make an array
            Monster[] monsters = {
            baseRabbit, baseRabbit, baseRabbit, baseRabbit,
                bunny,
                baseGremlin, baseGremlin, baseGremlin, baseGremlin,
                spike,
                baseGoblin, baseGoblin, baseGoblin,
                goblinTreasurer,
                baseVampire
        };

            //generate our random number
            Random rndm = new Random();
            // The array repeats the base instances to weight the draw across its 15 entries: plain
            // rabbits and gremlins 4/15 each, base goblins 3/15, and the White Rabbit, Spike,
            // Goblin Treasurer and base vampire 1/15 each. Repeated entries point to one shared
            // object, and only one entry is returned.
            return monsters[rndm.Next(monsters.Length)];

        }
    }
}
