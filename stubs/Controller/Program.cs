// Stand-in for the Xbox 360 controller: starts the game as src/Program.cs does, with a virtual
// pad attached, and presses the controls named on standard input, one a line, optionally
// followed by how many milliseconds to hold it.
using System;
using System.Threading;

namespace House_of_1000_Demons.Controller
{
    /// <summary>
    /// The start of the game with the virtual pad.
    /// </summary>
    static class Program
    {
        /// <summary>
        /// Long enough for the game's 150 ms holds, and short of the 300 ms after which a held
        /// cursor moves again.
        /// </summary>
        const int DefaultHoldMilliseconds = 200;

        static void Main(string[] args)
        {
            using (Game1 game = new Game1())
            using (VirtualController pad = new VirtualController())
            {
                Thread reader = new Thread(() => ReadPresses(pad));
                reader.IsBackground = true;
                reader.Start();
                game.Run();
            }
        }

        /// <summary>
        /// Reads "Name [milliseconds]" lines until standard input ends, and presses each one.
        /// </summary>
        static void ReadPresses(VirtualController pad)
        {
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
                if (words.Length == 0)
                {
                    continue;
                }
                int hold = DefaultHoldMilliseconds;
                if (words.Length > 1 && !int.TryParse(words[1], out hold))
                {
                    Console.Error.WriteLine("Not a number of milliseconds: " + words[1]);
                    continue;
                }
                try
                {
                    pad.Set(words[0], true);
                    Thread.Sleep(hold);
                    pad.Set(words[0], false);
                }
                catch (ArgumentException e)
                {
                    Console.Error.WriteLine(e.Message);
                }
            }
        }
    }
}
