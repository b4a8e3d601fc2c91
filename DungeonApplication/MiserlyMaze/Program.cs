/*
 * Runs a console text adventure from start to finish. Main shows the intro and either loads a
 * character from one of the plain-text save files or builds one through a job menu. It then hands
 * control to ExploreTown until the player heads for the dungeon, and loops through random rooms
 * and monsters until the game quits. The last screen is an ending chosen from a few flags. The
 * Player p1, Weapon pw1 and Inventory backPack are created once in Main and passed to every
 * helper, which change them in place, so town purchases, room searches and loads all act on the
 * same objects. SaveFile and LoadSavedFile share one fixed line order that must stay in step.
 */
using DungeonLibrary;
using DungeonMonsters;
using System;
using System.IO;

namespace DungeonApplication
{
    /// <summary>
    /// Holds the entry point and all game helpers as static methods; all of the game's state lives
    /// in locals of Main and in the objects it passes down.
    /// </summary>
    internal class Program
    {
        /// <summary>
        /// Runs the game in stages: intro, optional load, character creation, story, town, the
        /// dungeon loop, then the ending. The dungeon is two nested loops: the outer loop is one
        /// room and monster per pass, the inner loop is the action menu for that encounter. The
        /// outer loop stops only when quitGame is set.
        /// </summary>
        private static void Main(string[] args)
        {
            #region Console Header & Game Start:

            // The title bar is set once here; later screens change only the colours.
            Console.Title = "o==[}============>Miserly Maze!<============{]==o";
            Console.ForegroundColor = ConsoleColor.White;

            Console.BackgroundColor = ConsoleColor.DarkBlue;
            // Clearing right after changing BackgroundColor paints the whole window in the new
            // colour, not just the text written afterwards.
            Console.Clear();

            Console.WriteLine("\t\t\tWelcome to the Miserly Maze!\n");

            Console.WriteLine("Do you need to know how to play?  Press Y or N and then enter.");
            // Input is uppercased so that y, Y, yes and YES all pass the same comparisons; this
            // pattern repeats for almost every prompt in the file.
            string userChoice = Console.ReadLine().ToUpper();
            if (userChoice == "Y" || userChoice == "YES")
            {
                Console.WriteLine("\tYou will have an avatar in a hypothetical world that will take actions in that world. When you are given a choice, you can input anything you like.  If it is an option in the game, (such as the above choice of Y), then special events will occur.  Generally, the game will prompt you for the options you can select, such as the question above.  However, there are several Easter Eggs in the game, along with ways to find them. \n\t  While going through the game, you will be given the option to sleep. Sleeping, healing potions, & divine intervention will recover life points.  Once your life points reach 0, your avatar will die.  \n\tThere are places where you can increase your character's strength.  Two of those places are the temple and the smithy.  Before you upgrade, you look at your character's status; you can look at your character's stats in town and during battle.  You can also look at an opponent's status during battle.  \n\tOne thing you should buy is a bottle.  Bottles hold healing potions and other liquids that are important to your quest.  Don't be afraid to keep exploring; there is an exit to the ever-changing dungeon, if you can only find it.  From the exit, you can return to town to shop or heal.  \n\tThere is an end to the game.  All you have to do is pay attention and use your wits to find it.  You can save your game by sleeping at the Inn.");
            // Waits for any key so the help text stays readable before the screen is cleared.
            Console.ReadKey();
            Console.Clear();
            }

            #endregion Intro Lines

            #region Initialize Variable
            // One starting weapon per job; the job menu below decides which one is assigned to pw1
            // and equipped.
            Weapon humanWpn = new Weapon("Long Sword", 8, 1, 10, 0, 2, false);
            Weapon elfWpn = new Weapon("Dagger", 6, 1, 20, 4, 0, false);
            Weapon dwarfWpn = new Weapon("Axe", 12, 1, 0, 0, 0, true);
            Weapon halflingWpn = new Weapon("Ninja-To", 8, 1, 10, 1, 1, true);
            Weapon gnomeWpn = new Weapon("Wand", 10, 1, 15, 0, 1, false);
            Weapon goblinWpn = new Weapon("W2", 10, 1, 0, 0, 2, true);

            // pw1 is the weapon reference that the smithy, the Spike reward, SaveFile and
            // LoadSavedFile work on; the empty Weapon made here is replaced two lines down.
            Weapon pw1 = new Weapon();

            // The single inventory for the run; money, ore, bottles, potions, the magic water flag
            // and the boss key all live here and are changed in place by the helpers.
            Inventory backPack = new Inventory();

            // A placeholder character that LoadSavedFile can overwrite field by field; a new
            // character keeps these base stats and adds its job bonuses on top of them.
            Player p1 = new Player("UM?", 1, 10, 15, 15, Race.TaxCollector, goblinWpn, "Male", backPack);

            pw1 = goblinWpn;
            // Until a job is chosen, pw1 and the equipped weapon are goblinWpn; a loaded save
            // writes its weapon fields into this same object.
            p1.EquippedWeapon = pw1;
            #endregion Variable Setup

            #region Load A Saved File

            Console.WriteLine("Would you like to Load a save file? Y/N");
            userChoice = Console.ReadLine().ToUpper();
            // Set only by a successful LoadSavedFile call in one of the slot cases below.
            bool isLoaded = false; // Keeps you from being prompted to input your character if you load a save file.
            string saveFile;
            StreamReader loadSaves;
            // StartsWith accepts any answer beginning with Y, so YEP or YEAH also opens the load
            // menu.
            if (userChoice.StartsWith("Y"))
            {
                Console.Write("Which file do you want to load?");
                // The first line of a save is the character name, because SaveFile writes Name
                // first; the menu shows it next to the slot, for example " 1(name) /Temp(name)
                // /Cancel".
                if (File.Exists("save1.txt"))
                {
                    loadSaves = new StreamReader("save1.txt");
                    saveFile = loadSaves.ReadLine();
                    Console.Write(" 1({0})", saveFile);
                    // Each reader is closed before the next slot is opened, so no file handle
                    // stays open while the menu waits for input.
                    loadSaves.Close();
                }
                if (File.Exists("save2.txt"))
                {
                    loadSaves = new StreamReader("save2.txt");
                    saveFile = loadSaves.ReadLine();
                    Console.Write(" /2({0})", saveFile);
                    loadSaves.Close();
                }
                if (File.Exists("save3.txt"))
                {
                    loadSaves = new StreamReader("save3.txt");
                    saveFile = loadSaves.ReadLine();
                    Console.Write(" /3({0})", saveFile);
                    loadSaves.Close();
                }
                if (File.Exists("savetemp.txt"))
                {
                    loadSaves = new StreamReader("savetemp.txt");
                    saveFile = loadSaves.ReadLine();
                    Console.Write(" /Temp({0})", saveFile);
                    loadSaves.Close();
                }
                // Cancel has no case of its own; typing it falls through to the default branch.
                Console.Write(" /Cancel");

                Console.WriteLine("\nWhich Save File?");
                // This answer is not uppercased here; the switch below uppercases it, so t and
                // temp still match the temp case.
                userChoice = Console.ReadLine();
                saveFile = "savetemp.txt";
                // Each case checks File.Exists again because the listing above only printed the
                // slots that exist; a missing slot prints an error and the game goes on to
                // character creation.
                switch (userChoice.ToUpper())
                {
                    case "1":
                        {
                            saveFile = @"save1.txt";
                            if (File.Exists(@"save1.txt"))
                            {
                                // Fills backPack, p1 and pw1 from the file; setting isLoaded makes
                                // the game skip the name and job prompts below.
                                LoadSavedFile(backPack, p1, pw1, @"save1.txt");
                                Console.WriteLine("File Loaded");
                                isLoaded = true;
                            }
                            else
                            {
                                Console.WriteLine("Unable to Load File");
                            }
                            break;
                        }
                    case "2":
                        {
                            saveFile = @"save2.txt";
                            if (File.Exists(@"save2.txt"))
                            {
                                LoadSavedFile(backPack, p1, pw1, @"save2.txt");
                                Console.WriteLine("File Loaded");
                                isLoaded = true;
                            }
                            else
                            {
                                Console.WriteLine("Unable to Load File");
                            }
                            break;
                        }
                    case "3":
                        {
                            saveFile = @"save3.txt";
                            if (File.Exists(@"save3.txt"))
                            {
                                LoadSavedFile(backPack, p1, pw1, @"save3.txt");
                                Console.WriteLine("File Loaded");
                                isLoaded = true;
                            }
                            else
                            {
                                Console.WriteLine("Unable to Load File");
                            }
                            break;
                        }
                    // A 4 is accepted here even though the listing above never prints a fourth
                    // slot.
                    case "4":
                        {
                            saveFile = @"save4.txt";
                            if (File.Exists(@"save4.txt"))
                            {
                                LoadSavedFile(backPack, p1, pw1, @"save4.txt");
                                Console.WriteLine("File Loaded");
                                isLoaded = true;
                            }
                            else
                            {
                                Console.WriteLine("Unable to Load File");
                            }
                            break;
                        }
                    case "T":
                    case "TEMP":
                        {
                            saveFile = "savetemp.txt";
                            if (File.Exists("savetemp.txt"))
                            {
                                LoadSavedFile(backPack, p1, pw1, @"savetemp.txt");
                                Console.WriteLine("File Loaded");
                                isLoaded = true;
                            }
                            else
                            {
                                Console.WriteLine("Unable to Load File");
                            }
                            break;
                        }
                    // Cancel and any other answer end up here; the placeholder character is then
                    // finished through the creation prompts.
                    default:
                        {
                            Console.WriteLine("Unable to Load File");
                            break;
                        }
                }
            }
            #endregion Load a Saved File
            #region Select A Character & its Stats
            // Skipped after a successful load, so a loaded character keeps the stats and weapon
            // read from the file.
            if (!isLoaded)
            {
                Console.WriteLine("What is your Character's name? ");
                p1.Name = Console.ReadLine();
                bool isValidJob = false;
                // Repeats the job menu until one of the numbers 1 to 6 is entered; the name is
                // asked only once, before this loop.
                while (!isValidJob)
                {
                    Console.WriteLine("Select a Number: What job do you want?\n1) Human Knight\n2) Elven Treasure Hunter\n3) Dwarven Fighter\n4) Halfling Ninja\n5) Gnome Wizard\n6) Goblin Tax Collector\n");
                    userChoice = Console.ReadLine().ToUpper();
                    switch (userChoice)
                    {
                        case "1":
                            {
                                // Bonuses are added to the base stats from the placeholder; Life
                                // and MaxLife rise together, so a new character starts at full
                                // life. Knight: +5 hit, +5 block, +5 life, long sword.
                                p1.CharacterRace = Race.HumanKnight;
                                p1.HitChance += 5;
                                p1.BlockChance += 5;
                                p1.MaxLife += 5;
                                p1.Life += 5;
                                pw1 = humanWpn;
                                p1.EquippedWeapon = pw1;
                                isValidJob = true;
                                break;
                            }
                        case "2":
                            {
                                // Elf: +5 hit, +10 block and no life bonus; the two
                                // self-assignments leave life as it was.
                                p1.CharacterRace = Race.ElvenTreasureHunter;
                                p1.HitChance += 5;
                                p1.BlockChance += 10;
                                p1.MaxLife = p1.MaxLife;
                                p1.Life = p1.Life;
                                pw1 = elfWpn;
                                p1.EquippedWeapon = pw1;
                                isValidJob = true;
                                break;
                            }
                        case "3":
                            {
                                // Dwarf: +3 hit, +3 block, +9 life, the largest life bonus on
                                // offer.
                                p1.CharacterRace = Race.DwarvenFighter;
                                p1.HitChance += 3;
                                p1.BlockChance += 3;
                                p1.MaxLife += 9;
                                p1.Life += 9;
                                pw1 = dwarfWpn;
                                p1.EquippedWeapon = pw1;
                                isValidJob = true;
                                break;
                            }
                        case "4":
                            {
                                // Halfling: +6 hit, +6 block, +3 life.
                                p1.CharacterRace = Race.HalflingNinja;
                                p1.HitChance += 6;
                                p1.BlockChance += 6;
                                p1.MaxLife += 3;
                                p1.Life += 3;
                                pw1 = halflingWpn;
                                p1.EquippedWeapon = pw1;
                                isValidJob = true;
                                break;
                            }
                        case "5":
                            {
                                // Gnome: +10 hit, the largest hit bonus, +5 block and no life
                                // bonus.
                                p1.CharacterRace = Race.GnomeWizard;
                                p1.HitChance += 10;
                                p1.BlockChance += 5;
                                p1.MaxLife = p1.MaxLife;
                                p1.Life = p1.Life;
                                pw1 = gnomeWpn;
                                p1.EquippedWeapon = pw1;
                                isValidJob = true;
                                break;
                            }
                        case "6":
                            {
                                // Goblin: +9 hit, +3 block, +3 life. TaxCollector is the one race
                                // the boss's JOIN branch accepts without the poisoned drink.
                                p1.CharacterRace = Race.TaxCollector;
                                p1.HitChance += 9;
                                p1.BlockChance += 3;
                                p1.MaxLife += 3;
                                p1.Life += 3;
                                pw1 = goblinWpn;
                                p1.EquippedWeapon = pw1;
                                isValidJob = true;
                                break;
                            }

                        // Leaves isValidJob false, so the menu is shown again.
                        default:
                            Console.WriteLine("Your entry was invalid, please select a number");
                            break;
                    }
                }
                Console.WriteLine("Describe how your character looks. ");
                // The free-text description is stored in Gender, which SaveFile writes as the
                // second line and LoadSavedFile reads back.
                p1.Gender = Console.ReadLine();
            }


            #endregion Character Info
            #region Story Start

            Console.ForegroundColor = ConsoleColor.White;
            Console.BackgroundColor = ConsoleColor.DarkGreen;
            // Green background for the story screen; the dungeon later switches to black and then
            // the default colours.
            Console.Clear();
            Console.WriteLine("\tIn the small Kingdom of Eternia, the forest and land teamed with natural riches and bounty.  The King was well loved due to his benevolence.  His trusted advisor was a wizard named Garrison.  \n\tAlthough the King was a good and dutiful man, he began to slack in his duties to his people. Garrison began to run the Kingdom.  Garrison hired a Goblin Tax Collectors who gouged the people for as much money as they could get. \n\tOne day, the princess was in a nearby tavern in disguise, and she saw how the people suffered.  When she got back to the castle, she told The king how the people toiled and labored keeping nothing.  \n\tThe king was outraged and made arrangements to hang Garrison for his treachery. Garrison gathered up the Kingdom's taxes and hid them.  \n\tHowever, before he could escape, Garrison was caught and imprisoned. The night before he was to be hanged, some of the tax collectors came together and freed him from the prison.  \n\tAs they traversed through the castle,  they captured the princess.  Using the princess as a shield, Garrison retreated to a dungeon where he hid his ill-gotten treasure. He took the princess with him as the crown jewel.  \n\tDesperate, the King called upon the champions of the kingdom, offering rewards and riches up to and including the hand of his daughter.  \n\n o==]=========>For reasons of your own, you responded to his replies...");

            Console.ReadKey(); //End of Intro Lines
            Console.ForegroundColor = ConsoleColor.White;
            Console.BackgroundColor = ConsoleColor.DarkGray;
            Console.Clear();

            Console.WriteLine("\tYou begin your journey in the City of Eternia.  The smells of refuse assault your nose as there are no sewers here.  The main streets are made of Cobblestone, but the street you are on right now is dirt alone. Flies buzz around horse droppings nearby.  As you pinch your nose, you quicken your steps to move you away from this area of town. \n\tRelaxing when your stride takes you to breathable air, you note the nervousness of the people here.  Having visited before, the unpleasant feeling is somewhat uncanny.  You stop and think about what you want to do.");

            // Blocks until the player chooses the dungeon in town; the returned value is the last
            // menu input and only overwrites userChoice.
            userChoice = ExploreTown(userChoice, pw1, backPack, p1); //Start of Town

            // Ending flags: the boss room choices and Garrison's defeat set them, and the Endings
            // region reads them to pick the final text.
            bool leftWithPrincess = false;
            bool killedGarrison = false;

            // isEnding marks that the boss encounter has started or the player chose to exit; it
            // also stops the next room from being rolled while Garrison is the opponent.
            bool isEnding = false;  //Boss Battle & Multiple Endings
            bool joinedGarrison = false;

            Console.WriteLine("\tYou approach the Dungeon.  It's maw yawns wide and stalactites look like sharp fangs ready to chomp your bones and pierce your flesh. Courageously, or perhaps foolishly, you enter the dungeon to search for the lost treasure and the princess... \n\tYou wander through the endless halls.  Somehow, the halls and very walls shift behind you, only allowing you to move forward. You turn and try to leave, but somehow, someway, the way you just came is blocked by an impassive wall.  The only way is forward. \n\tAfter awhile, you come to your first room. \n");
            Console.ReadKey();
            Console.Clear();
            Console.ResetColor();

            #endregion Story Start

            #region Rooms & Monsters & Objects

            // Ends the outer dungeon loop; set by a boss deal, by killing Garrison, by the player
            // dying, or by the exit option.
            bool quitGame = false;
            Random rndNbr = new Random();
            int roomIndexNbr = rndNbr.Next(12);
            string currentRoom = GetRoom(roomIndexNbr);

            // One pass is one room: a fresh monster, an optional boss offer, then the action menu
            // until the encounter ends.
            do
            {
                //Get A Monster
                Monster monster = GetMonster();
                // Set once the encounter is over (a win or running away); it stops the inner
                // action loop so the next pass rolls a new room.
                bool didFight = false;
                // roomIndexNbr still holds the previous pass's room here. The door offer therefore
                // appears on the pass after the player was in room 11 while holding the key.
                // Example: key taken from the burning chest in room 5, later a fight won in room
                // 11, and the next pass asks about the door.
                if (roomIndexNbr == 11 && backPack.BossKey == true)
                {
                    // Y leads into the boss scene. A no is followed by a second question: N or NO
                    // there jumps back to the top of this loop and asks about the door again, and
                    // any other answer prints the wandering text and reaches the break.
                    while (true) // loop to check for valid Y/N input to entering the boss lair
                    {
                        Console.WriteLine("You have found the boss's room.  Do you wish to open the door? Y or N");
                        userChoice = Console.ReadLine().ToUpper();
                        if (userChoice == "Y" || userChoice == "YES")
                        {
                            Console.WriteLine("\tThe heavy door is well oiled and swings open easily to reveal a plush chamber filled with the riches from the town's people's taxes.Inside, chained on a canopied bed lies the princess.  Her beautiful face is streaked with running makeup.  She looks up and sees you.  Hope gleams in her eyes. \n\n\tGarrison sits on an plush velvet chair, his green legs propped on a human slave's back.  Two brunettes in bikinis comb his stringy black goblin hair.  Garrison's yellowed eyes fix on you, watching like an old keen owl.  \"Well, what have we here!\" He says in a grating cat voice.  \"Have you come to join me, or to die fighting me?\"");
                            // Repeats the JOIN or FIGHT prompt until a choice sets isEnding;
                            // unknown words and declined offers ask again.
                            do
                            {
                                Console.WriteLine("Choose: JOIN or FIGHT");
                                userChoice = Console.ReadLine().ToUpper();
                                switch (userChoice)
                                {
                                    //For Goblins Join up for infinite money
                                    case "JOIN":
                                        // Only the goblin race gets the real alliance; every other
                                        // race is offered the drink instead.
                                        if (p1.CharacterRace == Race.TaxCollector)
                                        {
                                            Console.WriteLine("Garrison laughs a hearty laugh. \"OF COURSE!!! We were always friends, weren't we?  After all, didn't you help plan this?\"  Garrison crosses his feet lazily, jabbing his heels into the human slave's back.  \"I assure you, you still have your cut.  Preparations are almost complete to flee the kingdom.  We'll leave together.  As for the princess, I imagine she'll sell verry well on the open market which means more for you, and more for me.\"");
                                            isEnding = true;
                                            joinedGarrison = true;
                                            // quitGame skips the action menu and ends the dungeon
                                            // loop at once; with Life above zero the joined ending
                                            // prints.
                                            quitGame = true;
                                        }
                                        else
                                        {
                                            Console.WriteLine("Garrison grins. \"Oh, I imagine you have all kinds of questions, like what's your cut, and all of that.  I assure you, that you'll get a sizeable chunk.  Come, let's drink to our new friendship!");
                                            Console.WriteLine("Do you accept the drink and seal the deal?");
                                            userChoice = Console.ReadLine().ToUpper();
                                            if (userChoice == "Y" || userChoice == "YES")
                                            {
                                                Console.WriteLine("You toast to your new parnership with Garrison and realize too late that you have been poisoned and betrayed.");
                                                // Takes 1000 life; whenever Life ends at or below
                                                // zero, the Endings region prints the death text
                                                // instead of the joined ending, even though
                                                // joinedGarrison is set.
                                                p1.Life -= 1000;
                                                isEnding = true;
                                                joinedGarrison = true;
                                                quitGame = true;
                                            }
                                        }
                                        break;
                                    // DIE, KILL and FIGHT all start the fight. The room's monster
                                    // is replaced by Garrison, and quitGame stays false, so the
                                    // action menu below runs the fight.
                                    case "DIE":
                                    case "KILL":
                                    case "FIGHT":
                                        Console.WriteLine("Garrison flips forward in his seat and now crouches on the back of the human slave who has fallen to the floor in surprise. \"Now THAT is exactly what I wanted to hear!!!\" He howls as he rushes to kill you.");
                                        // Later code recognises this monster only by the name
                                        // string "Garrison", so the name must stay in sync with
                                        // the checks in the attack case.
                                        monster = new Goblin("Garrison", 10, 20, 30, 30, 3, 9, "He's the meanest Goblin you've ever seen!", true);
                                        isEnding = true;
                                        break;
                                    // Accepting adds 1,000,000 money, and the Endings region
                                    // detects this buyout by that money threshold, not by a flag
                                    // of its own.
                                    case "NEGOTIATE":
                                    case "MONEY":
                                    case "BARTER":
                                        Console.WriteLine("\"How about 25 you, 75 me?  Come on, I did all the hard work.  Just join me and we'll be unstoppable together!!!\"  Garrison jerks a cup out of the nearest brunette's hands and drinks deeply.");
                                        Console.WriteLine("Do you take the money and run?");
                                        userChoice = Console.ReadLine().ToUpper();
                                        if (userChoice == "Y" || userChoice == "YES")
                                        {
                                            Console.WriteLine("Garrison directs one of the two brunettes to bring you a bag with diamonds inside.  \"There, that's your cut.  Now leave.\"  You gain 1,000,000 gold.");
                                            backPack.Money += 1000000;
                                            isEnding = true;
                                            quitGame = true;
                                        }
                                        break;

                                    // Accepting sets leftWithPrincess and ends the game without a
                                    // fight; declining returns to the JOIN or FIGHT prompt.
                                    case "PRINCESS":
                                        Console.WriteLine("\"If she's all you want, I'll tell you what, she's yours.  Leave with her and keep your life.\"  Oh, is that a yes?");
                                        userChoice = Console.ReadLine().ToUpper();
                                        if (userChoice == "Y" || userChoice == "YES")
                                        {
                                            Console.WriteLine("\"Then done is done.  Leave the wench gagged until you leave.\"  It's a pleasure doing business with you.");
                                            isEnding = true;
                                            leftWithPrincess = true;
                                            quitGame = true;
                                        }
                                        break;

                                    // Unrecognised words leave isEnding false, so the surrounding
                                    // do-while asks again.
                                    default:
                                        Console.WriteLine("What did you say?");
                                        break;
                                }
                            } while (!isEnding);
                        }
                        else
                        {
                            Console.WriteLine("You have chosen not to continue into the boss's lair and continue wandering the dungeon.  Do you want to continue wandering through the dungeon?");
                            userChoice = Console.ReadLine().ToUpper();
                            if (userChoice == "N" || userChoice == "NO")
                                continue;
                            else
                                Console.WriteLine("You continue meandering through the dungeon halls.");
                        }
                        // Leaves the while(true) loop after the boss scene or after the player
                        // chose to keep wandering.
                        break;
                    }
                }

                // Skipped once the boss scene has begun, so Garrison's fight is not followed by a
                // new room roll and roomIndexNbr stays at 11.
                if (!isEnding)
                {
                    //Get A Room
                    rndNbr = new Random();
                    roomIndexNbr = rndNbr.Next(12);
                    currentRoom = GetRoom(roomIndexNbr);
                    Console.WriteLine(currentRoom + "\n\n");
                    //Room Monster
                    Console.WriteLine("In this room is a " + monster.Name);
                }
                // Skipped when a boss deal already set quitGame, so no action menu appears after
                // joining, the buyout or leaving with the princess.
                if (!quitGame)
                {

                    // Inner action loop: info screens, potions and attacks that leave the monster
                    // alive all keep the same monster. It ends when didFight or quitGame is set.
                    do
                    {
                        Console.WriteLine("\nPlease choose an action: \n1) Attack\n2) Run Away\n3) Character Info\n4) Monster Info\n5) Use Healing Potion\nX) Exit Game\nEnter your choice: ");
                        userChoice = Console.ReadLine().ToUpper();
                        // Reset on every action; only the exit-room branch sets it, to choose
                        // which message follows the fight.
                        bool backToTown = false;
                        Console.Clear();
                        switch (userChoice)
                        {
                            case "1":
                            case "A":
                            case "ATTACK":
                                // One exchange of blows; whether the fight is over is judged by
                                // the monster's Life afterwards. If the monster survives, didFight
                                // stays false and the menu returns for the next action.
                                Combat.DoBattle(p1, monster);

                                if (monster.Life <= 0)
                                {
                                    Console.WriteLine("\nYou defeated {0}!!!\n", monster.Name);
                                    // Killing Garrison ends the dungeon loop and sets the flag the
                                    // good ending checks.
                                    if (monster.Name == "Garrison")
                                    {
                                        quitGame = true;
                                        killedGarrison = true;
                                    }
                                    else
                                    {
                                        // Rewards are matched by the Name string set in
                                        // GetMonster; the base Rabbit, Gremlin, Goblin and Vampire
                                        // instances keep whatever names their parameterless
                                        // constructors give them.
                                        if (monster.Name == "White Rabbit")
                                        {
                                            Console.WriteLine("The rabbit looks extra tasty.  Do you want to eat it? press y for yes.");
                                            userChoice = Console.ReadLine().ToUpper();
                                            if (userChoice == "Y" || userChoice == "YES")
                                            {
                                                Console.Write("You fry the rabbit up on the spot.  It IS extra tasty.  You healed: ");
                                                Console.ForegroundColor = ConsoleColor.Green;
                                                Console.Write("5");
                                                Console.ResetColor();
                                                Console.WriteLine(" Life!!!");
                                                // Eating adds 5 to Life; any limit against MaxLife
                                                // is left to the Player class.
                                                p1.Life += 5;
                                            }
                                            else
                                            {
                                                Console.WriteLine("You leave the corpse of the White Rabbit behind to rot.");
                                            }
                                        }
                                        if (monster.Name == "Spike")
                                        {
                                            Console.WriteLine("Spike left behind a magical jewel." +
                                                "It looks like it could improve your stats! What would you like to improve?\n" +
                                                "Select a number: \n1)Damage\n2)Critical Chance\n3)Health");

                                            // Any answer other than 1 or 2 falls into the health
                                            // branch, so the jewel is never wasted.
                                            string secondWish = Console.ReadLine().ToUpper();
                                            if (secondWish == "1")
                                            {
                                                Console.WriteLine("You improved your Damage!");
                                                // Damage and crit upgrades go onto pw1, the same
                                                // Weapon reference the smithy upgrades.
                                                pw1.BonusDamage += 1;
                                            }
                                            else if (secondWish == "2")
                                            {
                                                Console.WriteLine("You improved your Critical Chance!");
                                                pw1.CritChance += 5;
                                            }
                                            else
                                            {
                                                Console.WriteLine("You gain 3 maximum health!");
                                                p1.MaxLife += 3;
                                                p1.Life += 3;
                                            }
                                        }

                                        if (monster.Name == "Goblin Treasurer")
                                        {
                                            Console.WriteLine("The Goblin Treasurer left behind some gold.  You gain 50 gold!!!");
                                            backPack.Money += 50;
                                        }

                                        // The vampire reward raises MaxLife by 3 without raising
                                        // Life, unlike the blessing and jewel rewards that raise
                                        // both.
                                        if (monster.Name == "Vampire Master")
                                        {
                                            Console.WriteLine("The battle with the Vampire has left you with a lot of experience.  Your ability to strike with your weapon has increased by 1 and your maximum life has increased by 3!!!");
                                            p1.HitChance += 1;
                                            p1.MaxLife += 3;
                                        }
                                        Console.WriteLine("You have a chance to look around.... Again, what you see is: " + currentRoom);
                                        Console.WriteLine("Would you like to search the room? Type y or yes to search.");
                                        userChoice = Console.ReadLine().ToUpper();

                                        // SEARCH is accepted as well as yes, so the player can
                                        // type the action word itself.
                                        if (userChoice == "Y" || userChoice == "YES" || userChoice == "SEARCH")
                                        {
                                            Console.WriteLine("You search the room.");
                                            // SearchRoom applies the room's effect by its index,
                                            // the same index that chose the description above.
                                            SearchRoom(roomIndexNbr, p1, backPack);

                                            // Room 10 is the exit; the offer to rest in town
                                            // appears only after the room is searched.
                                            if (roomIndexNbr == 10)
                                            {
                                                Console.WriteLine("Would you like to go rest in town?");
                                                userChoice = Console.ReadLine().ToUpper();
                                                if (userChoice == "Y" || userChoice == "YES")
                                                {
                                                    Console.Write("You retreat from the Dungeon and return to the much safer town.");
                                                    backToTown = true;
                                                    // The town changes the same p1, pw1 and backPack
                                                    // objects; when the player chooses the dungeon
                                                    // again, play continues below.
                                                    userChoice = ExploreTown(userChoice, pw1, backPack, p1);
                                                }
                                            }
                                        }
                                    }
                                    // The two messages tell staying in the dungeon apart from
                                    // coming back from town; neither prints after Garrison falls
                                    // or if the player has died.
                                    if (p1.Life > 0 && monster.Name != "Garrison" && !backToTown)
                                    {
                                        //These conditions prevent it repeating for butterfingered.
                                        Console.WriteLine("You leave the room behind and begin to run through the ever-changing halls once again.\n");

                                    }
                                    else if (p1.Life > 0 && monster.Name != "Garrison" && backToTown)
                                    {
                                        Console.WriteLine("You return to the shifting, winding halls of the dungeon to face horrors anew.");
                                        backToTown = false;
                                    }

                                    Console.ReadKey();
                                    Console.Clear();
                                    // Ends the inner loop after a win, so the next outer pass
                                    // rolls a new room and monster.
                                    didFight = true;//Fixes choice skipping actions.
                                }
                                break;
                            case "RUN":
                            case "RUN AWAY":
                            case "2":
                            case "R":
                                // Fleeing still gives the monster one attack (monster first,
                                // player second, the same order as in the potion case), then the
                                // encounter ends without a win.
                                Combat.DoAttack(monster, p1);
                                Console.WriteLine();
                                // Clearing isEnding lets the next pass roll a new room. Since
                                // roomIndexNbr is still 11 after a Garrison fight, that next pass
                                // offers the boss door again straight away.
                                isEnding = false; //Running from Garrison leaves him unbeaten
                                didFight = true;
                                break;

                            // The info screens cost no turn: they show the stats, wait for a key
                            // and redraw the room and monster, and the action menu follows.
                            case "3":
                            case "C":
                            case "CHARACTER":
                            case "STATUS":
                                Console.WriteLine("Character info:");
                                // Player and Inventory are printed with their own ToString.
                                Console.WriteLine(p1);
                                Console.WriteLine(backPack);
                                Console.ReadKey();
                                Console.Clear();

                                //display room exits
                                Console.WriteLine(currentRoom + "\n\n");
                                //Room monster
                                Console.WriteLine("In this room is a " + monster.Name);
                                break;

                            case "4":
                            case "M":
                            case "MONSTER":

                                Console.WriteLine("Monster Info");
                                Console.WriteLine(monster);
                                Console.WriteLine();
                                Console.ReadKey();
                                Console.Clear();

                                //room description and exits
                                Console.WriteLine(currentRoom + "\n\n");
                                //Room monster
                                Console.WriteLine("In this room is a " + monster.Name);
                                break;

                            case "5":
                            case "H":
                            case "HEAL":
                                // Needs at least one potion. Next(5, 21) heals 5 to 20 (the upper
                                // bound is exclusive), the potion goes back to being an empty
                                // bottle, and the monster then gets a free attack.
                                if (backPack.HealingPtn >= 1)
                                {
                                    int hPtn = rndNbr.Next(5, 21);
                                    Console.WriteLine("You embibe the healing potion, gaining {0} Life.", hPtn);
                                    p1.Life += hPtn;//Healed
                                    backPack.HealingPtn -= 1;// -1 potion
                                    backPack.Bottle += 1;// +1 bottle
                                    Combat.DoAttack(monster, p1);//Call attack With Monster Inserted And Character as Victim
                                }
                                else
                                {
                                    Console.WriteLine("You don't have any healing potions!");
                                }
                                break;
                            // The exit option sets both flags; with Life above zero and no other
                            // ending flag set, the give-up text prints.
                            case "X":
                            case "EXIT":
                                quitGame = true;
                                isEnding = true; //Alive: you give up on the quest
                                break;

                            default:
                                Console.WriteLine("Invalid Choice.  Try again.");
                                break;
                        }

                        // Checked after every action, so a death from an attack, from running or
                        // from the monster's turn after a potion ends both loops.
                        if (p1.Life <= 0)
                        {
                            quitGame = true;
                        }

                    } while (!didFight && !quitGame);
                }
            } while (!quitGame);

            #endregion Rooms & Monsters & Objects
            #region Endings

            // Waits so the last combat or boss text can be read before the ending screen.
            Console.ReadKey();//End of boss battle & Game
            Console.Clear();
            // Both a living player and isEnding are required; anything else, such as a death in
            // combat or the poisoned drink, reaches the death text. The branches are tested in
            // order: joined, princess, money of at least 1,000,000, killed Garrison, then give up.
            if (p1.Life > 0 && isEnding == true)
            {
                if (joinedGarrison)
                {
                    Console.WriteLine("You could have been the goblin Tax Collector who showed everyone that goblins could really be good. Instead, you fell into the stereotype.  Well, at least you live for awhile longer with lots of money.  Garrison winds up selling the princess, so you are even richer than you initially planned.  Gobbies stick together!");
                }
                else if (leftWithPrincess)
                {
                    Console.WriteLine("You saved the princess, but she never forgives you for not saving the people's money.  The king thinks of you as a hero, but the townspeople never regain trust in him or his daughter.  You find yourself leaving the country prematurely when the peasants start to revolt... darn peasants... can't they be grateful?");
                }
                else if (backPack.Money >= 1000000)
                {
                    // Reached whenever the money reaches 1,000,000 and the earlier flags are
                    // false, which is how the buyout branch above is recognised.
                    Console.BackgroundColor = ConsoleColor.DarkGray;
                    Console.ForegroundColor = ConsoleColor.Yellow;
                    Console.Clear();
                    Console.WriteLine("You took the buyout.  Yeah, it was sweet.  Yeah, it was great, but you couldn't hardly stay in town, so you skipped town, forgot about the princess, and made it to a nice cozy place somewhere else.  However, you always look over your shoulder, after all, Garrison is still out there and you have some of his money.");
                }
                else if (killedGarrison)
                {
                    // Garrison's death sets killedGarrison in the attack case; the good ending
                    // uses its own colours.
                    Console.BackgroundColor = ConsoleColor.DarkBlue;
                    Console.ForegroundColor = ConsoleColor.White;
                    Console.Clear();
                    Console.WriteLine("You were the goodguy to the end.  You saved the princess and brought Garrison to justice.  The king is true to his word and the princess is more than happy to marry you, should you wish.  After all, you have the entire population screaming cheers for you.");
                }
                else
                    Console.WriteLine("You give up on the quest and head home.");
            }
            else 
            {
                // The death screen uses a red background.
                Console.BackgroundColor = ConsoleColor.DarkRed;
                Console.Clear();
                Console.WriteLine("Garrison escapes from the king with the people's money and the princess is never heard from again! You're DEAD!\u0007");
            }

            #endregion Endings
            // Final key press so the ending stays visible before the program exits.
            Console.ReadKey();//END of game.
        }
        #region Town
        /// <summary>
        /// Runs the town hub until the player chooses the dungeon, changing p1, pw1 and backPack
        /// through the inn, the smithy, the glassblower and the temple. It is called once at the
        /// start and again from the dungeon exit room. The incoming userChoice is overwritten
        /// before it is read and serves only as a working variable. The return value is the last
        /// menu input.
        /// </summary>
        private static string ExploreTown(string userChoice, Weapon pw1, Inventory backPack, Player p1)
        {
            bool goToDungeon = false;
            Console.ForegroundColor = ConsoleColor.White;
            Console.BackgroundColor = ConsoleColor.DarkGray;
            Console.Clear();
            // Waits for a key before the town menu is drawn.
            Console.ReadKey();
            Console.ForegroundColor = ConsoleColor.White;
            Console.BackgroundColor = ConsoleColor.DarkGray;
            Console.Clear();
            // gotCoupons and hasWorshipped are locals, so they start false on every call; each
            // trip back to town allows one more coupon gift and one more worship bonus.
            bool gotCoupons = false; //Allows for "showing" Tobin's Wife coupon purchase
            bool hasWorshipped = false; //Allows for "showing" Praying to Temple
            do
            {
                Console.WriteLine("\nPlease choose an action in town: \n1) Look around Town\n2) Go to the Inn\n3) Go Shopping\n4) Character Info\n5) Go to the Dungeon\nEnter your choice: ");
                userChoice = Console.ReadLine().ToUpper();
                // Menu words are matched after uppercasing, so typed words such as look or inn
                // work as well as the numbers.
                switch (userChoice)
                {
                    case "1":
                    case "LOOK":
                        Console.WriteLine("\tYou look around Town.  Most of the buildings have slate roofs.  Some of them have thatch.  The town is like a hive of bees, worrying about food and angry about a recent disturbance. You see taverns deadened by the time of day, and people wandering about their business.  If you need rest and healing, an inn would be the best place to go. There is a marketplace near the town square, just outside the temple grounds.  Provisions can surely be found there.");

                        break;

                    case "HEAL":
                    case "INN":
                    case "2":
                        // The room costs 10 gold; with fewer than 10, a yes does nothing and
                        // prints nothing.
                        Console.WriteLine("\tYou go to a brick inn with a slate roof named \"The Purple Pig\".  A one stage tavern is on the first floor with rooms on the second floor.  \n\tThe innkeeper is a smart looking slender blonde with a petite nose and titilating thighs.  She wears a purple slip under a black dress made only of lace.  Her rotund husband stands near a window to the kitchen chopping vegetables. \n\t\"Would you like a room, hun?\" she asks, while putting her right hand on her hip.  \"It's 10 gold.\" Y or N");
                        userChoice = Console.ReadLine().ToUpper();
                        if (userChoice == "Y" || userChoice == "YES")
                        {
                            if (backPack.Money >= 10)
                            {
                                Console.WriteLine("The Innkeeper smiles beautifully at you and your gold disappears into a beltpouch swaying seductively on one of her hips.  \"Stay up for awhile and enjoy supper and some company.  Breakfast is also on the house.\"");
                                backPack.Money -= 10;
                                // Adds 100 to Life; whether Life is then held at MaxLife is up to
                                // the Player class.
                                p1.Life = p1.Life + 100;
                                Console.WriteLine("\n\nYou awake the following morning refreshed.  You've been fully healed!");

                                // Saving is offered only after a paid night at the inn.
                                Console.WriteLine("Would you like to Save? Y/N");
                                userChoice = Console.ReadLine();
                                if (userChoice.ToUpper().StartsWith("Y"))
                                {
                                    Console.WriteLine("Which Save File? 1/2/3?");
                                    userChoice = Console.ReadLine();
                                    string textfile = @"save1.txt";
                                    // The slot is matched on the raw input; anything other than 1,
                                    // 2 or 3 saves to the temp file, which the load menu lists as
                                    // Temp.
                                    switch (userChoice)
                                    {
                                        case "1":
                                            {
                                                textfile = @"save1.txt";
                                                SaveFile(pw1, backPack, p1, textfile);
                                                break;
                                            }
                                        case "2":
                                            {
                                                textfile = @"save2.txt";
                                                SaveFile(pw1, backPack, p1, textfile);
                                                break;
                                            }
                                        case "3":
                                            {
                                                textfile = @"save3.txt";
                                                SaveFile(pw1, backPack, p1, textfile);
                                                break;
                                            }
                                        default:
                                            {
                                                textfile = @"savetemp.txt";
                                                Console.WriteLine("You did not select a valid save file, the save was to a Temporary file");
                                                SaveFile(pw1, backPack, p1, textfile);
                                                break;
                                            }
                                    }
                                }
                            }
                        }
                        else Console.WriteLine("You decide not to stay.  You leave the inn, keeping your money.");

                        break;

                    case "3":
                    case "SHOPPING":
                        // The market loop redraws the market menu after each visit to a shop until
                        // 5 or EXIT.
                        bool exitMarket = false;
                        do
                        {
                            Console.Clear();
                            Console.WriteLine("\tYou enter the marketplace.  There are tons of shops.  Most notably for you, there is a Smithy and a Glassblower selling bottles.  Perhaps you should go get some coupons from Tobin's wife...");
                            Console.WriteLine("\nWhat would you like to do?  \n1) Go to the Smithy. \n2) Go to the Glass Blower to get bottles. \n3) Go to the Temple to get healing items or be blessed. \n4) Look at my Character \n5) Exit the marketplace.");
#region MarketPlace
                            userChoice = Console.ReadLine().ToUpper();
                            switch (userChoice)
                            {
                                case "SMITH":
                                case "SMITHY":
                                case "1":
                                case "ORE":
                                    Console.WriteLine("\tYou shoulder your way through the crowd until you get to the smithy.  A boy no older than 10 stands outside hawking the wares.  If your tall, you have to duck through the small entrance.\n");
                                    Console.WriteLine("\tInside a stout, aged dwarven woman pounds out a weapon.  \"If you want me to work, I need ore.  Do you have Ore?");
                                    // Each smithy pass spends at most one ore. The loop ends on 6
                                    // or EXIT, or on the pass after the ore runs out, when the
                                    // grunt message sets exitSmithy. Example: with 2 ore, two
                                    // upgrades go through and the third pass prints the grunt.
                                    bool exitSmithy = false;
                                    do
                                    {
                                        // With no ore the shop menu is never shown.
                                        if (backPack.Ore >= 1)
                                        {
                                            Console.WriteLine("You show her that you have ore.  \"Well, I can work with that, and its more than enough to pay for my fee too.  What would you like to enhance?\"");
                                            Console.WriteLine("\n1) Enhance my armor.  \n2) Enhance my weapon damage.  \n3) Enhance my hit chance.  \n4) Enhance my critical chance.  \n5) I'd like to sell it for 50 gold.  \n6) I don't want anything.");
                                            userChoice = Console.ReadLine().ToUpper();
                                            switch (userChoice)
                                            {
                                                case "1":
                                                case "ARMOR":
                                                    {
                                                        Console.WriteLine("\n\"Well, strip down, then, I can't forge it while your in it,\" she says.  After you take off your armor, she adds the ore to the plates or rings in your armor.");
                                                        backPack.Ore -= 1;
                                                        // Armor raises the player's BlockChance; options 2
                                                        // to 4 change pw1 instead.
                                                        p1.BlockChance += 1;
                                                        break;
                                                    }

                                                //Upgrade Weapon Damage
                                                case "2":
                                                case "DAMAGE":
                                                    {
                                                        Console.WriteLine("\n\"Hmm... this looks like it could be a little sharper...\"  She takes your weapon and sharpens it, embedding the ore inside of it.");
                                                        backPack.Ore -= 1;
                                                        // Each ore adds one point of BonusDamage to pw1.
                                                        pw1.BonusDamage += 1;
                                                        break;
                                                    }

                                                //Upgrade HitChance
                                                case "3":
                                                case "HIT CHANCE":
                                                    {
                                                        Console.WriteLine("\n\"Hmm... this looks like it could be a little quicker...\"  She takes your weapon and lightens it, embedding the ore inside of it.");
                                                        backPack.Ore -= 1;
                                                        // Each ore adds one point of BonusHitChance to pw1.
                                                        pw1.BonusHitChance += 1;
                                                        break;
                                                    }

                                                //Upgrade CriticalChance
                                                case "4":
                                                case "CRIT CHANCE":
                                                case "CRITICAL CHANCE":
                                                    {
                                                        Console.WriteLine("\n\"Hmm... this looks like it could be a little more deadly...\"  She takes your weapon and streamlines it, embedding the ore inside of it.");
                                                        backPack.Ore -= 1;
                                                        // A crit upgrade adds 5 to CritChance, the same
                                                        // amount as the Spike jewel.
                                                        pw1.CritChance += 5;
                                                        break;
                                                    }
                                                case "5":
                                                case "SELL":
                                                    {
                                                        // The sale needs a yes; any other answer keeps the
                                                        // ore and the smithy menu returns.
                                                        Console.WriteLine("The dwarf asks, \"Are you sure you want to sell it for 50 gold?\"");
                                                        userChoice = Console.ReadLine().ToUpper();
                                                        if (userChoice == "Y" || userChoice == "YES")
                                                        {
                                                            backPack.Ore -= 1;
                                                            backPack.Money += 50;
                                                            Console.WriteLine("You sell the ore for 50 gold.");
                                                        }
                                                        break;
                                                    }
                                                case "EXIT":
                                                case "6":
                                                    {
                                                        Console.WriteLine("You leave the smithy.");
                                                        exitSmithy = true;
                                                        break;
                                                    }

                                                // Unknown input spends nothing and repeats the
                                                // smithy menu.
                                                default:
                                                    break;
                                            }
                                            #endregion Hitchance
                                        }
                                        else
                                        {
                                            Console.WriteLine("\nThe dwarven blacksmith grunts. \"It doesn't look like you have any more Ore... I don't need wallflowers in my shop. See you when you have ore.\"");
                                            exitSmithy = true;
                                        }
                                        Console.ReadKey();
                                        Console.Clear();

                                    } while (!exitSmithy && backPack.Ore >= 0);

                                    break;

                                case "BOTTLE":
                                case "GLASS BLOWER":
                                case "2":
                                    Console.WriteLine("\tYou watch as an elf with a pointed goatee blows on a tube affixed with a ball of molten glass on the end.  The glass blows bubbles out and he twists the pole in a hot fire.");
                                    Console.WriteLine("\tNearby, his brother peddles the bottles that they have made.  He fixes you with a stare. \"You look like you would want a bottle!  You can't go wrong here, you need bottles to carry potions and potions make the world a safer place.  25 gold a bottle!  You can't find a better deal!  Do you want one?\"  y or n");
                                    userChoice = Console.ReadLine().ToUpper();
                                    // The yes and the 25 gold are checked together; if either
                                    // fails, the refusal text prints and nothing changes.
                                    if ((userChoice == "Y" || userChoice == "YES") && backPack.Money >= 25)
                                    {
                                        backPack.Money -= 25;
                                        backPack.Bottle += 1;
                                        Console.WriteLine("The elf points at you. \"YOU have a deal!\"");
                                    }
                                    else
                                    {
                                        Console.WriteLine("Hey, it's your funeral.  Move along, I don't like seeing dead people.");
                                    }
                                    break;

                                case "TEMPLE":
                                case "BLESS":
                                case "3":
                                case "POTIONS":
                                    // The temple loop repeats the acolyte's menu until 3 or EXIT.
                                    bool exitTemple = false;
                                    Console.WriteLine("\tYou meander through the marketplace up to the stone steps to the temple.  You climb the long staircase to the gilded double doors.  With a great shove, you open one door.");
                                    do
                                    {
                                        Console.WriteLine("Just inside an alcolyte with a shaved head in a white robe greets you. \"What can I do for you?\" She says.");
                                        Console.WriteLine("\n1) I need to be blessed!!!  \n2) I need a potion of healing, please!!! \n3) Exit the Temple");


                                        userChoice = Console.ReadLine().ToUpper();
                                        switch (userChoice)
                                        {
                                            case "1":
                                            case "BLESS":
                                                Console.WriteLine("The acolyte bows her head.  \"Blessings require an offering.  Did you bring an offering of 50 gold?\"");
                                                // The money is checked before the answer is read;
                                                // with under 50 gold the refusal prints and no
                                                // answer is read.
                                                if (backPack.Money >= 50)
                                                {
                                                    userChoice = Console.ReadLine().ToUpper();
                                                    if (userChoice == "Y" || userChoice == "YES")
                                                    {
                                                        Console.WriteLine("\tThe acolyte runs off and grabs the high priest.  The priest comes to you and after accepting the money, blesses you.  You feel power run through your body.  Your Maximum Life has gone up!");
                                                        // A blessing raises MaxLife and Life by 3 for 50
                                                        // gold and can be bought as often as money allows.
                                                        p1.MaxLife += 3;
                                                        p1.Life += 3;
                                                        backPack.Money -= 50;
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
                                                // Needs both a bottle and 50 gold; the purchase
                                                // turns one bottle into one healing potion.
                                                if (backPack.Bottle >= 1 && backPack.Money >= 50)
                                                {
                                                    userChoice = Console.ReadLine().ToUpper();
                                                    if (userChoice == "Y" || userChoice == "YES")
                                                    {
                                                        Console.WriteLine("The acolyte takes your money and then dips your bottle into a holy fountain bathed in light.  She smiles as she corks the bottle and hands it back to you.");
                                                        backPack.HealingPtn += 1;
                                                        backPack.Bottle -= 1;
                                                        backPack.Money -= 50;
                                                    }
                                                }
                                                else
                                                    Console.WriteLine("The acolyte's head bows.  \"I'm sorry, there is nothing I can do for you at this time.  Get a bottle and some money for the temple's expenses...\"");

                                                break;
                                            // WORSHIP is not listed in the menu; it grants +2 life
                                            // once per town visit because hasWorshipped resets on
                                            // each call.
                                            case "WORSHIP":
                                                if (hasWorshipped == false)
                                                {
                                                    Console.WriteLine("You worship at the temple.  This is also an offering, and your deity smiles favorably upon you.  You feel power rush through your body.  Your Max Life has gone up!");
                                                    p1.MaxLife += 2;
                                                    p1.Life += 2;
                                                    hasWorshipped = true;//end of trigger.
                                                }
                                                else
                                                {
                                                    Console.WriteLine("The power from your prior worship is still with you.  Your deity still favors you.  Perhaps you should provide a more tangible offering to the priests.");
                                                }
                                                break;
                                            case "EXIT":
                                            case "3":
                                                Console.WriteLine("You exit the temple.");
                                                exitTemple = true;
                                                break;

                                            // Unknown input falls through to the key wait and the
                                            // temple menu.
                                            default:
                                                break;

                                        }
                                        Console.ReadKey();
                                        Console.Clear();


                                    } while (!exitTemple);
                                    break;
                                // Shows stats without leaving the market; the key wait after the
                                // switch keeps the screen up.
                                case "4":
                                case "CHARACTER":
                                case "STATUS":
                                case "C":
                                    Console.Clear();
                                    Console.WriteLine("Character info:");
                                    Console.WriteLine(p1);
                                    Console.WriteLine(backPack);
                                    Console.WriteLine();
                                    break;
                                case "EXIT":
                                case "5":
                                    exitMarket = true;
                                    break;
                                default:
                                    break;
                            }
                            Console.ReadKey();
                            Console.Clear();
                        } while (!exitMarket);
                        break;

                    case "4":
                    case "CHARACTER":
                    case "STATUS":
                    case "C":
                        Console.Clear();
                        Console.WriteLine("Character info:");
                        Console.WriteLine(p1);
                        Console.WriteLine(backPack);
                        Console.WriteLine();
                        break;

                    // The only way out of the town loop.
                    case "5":
                    case "DUNGEON":
                    case "GO":
                        goToDungeon = true;
                        break;

                    // A hidden option matched after uppercasing; it adds 10 money and 1 ore once
                    // per town visit, tracked by gotCoupons.
                    case "TOBIN'S WIFE":
                        if (gotCoupons == false)
                        {
                            Console.WriteLine("COUPONS ARE THE BEST!!!! Have a gold and some ore!!!");
                            backPack.Money += 10;
                            backPack.Ore += 1;
                            gotCoupons = true;
                        }
                        else { Console.WriteLine("Hey!!! Find your own coupons!!!"); }
                        break;
                    // Unknown input changes nothing and the town menu returns.
                    default:
                        Console.WriteLine("You run all over town doing that.  When your finished, your right back where you started... with these choices.");
                        break;
                }
                Console.ReadKey();
                Console.Clear();
            } while (!goToDungeon);
            // Black background for the dungeon screens that follow.
            Console.BackgroundColor = ConsoleColor.Black;
            Console.Clear();
            
            // This is the input that chose the dungeon; the callers only store it and read it
            // fresh before using it.
            return userChoice;
        }
        //END OF TOWN#
        #endregion
        #region LoadSaveFiles

        private static void LoadSavedFile(Inventory backPack, Player p1, Weapon pw1, string loadfile)
        {
            StreamReader loadSaves = new StreamReader(loadfile);

            p1.Name = loadSaves.ReadLine();
            p1.Gender = loadSaves.ReadLine();

            //Get Char Race & Set it to what's in the file
            string playerRace = loadSaves.ReadLine();
            // The race line is compared with each enum member's name, which is how SaveFile wrote
            // it; an unknown name leaves the race the placeholder already had.
            if (playerRace == Race.ElvenTreasureHunter.ToString())
                p1.CharacterRace = Race.ElvenTreasureHunter;
            if (playerRace == Race.GnomeWizard.ToString())
                p1.CharacterRace = Race.GnomeWizard;
            if (playerRace == Race.TaxCollector.ToString())
                p1.CharacterRace = Race.TaxCollector;
            if (playerRace == Race.DwarvenFighter.ToString())
                p1.CharacterRace = Race.DwarvenFighter;
            if (playerRace == Race.HumanKnight.ToString())
                p1.CharacterRace = Race.HumanKnight;
            if (playerRace == Race.HalflingNinja.ToString())
                p1.CharacterRace = Race.HalflingNinja;

            p1.HitChance = int.Parse(loadSaves.ReadLine());
            p1.BlockChance = int.Parse(loadSaves.ReadLine());
            p1.MaxLife = int.Parse(loadSaves.ReadLine());
            p1.Life = int.Parse(loadSaves.ReadLine());
#region LOAD WEAPON
            pw1.Name = loadSaves.ReadLine();
            pw1.BonusDamage = int.Parse(loadSaves.ReadLine());
            pw1.BonusHitChance = int.Parse(loadSaves.ReadLine());
            pw1.CritChance = int.Parse(loadSaves.ReadLine());
            // Booleans are read back from the True or False text that WriteLine produced.
            pw1.IsTwoHanded = bool.Parse(loadSaves.ReadLine());
            pw1.MaxDamage = int.Parse(loadSaves.ReadLine());
            pw1.MinDamage = int.Parse(loadSaves.ReadLine());
            p1.EquippedWeapon = pw1;
            #endregion Load Weapon Region
            backPack.BossKey = bool.Parse(loadSaves.ReadLine());
            backPack.Bottle = int.Parse(loadSaves.ReadLine());
            backPack.HealingPtn = int.Parse(loadSaves.ReadLine());
            backPack.MagicWater = bool.Parse(loadSaves.ReadLine());
            backPack.Money = int.Parse(loadSaves.ReadLine());
            backPack.Ore = int.Parse(loadSaves.ReadLine());

            // Closes the reader once all 20 lines are read.
            loadSaves.Close();
        }

        /// <summary>
        /// Writes the character, its equipped weapon and the inventory as 20 lines, one value per
        /// line, in the order LoadSavedFile reads them. The file is marked Hidden after writing and
        /// unhidden before the next overwrite.
        /// </summary>
        private static void SaveFile(Weapon pw1, Inventory backPack, Player p1, string textfile)
        {
            // Builds a path with a leading separator so that adding it to
            // Environment.CurrentDirectory gives the full path of the same relative file used
            // below.
            string TxtFile = String.Format("{0}{1}", Path.DirectorySeparatorChar, textfile);

            if (File.Exists(textfile))
            {
                FileInfo info = new FileInfo(Environment.CurrentDirectory + TxtFile);
                // Clears only the Hidden bit before the writer replaces the file, keeping the
                // other attributes.
                info.Attributes &= ~FileAttributes.Hidden;
                Console.WriteLine("Save File Being Overwritten.");
            }
            else
            {
                Console.WriteLine("Save File Being Created.");
            }
            // append is false, so any earlier contents are replaced rather than extended.
            StreamWriter saveGame = new StreamWriter(textfile, false);
            saveGame.WriteLine(p1.Name);
            saveGame.WriteLine(p1.Gender);
            // The enum is written by name, for example GnomeWizard, which is what LoadSavedFile
            // compares against.
            saveGame.WriteLine(p1.CharacterRace);
            saveGame.WriteLine(p1.HitChance);
            saveGame.WriteLine(p1.BlockChance);
            saveGame.WriteLine(p1.MaxLife);
            saveGame.WriteLine(p1.Life);
            // The weapon lines come from p1.EquippedWeapon, not from the pw1 parameter.
            saveGame.WriteLine(p1.EquippedWeapon.Name);
            saveGame.WriteLine(p1.EquippedWeapon.BonusDamage);
            saveGame.WriteLine(p1.EquippedWeapon.BonusHitChance);
            saveGame.WriteLine(p1.EquippedWeapon.CritChance);
            saveGame.WriteLine(p1.EquippedWeapon.IsTwoHanded);
            saveGame.WriteLine(p1.EquippedWeapon.MaxDamage);
            saveGame.WriteLine(p1.EquippedWeapon.MinDamage);
            saveGame.WriteLine(backPack.BossKey);
            saveGame.WriteLine(backPack.Bottle);
            saveGame.WriteLine(backPack.HealingPtn);
            saveGame.WriteLine(backPack.MagicWater);
            saveGame.WriteLine(backPack.Money);
            saveGame.WriteLine(backPack.Ore);
            // Flushes and closes before the file is marked hidden again, so the attribute change
            // runs after all data is written.
            saveGame.Flush();
            saveGame.Close();
            if (File.Exists(textfile))
            {
                FileInfo info = new FileInfo(Environment.CurrentDirectory + TxtFile);
                // Sets the Hidden bit on the finished file.
                info.Attributes |= FileAttributes.Hidden;
            }
            Console.WriteLine("File Saved");
        }
        #endregion Load Save Files & Save Files

        #region Rooms
        /// <summary>
        /// Returns the description for a room index; valid indexes are 0 to 11, matching Next(12)
        /// in Main, and anything else throws IndexOutOfRangeException. Main and SearchRoom treat
        /// index 10 as the exit and index 11 as the locked boss door, so the array order must not
        /// change.
        /// </summary>
        private static string GetRoom(int roomIndexNbr)
        {
            
            string[] description = new string[]
            {
                "You enter a dark prison, musty with the smell of lost souls.  You hear metal on metal as a prison door opens...",
                "The halls wind, depositing you into a kitchen.  People haven't eaten here in ages, but the cutlery is still in use.  Sitting on the counter is a decaying finger.  A head floats to the top in a nearby boiling cauldron.",
                "A set of chains are bolted to the far wall of a room with tables and broken beakers.  Several cages of varying sizes line one of the walls.",
                "Pews line an aisle which ends in a dais with a podium.  Warm light filters through a skylight in the stony ceiling illuminating a small basin filled with water next to an oak altar on the dais.  Precariously perched on the lip of the basin is a silver chalice.",
                "The hallway leads you past a bedroom on the right.  Curious, you peer inside.  A lavish bed sheathed in silk lounges in the center of the room.  Knickknacks congregate on a cherry wood dresser boasting a mirror.  Standing guard on the far wall, a cherry wood dresser invites voyeurism with one door unmodestly open.",
                "A metal door to your right is cracked open.  Inside the room, a locked stone chest burns in hungry magical fire.  The whole room is hot.",
                "You come to a wide atrium with a covered well in the center of it.  The well exerts a faint blue aura.",
                "You have come to a vault.  Mysterious runes flicker over the surface of the small locked metal door.",
                "You enter a library.  Hundreds of books lie scattered on the ground.  Several bookcases have fallen over spilling their contents in the aisles.  A single table with 3 chairs sits in the center of the room; an open book sits on the table the corners of some of its pages have been purposefully bent.",
                "You enter a smithy.  Countless armaments have been forged here, all taken.  Rubble, ore, and broken items litter the floor.  A nearby anvil is cold and rusty red.  The fires of this room have long been out.",
                "You have found the exit!!!  You can go back to town from here, if you want.",
                "You come to a 10 foot indent in the wall to your right.  There is a locked door centered in the indent."
            };



            // Index 0 is the prison and 11 the boss door.
            return description[roomIndexNbr];
        }

        /// <summary>
        /// Applies the search effect for a room index, using the same numbering as GetRoom. Several
        /// rooms react to hidden keywords typed at their prompts. Rooms 6, 7 and 8 share one riddle
        /// picked at random for the call. Changes go straight into the passed player and inventory.
        /// </summary>
        private static void SearchRoom(int roomIndexNbr, Player pc1, Inventory bPack)
        {
            // Reused for every answer read in the cases below.
            string searchResult = " ";

            // A new generator per search; it picks the one riddle index that rooms 6, 7 and 8 use
            // during this call.
            Random puzzleChooser = new Random();
            // riddleStrings and riddleAnswers are parallel arrays: the answer at index i solves
            // the riddle at index i, so a new riddle needs its answer at the same position.
            string[] riddleStrings = {
                "32 white horses up a red hill, First they stamp, Then they champ, Then they stand still.",//TEETH
                "Box without hinges, lock or lid, yet golden treasures inside are hid.",//EGG
                "I have teeth and yet no bite; in my touch ladies delight.",//COMB
                "What has roots as nobody sees, Is taller than trees, Up, up it goes, And yet never grows?",//MOUNTAIN
                "Voiceless it cries, wingless flutters, toothless bites, mouthless mutters",//WIND
                 "It cannot be seen, cannot be felt, cannot be smelt.  It lies behind stars and under hills, And empty holes it fills." +
                          "  It comes out first and follows after, ends life, kills laughter.",//DARK
                "Alive without breath, As cold as death; Never thirsty, ever drinking, All in mail never clinking.",//FISH
                "This thing all things devours; Birds, beasts, trees, flowers; Gnaws iron, bites steel; " +
                       "Grinds hard stones to meal; slays king, ruins town, And beats mountain down.",//TIME
                "Just beside me, seldom noticed; two times each day, it goes furthest; returns at night, and sleeps closest.", //SHADOW
                "I walk on water and dance on air, but not too far from my maker's hair." //LEAF
            };
            string[] riddleAnswers =
            {
                "TEETH",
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
            // Next(10) yields 0 to 9, a valid index into both arrays; room 8 also uses the number
            // as damage.
            int randomPuzzle = puzzleChooser.Next(riddleStrings.Length); //used to pick a random number to call a riddle from both arrays for "puzzles" Optional
            switch (roomIndexNbr)
            {
                // Prison: PRINCESS gives 10 gold on every search, since no flag records it; N or
                // NO only prints a message.
                case 0:
                    Console.WriteLine("You rummage through the prison, finding nothing but rags and waste.");
                    Console.WriteLine("Do you leave?");
                    searchResult = Console.ReadLine().ToUpper();
                    if (searchResult == "PRINCESS")
                    {
                        Console.WriteLine("The Princess is not being held here anymore.  However, you do find a cot where she WAS being held.  A beltpouch sits underneath the cot.  You gain 10 gold.");
                        bPack.Money += 10;

                    }
                    else if (searchResult == "NO" || searchResult == "N")
                    {
                        Console.WriteLine("You can't think of anything else to do here right now and leave anyway.");
                    }
                    break;

                //B room.
                case 1:
                    // Kitchen: yes costs 5 life; the hidden word MONEY gives 10 gold instead.
                    Console.WriteLine("You rummage through the items in the kitchen.  Do you want to try the stew?");
                    searchResult = Console.ReadLine().ToUpper();
                    if (searchResult == "Y" || searchResult == "YES")
                    {
                        Console.ForegroundColor = ConsoleColor.Red;
                        Console.Write("The stew makes you sick.  You lose 5 Life");
                        pc1.Life -= 5;
                        Console.ForegroundColor = ConsoleColor.White;
                    }
                    else if (searchResult == "MONEY")
                    {
                        Console.WriteLine("Apparently, either the cook was well paid, or the victim in the stew had some change in his pocket.  You find 10 gold under the counter.");
                        bPack.Money += 10;

                    }
                    break;
                // Workroom: prints notes that hint at the hidden keywords used in town and in
                // other rooms, followed by credits; nothing changes.
                case 2:
                    Console.WriteLine("NOTES:\nThe legible notes talk about a magical wardrobe.  If you find one, you should search it. Tobin's Wife is somewhere in town.  Potion can be gotten in one of the rooms of the dungeon if you have a bottle. Worship somewhere sacred.  Money & Princess are powerful words. The Vampire, the Treasurer, Spike, and the White Rabbit all give special rewards if you defeat them!  Beware the Vampire!!!\n\n CREDITS: \n7 riddles are from J.R.R. Tolkien; 1 alludes to Conquests of the Longbow, but is not quite the same. The last two were written by Robin Ashdale. \nThe reference to the Wardrobe is from CS Lewis.  \nSpike is a reference to Gremlins.  \nThe White Rabbit is a reference to Alice in Wonderland. \nThe initial combat loop, concepts for a room, the weapon, character, player, and monster class, and random monster generator were part of a class project at Northfield Academy-Designed by Teacher: Dana Marlow, and taught by Tobin Wells, however the code was modified and expanded upon by Robin Ashdale. \nBeyond that the inventory class, Vampire, & Goblin class, code, combat rules, leveling rules, storyline, healing, Town, dungeon rooms, puzzles, Boss Fight, .exe icon, and expanded concepts are all created by Robin Ashdale.--END CREDITS");
                    break;
                //Room 4
                //Chapel
                case 3:
                    // Chapel: yes or WORSHIP heals 10; the potion words turn a bottle into a
                    // healing potion, but only when a bottle is held.
                    Console.WriteLine("Do you want to pray?");
                    searchResult = Console.ReadLine().ToUpper();
                    if (searchResult == "Y" || searchResult == "YES" || searchResult == "WORSHIP")
                    {
                        Console.WriteLine("Your prayers are answered.");
                        Console.ForegroundColor = ConsoleColor.Green;
                        Console.WriteLine("You heal 10 Life.");
                        pc1.Life += 10;
                        Console.ResetColor();
                    }
                    else if ((searchResult == "PTN" || searchResult == "WATER" || searchResult == "POTION") && bPack.Bottle >= 1)
                    {
                        Console.WriteLine("You take a bottle and reverently fill it with the water from the basin.  You receive a healing potion.");
                        bPack.Bottle -= 1;
                        bPack.HealingPtn += 1;
                    }
                    break;
                // Bedroom: yes heals 10; the hidden word WARDROBE gives a jewel whose stat choice
                // falls back to health for any answer other than 1 or 2.
                case 4:
                    Console.WriteLine("Do you want to take a rest? Y or N");
                    searchResult = Console.ReadLine().ToUpper();
                    if (searchResult == "Y" || searchResult == "YES")
                    {
                        Console.ForegroundColor = ConsoleColor.Green;
                        Console.Write("You shut the door and rest uneasily.  The wardrobe seems like it might be a portal to another world... A world you really don't want to worry about right now.  Oh, and the wandering monsters occasionally scratch on the door, waking you up.  You regain up to 10 Life.");
                        pc1.Life += 10;
                        Console.ResetColor();

                    }
                    else if (searchResult == "WARDROBE")
                    {
                        Console.WriteLine("Instead of resting, you examine the Wardrobe.  There is no back of the Wardrobe from the inside.  The further you press in, the less the clothes feel like clothes and the more they feel like sticks and firs.  You realize this will not end well for you and you return quickly to the bedroom.  On your way back, you find a magical jewel.  " +
                            "It will enhance your stats.  Which stat would you like to enhance?" +
                            "\nSelect a number: \n1)Attack\n2)Defense\n3)Health");

                        string firstWish = Console.ReadLine().ToUpper();
                        if (firstWish == "1")
                        {
                            Console.WriteLine("You improved your Hit Chance!");
                            pc1.HitChance += 1;
                        }
                        else if (firstWish == "2")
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
                // Burning chest: magic water is used up and its bottle comes back empty. Without
                // water the player takes 25 damage and gets the key only if Life stays above 0.
                // Example: Life 30 drops to 5 and the key is taken; Life 20 drops to -5, there is
                // no key, and Main's death check ends the game.
                case 5:
                    Console.WriteLine("Inside, the chest burns with unholy fire.  If you don't have something to put out the fire, you could try reaching through the fire to open it, but you feel the flames are hotter than a mortal should be able to resist.  If you do have something to use to put out the fire, it will be used if you try to open it now.  Do you want to open the chest? y or n");
                    searchResult = Console.ReadLine().ToUpper();
                    if (searchResult == "Y" || searchResult == "YES")
                    {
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
                            pc1.Life -= 25;
                            if (pc1.Life > 0)
                            {
                                Console.WriteLine("Surprisingly, despite the immense pain, you were able to get the key from the chest.");
                                bPack.BossKey = true;
                            }
                        }
                    }
                    else
                        Console.WriteLine("You wisely choose to leave the room and hungry fire behind.");
                    break;
                // Well: PuzzleSolver allows retries and handles filling a bottle with magic water.
                case 6:
                    Console.WriteLine("With the room cleared of a threat, for now, you can clearly see runes written on the surface of the well cover.  They detail a riddle; if you answer it, perhaps the magical locks upon the surface of the well will open, allowing you to take the water inside.");
                    PuzzleSolver(bPack, riddleStrings, riddleAnswers, randomPuzzle);
                    break;
                // Vault: a single attempt. The uppercased input is compared with the uppercase
                // answer, and a miss ends the search without a penalty.
                case 7:
                    Console.WriteLine("With the hostiles indisposed at the moment, you turn your attention to the runes on the cat-sized door.  The door is shut tight and bound in magical runes.  There is another riddle to open this door.");
                    Console.WriteLine("The riddle reads: {0}", riddleStrings[randomPuzzle]);
                    Console.WriteLine("What is your answer?");
                    searchResult = Console.ReadLine().ToUpper();
                    if (searchResult == riddleAnswers[randomPuzzle])
                    {
                        Console.WriteLine("The vault's door implodes inward as the magical runes turn the door to golden dust.  A small vault is inside.  You acquire 50 gold!");
                        bPack.Money += 50;
                    }
                    else 
                    {
                        Console.WriteLine("The runes react defensively, scattering across the vault door and forming a blue shield.  There is no way in, now.");
                    }
                    break;
                // Library: reveals the riddle's answer at a cost equal to the riddle index, 0 to
                // 9. Example: index 7 costs 7 life; index 0 costs nothing.
                case 8:
                    Console.WriteLine("The library books on the table refer to the riddles in this place.  There are a few books from a writer named Tolkien on the table.  Nearby, a manual for Conquests of the Longbow sits.  Finally, two of the riddles are newly penned.  All of the riddles are only one word answers.");
                    Console.WriteLine("The answers to riddles are in this room, though they must be researched.  You also sense a malevolent presence haunting the books.");
                    Console.WriteLine("The riddle you have found is: \n{0}", riddleStrings[randomPuzzle]);
                    Console.WriteLine("Do you want to stay and get the answer, despite your misgivings?");
                    searchResult = Console.ReadLine().ToUpper();
                    if (searchResult== "Y" || searchResult == "YES")
                    {
                        Console.WriteLine("You continue to read despite the warnings.  After thumbing through the pages, you find a passage, with an answer.");
                        Console.WriteLine("The answer to the riddle is: {0}", riddleAnswers[randomPuzzle]);
                        Console.ForegroundColor = ConsoleColor.Red;
                        Console.WriteLine("You received an answer, but you have paid the price.  The runes light up on the book and you feel your blood being pulled through your skin and into the pages.  You take {0} damage.", randomPuzzle);
                        pc1.Life -= randomPuzzle;
                        Console.ResetColor();
                    }
                    break;
                case 9:
                    Console.WriteLine("You paw through the rubble and find a piece of quality ore.");
                    // Every search of the smithy room adds one ore.
                    bPack.Ore += 1;
                    break;
                // The exit room's offer to go back to town is made in Main after the search, so
                // nothing happens here.
                case 10:
                    break;
                // The message only reports the door; the boss scene itself starts in Main on the
                // next pass while roomIndexNbr is still 11.
                case 11:
                    Console.WriteLine("This elaborately gilded door is locked by a large magical key.  The only way in, is to find that key.");
                    if (bPack.BossKey)
                        Console.WriteLine("When you approach the door, the gilded door swings open revealing a more elaborate hallway with tapestries and well hewn statues.");
                    break;
                // Not reachable while the index stays between 0 and 11.
                default:
                    Console.WriteLine("If this prints, there's an error.");
                    break;
            }
        }
        #endregion
        #region Monsters
        /// <summary>
        /// Builds a weighted list of fresh monsters and returns one at random. Duplicate entries
        /// raise the odds: out of 15 slots, the base rabbit and gremlin take 4 each and the base
        /// goblin 3, while the White Rabbit, Spike, the Goblin Treasurer and the vampire have one
        /// slot each, a 1 in 15 chance apiece.
        /// </summary>
        private static Monster GetMonster()
        {
            Rabbit baseRabbit = new Rabbit();
            // The named monsters are the ones whose names trigger rewards in Main's attack case.
            Rabbit bunny = new Rabbit("White Rabbit", 5, 13, 10, 10, 2, 6, "He's Late, He's late, don't get in his way", true);
            Gremlin baseGremlin = new Gremlin();
            Gremlin spike = new Gremlin("Spike", 7, 16, 16, 16, 1, 8, "Mohawks are awesome", 16);
            Goblin baseGoblin = new Goblin();
            Goblin goblinTreasurer = new Goblin("Goblin Treasurer", 7, 15, 15, 15, 1, 8, "Even Goblins need someone to manage their money", true);
            Vampire baseVampire = new Vampire();
            
            // Repeated references point to the same object, but only one entry is returned per
            // call, so sharing does not matter.
            Monster[] monsterList = new Monster[]
             {
                baseRabbit,baseRabbit,baseRabbit,baseRabbit,
                bunny,
                baseGremlin,baseGremlin,baseGremlin,baseGremlin,
                spike,
                baseGoblin,baseGoblin,baseGoblin,
                goblinTreasurer,
                baseVampire
            };
            Random random = new Random();
            // Next(15) gives 0 to 14, covering every slot in the list.
            return monsterList[random.Next(monsterList.Length)];
        }
        #endregion
        #region Puzzle
        /// <summary>
        /// Asks the riddle at randomPuzzle until it is answered and the water offer is settled, or
        /// until the player answers N or NO after a wrong guess.
        /// </summary>
        private static void PuzzleSolver(Inventory backPack, string[] riddleStrings, string[] riddleAnswers, int randomPuzzle) //Single use for the puzzle at the well
        {
            bool inputCorrect = false;
            do
            {
                Console.WriteLine("The riddle reads: {0}", riddleStrings[randomPuzzle]);
                // Both sides are uppercased, so letter case in the answer does not matter.
                if (Console.ReadLine().ToUpper() == riddleAnswers[randomPuzzle].ToUpper())
                {
                    Console.WriteLine("The runes skitter across the lid of the well opening the lid like chains, revealing eerily glowing azure water.  It is cool and refreshing, sure to satiate even the hungriest fire.  Do you want to fill a bottle with it?");
                    string userChoice = Console.ReadLine().ToUpper();
                    if (userChoice == "Y" || userChoice == "YES")
                    {
                        // Without a bottle the riddle still counts as solved, but nothing is
                        // gained and the player must solve it again on a later search.
                        if (backPack.Bottle >= 1)
                        {
                            // MagicWater is a single flag, so at most one dose is held; a second
                            // fill is refused and no bottle is spent.
                            if (backPack.MagicWater == false)
                            {
                                backPack.Bottle -= 1;
                                backPack.MagicWater = true;
                                Console.WriteLine("You fill up a bottle with magical water.");
                                inputCorrect = true;
                            }
                            else
                            {
                                Console.WriteLine("You already have magic water!");
                                inputCorrect = true;
                            }
                        }
                        else
                        {
                            Console.WriteLine("Come back when you have a bottle.");
                            inputCorrect = true;
                        }

                    }
                    else
                    {
                        Console.WriteLine("You should come back when you want Magic Water.");
                        inputCorrect = true;
                    }

                }
                else
                {
                    Console.WriteLine("That is incorrect.  Try again? Y or N");
                    string userChoice = Console.ReadLine().ToUpper();
                    // Only N or NO stops here; any other answer shows the riddle again.
                    if (userChoice == "N" || userChoice == "NO")
                        inputCorrect = true;
                }
            } while (!inputCorrect);
        }
        #endregion
    }
}
