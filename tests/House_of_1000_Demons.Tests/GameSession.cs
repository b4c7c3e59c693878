using System;
using System.Collections.Concurrent;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using House_of_1000_Demons.Controller;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Input;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace House_of_1000_Demons.Tests
{
    /// <summary>
    /// Runs the real game with the virtual pad, one game at a time and all on one thread, and lets
    /// a test script play it frame by frame. The script runs on its own thread while the game
    /// waits inside the driver component's Update, so it reads the game's fields between frames.
    /// </summary>
    public sealed class GameSession
    {
        const int MaxFrames = 900;

        static readonly BlockingCollection<Action> gameThreadWork = StartGameThread();

        readonly SemaphoreSlim scriptTurn = new SemaphoreSlim(0);
        readonly SemaphoreSlim gameTurn = new SemaphoreSlim(0);
        readonly StringWriter output = new StringWriter();
        volatile bool scriptDone;
        volatile bool gameExited;
        GamePadState pad;
        double frameMilliseconds;

        /// <summary>
        /// The game under test, created as src/Program.cs creates it.
        /// </summary>
        public Game1 Game { get; private set; }

        /// <summary>
        /// The virtual pad on PlayerIndex.One.
        /// </summary>
        public VirtualController Pad { get; private set; }

        /// <summary>
        /// True once the game has closed by itself.
        /// </summary>
        public bool Exited
        {
            get { return gameExited; }
        }

        /// <summary>
        /// What the game and the gamer services wrote to standard output so far.
        /// </summary>
        public string Output
        {
            get { return output.ToString(); }
        }

        static BlockingCollection<Action> StartGameThread()
        {
            // Each game's SDL_Quit unloads the GL libraries, and the next game may find them at
            // another address while MonoGame keeps the old GL entry points: holding the GL
            // dispatch library keeps it where it was.
            NativeLibrary.TryLoad("libGLdispatch.so.0", out _);
            BlockingCollection<Action> work = new BlockingCollection<Action>();
            Thread thread = new Thread(() =>
            {
                foreach (Action action in work.GetConsumingEnumerable())
                {
                    action();
                }
            });
            thread.IsBackground = true;
            thread.Start();
            return work;
        }

        /// <summary>
        /// Starts a game, runs the script against it until the script ends, then closes the game.
        /// A purchase or a signed-in gamer set up by the test is undone afterwards.
        /// </summary>
        public static void Play(Action<GameSession> script)
        {
            GameSession session = new GameSession();
            Exception failure = null;
            TextWriter standardOutput = Console.Out;
            Console.SetOut(TextWriter.Synchronized(session.output));
            try
            {
                Thread scriptThread = new Thread(() =>
                {
                    try
                    {
                        session.scriptTurn.Wait();
                        script(session);
                    }
                    catch (Exception e)
                    {
                        failure = e;
                    }
                    session.scriptDone = true;
                    session.gameTurn.Release();
                });
                scriptThread.IsBackground = true;

                ManualResetEventSlim gameDone = new ManualResetEventSlim();
                Exception gameFailure = null;
                gameThreadWork.Add(() =>
                {
                    try
                    {
                        session.RunGame(scriptThread);
                    }
                    catch (Exception e)
                    {
                        gameFailure = e;
                    }
                    session.gameExited = true;
                    session.scriptTurn.Release();
                    gameDone.Set();
                });
                gameDone.Wait();
                if (gameFailure != null)
                {
                    throw new Exception("The game failed.", gameFailure);
                }
                scriptThread.Join();
                if (failure != null)
                {
                    throw new Exception("The script failed: " + failure.Message, failure);
                }
            }
            finally
            {
                Console.SetOut(standardOutput);
                Guide.IsPurchased = false;
                Gamer.SignedInGamers.SignOut(PlayerIndex.One);
            }
        }

        void RunGame(Thread scriptThread)
        {
            using (Game1 game = new Game1())
            {
                Game = game;
                Pad = new VirtualController();
                game.Components.Add(new Driver(game, this));
                scriptThread.Start();
                try
                {
                    game.Run();
                }
                finally
                {
                    // MonoGame keeps its pad list across games: close it so that the next game's
                    // pad is PlayerIndex.One again.
                    typeof(GamePad).GetMethod("CloseDevices", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
                    Pad.Dispose();
                }
            }
            // A game's Dispose shuts OpenAL down but leaves the sound system marked as started,
            // so the next game could not play a sound: mark it as not started.
            FieldInfo soundSystem = typeof(SoundEffect).GetField("_systemState", BindingFlags.NonPublic | BindingFlags.Static);
            soundSystem.SetValue(null, Enum.ToObject(soundSystem.FieldType, 0));
        }

        /// <summary>
        /// Hands each frame to the script, after the game's own Update has run.
        /// </summary>
        sealed class Driver : GameComponent
        {
            readonly GameSession session;

            public Driver(Game game, GameSession session)
                : base(game)
            {
                this.session = session;
            }

            public override void Update(GameTime gameTime)
            {
                if (session.scriptDone)
                {
                    return;
                }
                session.pad = GamePad.GetState(PlayerIndex.One);
                session.frameMilliseconds = gameTime.ElapsedGameTime.TotalMilliseconds;
                session.scriptTurn.Release();
                session.gameTurn.Wait();
                if (session.scriptDone)
                {
                    Game.Exit();
                }
            }
        }

        /// <summary>
        /// Lets the game run one frame.
        /// </summary>
        public void Frame()
        {
            if (gameExited)
            {
                return;
            }
            gameTurn.Release();
            scriptTurn.Wait();
        }

        /// <summary>
        /// Lets frames run until the condition holds; fails after about fifteen seconds of play.
        /// </summary>
        public void WaitUntil(Func<bool> condition, string what)
        {
            for (int frame = 0; frame < MaxFrames; frame++)
            {
                if (condition())
                {
                    return;
                }
                if (gameExited)
                {
                    break;
                }
                Frame();
            }
            Assert.Fail("Never happened: " + what + " (text: " + Field<string>("text") + ")");
        }

        /// <summary>
        /// Lets the given milliseconds of game time pass.
        /// </summary>
        public void Wait(double milliseconds)
        {
            double waited = 0;
            while (waited < milliseconds && !gameExited)
            {
                Frame();
                waited += frameMilliseconds;
            }
        }

        /// <summary>
        /// Reads one of the game's private fields.
        /// </summary>
        public T Field<T>(string name)
        {
            FieldInfo field = typeof(Game1).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance);
            return (T)field.GetValue(Game);
        }

        /// <summary>
        /// Reads one of the game's true-or-false fields, such as a screen or an inventory flag.
        /// </summary>
        public bool Is(string flag)
        {
            return Field<bool>(flag);
        }

        /// <summary>
        /// The cue the game keeps for its music.
        /// </summary>
        public Cue Cue
        {
            get { return Field<Cue>("cue"); }
        }

        /// <summary>
        /// True once the current text has typed out, which every choice waits for.
        /// </summary>
        public bool Typed
        {
            get { return Field<double>("typedTextLength") >= Field<string>("parsedText").Length; }
        }

        /// <summary>
        /// Holds a control down until the condition holds, then lets it go.
        /// </summary>
        public void Hold(string control, Func<bool> until, string what)
        {
            Pad.Set(control, true);
            WaitUntil(until, what);
            Release(control);
        }

        /// <summary>
        /// Holds a control for the given milliseconds, counted from the frame the game first sees
        /// it down, then lets it go.
        /// </summary>
        public void Tap(string control, double milliseconds)
        {
            Pad.Set(control, true);
            WaitUntil(() => IsDown(control), control + " seen down");
            Wait(milliseconds);
            Release(control);
        }

        void Release(string control)
        {
            Pad.Set(control, false);
            if (!gameExited)
            {
                WaitUntil(() => !IsDown(control), control + " seen up");
            }
        }

        bool IsDown(string control)
        {
            switch (control)
            {
                case "A": return pad.Buttons.A == ButtonState.Pressed;
                case "B": return pad.Buttons.B == ButtonState.Pressed;
                case "X": return pad.Buttons.X == ButtonState.Pressed;
                case "Y": return pad.Buttons.Y == ButtonState.Pressed;
                case "Back": return pad.Buttons.Back == ButtonState.Pressed;
                case "Start": return pad.Buttons.Start == ButtonState.Pressed;
                case "Up": return pad.DPad.Up == ButtonState.Pressed;
                case "Down": return pad.DPad.Down == ButtonState.Pressed;
                case "StickUp": return pad.ThumbSticks.Left.Y >= 0.5f;
                case "StickDown": return pad.ThumbSticks.Left.Y <= -0.5f;
                default: return pad.Triggers.Right >= 0.1f;
            }
        }

        /// <summary>
        /// Shows the whole text at once with Y.
        /// </summary>
        public void TypeAll()
        {
            Hold("Y", () => Typed, "text typed out by Y");
        }

        /// <summary>
        /// The number of options on the current list, once its text has typed out and Draw has
        /// laid the list out.
        /// </summary>
        public int OptionCount()
        {
            TypeAll();
            Frame();
            return Field<int>("Selectionlimit");
        }

        /// <summary>
        /// Moves the cursor with the D-pad until it rests on the given option.
        /// </summary>
        public void MoveTo(int option)
        {
            for (int step = 0; Field<int>("Selection") != option; step++)
            {
                Assert.True(step < 4, "The cursor cannot reach option " + option);
                int from = Field<int>("Selection");
                Hold("Down", () => Field<int>("Selection") != from, "the cursor moving from " + from);
            }
        }

        /// <summary>
        /// Presses a control once the text has typed out, until the game takes it: every handler
        /// that takes a press starts typing its next text from the beginning.
        /// </summary>
        public void Accept(string control)
        {
            TypeAll();
            Hold(control, () => !Typed, control + " taken");
        }

        /// <summary>
        /// Picks an option from the current room's list.
        /// </summary>
        public void Choose(int option)
        {
            TypeAll();
            MoveTo(option);
            Accept("A");
        }

        /// <summary>
        /// Picks options one after another.
        /// </summary>
        public void Choose(params int[] options)
        {
            foreach (int option in options)
            {
                Choose(option);
            }
        }

        /// <summary>
        /// Start on the title screen.
        /// </summary>
        public void PressStart()
        {
            Hold("Start", () => Is("Mainmenu"), "the main menu");
        }

        /// <summary>
        /// Picks a main-menu option; the menu acts once A has been held for 150 ms.
        /// </summary>
        public void Menu(int option, Func<bool> until, string what)
        {
            MoveTo(option);
            Hold("A", until, what);
        }

        /// <summary>
        /// From the title screen to the bedroom after the wake-up choice.
        /// </summary>
        public void WakeUp()
        {
            PressStart();
            Menu(1, () => Is("Bedroom"), "the bedroom");
            Choose(2);
        }

        /// <summary>
        /// Takes the garage key from the pictures in the hallway. Without blood on the player the
        /// hallway lists the closet, so the pictures are option 3.
        /// </summary>
        public void TakeGarageKey()
        {
            Choose(3);
            Accept("A");
            Assert.True(Is("Garagekey"));
        }

        /// <summary>
        /// From the hallway, down the stairs of the bought game (the given option) and past the
        /// vampire by dodging, to the landing.
        /// </summary>
        public void PassVampire(int stairs)
        {
            Choose(stairs, 1);
            Accept("A");
            Accept("A");
            Assert.False(Is("Vampire"));
        }

        /// <summary>
        /// From the landing: the living room, its note, the ouija board put down, and the
        /// turducken cooked in the microwave, back in the living room with the potato.
        /// </summary>
        public void TakePotato()
        {
            Choose(2, 1, 1, 1, 1, 1, 1, 1);
            Assert.True(Is("Kitchen"));
            Choose(2, 2, 2, 2);
            Assert.True(Is("Potato"));
        }

        /// <summary>
        /// From the living room with the potato, through the troll's den by ignoring the troll,
        /// for the silver fist.
        /// </summary>
        public void TakeSilverFist()
        {
            Choose(1, 1, 1);
            Assert.True(Is("Den"));
            Choose(2, 2, 2);
            Assert.True(Is("Silverfist"));
        }

        /// <summary>
        /// From the den after the troll, back to the landing and into the garage with the key and
        /// the potato, for the silver armlet.
        /// </summary>
        public void TakeSilverArmlet()
        {
            Choose(2, 2, 1);
            Assert.True(Is("Garage"));
            Choose(1, 1);
            Assert.True(Is("Silverarmlet"));
        }

        /// <summary>
        /// From the landing with both silver pieces, through the living room and the den to the
        /// front room.
        /// </summary>
        public void EnterFrontRoom()
        {
            Choose(2, 1, 1);
            Assert.True(Is("Frontroom"));
        }
    }
}
