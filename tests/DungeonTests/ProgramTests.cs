/*
 * Tests for the console programs' private static helpers and one full play-through. Call uses
 * reflection to reach DungeonApplication.Program in either program assembly, feeding scripted text
 * through Console.In and restoring it afterwards. The room, monster and save-file tests check
 * inventories and players after each call. The last test starts the built game in a real terminal
 * and drives it by watching its output for prompts and typing replies.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using DungeonLibrary;
using Xunit;

namespace DungeonTests
{
    /// <summary>
    /// Reaches the programs' private helpers; they read Console.In, so these tests share one collection.
    /// </summary>
    [Collection("Console")]
    public class ProgramTests
    {
        /// <summary>
        /// The riddle test sends every answer in turn, so it passes whichever riddle the room
        /// picks.
        /// </summary>
        private static readonly string[] RiddleAnswers = { "TEETH", "EGG", "COMB", "MOUNTAIN", "WIND", "DARK", "FISH", "TIME", "SHADOW", "LEAF" };

        private static object Call(string program, string method, string input, params object[] args)
        {
            // Both programs share this type name, so the assembly name alone picks the program
            // under test.
            Type type = Assembly.Load(program).GetType("DungeonApplication.Program");
            TextReader oldIn = Console.In;
            Console.SetIn(new StringReader(input));
            try
            {
                // Reflection wraps anything the method throws in a TargetInvocationException,
                // which the GetRoom test unwraps.
                return type.GetMethod(method, BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, args);
            }
            finally
            {
                // Restoring in finally keeps a throwing method from leaving the next test reading
                // the scripted input.
                Console.SetIn(oldIn);
            }
        }

        private static Player NewPlayer(int life, Inventory inventory)
        {
            // Life and max life are both set to the given life.
            return new Player("Tester", 0, 0, life, life, Race.HumanKnight, new Weapon("Stick", 2, 1, 0, 0, 0, false), "plain", inventory);
        }

        [Theory]
        [InlineData("LannevelMaze")]
        [InlineData("MiserlyMaze")]
        public void SearchRoom_WellRiddleFillsABottleWithMagicWater(string program)
        {
            // Each answer is followed by Y: "try again" after a wrong one, "fill a bottle" after the right one.
            string input = string.Concat(RiddleAnswers.Select(answer => answer + "\nY\n"));
            // The bottle must be emptied into magic water only when the player has one.
            Inventory withBottle = new Inventory { Bottle = 1 };
            Inventory noBottle = new Inventory();

            Call(program, "SearchRoom", input, 6, NewPlayer(20, withBottle), withBottle);
            Call(program, "SearchRoom", input, 6, NewPlayer(20, noBottle), noBottle);

            Assert.True(withBottle.MagicWater);
            Assert.Equal(0, withBottle.Bottle);
            Assert.False(noBottle.MagicWater);
        }

        [Theory]
        [InlineData("LannevelMaze")]
        [InlineData("MiserlyMaze")]
        public void SearchRoom_BurningChestGivesTheBossKey(string program)
        {
            Inventory water = new Inventory { MagicWater = true };
            Player dry = NewPlayer(30, water);
            Inventory strong = new Inventory();
            Player burned = NewPlayer(30, strong);
            Inventory weak = new Inventory();
            Player killed = NewPlayer(20, weak);

            // All three players open room 5's chest by answering Y.
            Call(program, "SearchRoom", "Y\n", 5, dry, water);
            Call(program, "SearchRoom", "Y\n", 5, burned, strong);
            Call(program, "SearchRoom", "Y\n", 5, killed, weak);

            // With magic water, the player takes no damage, gets the key, and the water turns back
            // into one empty bottle.
            Assert.True(water.BossKey);
            Assert.False(water.MagicWater);
            Assert.Equal(1, water.Bottle);
            Assert.Equal(30, dry.Life);
            Assert.True(strong.BossKey);
            // Without water, a 30-life player is burned down to 5 but gets the key; at 20 life the
            // player dies and gets no key.
            Assert.Equal(5, burned.Life);
            Assert.False(weak.BossKey);
        }

        [Theory]
        [InlineData("LannevelMaze")]
        [InlineData("MiserlyMaze")]
        public void SearchRoom_VaultStaysShutOnAWrongAnswer(string program)
        {
            Inventory inventory = new Inventory();

            Call(program, "SearchRoom", "NOTHING\n", 7, NewPlayer(20, inventory), inventory);

            // The vault is room 7; after a wrong answer the money is expected to read 100.
            Assert.Equal(100, inventory.Money);
        }

        [Theory]
        [InlineData("LannevelMaze")]
        [InlineData("MiserlyMaze")]
        public void GetRoom_HasTwelveRoomsWithTheExitAndTheBossDoorLast(string program)
        {
            // Indexes 10 and 11 hold the exit and the boss's door, and 12 throws, so the room list
            // has exactly twelve entries.
            Assert.Contains("found the exit", (string)Call(program, "GetRoom", "", 10));
            Assert.Contains("locked door", (string)Call(program, "GetRoom", "", 11));
            var error = Assert.Throws<TargetInvocationException>(() => Call(program, "GetRoom", "", 12));
            Assert.IsType<IndexOutOfRangeException>(error.InnerException);
        }

        [Theory]
        [InlineData("LannevelMaze")]
        [InlineData("MiserlyMaze")]
        public void GetMonster_GivesOnlyLivingDungeonMonsters(string program)
        {
            string[] names = { "Baby Rabbit", "White Rabbit", "Ooogly", "Spike", "Goblin Lackey", "Goblin Treasurer", "Vampire Master" };
            // Draws are random, so 50 of them sample the whole list; each must be one of these
            // names and have life above 0.
            for (int draw = 0; draw < 50; draw++)
            {
                Monster monster = (Monster)Call(program, "GetMonster", "");

                Assert.Contains(monster.Name, names);
                Assert.True(monster.Life > 0);
            }
        }

        [Fact]
        public void SaveFile_OverwritesAndLoadSavedFileReadsEverythingBack()
        {
            // The save name is a relative path, so the working directory is switched to a
            // throwaway folder and put back before the folder is deleted.
            string oldDirectory = Environment.CurrentDirectory;
            string folder = Directory.CreateTempSubdirectory("dungeon").FullName;
            Weapon weapon = new Weapon("Wand", 10, 1, 15, 2, 3, true);
            Inventory inventory = new Inventory { Bottle = 2, BossKey = true, Ore = 1, Money = 35, MagicWater = true, HealingPtn = 4 };
            Player player = new Player("Pip", 15, 11, 12, 18, Race.GnomeWizard, weapon, "small", inventory);
            Weapon loadedWeapon = new Weapon();
            Inventory loadedInventory = new Inventory();
            Player loaded = NewPlayer(1, loadedInventory);
            try
            {
                Environment.CurrentDirectory = folder;
                // A blank save goes first to the same name, so the loaded values prove the second
                // save replaced it rather than appended to it.
                Call("MiserlyMaze", "SaveFile", "", new Weapon(), new Inventory(), NewPlayer(1, new Inventory()), "save1.txt");
                Call("MiserlyMaze", "SaveFile", "", weapon, inventory, player, "save1.txt");
                Call("MiserlyMaze", "LoadSavedFile", "", loadedInventory, loaded, loadedWeapon, "save1.txt");
            }
            finally
            {
                Environment.CurrentDirectory = oldDirectory;
                Directory.Delete(folder, true);
            }

            // The Player constructor takes life before max life, so 12 and 18 must come back in
            // those fields.
            Assert.Equal(new object[] { "Pip", "small", Race.GnomeWizard, 15, 11, 18, 12 },
                new object[] { loaded.Name, loaded.Gender, loaded.CharacterRace, loaded.HitChance, loaded.BlockChance, loaded.MaxLife, loaded.Life });
            // Loading must fill the weapon it was handed and equip that same object.
            Assert.Same(loadedWeapon, loaded.EquippedWeapon);
            // Comparing the printed text checks every field the weapon and inventory show.
            Assert.Equal(weapon.ToString(), loadedWeapon.ToString());
            Assert.Equal(inventory.ToString(), loadedInventory.ToString());
        }

        /// <summary>
        /// Plays the Miserly Maze in a terminal that script(1) makes, as Console.ReadKey needs one:
        /// loads a save with the boss's key, runs to the boss's door, fights Garrison and runs away from him.
        /// </summary>
        [Fact]
        public void Boss_RunningFromGarrisonLetsTheRoomsGoOn()
        {
            string folder = Directory.CreateTempSubdirectory("dungeon").FullName;
            // 5000 life and max life keep the character alive through every fight on the way to
            // the boss.
            File.WriteAllLines(Path.Combine(folder, "save1.txt"), new[] { "Pip", "small", "HumanKnight", "50", "10", "5000", "5000", "Long Sword", "0", "0", "10", "False", "8", "1", "True", "0", "0", "False", "100", "0" });
            ProcessStartInfo start = new ProcessStartInfo("script")
            {
                ArgumentList = { "-qfec", "dotnet \"" + Path.Combine(AppContext.BaseDirectory, "MiserlyMaze.dll") + "\"", "/dev/null" },
                WorkingDirectory = folder,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
            };
            StringBuilder screen = new StringBuilder();
            int seen = 0;
            Process game = Process.Start(start);
            // Reads output on its own thread so the game never blocks on a full pipe; as a
            // background thread it cannot keep the test process alive.
            new Thread(() =>
            {
                char[] buffer = new char[4096];
                int read;
                while ((read = game.StandardOutput.Read(buffer, 0, buffer.Length)) > 0)
                {
                    lock (screen)
                    {
                        // Show reads the buffer concurrently, hence the lock.
                        screen.Append(buffer, 0, read);
                    }
                }
            }) { IsBackground = true }.Start();

            // Waits for the first of the texts to come after what was already seen.
            string Show(params string[] texts)
            {
                // Polls every 100 ms for up to about 60 seconds; the sleep sits in the iterator,
                // so it runs after each failed check.
                for (int wait = 0; wait < 600; wait++, Thread.Sleep(100))
                {
                    lock (screen)
                    {
                        string shown = screen.ToString(seen, screen.Length - seen);
                        // When several texts appear, the earliest one on screen is taken, so the
                        // caller learns which prompt came first.
                        string first = texts.Where(shown.Contains).OrderBy(text => shown.IndexOf(text)).FirstOrDefault();
                        if (first != null)
                        {
                            // Moving past the match stops the same prompt from being matched again
                            // by a later wait.
                            seen += shown.IndexOf(first) + first.Length;
                            return first;
                        }
                    }
                }
                // The whole screen goes into the exception so a stuck run shows where it stopped.
                throw new TimeoutException(screen.ToString());
            }

            void Type(string keys)
            {
                // Enter is sent as \r because a terminal is reading; lone letters answer single
                // key presses.
                game.StandardInput.Write(keys);
                game.StandardInput.Flush();
            }

            try
            {
                Show("how to play?");
                Type("N\r");
                Show("Load a save file?");
                Type("Y\r");
                Show("Which Save File?");
                Type("1\r");
                Show("File Loaded");
                Type("xx");
                Show("Enter your choice:");
                Type("5\rx");
                Show("You approach the Dungeon.");
                Type("x");
                // Repeats the same menu choice room after room until the boss's door prompt shows
                // instead of the menu.
                while (Show("Enter your choice:", "open the door? Y or N") == "Enter your choice:")
                {
                    Type("2\r");
                }
                Type("Y\r");
                Show("JOIN or FIGHT");
                Type("FIGHT\r");
                Show("Enter your choice:");
                Type("2\r");
                Show("open the door? Y or N");
                // After the run from the fight, declining the door must lead back to wandering
                // rather than ending the game.
                Type("N\r");
                Show("continue wandering through the dungeon?");
                Type("Y\r");

                // Next must come a new room's description, not the menu, showing that the rooms
                // carry on.
                Assert.Equal("In this room is a", Show("In this room is a", "Enter your choice:"));
            }
            finally
            {
                // Killing the whole tree stops both script and the game under it; waiting for exit
                // frees the working folder before it is deleted.
                game.Kill(true);
                game.WaitForExit();
                Directory.Delete(folder, true);
            }
        }
    }
}
