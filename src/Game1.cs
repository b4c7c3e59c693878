/*
 * Runs a gamepad-driven text adventure: Update reads the controlling pad, moves a wrapping option
 * cursor and runs the handler for whichever screen or room flag is set, and Draw paints that
 * screen's background, option list and story text. Handlers share state through fields: text holds
 * the passage, Selection and Selected the cursor and committed choice, needtocontinue the step
 * inside a multi-page scene, and boolean flags the room and items. Each Update ends by wrapping
 * text with parseText and revealing it a little per frame; most choices wait until it is fully
 * shown. Draw sets Selectionlimit, read by the next Update's cursor code.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;


namespace House_of_1000_Demons
{
    /// <summary>
    /// Derives from the XNA Game, so the framework calls Initialize once (its base call triggers
    /// LoadContent), then alternates Update and Draw every frame until Exit is called. All game
    /// state lives in this instance's fields, and both Update and Draw read and write them. That
    /// makes the order of the two calls matter: Draw sees the flags Update just set, and the next
    /// Update sees the Selectionlimit value and the flag resets Draw made.
    /// </summary>
    public class Game1 : Microsoft.Xna.Framework.Game
    {
        /// <summary>
        /// Has to exist before the framework creates the graphics device, which is why the
        /// constructor builds it; Initialize later uses it to fix the back-buffer size and window
        /// mode.
        /// </summary>
        GraphicsDeviceManager graphics;
        /// <summary>
        /// Created in LoadContent once the device exists. Draw wraps every sprite and string of a
        /// frame in one Begin/End pair on it, and with the default deferred mode items appear in
        /// call order, so later calls cover earlier ones where they overlap.
        /// </summary>
        SpriteBatch spriteBatch;
        /// <summary>
        /// XACT engine built in LoadAudioContent. It has to be updated once per frame for cues to
        /// advance and stop, which Update does before any other work, so LoadAudioContent must run
        /// before the first Update.
        /// </summary>
        AudioEngine audioEngine;
        WaveBank waveBank;
        /// <summary>
        /// Holds the named cues this class plays, "Background Music" and "Turducken Battle". Each
        /// GetCue call hands back a new cue instance, which is how every music change below gets a
        /// playable track.
        /// </summary>
        SoundBank soundBank;
        /// <summary>
        /// The track currently playing. Music changes stop it and assign a fresh cue from soundBank
        /// rather than restarting the old one. It stays null until the main menu first starts the
        /// music, and every place that stops it is reached only after the menu has shown.
        /// </summary>
        Cue cue;
        #region Variables

        /// <summary>
        /// Passage for the current screen. Handlers assign it, and the end of Update wraps it into
        /// parsedText every frame. Assigning the same string again on later frames does not restart
        /// the reveal; only resetting typedTextLength and isDoneDrawing does, which is why every
        /// handler that changes the passage also resets those two.
        /// </summary>
        string text;
        /// <summary>
        /// text after word wrapping, with '\n' between lines and a space after every word. Its
        /// Length is the finish line for typedTextLength. It is refreshed only at the end of
        /// Update, so every handler earlier in Update compares against the previous frame's wrapped
        /// passage, and it is null until the first Update completes.
        /// </summary>
        string parsedText;
        /// <summary>
        /// The part of parsedText revealed so far. Draw draws this string, never text, so a passage
        /// appears only as fast as the reveal at the end of Update lengthens it.
        /// </summary>
        string typedText;
        Rectangle textBox;
        /// <summary>
        /// Characters revealed so far, kept fractional so slow speeds can add less than one
        /// character per frame. The test typedTextLength &gt;= parsedText.Length is the "passage
        /// finished" gate almost every input handler uses. Setting it to 0 restarts the reveal and
        /// also closes that gate for handlers further down the same Update, so one A press cannot
        /// also trigger the next screen it just opened.
        /// </summary>
        double typedTextLength;
        /// <summary>
        /// Milliseconds per revealed character; 0 shows the whole passage at once. Update reassigns
        /// it every frame from the B and Y buttons, so values stored elsewhere last only until that
        /// check runs.
        /// </summary>
        int delayInMilliseconds;
        /// <summary>
        /// Set once the reveal has reached the end; while it is true the reveal code skips all
        /// work. Handlers set it back to false, always together with typedTextLength = 0, whenever
        /// they assign a new passage.
        /// </summary>
        bool isDoneDrawing;
        /// <summary>
        /// Result of the latest purchase-privilege check for the profile signed in on the
        /// controlling pad. In trial mode a false value makes the menu show a sign-in warning and
        /// turns the player back at the stairway; it starts true so no warning shows before any
        /// check.
        /// </summary>
        bool isitallowed = true;
        /// <summary>
        /// Number of entries in the option list Draw drew last, from 1 to 4. Update's cursor code
        /// has branches only for 2, 3 and 4, so a value of 1 (or the initial 0) leaves the cursor
        /// fixed on option 1.
        /// </summary>
        int Selectionlimit = 0;
        /// <summary>
        /// The option committed by the last accepted A press, copied from Selection at that moment.
        /// Handlers branch on it rather than on Selection; 0 matches no option in any handler,
        /// which the quit paths use to make a leftover press do nothing.
        /// </summary>
        int Selected = 0;
        /// <summary>
        /// Highlighted option, counted from 1 at the top of the list. Handlers set it back to 1
        /// whenever a new list appears, so the cursor starts on the first entry, and Draw
        /// highlights the entry whose number equals it.
        /// </summary>
        int Selection = 1;
        /// <summary>
        /// Pad that pressed Start on the title screen; every later gamepad read uses it. Before
        /// that it holds the enum default, PlayerIndex.One, which is the pad the Back toggle reads
        /// on the title screen.
        /// </summary>
        PlayerIndex controllingPlayer;

        Texture2D textBoxTexture;
        /// <summary>
        /// Menu and credits image. Its Width and Height also set the destination size for every
        /// room image in Draw, so room textures are stretched to the menu image's dimensions rather
        /// than drawn at their own size.
        /// </summary>
        Texture2D background;
        Texture2D stairwaybg;
        Texture2D closetbg;
        Texture2D bedroombg;
        Texture2D bathroombg;
        Texture2D hallwaybg;
        Texture2D livingroombg;
        Texture2D kitchenbg;
        Texture2D denbg;
        Texture2D garagebg;
        Texture2D frontroombg;
        Texture2D zalmelia;
        Texture2D pressstartmenu;
        /// <summary>
        /// Pause overlay, drawn at its own size on top of the passage while startmenu is set.
        /// </summary>
        Texture2D paused;
        /// <summary>
        /// Default story font. parseText measures with this font whichever font draws the passage,
        /// so line breaks are computed for its widths even when easytext or comic is used to
        /// display the text.
        /// </summary>
        SpriteFont font;
        SpriteFont font2;
        SpriteFont font3;
        SpriteFont font4;
        /// <summary>
        /// Story font while Comicsans is set; Draw gives it priority over Easyread.
        /// </summary>
        SpriteFont comic;
        /// <summary>
        /// Story font when Easyread is on and Comicsans is off.
        /// </summary>
        SpriteFont easytext;

        SoundEffect bergawk;

        int textcolor = 1;
        float counter = 0;
        /// <summary>
        /// Milliseconds since the cursor last moved. It grows every frame the cursor code runs,
        /// whether or not a direction is held, so a push after 300 ms of rest moves at once, while
        /// holding a direction repeats every 300 ms.
        /// </summary>
        float selectcounter = 0;
        /// <summary>
        /// Milliseconds Back has been held since the last Easyread toggle. It grows only while Back
        /// is down and is not cleared on release, so separate short presses add up toward the 150
        /// ms threshold.
        /// </summary>
        float Buttontimer = 0;

        /// <summary>
        /// Keeps the menu from requesting the background cue every frame: the first menu frame
        /// plays it and sets this, and later music changes swap the cue directly instead of going
        /// through this flag.
        /// </summary>
        bool Musicstarted = false;
        /// <summary>
        /// True while the pause overlay is shown. While paused, cursor movement and the rooms'
        /// handlers are suspended.
        /// </summary>
        bool startmenu = false;
        /// <summary>
        /// Inventory and story-progress flags. Each one changes which options a room lists and
        /// which branch its handler takes; Draw's Game Over and ending branches and the pause-menu
        /// quit clear all ten together. Coverinblood comes from the closet knockout: it lets the
        /// bathroom kit be approached, removes the closet from the hallway list and renumbers that
        /// list.
        /// </summary>
        bool Coverinblood = false;
        /// <summary>
        /// Won in the kitchen. It adds the tailpipe option in the garage and removes the kitchen
        /// from every living room list.
        /// </summary>
        bool Potato = false;
        /// <summary>
        /// Found in the hallway photos; the garage door at the bottom of the stairs opens only with
        /// it.
        /// </summary>
        bool Garagekey = false;
        /// <summary>
        /// Left behind by the dissolved car. Once set, choosing the garage from the stairs prints
        /// the locked-out passage instead of entering.
        /// </summary>
        bool Silverarmlet = false;
        /// <summary>
        /// Dropped by the troll in the den; together with Silverarmlet it enables the gauntlet
        /// route in the front room.
        /// </summary>
        bool Silverfist = false;
        /// <summary>
        /// Given by the marine in the bathroom. It shortens the bedroom list to two entries and
        /// adds the shotgun option in the front room.
        /// </summary>
        bool Shotgun = false;
        /// <summary>
        /// True after the note in the living room has been read and until the board is put down;
        /// while set, the living room shows the burn and pony list.
        /// </summary>
        bool Investigated = false;
        /// <summary>
        /// Board left on the coffee table. The living room then offers the kitchen and den
        /// directly, and this check comes before Investigated in the handler.
        /// </summary>
        bool Ouijiboard = false;
        /// <summary>
        /// Set when the den troll dies. The den then leads on to the front room, and choosing the
        /// den from the living room goes straight there without the troll scenes.
        /// </summary>
        bool Trolldead = false;
        /// <summary>
        /// Shotgun aimed in the front room; while set, the right trigger fires and A afterwards
        /// finishes that ending.
        /// </summary>
        bool Shotgunequip = false;

        /// <summary>
        /// Screen flags. PressStart, Mainmenu, Credits, the room flags, Gameover and TheEnd each
        /// select a handler in Update and a branch in Draw; screens change by clearing the current
        /// flag and setting the next. Credits shows the credits page, and B on the controlling pad
        /// returns to the menu.
        /// </summary>
        bool Credits = false;
        /// <summary>
        /// Starts true, so the first frames show the title image and poll all four pads for Start.
        /// </summary>
        bool PressStart = true;
        bool Mainmenu = false;
        bool Bedroom = false;
        bool Bathroom = false;
        bool Hallway = false;
        bool Stairway = false;
        bool Closet = false;
        bool Kitchen = false;
        bool Garage = false;
        bool Livingroom = false;
        bool Den = false;
        bool Frontroom = false;
        /// <summary>
        /// Switches the passage to the comic font from the troll description onward; the den exits,
        /// new games and restarts clear it.
        /// </summary>
        bool Comicsans = false;
        /// <summary>
        /// Toggled by the Back button; switches the passage to the easytext font unless Comicsans
        /// is set.
        /// </summary>
        bool Easyread = false;
        /// <summary>
        /// True for the first bedroom passage and its two-option list; new games, restarts, quits
        /// and the Game Over screen set it back to true.
        /// </summary>
        bool Opening = false;
        /// <summary>
        /// Death screen. Room handlers test it and do nothing while it is set, leaving A to the
        /// Game Over handler. Once the death passage is typed, Draw clears the room and item flags
        /// and shows the Start Over / Quit list.
        /// </summary>
        bool Gameover = false;
        /// <summary>
        /// Starts true, so the first trip down the stairs opens the vampire scene and battle music;
        /// it is cleared when the vampire leaves and set again by every reset.
        /// </summary>
        bool Vampire = true;
        /// <summary>
        /// Ending screen, handled like Gameover but with its own title, and both of its choices
        /// restart the background music.
        /// </summary>
        bool TheEnd = false;
        /// <summary>
        /// Step counter inside a multi-page scene. While it is nonzero the cursor cannot move and
        /// most rooms hide their list, so the next A repeats the same Selection and advances the
        /// scene. Each room gives its own meaning to the values 1 to 4 and sets 0 when its list
        /// should return.
        /// </summary>
        int needtocontinue = 0;
        /// <summary>
        /// Milliseconds used by the bathroom, hallway and closet to hold back A by 100 ms. The
        /// bathroom adds to it only while A is held; the hallway and closet add every frame. Each
        /// action that uses it clears it.
        /// </summary>
        float Acounter = 0;
        bool Godmode = false;

        /// <summary>
        /// Exposed statically. Initialize creates and registers it; the Guide and SignedInGamers
        /// calls in Update and Draw need gamer services to be running.
        /// </summary>
        public static GamerServicesComponent GamerServices { get; private set; }

        /// <summary>
        /// Debounce shared by the pause toggle and the main-menu A action. It grows every frame a
        /// room screen's passage is finished and, on the menu, every frame A is held; whichever
        /// action fires resets it to 0. Because rooms and menu share it, the menu can be entered
        /// with it already past 150.
        /// </summary>
        float PressTimer = 0f;

        #endregion
        #region Code

        /// <summary>
        /// Builds the graphics manager before the framework creates the device, and points the
        /// ContentManager at the "Content" folder, to which every asset name in LoadContent is
        /// relative.
        /// </summary>
        public Game1()
        {
            graphics = new GraphicsDeviceManager(this);
            Content.RootDirectory = "Content";
        }

        /// <summary>
        /// Sets up the text box and window, runs base.Initialize, which calls LoadContent, then
        /// starts gamer services and XACT audio. Both must be ready before the first Update, which
        /// immediately calls audioEngine.Update and, once the menu is up, reads Guide and
        /// SignedInGamers.
        /// </summary>
        protected override void Initialize()
        {

            // Region where the story is drawn and the width parseText wraps to: 1100 pixels wide
            // starting at x 100, y 200. It is also the stretched rectangle for textBoxTexture
            // behind the text.
            textBox = new Rectangle(100, 200, 1100, 500);


            // A 1280x720 windowed back buffer; ApplyChanges makes the size take effect now rather
            // than at the next device reset.
            graphics.PreferredBackBufferWidth = 1280;
            graphics.PreferredBackBufferHeight = 720;
            graphics.IsFullScreen = false;
            graphics.ApplyChanges();

            base.Initialize();

            // Registered after base.Initialize and initialized by hand; nothing reads Guide or
            // SignedInGamers before the first Update, so starting it here is early enough.
            GamerServices = new GamerServicesComponent(this);
            Components.Add(GamerServices);
            GamerServices.Initialize();

            // With simulation off, IsTrialMode reports the real license state, so the Buy Now
            // entry, the trial warning and the stairway purchase gate appear only when the game
            // actually runs as a trial.
            Guide.SimulateTrialMode = false;

              // Loads the XACT engine and banks; cues are requested by name from soundBank later,
              // starting with the menu music.
              LoadAudioContent();
        }
        /// <summary>
        /// Creates the sprite batch and loads every texture, font and sound by asset name. A
        /// missing or misnamed asset makes Content.Load throw here, during startup, rather than
        /// later in Draw.
        /// </summary>
        protected override void LoadContent()
        {

            spriteBatch = new SpriteBatch(GraphicsDevice);

            textBoxTexture = Content.Load<Texture2D>("notblocked");
            font = Content.Load<SpriteFont>("font");
            font2 = Content.Load<SpriteFont>("font2");
            font3 = Content.Load<SpriteFont>("font3");
            font4 = Content.Load<SpriteFont>("font4");
            comic = Content.Load<SpriteFont>("comic");
            easytext = Content.Load<SpriteFont>("easytext");
            background = Content.Load<Texture2D>("background");
            stairwaybg = Content.Load<Texture2D>("Stairway");
            closetbg = Content.Load<Texture2D>("closet");
            bedroombg = Content.Load<Texture2D>("bedroom");
            bathroombg = Content.Load<Texture2D>("bathroom");
            hallwaybg = Content.Load<Texture2D>("hallway");
            denbg = Content.Load<Texture2D>("den");
            garagebg = Content.Load<Texture2D>("garage");
            kitchenbg = Content.Load<Texture2D>("kitchen");
            frontroombg = Content.Load<Texture2D>("frontroom");
            livingroombg = Content.Load<Texture2D>("livingroom");
            zalmelia = Content.Load<Texture2D>("cg logo");
            bergawk = Content.Load<SoundEffect>("Bergawk");
            pressstartmenu = Content.Load<Texture2D>("Start Menu H1kd");
            paused = Content.Load<Texture2D>("paused");

            //This line sets up a wait time between each letter step. It is set at 50 ms right now.
            delayInMilliseconds = 50;
            //This is changed to true when the script is done being typed.
            isDoneDrawing = false;
        }

        /// <summary>
        /// Builds the XACT chain in dependency order: the engine from the global settings file
        /// first, then the wave bank and sound bank, both bound to that engine. Cues taken from the
        /// sound bank play waves from the wave bank through this engine.
        /// </summary>
        private void LoadAudioContent()
        {

            // Create an AudioEngine

            audioEngine = new AudioEngine("Content/XACT/h1kdaudio.xgs");

            // and a WaveBank

            waveBank = new WaveBank(audioEngine, "Content/XACT/Wave Bank.xwb");

            // and a SoundBank

            soundBank = new SoundBank(audioEngine, "Content/XACT/Sound Bank.xsb");


        }
        protected override void UnloadContent()
        {
        }

        /// <summary>
        /// Runs once per frame in a fixed order: audio, the Back toggle, title and pause input,
        /// cursor movement, text speed, the Game Over, ending and menu handlers, each room handler,
        /// and finally wrapping and revealing the passage. Handlers later in the order see flags
        /// set earlier in the same frame, which is why each screen change also resets
        /// typedTextLength to close the next handler's gate.
        /// </summary>
        protected override void Update(GameTime gameTime)
        {

             // Advances XACT before any cue is started or stopped below, so Play and Stop calls
             // made this frame take effect on the next update.
             audioEngine.Update();

            // Starts the menu music on the first menu frame; Musicstarted then stops later frames
            // from requesting and playing another cue on top of it.
            if (Mainmenu == true)
            {
                
                if (Musicstarted == false)
                {
                    cue = soundBank.GetCue("Background Music");
                    cue.Play();
                    Musicstarted = true;
                }
            }
              // Back toggles Easyread. Held time builds up in Buttontimer; at 150 ms the flag
              // flips and the timer resets, so a held button flips it every 150 ms and short taps
              // add up across presses. Example: holding 120 ms, releasing, then holding 40 ms more
              // flips it once during the second press.
              if (GamePad.GetState(controllingPlayer).Buttons.Back == ButtonState.Pressed)
              {
              Buttontimer += gameTime.ElapsedGameTime.Milliseconds;
                  if (Buttontimer >= 150)
                  {
                      if (Easyread == true)
                      {
                          Easyread = false;
                          Buttontimer = 0;
                      }
                      else
                      {
                          Easyread = true;
                          Buttontimer = 0;
                      }
                  }
              }
            // Title screen: any of the four pads may press Start, and that pad becomes the only
            // one read from then on.
            if (PressStart == true)
            {
                
                // text starts out null; giving it a short placeholder here lets parseText, which
                // calls Split on it, run on the very first frame.
                text = "  ";
                // The loop keeps going after a match, so if several pads press Start in the same
                // frame the highest index checked becomes controllingPlayer.
                for (PlayerIndex playerIndex = PlayerIndex.One; playerIndex <= PlayerIndex.Four; playerIndex++)
                {
                    if (GamePad.GetState(playerIndex).Buttons.Start == ButtonState.Pressed)
                    {
                        controllingPlayer = playerIndex;
                        PressStart = false;
                        Mainmenu = true;
                        delayInMilliseconds = 0;
                        // 1000 is well past the menu placeholder's wrapped length of four, so the
                        // menu's finished gate passes at once. delayInMilliseconds is reassigned
                        // later in this same Update from B and Y before the reveal reads it.
                        typedTextLength = 1000;
                    }
                }
            }

            // Pause toggle. It works on any screen other than the title, menu, Game Over and
            // ending, once the passage is fully typed. PressTimer grows every such frame, so the
            // first Start after 150 ms of finished text toggles at once, and a held Start toggles
            // every 150 ms.
            if (PressStart == false)
            {
                if (Mainmenu == false)
                {
                    if (Gameover == false)
                    {                                                
                        if (TheEnd == false)
                        {
                            if (typedTextLength >= parsedText.Length)
                            {
                                PressTimer += gameTime.ElapsedGameTime.Milliseconds;
                                if (PressTimer >= 150)
                                {
                                    if (GamePad.GetState(controllingPlayer).Buttons.Start == ButtonState.Pressed)
                                    {
                                        if (startmenu == false)
                                        {
                                            startmenu = true;
                                            PressTimer = 0;
                                        }
                                        else
                                        {
                                            startmenu = false;
                                            PressTimer = 0;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        

        // B on the credits returns to the menu. This check sits outside the Guide test further
        // down, so it also works while the system Guide is open.
        if (Credits == true)
            {
                if (GamePad.GetState(controllingPlayer).Buttons.B == ButtonState.Pressed)
                {
                Credits = false;
                Mainmenu = true;
                }
            }

        // Pause-menu X returns to the main menu with a fresh game state. It needs the text fully
        // typed. It clears every flag, the scene step and the cursor, sets Opening and Vampire
        // back to true, and replaces the cue, because a stopped XACT cue cannot be played again.
        if (startmenu == true)
        {
            if (GamePad.GetState(controllingPlayer).Buttons.X == ButtonState.Pressed)
            {
                text = " ";
                if (typedTextLength >= parsedText.Length)
                {
                    isDoneDrawing = false;
                    typedTextLength = 0;
                    Selected = Selection;
                    needtocontinue = 0;
                    Selection = 1;
                    Mainmenu = true;
                    Gameover = false;
                    Coverinblood = false;
                    Potato = false;
                    Garagekey = false;
                    Silverarmlet = false;
                    Silverfist = false;
                    Shotgun = false;
                    Investigated = false;
                    Ouijiboard = false;
                    Trolldead = false;
                    Shotgunequip = false;
                    Bedroom = false;
                    Bathroom = false;
                    Hallway = false;
                    Stairway = false;
                    Closet = false;
                    Kitchen = false;
                    Garage = false;
                    Livingroom = false;
                    Den = false;
                    Frontroom = false;
                    Opening = true;
                    Vampire = true;
                    TheEnd = false;
                    startmenu = false;
                    cue.Stop(AudioStopOptions.AsAuthored);
                    cue = soundBank.GetCue("Background Music");
                    cue.Play();
                    Musicstarted = true;
                }
            }
        }



            // Everything from here to the passage reveal, including the text speed, the Game Over,
            // ending and menu handlers and every room, runs only while the system Guide is closed,
            // so the game ignores the pad while a sign-in or marketplace screen it opened is
            // showing. The Back, title, pause and credits checks above are not covered.
            if (Guide.IsVisible == false)
            {
                // While paused, only Start and X matter, so the cursor keeps its place under the
                // overlay.
                if (startmenu == false)
                {
                    // Milliseconds this frame add up in selectcounter toward the 300 ms repeat
                    // interval.
            selectcounter += gameTime.ElapsedGameTime.Milliseconds;
            // Stick up (at least half way) moves to the previous option, wrapping from 1 to the
            // last. It acts only when no scene step is pending, 300 ms have passed and the passage
            // is typed. Example with Selectionlimit 3: 1 becomes 3, 3 becomes 2, 2 becomes 1.
            if (GamePad.GetState(controllingPlayer).ThumbSticks.Left.Y >= 0.5f)
            {
                if (needtocontinue == 0)
                {
                    if (selectcounter >= 300)
                    {
                        if (typedTextLength >= parsedText.Length)
                        {
                            if (Selectionlimit == 2)
                            {
                                if (Selection == 1)
                                {
                                    Selection = 2;
                                    selectcounter = 0;
                                }
                                else if (Selection == 2)
                                {
                                    Selection = 1;
                                    selectcounter = 0;
                                }
                            }
                            if (Selectionlimit == 3)
                            {
                                if (Selection == 1)
                                {
                                    Selection = 3;
                                    selectcounter = 0;
                                }
                                else if (Selection == 2)
                                {
                                    Selection = 1;
                                    selectcounter = 0;
                                }
                                else if (Selection == 3)
                                {
                                    Selection = 2;
                                    selectcounter = 0;
                                }
                            }
                            if (Selectionlimit == 4)
                            {
                                if (Selection == 1)
                                {
                                    Selection = 4;
                                    selectcounter = 0;
                                }
                                else if (Selection == 2)
                                {
                                    Selection = 1;
                                    selectcounter = 0;
                                }
                                else if (Selection == 3)
                                {
                                    Selection = 2;
                                    selectcounter = 0;
                                }
                                else if (Selection == 4)
                                {
                                    Selection = 3;
                                    selectcounter = 0;
                                }
                            }
                        }
                    }
                }
            }

            // Stick down moves to the next option and wraps from the last back to 1. With
            // Selectionlimit 4 the order is 1, 2, 3, 4, 1; with 2 both directions just swap 1 and
            // 2.
            if (GamePad.GetState(controllingPlayer).ThumbSticks.Left.Y <= -0.5f)
            {
                if (needtocontinue == 0)
                {
                    if (selectcounter >= 300)
                    {
                        if (typedTextLength >= parsedText.Length)
                        {
                            if (Selectionlimit == 2)
                            {
                                if (Selection == 1)
                                {
                                    Selection = 2;
                                    selectcounter = 0;
                                }
                                else if (Selection == 2)
                                {
                                    Selection = 1;
                                    selectcounter = 0;
                                }
                            }
                            if (Selectionlimit == 3)
                            {
                                if (Selection == 1)
                                {
                                    Selection = 2;
                                    selectcounter = 0;
                                }
                                else if (Selection == 2)
                                {
                                    Selection = 3;
                                    selectcounter = 0;
                                }
                                else if (Selection == 3)
                                {
                                    Selection = 1;
                                    selectcounter = 0;
                                }
                            }
                            if (Selectionlimit == 4)
                            {
                                if (Selection == 1)
                                {
                                    Selection = 2;
                                    selectcounter = 0;
                                }
                                else if (Selection == 2)
                                {
                                    Selection = 3;
                                    selectcounter = 0;
                                }
                                else if (Selection == 3)
                                {
                                    Selection = 4;
                                    selectcounter = 0;
                                }
                                else if (Selection == 4)
                                {
                                    Selection = 1;
                                    selectcounter = 0;
                                }
                            }

                        }
                    }
                }
            }

            // The D-pad repeats the stick rules. If stick and D-pad point the same way in one
            // frame the cursor moves once, because the first move resets selectcounter below 300
            // and the second block then waits.
            if (GamePad.GetState(controllingPlayer).DPad.Up == ButtonState.Pressed)
            {
                if (needtocontinue == 0)
                {
                    if (selectcounter >= 300)
                    {
                        if (typedTextLength >= parsedText.Length)
                        {
                            if (Selectionlimit == 2)
                            {
                                if (Selection == 1)
                                {
                                    Selection = 2;
                                    selectcounter = 0;
                                }
                                else if (Selection == 2)
                                {
                                    Selection = 1;
                                    selectcounter = 0;
                                }
                            }
                            if (Selectionlimit == 3)
                            {
                                if (Selection == 1)
                                {
                                    Selection = 3;
                                    selectcounter = 0;
                                }
                                else if (Selection == 2)
                                {
                                    Selection = 1;
                                    selectcounter = 0;
                                }
                                else if (Selection == 3)
                                {
                                    Selection = 2;
                                    selectcounter = 0;
                                }
                            }
                            if (Selectionlimit == 4)
                            {
                                if (Selection == 1)
                                {
                                    Selection = 4;
                                    selectcounter = 0;
                                }
                                else if (Selection == 2)
                                {
                                    Selection = 1;
                                    selectcounter = 0;
                                }
                                else if (Selection == 3)
                                {
                                    Selection = 2;
                                    selectcounter = 0;
                                }
                                else if (Selection == 4)
                                {
                                    Selection = 3;
                                    selectcounter = 0;
                                }
                            }
                        }
                    }
                }
            }

            // D-pad down follows stick down. A Selection above the current limit, or a limit of 1,
            // matches no branch in any of the four blocks and the cursor stays where it is.
            if (GamePad.GetState(controllingPlayer).DPad.Down == ButtonState.Pressed)
            {
                if (needtocontinue == 0)
                {
                    if (selectcounter >= 300)
                    {
                        if (typedTextLength >= parsedText.Length)
                        {
                            if (Selectionlimit == 2)
                            {
                                if (Selection == 1)
                                {
                                    Selection = 2;
                                    selectcounter = 0;
                                }
                                else if (Selection == 2)
                                {
                                    Selection = 1;
                                    selectcounter = 0;
                                }
                            }
                            if (Selectionlimit == 3)
                            {
                                if (Selection == 1)
                                {
                                    Selection = 2;
                                    selectcounter = 0;
                                }
                                else if (Selection == 2)
                                {
                                    Selection = 3;
                                    selectcounter = 0;
                                }
                                else if (Selection == 3)
                                {
                                    Selection = 1;
                                    selectcounter = 0;
                                }
                            }
                            if (Selectionlimit == 4)
                            {
                                if (Selection == 1)
                                {
                                    Selection = 2;
                                    selectcounter = 0;
                                }
                                else if (Selection == 2)
                                {
                                    Selection = 3;
                                    selectcounter = 0;
                                }
                                else if (Selection == 3)
                                {
                                    Selection = 4;
                                    selectcounter = 0;
                                }
                                else if (Selection == 4)
                                {
                                    Selection = 1;
                                    selectcounter = 0;
                                }
                            }

                        }
                    }
                }
            }
                }


            // Text speed is chosen anew every frame: B held gives 10 ms per character, Y instant
            // display, otherwise 60 ms. At about 16.7 ms per frame that is roughly 0.28 characters
            // per frame normally and 1.67 with B held.
            if (GamePad.GetState(controllingPlayer).Buttons.B == ButtonState.Pressed)
            {
                delayInMilliseconds = 10;

            }
            else if (GamePad.GetState(controllingPlayer).Buttons.Y == ButtonState.Pressed)
            {
                delayInMilliseconds = 0;
                // The instant path in the reveal copies the whole passage without touching
                // typedTextLength, so Y also sets it to 1000 to open the finished gate that
                // handlers test.
                typedTextLength = 1000;
            }

            else
            {
                delayInMilliseconds = 60;
            }

            // Game Over choices, accepted once the death passage is typed. Option 1 restarts at
            // the bedroom opening with the story flags cleared; option 2 returns to the menu. Draw
            // has already cleared the room and item flags when the passage finished, and this
            // repeats that reset while setting the next screen.
            if (Gameover == true)
            {
                if (GamePad.GetState(controllingPlayer).Buttons.A == ButtonState.Pressed)
                {
                    if (typedTextLength >= parsedText.Length)
                    {
                        // Zeroing the reveal here means the bedroom or menu handler further down,
                        // which sees the same A press this frame, finds its finished gate closed.
                        isDoneDrawing = false;
                        typedTextLength = 0;
                        Selected = Selection;
                        if (Selected == 1)
                        {
                            Mainmenu = false;
                            Coverinblood = false;
                            Potato = false;
                            Garagekey = false;
                            Silverarmlet = false;
                            Silverfist = false;
                            Shotgun = false;
                            Investigated = false;
                            Ouijiboard = false;
                            Trolldead = false;
                            Shotgunequip = false;
                            Bedroom = true;
                            Bathroom = false;
                            Hallway = false;
                            Stairway = false;
                            Closet = false;
                            Kitchen = false;
                            Garage = false;
                            Livingroom = false;
                            Den = false;
                            Frontroom = false;
                            Comicsans = false;
                            Opening = true;
                            Vampire = true;
                            TheEnd = false;
                            Gameover = false;
                            Selection = 1;
                        }

                        // Quit lets the menu handler below run this same frame; with the reveal
                        // zeroed it does not refresh Selected, and if PressTimer already passed
                        // 150 it acts on Selected 0, which chooses nothing.
                        if (Selected == 2)
                        {
                            Mainmenu = true;
                            Coverinblood = false;
                            Potato = false;
                            Garagekey = false;
                            Silverarmlet = false;
                            Silverfist = false;
                            Shotgun = false;
                            Investigated = false;
                            Ouijiboard = false;
                            Trolldead = false;
                            Shotgunequip = false;
                            Bedroom = false;
                            Bathroom = false;
                            Hallway = false;
                            Stairway = false;
                            Closet = false;
                            Kitchen = false;
                            Garage = false;
                            Livingroom = false;
                            Den = false;
                            Frontroom = false;
                            Comicsans = false;
                            Opening = true;
                            Vampire = true;
                            TheEnd = false;
                            Gameover = false;
                            Selection = 1;
                            // No menu option is 0, so the A that chose Quit picks nothing on the menu.
                            Selected = 0;

                        }

                    }

                }

            }

            // Ending choices mirror Game Over: option 1 restarts at the bedroom opening, option 2
            // goes to the menu. Both also stop the current cue and start a fresh background cue,
            // so the ending always returns to the menu track.
            if (TheEnd == true)
            {
                if (GamePad.GetState(controllingPlayer).Buttons.A == ButtonState.Pressed)
                {
                    if (typedTextLength >= parsedText.Length)
                    {
                        isDoneDrawing = false;
                        typedTextLength = 0;
                        Selected = Selection;
                        if (Selected == 1)
                        {
                            Mainmenu = false;
                            Coverinblood = false;
                            Potato = false;
                            Garagekey = false;
                            Silverarmlet = false;
                            Silverfist = false;
                            Shotgun = false;
                            Investigated = false;
                            Ouijiboard = false;
                            Trolldead = false;
                            Shotgunequip = false;
                            Bedroom = true;
                            Bathroom = false;
                            Hallway = false;
                            Stairway = false;
                            Closet = false;
                            Kitchen = false;
                            Garage = false;
                            Livingroom = false;
                            Den = false;
                            Frontroom = false;
                            Comicsans = false;
                            Opening = true;
                            Vampire = true;
                            TheEnd = false;
                            Gameover = false;
                            cue.Stop(AudioStopOptions.AsAuthored);
                            cue = soundBank.GetCue("Background Music");
                            cue.Play();
                            Selection = 1;
                        }

                        if (Selected == 2)
                        {
                            Mainmenu = true;
                            Coverinblood = false;
                            Potato = false;
                            Garagekey = false;
                            Silverarmlet = false;
                            Silverfist = false;
                            Shotgun = false;
                            Investigated = false;
                            Ouijiboard = false;
                            Trolldead = false;
                            Shotgunequip = false;
                            Bedroom = false;
                            Bathroom = false;
                            Hallway = false;
                            Stairway = false;
                            Closet = false;
                            Kitchen = false;
                            Garage = false;
                            Livingroom = false;
                            Den = false;
                            Frontroom = false;
                            Comicsans = false;
                            Opening = true;
                            Vampire = true;
                            TheEnd = false;
                            Gameover = false;
                            cue.Stop(AudioStopOptions.AsAuthored);
                            cue = soundBank.GetCue("Background Music");
                            cue.Play();
                            Selection = 1;
                            // No menu option is 0, so the A that chose Quit picks nothing on the menu.
                            Selected = 0;
                        }
                    }

                }

            }

            // Main menu. A counts toward PressTimer while held, and at 150 ms the committed option
            // runs: 1 starts a new game at the bedroom opening, 2 opens the credits, and the last
            // two depend on trial mode. The numbering follows the list Draw shows for the same
            // IsTrialMode test.
            if (Mainmenu == true)
            {
                // Placeholder of three spaces, which parseText wraps to four, so a reveal
                // restarted by A finishes after four characters: 240 ms at the normal 60 ms speed,
                // or about 40 ms with B held.
                text = "   ";

                // Selected is only refreshed when the menu text has finished typing. Until then,
                // the timed block below acts on whatever Selected the last screen left: the Quit
                // options of game over and the ending leave 0, which matches no option.
                if (GamePad.GetState(controllingPlayer).Buttons.A == ButtonState.Pressed)
                {
                    if (typedTextLength >= parsedText.Length)
                    {
                        isDoneDrawing = false;
                        typedTextLength = 0;
                        Selected = Selection;
                    }

                    // PressTimer also grows in finished room screens, so it can already be past
                    // 150 when the menu appears; the first A press there then acts without
                    // waiting.
                    PressTimer += gameTime.ElapsedGameTime.Milliseconds;
                    if (PressTimer >= 150)
                    {

                        // A new game clears the inventory flags listed here, starts at the bedroom
                        // with the opening passage and puts the cursor on option 1.
                        if (Selected == 1)
                        {
                            Mainmenu = false;
                            Bedroom = true;
                            Opening = true;
                            Potato = false;
                            Garagekey = false;
                            Coverinblood = false;
                            Silverarmlet = false;
                            Silverfist = false;
                            Shotgun = false;
                            Gameover = false;
                            Investigated = false;
                            Ouijiboard = false;
                            Comicsans = false;
                            Selection = 1;

                        }

                        // Credits leave Selection at 2, so returning with B shows the cursor still
                        // on the Credits entry.
                        if (Selected == 2)
                        {
                            Credits = true;
                            Mainmenu = false;
                        }

                        // Trial mode inserts Buy Now as option 3, pushing Exit to 4; otherwise
                        // Exit is option 3.
                        if (Guide.IsTrialMode == true)
                        {
                            // Buy Now. With no profile signed in on the controlling pad it opens a
                            // one-pane sign-in limited to online profiles. With a profile, it
                            // opens the marketplace only when that profile may purchase content;
                            // otherwise isitallowed goes false and Draw shows the warning. Nothing
                            // opens while the Guide is already visible.
                            SignedInGamer player = Gamer.SignedInGamers[controllingPlayer];
                            if (Selected == 3)
                            {
                                if (Gamer.SignedInGamers[controllingPlayer] == null)
                                {
                                    if (Guide.IsVisible == false)
                                    {
                                        Guide.ShowSignIn(1, true);
                                    }
                                }
                                else
                                {
                                    if (Guide.IsVisible == false)
                                {   if (player != null)
                                {
                                    if (player.Privileges.AllowPurchaseContent == false)
                                    {
                                        isitallowed = false;
                                    }
                                    else
                                    {
                                        isitallowed = true;
                                        Guide.ShowMarketplace(controllingPlayer);
                                    }
                                }
                                }
                                }
                            }

                            // Exit asks the framework to end the run loop after this frame.
                            if (Selected == 4)
                            {
                                Exit();
                            }
                        }
                        else
                        {
                            if (Selected == 3)
                            {
                                Exit();
                            }
                        }

                        // Reset after acting, so a held A has to build up another 150 ms before
                        // the menu acts again.
                        PressTimer = 0;

                    }
                }
            }

            // Paused, the rooms take no input: the overlay offers only Start and X.
            if (startmenu == false)
            {
          // Bedroom. It starts with the opening passage and its two-option list; after that, the
          // list depends on whether the marine has handed over the shotgun. Leaving for the
          // hallway or bathroom switches the room flag and restarts the reveal.
          if (Bedroom == true)
            {
              if (Godmode == true)
              {
                     Opening = false;
                     Coverinblood = true;
                     Garagekey = true;
                     Silverarmlet = true;
                     Silverfist = true;
                     Shotgun = true;
                     Investigated = false;
                     Ouijiboard = false;
                     Trolldead = true;
                     Vampire = false;
                     Stairway = true;
                     Bedroom = false;
              }
              
              // Each room handler does nothing while Gameover is set, so A goes only to the Game
              // Over handler until the screen is left.
              if (Gameover == true)
              {
              }
              else
              {

                // The opening passage is assigned every frame while Opening holds; assigning an
                // unchanged string leaves the reveal where it was, so the text types out normally.
                if (Opening == true)
                {
                    text = "'What a horrible night to have a curse' is the first thing that comes to your mind when you awake. You don't know why but there's this tremendous feeling of dread in the pit of your stomach. Oh well, at least the sun isn't blinding you with it's white hot fury. In fact, it's still really dark in your room.";
                    if (GamePad.GetState(controllingPlayer).Buttons.A == ButtonState.Pressed)
                    {
                        if (typedTextLength >= parsedText.Length)
                        {
                            isDoneDrawing = false;
                            typedTextLength = 0;
                            Selected = Selection;
                            // Option 1 is the fall, which ends the game; option 2 ends the opening
                            // and shows the regular bedroom passage. Both leave the cursor on
                            // option 1 for the next list.
                            if (Selected == 1)
                            {
                                text = "You tumble out of your bed in an awkward yet admittedly humorous way. Unfortunately, you fall on to your head and snap your neck, killing yourself in the process. Nice job.";
                                Gameover = true;
                                Opening = false;
                                Selection = 1;
                            }

                            if (Selected == 2)
                            {
                                text = "The room is dark, but a strange red glow is escaping through the blinds. You take a look at your digital clock; the time reads 6:66, that clock is so crazy sometimes. You get up from the bed and consider what to do next.";
                                Opening = false;
                                Selection = 1;
                            }
                        }

                    }

                }
                else
                {
                    // With the shotgun the bathroom entry is gone, so the list is window then
                    // hallway and the hallway is option 2; without it the list is window,
                    // bathroom, hallway and the hallway is option 3. Each branch routes its own
                    // numbers.
                    if (Shotgun == true)
                    {
                        if (GamePad.GetState(controllingPlayer).Buttons.A == ButtonState.Pressed)
                        {
                            if (typedTextLength >= parsedText.Length)
                            {
                                isDoneDrawing = false;
                                typedTextLength = 0;
                                Selected = Selection;
                                if (Selected == 1)
                                {
                                    text = "You make your way over to the window, nearly tripping over something on the floor. As you open the blinds you notice that your tacky cul-de-sac is gone. You can see nothing but ashen sky and red earth as far as you can see, but at least your neighbor's creepy garden gnome is gone.";
                                    Selection = 1;
                                }
                                else if (Selected == 2)
                                {
                                    text = "You leave the room and head into the hallway, nothing seems too out of the ordinary in here, but all the pictures on the wall have moustaches drawn on them, even the one of the lighthouse. You see the stairs and the hallway, you could check out either.";
                                    Bedroom = false;
                                    Hallway = true;
                                    Selection = 1;
                                }
                            }

                        }

                    }
                    else
                    {
                        if (GamePad.GetState(controllingPlayer).Buttons.A == ButtonState.Pressed)
                        {
                            if (typedTextLength >= parsedText.Length)
                            {
                                isDoneDrawing = false;
                                typedTextLength = 0;
                                Selected = Selection;
                                if (Selected == 1)
                                {
                                    text = "You make your way over to the window, nearly tripping over something on the floor. As you open the blinds you notice that your tacky cul-de-sac is gone. You can see nothing but ashen sky and red earth as far as you can see, but at least your neighbor's creepy garden gnome is gone.";
                                    Selection = 1;
                                }

                                else if (Selected == 2)
                                {
                                    text = "As you enter the bathroom something catches your eye; your first aid box has come to life and is crying in the far end of the bathroom. It appears to be bleeding...";
                                    Bedroom = false;
                                    Bathroom = true;
                                    Selection = 1;
                                }
                                else if (Selected == 3)
                                {
                                    text = "You leave the room and head into the hallway, nothing seems too out of the ordinary in here, but all the pictures on the wall have moustaches drawn on them, even the one of the lighthouse. You see the stairs and the hallway, you could check out either.";
                                    Bedroom = false;
                                    Hallway = true;
                                    Selection = 1;
                                }
                            }

                        }
                    }
                }
                }
            }

          // Bathroom with the first aid kit. Before the closet knockout the kit flees; after it,
          // option 1 starts a two-step scene that finds the marine, grants the shotgun and returns
          // to the bedroom.
          if (Bathroom == true)
            {
              if (Gameover == true)
              {
              }
              else
              {
                // Step 1 of the marine scene: A puts him behind cover and moves to step 2. The
                // steps are chained with else, so only one of them runs per frame.
                if (needtocontinue == 1)
                {

                    if (GamePad.GetState(controllingPlayer).Buttons.A == ButtonState.Pressed)
                    {
                        // Acounter adds only while A is held here, so an action needs about 100 ms
                        // of pressing in total; partial presses carry over because it is cleared
                        // only when an action runs.
                        Acounter += gameTime.ElapsedGameTime.Milliseconds;
                        if (Acounter >= 100)
                        {
                            if (typedTextLength >= parsedText.Length)
                            {
                                isDoneDrawing = false;
                                typedTextLength = 0;
                                Selected = Selection;
                                text = "You take him into the bedroom to look for some cover to put him behind, and you spot that thing you must've tripped on earlier; it's an 8 inch tall wall, smack dab in the middle of the room, this'll do nicely. You place the marine behind it and within seconds he's back to full health.";
                                Selection = 1;
                                Acounter = 0;
                                needtocontinue = 2;
                            }

                        }
                    }
                }
                else
                {
                    // Step 2 grants the shotgun and sends the player to the bedroom with
                    // needtocontinue back at 0, so the bedroom's shortened two-option list shows.
                    if (needtocontinue == 2)
                    {

                        if (GamePad.GetState(controllingPlayer).Buttons.A == ButtonState.Pressed)
                        {
                            Acounter += gameTime.ElapsedGameTime.Milliseconds;
                            if (Acounter >= 100)
                            {
                                if (typedTextLength >= parsedText.Length)
                                {
                                    isDoneDrawing = false;
                                    typedTextLength = 0;
                                    Selected = Selection;
                                    text = "The marine is overjoyed to still be alive, he gives you his trusty shotgun, then he jumps through your bedroom window, eager to do some demon-killing. His shotgun is pretty small so you put it in your pocket and continue to the bedroom.";
                                    Shotgun = true;
                                    Bathroom = false;
                                    Bedroom = true;
                                    Selection = 1;
                                    Acounter = 0;
                                    needtocontinue = 0;
                                }

                            }
                        }
                    }
                    else
                    {
                        // After the closet knockout the kit lets you near: option 1 opens the
                        // marine scene at step 1, option 2 returns to the bedroom.
                        if (Coverinblood == true)
                        {
                            if (GamePad.GetState(controllingPlayer).Buttons.A == ButtonState.Pressed)
                            {
                                Acounter += gameTime.ElapsedGameTime.Milliseconds;
                                if (Acounter >= 100)
                                {
                                    if (typedTextLength >= parsedText.Length)
                                    {
                                        isDoneDrawing = false;
                                        typedTextLength = 0;
                                        Selected = Selection;
                                        if (Selected == 1)
                                        {
                                            text = "He still seems pretty spooked, but he's not running from you anymore. Looking at him up close, you can see that the first aid kit isn't the one bleeding. You open him up and find the source of the blood, a tiny space marine. The foot-tall warrior must've thought that the health kit would heal him, how naive.";
                                            Selection = 1;
                                            Acounter = 0;
                                            needtocontinue = 1;
                                        }

                                        if (Selected == 2)
                                        {
                                            text = "You leave the bathroom to continue on with your journey. You are now back in your bedroom.";
                                            Bathroom = false;
                                            Bedroom = true;
                                            Selection = 1;
                                            Acounter = 0;
                                        }
                                    }

                                }
                            }

                        }
                        else
                        {

                            // Before the knockout: option 1 only prints a joke, option 2 prints a
                            // hint and stays, option 3 returns to the bedroom. None of these
                            // changes a flag other than the room.
                            if (GamePad.GetState(controllingPlayer).Buttons.A == ButtonState.Pressed)
                            {
                                Acounter += gameTime.ElapsedGameTime.Milliseconds;
                                if (Acounter >= 100)
                                {
                                    if (typedTextLength >= parsedText.Length)
                                    {
                                        isDoneDrawing = false;
                                        typedTextLength = 0;
                                        Selected = Selection;
                                        if (Selected == 1)
                                        {
                                            text = "Ha funny, the first aid kit is bleeding, get it?";
                                            Selection = 1;
                                            Acounter = 0;
                                        }
                                        else if (Selected == 2)
                                        {
                                            text = "As you approach the little first aid box, it shrieks at you and scurries to the corner. It apparently doesn't want to be touched. Perhaps he'd let you get closer if you had something in common, something to break the ice.";
                                            Selection = 1;
                                            Acounter = 0;
                                        }
                                        else if (Selected == 3)
                                        {
                                            text = "You leave the bathroom to continue on with your journey. You are now back in your bedroom.";
                                            Bedroom = true;
                                            Bathroom = false;
                                            Selection = 1;
                                            Acounter = 0;
                                        }
                                    }

                                }

                            }
                        }
                    }
                }
              }
            }

          // Hallway. Without blood the list is bedroom, closet, pictures, stairs (1 to 4); after
          // the closet knockout the closet is gone and pictures and stairs become 2 and 3. Looking
          // at the pictures without the key queues step 1, and the next A gives the key.
          if (Hallway == true)
            {
              if (Gameover == true)
              {
              }
              else
              {
                // Step 1 waits until Acounter passes 100 ms (it grows every frame here, not only
                // while A is held), then grants the garage key and returns the list with the
                // cursor on 1.
                if (needtocontinue == 1)
                {
                    Acounter += gameTime.ElapsedGameTime.Milliseconds;
                    if (Acounter >= 100)
                    {
                        if (GamePad.GetState(controllingPlayer).Buttons.A == ButtonState.Pressed)
                        {
                            if (typedTextLength >= parsedText.Length)
                            {
                                isDoneDrawing = false;
                                typedTextLength = 0;
                                Selected = Selection;
                                text = " You're about to leave when you spot something in the backround of one of the photos; it's a piano and there's a key stuck onto it. This is something out of a lousy scavenger hunt, but you take the key with you in case it might have some important purpose.";
                                needtocontinue = 0;
                                Garagekey = true;
                                Acounter = 0;
                                Selection = 1;
                            }

                        }
                    }
                }

                // Step 3 follows the closet knockout: one more A shows the blood remark and
                // restores the list. This check is not chained to the step-1 block above, so after
                // that block sets 0 the list code below runs in the same frame; the zeroed reveal
                // closes its gate.
                if (needtocontinue == 3)
                {
                    if (GamePad.GetState(controllingPlayer).Buttons.A == ButtonState.Pressed)
                    {
                        if (typedTextLength >= parsedText.Length)
                        {
                            isDoneDrawing = false;
                            typedTextLength = 0;
                            Selected = Selection;
                            text = "Surely there's a silver lining in this, you don't have a weapon but you ARE covered in blood. I'm sure that'll come in handy at some point in time.";
                            needtocontinue = 0;
                            Selection = 1;
                        }

                    }
                }
                else
                {
                    // Hallway choices need Acounter past 100 ms as well as the finished passage.
                    // Acounter grows every frame here and each action clears it, so two hallway
                    // actions are always at least 100 ms apart.
                    if (needtocontinue == 0)
                    {
                        Acounter += gameTime.ElapsedGameTime.Milliseconds;
                        if (Acounter >= 100)
                        {

                            // Blood-covered list: 1 bedroom, 2 pictures, 3 stairs.
                            if (Coverinblood == true)
                            {
                                if (GamePad.GetState(controllingPlayer).Buttons.A == ButtonState.Pressed)
                                {
                                    if (typedTextLength >= parsedText.Length)
                                    {
                                        isDoneDrawing = false;
                                        typedTextLength = 0;
                                        Selected = Selection;
                                        if (Selected == 1)
                                        {
                                            text = "You leave the hallway to check out the bedroom again. You are now in the bedroom.";
                                            Bedroom = true;
                                            Hallway = false;
                                            Selection = 1;
                                            Acounter = 0;
                                        }
                                        if (Selected == 2)
                                        {
                                            // Without the key, reading the pictures queues the key
                                            // step; with the key, the same passage simply shows
                                            // again.
                                            if (Garagekey == false)
                                            {
                                                needtocontinue = 1;
                                            }
                                            text = "You take a look at your now vandalised wall decor. On closer inspection, the moustaches drawn onto the photos of your dear family aren't drawn on at all! Some of your friends are pretty good photo editors, but they wouldn't go through all this trouble just to annoy you.";
                                            Selection = 1;
                                            Acounter = 0;
                                        }
                                        if (Selected == 3)
                                        {
                                            // The first trip down starts the vampire scene and
                                            // switches to battle music; once Vampire is cleared,
                                            // the stairs lead straight to the two doors with no
                                            // music change.
                                            if (Vampire == false)
                                            {
                                                text = "You decide to take a look downstairs, hopefully it won't be as weird down there. It's fairly dark, but not enough to make it difficult to descend the stairs. At the bottom, you have the choice of two different doors, one leads to the garage, and one leads to the living room.";
                                                Selection = 1;
                                                Hallway = false;
                                                Stairway = true;
                                                Acounter = 0;
                                            }
                                            else
                                            {
                                            text = "You decide to take a look downstairs, hopefully it won't be as weird down there. It's fairly dark, but not enough to make it difficult to descend the stairs. As you walk down the stairs, a shiny vampire lunges at you from behind. To make matters worse, A giant blue 'X' appears in your field of view.";
                                            Selection = 1;
                                            Hallway = false;
                                            Stairway = true;
                                            Acounter = 0;
                                            cue.Stop(AudioStopOptions.AsAuthored);
                                            cue = soundBank.GetCue("Turducken Battle");
                                            cue.Play();
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // Clean list: 1 bedroom, 2 closet, 3 pictures, 4 stairs; the
                                // pictures and stairs code below repeats the blood-covered branch
                                // under these numbers.
                                if (GamePad.GetState(controllingPlayer).Buttons.A == ButtonState.Pressed)
                                {
                                    if (typedTextLength >= parsedText.Length)
                                    {
                                        isDoneDrawing = false;
                                        typedTextLength = 0;
                                        Selected = Selection;
                                        if (Selected == 1)
                                        {
                                            text = "You leave the hallway to check out the bedroom again. You are now in the bedroom.";
                                            Bedroom = true;
                                            Hallway = false;
                                            Selection = 1;
                                            Acounter = 0;
                                        }
                                        else if (Selected == 2)
                                        {
                                            // Step 2 is the closet's arrival step; the closet
                                            // handler further down reads it, after the reveal
                                            // reset has closed its gate for this frame.
                                            needtocontinue = 2;
                                            text = "You go over to the closet to grab your cheap flea-market katana you have stowed in there. Something makes you think this house is getting dangerous. As you open up the closet, the first thing you see isn't your faux ivory-handled sword, but instead your vision focuses on the headless woman that is sitting in your closet like she owns the place.";
                                            Closet = true;
                                            Hallway = false;
                                            Selection = 1;
                                            Acounter = 0;
                                        }
                                        else if (Selected == 3)
                                        {
                                            if (Garagekey == false)
                                            {
                                                needtocontinue = 1;
                                            }
                                            text = "You take a look at your now vandalised wall decor. On closer inspection, the moustaches drawn onto the photos of your dear family aren't drawn on at all! Some of your friends are pretty good photo editors, but they wouldn't go through all this trouble just to annoy you.";
                                            Selection = 1;
                                            Acounter = 0;
                                        }
                                        else if (Selected == 4)
                                        {
                                            if (Vampire == false)
                                            {
                                                text = "You decide to take a look downstairs, hopefully it won't be as weird down there. It's fairly dark, but not enough to make it difficult to descend the stairs. At the bottom, you have the choice of two different doors, one leads to the garage, and one leads to the living room.";
                                                Selection = 1;
                                                Acounter = 0;
                                                Hallway = false;
                                                Stairway = true;
                                            }
                                            else
                                            {
                                            text = "You decide to take a look downstairs, hopefully it won't be as weird down there. It's fairly dark, but not enough to make it difficult to descend the stairs. As you walk down the stairs, a shiny vampire lunges at you from behind. To make matters worse, A giant blue 'X' appears in your field of view.";
                                            Selection = 1;
                                            Acounter = 0;
                                            Hallway = false;
                                            Stairway = true;
                                            cue.Stop(AudioStopOptions.AsAuthored);
                                            cue = soundBank.GetCue("Turducken Battle");
                                            cue.Play();
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
              }
            }

            // Closet. The arrival passage is followed by the headless woman's description, then
            // four options: talk (nothing changes), take the phone (death), touch her (knockout),
            // or leave for the hallway.
            if (Closet == true)
            {
              if (Gameover == true)
              {
              }
              else
              {
                // Arrival step: once Acounter passes 100 ms (it grows every frame) and the passage
                // is typed, A shows the description and sets 0, so the four-option list appears.
                if (needtocontinue == 2)
                {
                    Acounter += gameTime.ElapsedGameTime.Milliseconds;
                    if (Acounter >= 100)
                    {
                        if (GamePad.GetState(controllingPlayer).Buttons.A == ButtonState.Pressed)
                        {
                            if (typedTextLength >= parsedText.Length)
                            {
                                isDoneDrawing = false;
                                typedTextLength = 0;
                                Selected = Selection;
                                text = "You remember seeing something like this on TV once, it was called a dullahan, a headless monster from irish folklore. But this one seems different, it's playing with some sort of smartphone.";
                                needtocontinue = 0;
                                Acounter = 0;
                                Selection = 1;
                            }
                        }
                    }
                }
                else
                {
                    if (GamePad.GetState(controllingPlayer).Buttons.A == ButtonState.Pressed)
                    {
                        if (typedTextLength >= parsedText.Length)
                        {
                            isDoneDrawing = false;
                            typedTextLength = 0;
                            Selected = Selection;
                            if (Selected == 1)
                            {
                                text = "The Dullahan gives you the cold shoulder; she seems too busy texting to notice you.";
                                Selection = 1;
                            }
                            if (Selected == 2)
                            {
                                Gameover = true;
                                text = "As you reach for the phone she reels back, angered by your rude intentions. Before you can apoligize you see the flash of a dark blade; you feel like your body's been cut in half, yet you appear to be in one piece. You exit the closet and breath a sigh of relieve, you feel lucky to be alive.......and then you split open like a human pinata.";
                                Selection = 1;
                            }
                            // The knockout moves to the hallway with Coverinblood set and queues
                            // the hallway's step 3, so one more passage shows there before the
                            // hallway's shorter list.
                            if (Selected == 3)
                            {
                                Hallway = true;
                                Closet = false;
                                Coverinblood = true;
                                text = "You reach for her chest but she smacks your hand away and knocks you out with a swift punch to the face. You regain consiousness a few minutes later, you are now in the hallway; your vision is blurry, you have a massive headache, and most importantly, you are for some reason covered in blood.";
                                needtocontinue = 3;
                                Selection = 1;
                            }
                            if (Selected == 4)
                            {
                                text = "The silent types are always the most dangerous, you leave the closet and search for someone who can actually hold up a conversation.";
                                Hallway = true;
                                Closet = false;
                                Selection = 1;
                            }
                        }


                    }
                }
                }
            }

          // Stairway. In trial mode it is a purchase gate; otherwise it runs the vampire scene
          // while Vampire is set, then offers the garage, the living room and the hallway.
          if (Stairway == true)
            {
              if (Gameover == true)
              {
              }
              else
              {
                // Trial gate. The music is stopped on every frame spent here, and while the Guide
                // is closed the controlling pad's signed-in profile is checked for purchase rights
                // each frame. Without rights the player is sent back to the hallway with a
                // message; with rights the door passage is shown.
                if (Microsoft.Xna.Framework.GamerServices.Guide.IsTrialMode == true)
                {
                    cue.Stop(AudioStopOptions.AsAuthored);
                    SignedInGamer player = Gamer.SignedInGamers[controllingPlayer];
                    if (Guide.IsVisible == false)
                    {
                        if (player != null)
                        {
                            if (player.Privileges.AllowPurchaseContent == false)
                            {
                                isitallowed = false;
                            }
                            else
                            {
                                isitallowed = true;
                            }
                        }
                    }
                    if (isitallowed == false)
                    {
                        text = "You head towards the stairway only to see a door with the sign saying: 'You need to log into an account with buying privileges before you can purchase this game'. You continue to break the fourth wall by turning to the screen and blankly staring.";
                        Stairway = false;
                        Hallway = true;
                    }
                    else
                    {
                     text = "You walk over to the stairway to find a huge door in the way. The sign reads, '80 Microsoft Points to pass'. Honestly baffled on what Microsoft and this divine evil have in common, you decide on the best course of action.";
                    }
                    if (GamePad.GetState(controllingPlayer).Buttons.A == ButtonState.Pressed)
                    {
                        if (typedTextLength >= parsedText.Length)
                        {
                            isDoneDrawing = false;
                            typedTextLength = 0;
                            Selected = Selection;
                            // Option 1 signs in or opens the marketplace; with purchase rights the
                            // marketplace opens and the player returns to the hallway. Any other
                            // option returns to the hallway and restarts the background music.
                            if (Selected == 1)
                            {
                                if (Gamer.SignedInGamers[controllingPlayer] == null)
                                {
                                    if (Guide.IsVisible == false)
                                    {
                                        Guide.ShowSignIn(1, true);
                                    }
                                }
                                else
                                {
                                    if (Guide.IsVisible == false)
                                    {
                                        if (player != null)
                                        {
                                            if (player.Privileges.AllowPurchaseContent == false)
                                            {
                                                isitallowed = false;
                                            }
                                            else
                                            {
                                                isitallowed = true;
                                                Guide.ShowMarketplace(controllingPlayer);
                                                Hallway = true;
                                                Stairway = false;
                                                text = "After buying the game, you will be allowed to continue down the stairs. If you have already done so, continue on!";
                                            }
                                        }
                                    }

                                }
                            }
                            else
                            {
                                text = "You are now back in the Hallway.";
                                Hallway = true;
                                Stairway = false;
                                cue.Stop(AudioStopOptions.AsAuthored);
                                cue = soundBank.GetCue("Background Music");
                                cue.Play();
                            }
                        }
                    }
                }
                else
                {
                    // Steps after the vampire: 1 follows the X kick, 2 follows the dodge. Both
                    // clear Vampire, restart the background music and move to step 3, which prints
                    // the two doors and returns the list.
                    if (needtocontinue == 1)
                    {
                        if (GamePad.GetState(controllingPlayer).Buttons.A == ButtonState.Pressed)
                        {
                            if (typedTextLength >= parsedText.Length)
                            {
                                isDoneDrawing = false;
                                typedTextLength = 0;
                                Selected = Selection;
                                if (Selected == 1)
                                {
                                    text = " He seems overjoyed, and walks away towards the front door like he never even noticed you. You continue down the stairs, trying to just forget that ever happened.";
                                    Selection = 1;
                                    Vampire = false;
                                    needtocontinue = 3;
                                    cue.Stop(AudioStopOptions.AsAuthored);
                                    cue = soundBank.GetCue("Background Music");
                                    cue.Play();
                                }
                            }

                        }
                    }
                    else
                    {
                        if (needtocontinue == 2)
                        {
                            if (GamePad.GetState(controllingPlayer).Buttons.A == ButtonState.Pressed)
                            {
                                if (typedTextLength >= parsedText.Length)
                                {
                                    isDoneDrawing = false;
                                    typedTextLength = 0;
                                    Selected = Selection;
                                    if (Selected == 1)
                                    {
                                        text = "You open your eyes wondering why nothing has happened yet. The vampire is not attacking you; it seems like he doesn't actually know what to do next. You two exchange akward glances,and pass eachother on the stairs without saying a word.";
                                        Selection = 1;
                                        Vampire = false;
                                        needtocontinue = 3;
                                        cue.Stop(AudioStopOptions.AsAuthored);
                                        cue = soundBank.GetCue("Background Music");
                                        cue.Play();
                                    }
                                }
                            }
                        }
                        else
                        {
                            if (needtocontinue == 3)
                            {
                                if (GamePad.GetState(controllingPlayer).Buttons.A == ButtonState.Pressed)
                                {
                                    if (typedTextLength >= parsedText.Length)
                                    {
                                        isDoneDrawing = false;
                                        typedTextLength = 0;
                                        Selected = Selection;
                                        if (Selected == 1)
                                        {
                                            text = "At the bottom, you have the choice of two different doors, one leads to the garage, and one leads to the living room.";
                                            Selection = 1;
                                            Vampire = false;
                                            needtocontinue = 0;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // Vampire still present: Draw lists only option 1, so Selected is
                                // 1 here. A dodges (step 2); X instead kicks the vampire down the
                                // stairs (step 1).
                                if (Vampire == true)
                                {
                                    if (GamePad.GetState(controllingPlayer).Buttons.A == ButtonState.Pressed)
                                    {
                                        if (typedTextLength >= parsedText.Length)
                                        {
                                            isDoneDrawing = false;
                                            typedTextLength = 0;
                                            Selected = Selection;
                                            if (Selected == 1)
                                            {
                                                text = "You consider doing a really cool roll to avoid the sparkly assailant, but then you remember that you're on a flight of stairs and that would be really painful. Your plan B is to shield your face with your arms and hope for the best. You stand there, waiting for your death for what seems like a millenia, yet nothing happens.";
                                                Selection = 1;
                                                needtocontinue = 2;
                                            }
                                        }
                                    }
                                    else if (GamePad.GetState(controllingPlayer).Buttons.X == ButtonState.Pressed)
                                    {
                                        // X matters only here and on the pause overlay; the room
                                        // handlers are skipped while paused, so the two uses never
                                        // meet.
                                        if (typedTextLength >= parsedText.Length)
                                        {
                                            isDoneDrawing = false;
                                            typedTextLength = 0;
                                            Selected = Selection;
                                            if (Selected == 1)
                                            {
                                                text = "The giant 'X' shatters like glass, and without thinking you kick the vampire in the face, causing him to fall down the stairs. He lays in a crumpled mess at the base of the staircase, until a young boy wearing a red hat comes by and captures the shiny vampire in a tiny ball.";
                                                Selection = 1;
                                                needtocontinue = 1;
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    if (GamePad.GetState(controllingPlayer).Buttons.A == ButtonState.Pressed)
                                    {
                                        if (typedTextLength >= parsedText.Length)
                                        {
                                            isDoneDrawing = false;
                                            typedTextLength = 0;
                                            Selected = Selection;
                                            if (Selected == 1)
                                            {
                                                // Garage door: locked without the key. With the key
                                                // it opens unless the armlet was already taken, in
                                                // which case the locked-out passage shows and the
                                                // player stays on the stairway.
                                                if (Garagekey == true)
                                                {
                                                    if (Silverarmlet == false)
                                                    {
                                                        text = "You unlock the door to the garage, and enter to see something truly frightening; the once empty garage is now occupied by a demented automobile. It's some kind of twisted mixture of a '63 Beetle and an old Plymouth Fury. You are too terrified of it's appearence to get the reference. It's engine roars to life and it begins honking it's horn, I don't think it likes you...";
                                                        Garage = true;
                                                        Stairway = false;
                                                    }
                                                    else
                                                    {
                                                        text = "On the way out, you forgot that you dropped the garage key in terror and have now locked yourself out. Good Job!";
                                                    }
                                                }
                                                else
                                                {
                                                    text = "The door to the garage is locked. You don't remember there being a lock, but you don't have a car so haven't had a reason to be in there for months. Perhaps you can find the key around the house.";
                                                }
                                                Selection = 1;
                                            }
                                            // Option 2 moves to the living room, whose list then
                                            // depends on the board, the potato and the note.
                                            if (Selected == 2)
                                            {
                                                text = "You leave the stairway and go into the living room. From here, you could walk over to the kitchen, go to the den, or you could just take a look around the living room.";
                                                Livingroom = true;
                                                Stairway = false;
                                                Selection = 1;
                                            }
                                            // Option 3 climbs back to the hallway; Vampire is
                                            // already false here, so returning to the stairs later
                                            // skips the vampire.
                                            if (Selected == 3)
                                            {
                                                text = "You head back up the stairs and end up back in the hallway.";
                                                Hallway = true;
                                                Stairway = false;
                                                Selection = 1;
                                            }

                                        }

                                    }
                                }
                            }
                        }
                    }
                }
              }
            }

            // Garage. With the potato: option 1 plugs the tailpipe (needtocontinue 1) and a second
            // A dissolves the car, giving the armlet; 2 and 3 are the reason and leave options
            // below. Without it: 1 is death and 2 is leaving. While needtocontinue is 1, Draw hides
            // the list and the cursor stays on 1, so the second press re-enters option 1.
            if (Garage == true)
            {
              if (Gameover == true)
              {
              }
              else
              {
                if (GamePad.GetState(controllingPlayer).Buttons.A == ButtonState.Pressed)
                {
                    if (typedTextLength >= parsedText.Length)
                    {
                        isDoneDrawing = false;
                        typedTextLength = 0;
                        Selected = Selection;
                        // With the potato, option 1 is a two-press scene: first the tailpipe (step
                        // 1), then the car dissolves, the armlet is granted and the player returns
                        // to the stairway with needtocontinue back at 0.
                        if (Potato == true)
                        {
                            if (Selected == 1)
                            {
                                if (needtocontinue == 1)
                                {
                                    text = "After a few moments it completely dissolves, and the now liquid car flows into the drain. All that remains is a small metal object; it looks like some kind of armlet, but it seems like something might be missing from it. You decide to take it with you, maybe you'll find the other piece of it while exploring the house.";
                                    Stairway = true;
                                    Garage = false;
                                    Selection = 1;
                                    needtocontinue = 0;
                                    Silverarmlet = true;
                                }
                                else
                                {
                                    text = "You sneak behind the car as it revs it's engine in anger, upon reaching the back you find it's tailpipe and jam the potato in it with all of your might. If the car wasn't already red you'd have seen it blush. The car sputters for a bit, then goes silent.";
                                    needtocontinue = 1;
                                }
                            }
                        }
                        // Reached with no potato, or with the potato for anything but the
                        // tailpipe. Example: with the potato, option 3 becomes 2 after the
                        // decrement and leaves; option 2 becomes 1 and ends the game.
                        if ((Potato == false) || (Selected != 1))
                        {
                            // The potato's list puts the tailpipe first, so its reason and leave
                            // are options 2 and 3.
                            if (Potato == true)
                            {
                                Selected = Selected - 1;
                            }
                            if (Selected == 1)
                            {
                                text = "You've always wanted a car, and maybe a demonic one gets better gas mileage. You calmly walk over to the mechanical beast and give it a nice big hug. This angers it even further and it shakes you off of it, then chomps down on you with the hood and crushes you into it's engine. I'd make a joke about vehicular homicide but you're dead so I'll save it for another time.";
                                Gameover = true;
                                Selection = 1;
                            }
                            if (Selected == 2)
                            {
                                text = "You slowly make for the door as the car gives you the stinkeye, you exit the garage safely but you should keep a look out for something to take down that car with. Now you're back at the base of the stairs.";
                                Stairway = true;
                                Garage = false;
                                Selection = 1;
                            }
                        }
                    }
                }
              }

            }

            // Living room. Which list applies depends first on Ouijiboard, then on Potato and
            // Investigated, and the same number means a different option in each list. Multi-press
            // actions reuse needtocontinue 2 and 3; since the cursor is locked while it is
            // nonzero, the step count always belongs to the option that started it.
            if (Livingroom == true)
            {
              if (Gameover == true)
              {
              }
              else
              {
                if (GamePad.GetState(controllingPlayer).Buttons.A == ButtonState.Pressed)
                {
                    if (typedTextLength >= parsedText.Length)
                    {
                        isDoneDrawing = false;
                        typedTextLength = 0;
                        Selected = Selection;

                        // Board left on the table: the list is kitchen, den, stairs without the
                        // potato, and den, stairs with it.
                        if (Ouijiboard == true)
                        {
                            if (Potato == false)
                            {
                                if (Selected == 1)
                                {
                                    // The kitchen takes two presses: the turkey description (step
                                    // 2), then the fight, which enters the kitchen with battle
                                    // music and needtocontinue at 0.
                                    if (needtocontinue == 2)
                                    {
                                        text = " He's a turducken, a chicken stuffed into a duck, which is then stuffed into a turkey. You can understand why the little guy wants to kill someone and you wonder if it has the strength of three birds or just one. Regardless, you put up your dukes and prepare for battle.";
                                        Kitchen = true;
                                        Livingroom = false;
                                        Selection = 1;
                                        needtocontinue = 0;
                                        cue.Stop(AudioStopOptions.AsAuthored);
                                        cue = soundBank.GetCue("Turducken Battle");
                                        cue.Play();
                                    }
                                    else
                                    {
                                        text = "You walk over to the kitchen, wondering what kind of horrifying oddity you are going to witness next, and that's when you spot the headless turkey standing on the counter brandishing a meat cleaver. Even though it's got a weapon, you feel like you could take this thing down, after all, you have superior reach, and you know...you aren't a plucked, beheaded dinner entree. When you get closer to the small foe you recognize him from somewhere: your fridge.";
                                        needtocontinue = 2;
                                    }
                                }
                                else if (Selected == 2)
                                {
                                    // The den takes up to three presses: a bored passage (step 2),
                                    // the troll description that switches to the comic font (step
                                    // 3), then the insult that moves to the den. Once the troll is
                                    // dead a single press goes straight there.
                                    if (Trolldead == true)
                                    {
                                        text = "You're already bored of all the weird stuff in here, so you continue through the house and make it to the den.";
                                        Den = true;
                                        Livingroom = false;
                                        Selection = 1;
                                    }
                                    else
                                    {
                                        if (needtocontinue == 3)
                                        {
                                            text = "You decide to beat this thing to a pulp and walk up to it, but before you can reach it you hear the troll demon say something. It just insulted your favorite video game.";
                                            needtocontinue = 0;
                                            Den = true;
                                            Livingroom = false;
                                            Selection = 1;
                                        }
                                        else
                                        {
                                            if (needtocontinue == 2)
                                            {
                                                Comicsans = true;
                                                text = "As you enter the room, a fierce torrent of rage begins to build inside of you. You aren't sure why, but everything about this room is really irritating. The wallpaper, the drapes, the demon with a giant grin that's standing in the corner staring you down. You've heard of pride demons, and sloth demons, but this is something far worse: a troll demon.";
                                                needtocontinue = 3;
                                            }
                                            else
                                            {
                                                text = "You're already bored of all the weird stuff in here, so you continue through the house and make it to the den.";
                                                needtocontinue = 2;
                                            }
                                        }
                                    }
                                }
                                else if (Selected == 3)
                                {
                                    text = "Now you're back at the base of the stairs.";
                                    Stairway = true;
                                    Livingroom = false;
                                    Selection = 1;
                                }
                            }
                            else
                            {
                                if (Selected == 1)
                                {
                                    if (Trolldead == true)
                                    {
                                        text = "You're already bored of all the weird stuff in here, so you continue through the house and make it to the den.";
                                        Den = true;
                                        Livingroom = false;
                                        Selection = 1;
                                    }
                                    else
                                    {
                                        if (needtocontinue == 3)
                                        {
                                            text = "You decide to beat this thing to a pulp and walk up to it, but before you can reach it you hear the troll demon say something. It just insulted your favorite video game.";
                                            needtocontinue = 0;
                                            Den = true;
                                            Livingroom = false;
                                            Selection = 1;
                                        }
                                        else
                                        {
                                            if (needtocontinue == 2)
                                            {
                                                Comicsans = true;
                                                text = "As you enter the room, a fierce torrent of rage begins to build inside of you. You aren't sure why, but everything about this room is really irritating. The wallpaper, the drapes, the demon with a giant grin that's standing in the corner staring you down. You've heard of pride demons, and sloth demons, but this is something far worse: a troll demon.";
                                                needtocontinue = 3;
                                            }
                                            else
                                            {
                                                text = "You're already bored of all the weird stuff in here, so you continue through the house and make it to the den.";
                                                needtocontinue = 2;
                                            }
                                        }
                                    }
                                }
                                else if (Selected == 2)
                                {
                                    text = "Now you're back at the base of the stairs.";
                                    Stairway = true;
                                    Livingroom = false;
                                    Selection = 1;
                                }
                            }
                        }
                        else
                        {
                            // No board on the table yet: the list depends on the potato and on
                            // whether the note has been read.
                            if (Potato == true)
                            {
                                // Before the note: investigating takes three presses (look, read
                                // the note, conclude), and the last one sets Investigated,
                                // switching to the burn list.
                                if (Investigated == false)
                                {
                                    if (Selected == 1)
                                    {
                                        if (needtocontinue == 2)
                                        {
                                            text = "It reads : 'Hello dear, I heard you were into paranormal stuff so I bought you this board game-thingy, You can talk to ghosts with it, isn't that cool? I tried it out when I came inside but it didn't seem to work, but you could have better luck with it! Anyway you were asleep so I decided to just write this note, sorry for intruding, love you dear! - Mom'";
                                            needtocontinue = 3;
                                        }
                                        else
                                        {
                                            if (needtocontinue == 3)
                                            {
                                                text = "Well that may explain all the crazy stuff that's been happening, now you just need to find out how to fix it. You should start with the ouija board.";
                                                Investigated = true;
                                                needtocontinue = 0;
                                                Selection = 1;
                                            }
                                            else
                                            {
                                                text = "You take a look at the living room, and spot a couple things out of place: The singing fish you have on the wall now has a lit cigar in it's mouth, and it's singing old sinatra classics instead of the one song it's actually supposed to sing. But more importantly, you take a look at the coffee table, which has something on it. You walk over to the table and pick up the item, it's a ouija board, and there's a note on it.";
                                                needtocontinue = 2;
                                            }
                                        }
                                    }
                                    if (Selected == 2)
                                    {
                                        if (Trolldead == true)
                                        {
                                            text = "You're already bored of all the weird stuff in here, so you continue through the house and make it to the den.";
                                            Den = true;
                                            Livingroom = false;
                                            Selection = 1;
                                        }
                                        else
                                        {
                                            if (needtocontinue == 3)
                                            {
                                                text = "You decide to beat this thing to a pulp and walk up to it, but before you can reach it you hear the troll demon say something. It just insulted your favorite video game.";
                                                needtocontinue = 0;
                                                Den = true;
                                                Livingroom = false;
                                                Selection = 1;
                                            }
                                            else
                                            {
                                                if (needtocontinue == 2)
                                                {
                                                    Comicsans = true;
                                                    text = "As you enter the room, a fierce torrent of rage begins to build inside of you. You aren't sure why, but everything about this room is really irritating. The wallpaper, the drapes, the demon with a giant grin that's standing in the corner staring you down. You've heard of pride demons, and sloth demons, but this is something far worse: a troll demon.";
                                                    needtocontinue = 3;
                                                }
                                                else
                                                {
                                                    text = "You're already bored of all the weird stuff in here, so you continue through the house and make it to the den.";
                                                    needtocontinue = 2;
                                                }
                                            }
                                        }
                                    }
                                    if (Selected == 3)
                                    {
                                        text = "Now you're back at the base of the stairs.";
                                        Stairway = true;
                                        Livingroom = false;
                                        Selection = 1;
                                    }
                                }
                                else
                                {
                                    // After the note all three burn entries act alike: the first
                                    // press describes the fireplace (step 4), the second leaves
                                    // the board on the table, sets Ouijiboard and clears
                                    // Investigated, so the board list takes over.
                                    if ((Selected == 1) || (Selected == 2) || (Selected == 3))
                                    {
                                        if (needtocontinue == 4)
                                        {
                                            text = "You decide to leave the ouija board on the table until you can find someone who's better at dealing with them. With nothing else to do at the table, you think of what your next move should be.";
                                            Investigated = false;
                                            Ouijiboard = true;
                                            needtocontinue = 0;
                                            Selection = 1;
                                        }
                                        else
                                        {
                                            text = "You grab the ouija board and take it over to the fireplace, as you're about to throw it into the fire, you remember this documentary you once saw; it mentioned that burning a ouija board was a terrible idea, and it will only make it impossible to get rid of whatever the ouija board may have summoned.";
                                            needtocontinue = 4;
                                        }
                                    }
                                    // The fourth entry is the pony: the first press asks the board
                                    // (step 1), the second ends the game with needtocontinue back
                                    // at 0.
                                    if (Selected == 4)
                                    {
                                        if (needtocontinue == 1)
                                        {
                                            text = " You hear the sound of a horse whining and turn around in excitement. But what you see isn't a pony at all; it's some sort of zombie horse, and it doesn't look very cuddly. You let out a girly scream,and the horse eats your brains like so much alfalfa.";
                                            Gameover = true;
                                            Selection = 1;
                                            needtocontinue = 0;
                                        }
                                        else
                                        {
                                            text = "You decide to try out the ouija board, and see if you can fulfill a life-long dream of yours: having a pony. You place your hands on the wooden tablet and ask the ouija board for a pony, the tablet moves to the letter 'K', then stops.";
                                            needtocontinue = 1;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // Without the potato the full list is investigate, kitchen, den,
                                // stairs; the investigate steps repeat the branch above.
                                if (Investigated == false)
                                {
                                    if (Selected == 1)
                                    {
                                        if (needtocontinue == 2)
                                        {
                                            text = "It reads : 'Hello dear, I heard you were into paranormal stuff so I bought you this board game-thingy, You can talk to ghosts with it, isn't that cool? I tried it out when I came inside but it didn't seem to work, but you could have better luck with it! Anyway you were asleep so I decided to just write this note, sorry for intruding, love you dear! - Mom'";
                                            needtocontinue = 3;
                                        }
                                        else
                                        {
                                            if (needtocontinue == 3)
                                            {
                                                text = "Well that may explain all the crazy stuff that's been happening, now you just need to find out how to fix it. You should start with the ouija board.";
                                                Investigated = true;
                                                needtocontinue = 0;
                                                Selection = 1;
                                            }
                                            else
                                            {
                                                text = "You take a look at the living room, and spot a couple things out of place: The singing fish you have on the wall now has a lit cigar in it's mouth, and it's singing old sinatra classics instead of the one song it's actually supposed to sing. But more importantly, you take a look at the coffee table, which has something on it. You walk over to the table and pick up the item, it's a ouija board, and there's a note on it.";
                                                needtocontinue = 2;
                                            }
                                        }
                                    }
                                    // The kitchen is option 2 here; its two presses match the
                                    // board-on-table branch, ending in the kitchen with battle
                                    // music.
                                    if (Selected == 2)
                                    {
                                        if (needtocontinue == 2)
                                        {
                                            text = " He's a turducken, a chicken stuffed into a duck, which is then stuffed into a turkey. You can understand why the little guy wants to kill someone and you wonder if it has the strength of three birds or just one. Regardless, you put up your dukes and prepare for battle.";
                                            Kitchen = true;
                                            Livingroom = false;
                                            Selection = 1;
                                            needtocontinue = 0;
                                            cue.Stop(AudioStopOptions.AsAuthored);
                                            cue = soundBank.GetCue("Turducken Battle");
                                            cue.Play();
                                        }
                                        else
                                        {
                                            text = "You walk over to the kitchen, wondering what kind of horrifying oddity you are going to witness next, and that's when you spot the headless turkey standing on the counter brandishing a meat cleaver. Even though it's got a weapon, you feel like you could take this thing down, after all, you have superior reach, and you know...you aren't a plucked, beheaded dinner entree. When you get closer to the small foe you recognize him from somewhere: your fridge.";
                                            needtocontinue = 2;
                                        }
                                    }
                                    if (Selected == 3)
                                    {
                                        if (Trolldead == true)
                                        {
                                            text = "You're already bored of all the weird stuff in here, so you continue through the house and make it to the den.";
                                            Den = true;
                                            Livingroom = false;
                                            Selection = 1;
                                        }
                                        else
                                        {
                                            if (needtocontinue == 3)
                                            {
                                                text = "You decide to beat this thing to a pulp and walk up to it, but before you can reach it you hear the troll demon say something. It just insulted your favorite video game.";
                                                needtocontinue = 0;
                                                Den = true;
                                                Livingroom = false;
                                                Selection = 1;
                                            }
                                            else
                                            {
                                                if (needtocontinue == 2)
                                                {
                                                    Comicsans = true;
                                                    text = "As you enter the room, a fierce torrent of rage begins to build inside of you. You aren't sure why, but everything about this room is really irritating. The wallpaper, the drapes, the demon with a giant grin that's standing in the corner staring you down. You've heard of pride demons, and sloth demons, but this is something far worse: a troll demon.";
                                                    needtocontinue = 3;
                                                }
                                                else
                                                {
                                                    text = "You're already bored of all the weird stuff in here, so you continue through the house and make it to the den.";
                                                    needtocontinue = 2;
                                                }
                                            }
                                        }
                                    }
                                    if (Selected == 4)
                                    {
                                        text = "Now you're back at the base of the stairs.";
                                        Stairway = true;
                                        Livingroom = false;
                                        Selection = 1;
                                    }
                                }
                                else
                                {
                                    if ((Selected == 1) || (Selected == 2) || (Selected == 3))
                                    {
                                        if (needtocontinue == 4)
                                        {
                                            text = "You decide to leave the ouija board on the table until you can find someone who's better at dealing with them. With nothing else to do at the table, you think of what your next move should be.";
                                            Investigated = false;
                                            Ouijiboard = true;
                                            needtocontinue = 0;
                                            Selection = 1;
                                        }
                                        else
                                        {
                                            text = "You grab the ouija board and take it over to the fireplace, as you're about to throw it into the fire, you remember this documentary you once saw; it mentioned that burning a ouija board was a terrible idea, and it will only make it impossible to get rid of whatever the ouija board may have summoned.";
                                            needtocontinue = 4;
                                        }
                                    }
                                    if (Selected == 4)
                                    {
                                        if (needtocontinue == 1)
                                        {
                                            text = " You hear the sound of a horse whining and turn around in excitement. But what you see isn't a pony at all; it's some sort of zombie horse, and it doesn't look very cuddly. You let out a girly scream,and the horse eats your brains like so much alfalfa.";
                                            Gameover = true;
                                            Selection = 1;
                                            needtocontinue = 0;
                                        }
                                        else
                                        {
                                            text = "You decide to try out the ouija board, and see if you can fulfill a life-long dream of yours: having a pony. You place your hands on the wooden tablet and ask the ouija board for a pony, the tablet moves to the letter 'K', then stops.";
                                            needtocontinue = 1;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
              }
            }

            // Kitchen fight. Both options run four presses through needtocontinue 0, 2, 3 and 4.
            // The oven route ends in death; the plastic wrap and microwave route yields the potato
            // and returns to the living room. Both finish by restarting the background music.
            if (Kitchen == true)
            {
              if (Gameover == true)
              {
              }
              else
              {
                if (GamePad.GetState(controllingPlayer).Buttons.A == ButtonState.Pressed)
                {
                    if (typedTextLength >= parsedText.Length)
                    {
                        isDoneDrawing = false;
                        typedTextLength = 0;
                        Selected = Selection;
                        // Oven route: into the oven (2), the lighting memory (3), the standoff
                        // with the match (4), then the explosion, which sets Gameover and leaves
                        // the kitchen.
                        if (Selected == 1)
                        {
                            if (needtocontinue == 2)
                            {
                                text = " After a few minutes you decide to check the oven to see what became of the little guy, but you cannot see him through the oven's tiny window. And that's when you remember you have a gas oven, and you have to light it before it'll cook anything. The oven door flies open, and the turducken leaps onto your face, you struggle for a moment but succeed in peeling it off of and throwing to the floor.";
                                needtocontinue = 3;
                            }
                            else
                            {
                                if (needtocontinue == 3)
                                {
                                    text = " You and the turducken are now face to.....neck. Your view becomes letterboxed and you and the turducken begin to power up. Rocks start to float into the air and random lightning sparks around you. You're about to hit the turducken with a giant soul laser when you smell something odd, it's the smell of gas; you look back at the oven and notice that it's been on this whole time, then you look back at the turducken; it's holding a match.";
                                    needtocontinue = 4;
                                }
                                else
                                {
                                    if (needtocontinue == 4)
                                    {
                                        text = " You can't even let out a scream before the turducken strikes the match head against it's rough skin, igniting the gas in the room and exploding the both of you in a firey inferno. In soviet russia, bird cooks YOU!";
                                        Gameover = true;
                                        Kitchen = false;
                                        Selected = 1;
                                        needtocontinue = 0;
                                        cue.Stop(AudioStopOptions.AsAuthored);
                                        cue = soundBank.GetCue("Background Music");
                                        cue.Play();
                                    }
                                    else
                                    {
                                        text = "You rush at the turducken, he takes a swing at you with the cleaver, but you dodge the blade and grab the creature by it's wings. You kick the oven door open and throw the creature inside, slamming the door closed before he can escape. With a triumphant battle cry you crank the oven's tamperature to the max and keep your body pressed against the door.";
                                        needtocontinue = 2;
                                    }
                                }
                            }

                        }
                        // Plastic wrap route: into the microwave (2), the hour passes (3), the
                        // potato appears (4), then Potato is set and the player returns to the
                        // living room, whose lists drop the kitchen from then on.
                        if (Selected == 2)
                        {
                            if (needtocontinue == 2)
                            {
                                text = " You close the door and set the cook time for an hour, that should be long enough to cook the evil out of him. You decide to wait in the corner with the meat cleaver, so if he escapes, you can know about it. The hour passes by smoothly, with no screams or explosions surprisingly. Then you finally hear the ending beep from the microwave, and go over to see what became of the abomination.";
                                needtocontinue = 3;
                            }
                            else
                            {
                                if (needtocontinue == 3)
                                {
                                    text = " To your surprise, there's no remains of the turducken, there is just a potato, a raw potato. That was either some sort of houdini bird or maybe over cooking a turducken turns it into a vegetable, but you decide just to block the questions out of your mind and take the potato, because why not?";
                                    needtocontinue = 4;
                                }
                                else
                                {
                                    if (needtocontinue == 4)
                                    {
                                        text = "Maybe you can jam it down the throat of the next demonic thing you have to fight. Now you should just leave the kitchen and try to find something else to do.";
                                        Potato = true;
                                        Selected = 1;
                                        needtocontinue = 0;
                                        Kitchen = false;
                                        Livingroom = true;
                                        cue.Stop(AudioStopOptions.AsAuthored);
                                        cue = soundBank.GetCue("Background Music");
                                        cue.Play();
                                    }
                                    else
                                    {
                                        {
                                            text = "You grab a roll of plastic wrap that was conveniently placed on a counter next to you. You cautiously approach the beast, and before he can even swing you wrap him up tightly. He struggles to escape from the wrapping, and you're convinced he might if you don't deal with him now. You pick him up and toss him in the deadliest of all kitchen appliances: the microwave.";
                                            needtocontinue = 2;
                                        }
                                    }
                                }
                            }
                        }
                    }

                }
              }

            }

            // Den. While the troll lives, option 1 argues and then dies, and option 2 works the
            // puzzle over three presses ending with the fist and Trolldead. Afterwards option 1
            // enters the front room with battle music and option 2 returns to the living room.
            if (Den == true)
            {
              if (Gameover == true)
              {
              }
              else
              {
                if (GamePad.GetState(controllingPlayer).Buttons.A == ButtonState.Pressed)
                {
                    if (typedTextLength >= parsedText.Length)
                    {
                        isDoneDrawing = false;
                        typedTextLength = 0;
                        Selected = Selection;
                        // Troll alive: steps run through needtocontinue 0, 1 and 2, and the cursor
                        // stays locked on the option that started them.
                        if (Trolldead == false)
                        {
                            if (Selected == 1)
                            {
                                if (needtocontinue == 0)
                                {
                                    text = "Your favorite game deserves more respect then that! You confront the demon and state that your favorite game was a masterpiece, but the demon claims that it's graphics were crap and the art style was generic. You rebuttle with how all the critics said it was amazing, and the troll demon says that all reviewers are just paid off. You continue to list all the reasons your favorite game was great until the troll demon stops replying.";
                                    needtocontinue = 1;
                                }
                                else
                                {
                                    text = " You've done it, you beat the troll, congrats. As you leave the room you hear the demon say one last thing: 'Yeah, I guess it was a pretty good game, if you're a casual gamer'. You become so angry that you transform into a rage demon, you engulf the entire world in your inferno of hate, destroying yourself, the earth, and most importantly, the troll demon. You may be dead, but at least he is too.";
                                    Gameover = true;
                                    Den = false;
                                    Selected = 1;
                                    needtocontinue = 0;
                                }
                            }
                            if (Selected == 2)
                            {
                                if (needtocontinue == 0)
                                {
                                    text = "There isn't anything important here, so you decide to just leave, but the door now has some weird puzzle over it; it's going to take a while to solve it. As you begin, the troll demon slithers over to you and whispers into your ear, he's insulting your favorite console now. You're not biting and continue with the puzzle, as the troll insults your taste in books, movies, computers, and even yo momma.";
                                    needtocontinue = 1;
                                }
                                else
                                {
                                    if (needtocontinue == 1)
                                    {
                                        text = " You remain steadfast and solve the puzzle, and you are now free to leave the room. The troll hisses in anger and fear, without a response from you he is dying; he slumps to the floor and dissolves into goo. Something remains in the pile of goo, and you pick it up; it appears to be a silver fist, but something seems to be missing. You should continue searching the house and try to find the other piece.";
                                        needtocontinue = 2;
                                    }
                                    else
                                    {
                                        // The third puzzle press grants the fist and sets
                                        // Trolldead; with needtocontinue back at 0 the den shows
                                        // its two exits.
                                        text = " If you don't think you've overlooked anything then you should continue to the front room and try to get out of the house.";
                                        needtocontinue = 0;
                                        Silverfist = true;
                                        Trolldead = true;
                                        Selected = 1;
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Troll beaten: option 1 starts the crab fight with battle music.
                            // Comicsans is cleared on either exit, so the default or easy-read
                            // font returns.
                            if (Selected == 1)
                            {
                                text = "The last room of the house, maybe you can find out what's causing all this and get rid of it. You clench your fist and open the door, what you see is far more demonic then you could have ever imagined; it's a massive crab, with the head of a famous actor, you forget his name, jack....quarterson? Well that's not important, all you need to worry about is taking out this giant enemy crab so you can finally have a normal house again. Let's get it on!";
                                Frontroom = true;
                                Den = false;
                                Comicsans = false;
                                Selected = 1;
                                cue.Stop(AudioStopOptions.AsAuthored);
                                cue = soundBank.GetCue("Turducken Battle");
                                cue.Play();

                            }
                            if (Selected == 2)
                            {
                                text = "You head back to the Living room. You are now in the Living room.";
                                Livingroom = true;
                                Den = false;
                                Comicsans = false;
                                Selected = 1;
                            }
                        }
                    }

                }
              }

            }

            // Front room crab fight. The list depends on the shotgun and the two silver items, in
            // the same four cases Draw uses; punching is option 1 in every case and always ends
            // the game.
            if (Frontroom == true)
            {
              if (Gameover == true)
              {
              }
              else
              {
                // Aiming: the right trigger past 0.1 fires (step 2), then A gives the shotgun
                // ending. This runs before the general A handler below, and the zeroed reveal
                // closes that handler's gate for the rest of the frame.
                if (Shotgunequip == true)
                {
                    if (GamePad.GetState(controllingPlayer).Triggers.Right >= 0.1f)
                    {
                        if (typedTextLength >= parsedText.Length)
                        {
                            isDoneDrawing = false;
                            typedTextLength = 0;
                            Selected = Selection;
                            if (needtocontinue == 0)
                            {
                                text = "You blast the crab in the face for massive damage, it's not the flashiest way of doing things but the crab's dead so who cares. You take a look around, nothing's changed. The house still feels evil and it's still dark outside. You hear a mummering behind you. A bunch of lesser demons are gathering, and they're looking at you in fear. That crab must've been there boss, and now that he's gone, the position is up for grabs.";
                                needtocontinue = 2;
                            }
                        }
                    }
                    // After the shot, A sets TheEnd and restarts the background music; the ending
                    // handler takes over from the next accepted press.
                    if (GamePad.GetState(controllingPlayer).Buttons.A == ButtonState.Pressed)
                    {
                        if (typedTextLength >= parsedText.Length)
                        {
                            isDoneDrawing = false;
                            typedTextLength = 0;
                            Selected = Selection;
                            if (needtocontinue == 2)
                            {
                                text = "You raise your weapon in the air and exclaim: 'THIS IS MY BOOMSTICK', The demons kneel before you, accepting you as their new master. Maybe you're life wasn't worth going back to, you've got a shotgun and an army of minions, it's time to carve a new path for yourself.";
                                TheEnd = true;
                                Selection = 1;
                                Shotgunequip = false;
                                cue.Stop(AudioStopOptions.AsAuthored);
                                cue = soundBank.GetCue("Background Music");
                                cue.Play();
                                needtocontinue = 0;
                            }
                        }

                    }
                }
                // General front room choices. The branches test the item combinations in order:
                // all three items, then both silver pieces without the shotgun, then the shotgun
                // with one or no silver piece, and last the punch-only case.
                if (GamePad.GetState(controllingPlayer).Buttons.A == ButtonState.Pressed)
                {
                    if (typedTextLength >= parsedText.Length)
                    {
                        isDoneDrawing = false;
                        typedTextLength = 0;
                        Selected = Selection;
                        // All three items: option 2 combines the silver pieces over four presses
                        // to the daylight ending, option 3 aims the shotgun.
                        if ((Shotgun == true) && (Silverarmlet == true) && (Silverfist == true))
                        {
                            if (Selected == 1)
                            {

                                text = "You wind up with all your might and punch the crab right in the kisser. Much to your dismay, the punch does nothing. You strike him again and again, but to no avail. You eventually tire yourself out and the crab counterattacks, snipping your head off. Well that was pathetic.";
                                Gameover = true;
                                Frontroom = false;
                                Selected = 1;
                                cue.Stop(AudioStopOptions.AsAuthored);
                                cue = soundBank.GetCue("Background Music");
                                cue.Play();

                            }
                            else if (Selected == 2)
                            {
                                // Gauntlet route, four presses through needtocontinue 0 to 3; Draw
                                // hides the list meanwhile and the cursor stays on option 2, so
                                // each A continues it.
                                if (needtocontinue == 0)
                                {
                                    text = "You take the silver armlet and the silver fist and jam them together....nothing happens. You begin to panic until a flash of light blinds you, the silver items have combined into a manly silver gauntlet, and it's already attached to your arm! You can take this thing on with this bad boy, so you charge at the crab and hit him RIGHT IN THE FRICKEN FACE!";
                                    needtocontinue = 1;
                                }
                                else
                                {
                                    if (needtocontinue == 1)
                                    {
                                        text = "The punch burns the creature, but you don't stop there, you continue to beat the living crap out of it. The monster is too weak to stand now, only it's head is lifted off the floor, with a deafening scream you uppercut the creature with such force that it explodes! You fall to your knees, panting heavily.";
                                        needtocontinue = 2;
                                    }
                                    else
                                    {
                                        if (needtocontinue == 2)
                                        {
                                            // The daylight passage stops the music; the ending
                                            // handler later stops the cue again and plays a new
                                            // background cue when a choice is made.
                                            text = "Taking that monster down used up all your energy, but it feels like the house is returning to normal. Light flows through the window, it's daylight! You walk outside and look around, everythings back to normal, well except for your mailbox, which seems to be stuffed to the brim, just how long were you in that demon house?";
                                            needtocontinue = 3;
                                            cue.Stop(AudioStopOptions.AsAuthored);
                                        }
                                        else
                                        {
                                            text = "Oh well, you're alive, and your house isn't a demon nest anymore, so maybe a few lost weeks isn't  so bad. Over the months family and friends come over for parties and dinners, and life continues on just like it should. Those who visit your house never knew what evil once resided there, but they're always curious about that shiny gauntlet you have up on the mantle.";
                                            needtocontinue = 0;
                                            TheEnd = true;
                                            Selected = 1;
                                        }
                                    }

                                }
                            }
                            else if (Selected == 3)
                            {
                                // Aiming only sets Shotgunequip; from the next frame the trigger
                                // check above handles the shot.
                                text = "You take the shotgun out your pocket and aim it at the beast.";
                                Shotgunequip = true;
                                Selected = 1;
                            }
                        }
                        else
                        {
                            // Both silver pieces but no shotgun: punch or combine, the combine
                            // steps matching the three-item branch.
                            if ((Shotgun == false) && (Silverarmlet == true) && (Silverfist == true))
                            {
                                if (Selected == 1)
                                {

                                    text = "You wind up with all your might and punch the crab right in the kisser. Much to your dismay, the punch does nothing. You strike him again and again, but to no avail. You eventually tire yourself out and the crab counterattacks, snipping your head off. Well that was pathetic.";
                                    Gameover = true;
                                    Frontroom = false;
                                    Selected = 1;
                                    cue.Stop(AudioStopOptions.AsAuthored);
                                    cue = soundBank.GetCue("Background Music");
                                    cue.Play();

                                }
                                else if (Selected == 2)
                                {
                                    if (needtocontinue == 0)
                                    {
                                        text = "You take the silver armlet and the silver fist and jam them together....nothing happens. You begin to panic until a flash of light blinds you, the silver items have combined into a manly silver gauntlet, and it's already attached to your arm! You can take this thing on with this bad boy, so you charge at the crab and hit him RIGHT IN THE FRICKEN FACE!";
                                        needtocontinue = 1;
                                    }
                                    else
                                    {
                                        if (needtocontinue == 1)
                                        {
                                            text = "The punch burns the creature, but you don't stop there, you continue to beat the living crap out of it. The monster is too weak to stand now, only it's head is lifted off the floor, with a deafening scream you uppercut the creature with such force that it explodes! You fall to your knees, panting heavily.";
                                            needtocontinue = 2;
                                        }
                                        else
                                        {
                                            if (needtocontinue == 2)
                                            {
                                                text = "Taking that monster down used up all your energy, but it feels like the house is returning to normal. Light flows through the window, it's daylight! You walk outside and look around, everythings back to normal, well except for your mailbox, which seems to be stuffed to the brim, just how long were you in that demon house?";
                                                needtocontinue = 3;
                                                cue.Stop(AudioStopOptions.AsAuthored);
                                            }
                                            else
                                            {
                                                text = "Oh well, you're alive, and your house isn't a demon nest anymore, so maybe a few lost weeks isn't  so bad. Over the months family and friends come over for parties and dinners, and life continues on just like it should. Those who visit your house never knew what evil once resided there, but they're always curious about that shiny gauntlet you have up on the mantle.";
                                                needtocontinue = 0;
                                                TheEnd = true;
                                                Selected = 1;
                                            }
                                        }

                                    }
                                }
                            }
                            else
                            {
                                // Shotgun with at most one silver piece: option 2 aims the
                                // shotgun.
                                if (((Shotgun == true) && (Silverarmlet == false) && (Silverfist == true)) || ((Shotgun == true) && (Silverarmlet == true) && (Silverfist == false)) || ((Shotgun == true) && (Silverarmlet == false) && (Silverfist == false)))
                                {
                                    if (Selected == 1)
                                    {

                                        text = "You wind up with all your might and punch the crab right in the kisser. Much to your dismay, the punch does nothing. You strike him again and again, but to no avail. You eventually tire yourself out and the crab counterattacks, snipping your head off. Well that was pathetic.";
                                        Gameover = true;
                                        Frontroom = false;
                                        Selected = 1;
                                        cue.Stop(AudioStopOptions.AsAuthored);
                                        cue = soundBank.GetCue("Background Music");
                                        cue.Play();

                                    }
                                    else if (Selected == 2)
                                    {
                                        text = "You take the shotgun out your pocket and aim it at the beast.";
                                        Shotgunequip = true;
                                        Selected = 1;
                                    }
                                }
                                else
                                {
                                    // No shotgun and not both silver pieces: only the punch is
                                    // listed, with Selectionlimit 1.
                                    if (Selected == 1)
                                    {
                                        text = "You wind up with all your might and punch the crab right in the kisser. Much to your dismay, the punch does nothing. You strike him again and again, but to no avail. You eventually tire yourself out and the crab counterattacks, snipping your head off. Well that was pathetic.";
                                        Gameover = true;
                                        Frontroom = false;
                                        Selected = 1;
                                        cue.Stop(AudioStopOptions.AsAuthored);
                                        cue = soundBank.GetCue("Background Music");
                                        cue.Play();

                                    }
                                }
                            }
                        }
                    }
                }
              }
            }
            }
            }

            #endregion

            // Wraps the passage every frame. Handlers above compared against the previous frame's
            // parsedText, since this is the only place it is refreshed.
            parsedText = parseText(text);

            // Reveal. With delay 0 (only the Y branch sets it, together with typedTextLength 1000)
            // the whole passage appears at once. Otherwise each frame adds elapsed milliseconds
            // divided by the delay, until the end is reached.
            if (isDoneDrawing == false)
            {
                if (delayInMilliseconds == 0)
                {
                    typedText = parsedText;
                    isDoneDrawing = true;
                }
                else
                {
                    if (typedTextLength < parsedText.Length)
                    {
                        // Example: at 60 ms per character and 16.7 ms frames this adds about 0.28
                        // per frame, so a 300-character passage takes about 18 seconds; with B
                        // held (10 ms) it takes about 3 seconds.
                        typedTextLength += gameTime.ElapsedGameTime.TotalMilliseconds / delayInMilliseconds;

                        if (typedTextLength >= parsedText.Length)
                        {
                            // Clamping keeps Substring within range and makes the finished gate
                            // exact once the last frame overshoots.
                            typedTextLength = parsedText.Length;
                            isDoneDrawing = true;
                        }

                        // The cast truncates, so 4.9 characters revealed shows 4; typedText always
                        // stays a prefix of parsedText.
                        typedText = parsedText.Substring(0, (int)typedTextLength);

                    }
                }
            }
            // base.Update updates the registered components, including gamer services.
            base.Update(gameTime);
        }

        /// <summary>
        /// Paints the current screen in one sprite batch: title, credits and menu, the Game Over
        /// and ending overlays, then the room image and its option list, the text box and passage,
        /// the pause overlay and the trial warning. Besides drawing, it sets Selectionlimit for the
        /// list it shows and clears the story flags on the Game Over and ending screens.
        /// </summary>
        protected override void Draw(GameTime gameTime)
        {

            GraphicsDevice.Clear(Color.Black);

            spriteBatch.Begin();

            // Title image at its own size; Update starts the menu when Start is pressed.
            if (PressStart == true)
            {
                spriteBatch.Draw(pressstartmenu, new Rectangle(0, 0, pressstartmenu.Width, pressstartmenu.Height), Color.White);
            }

            // Credits: fixed lines at fixed coordinates over the menu background; no option list,
            // so Selectionlimit keeps its last value.
            if (Credits == true)
            {
                spriteBatch.Draw(background, new Rectangle(0, 0, background.Width, background.Height), Color.White);
                spriteBatch.DrawString(font2, "- House of 1000 Demons -", new Vector2(400, 150), Color.LimeGreen);
                spriteBatch.DrawString(font4, "Created by Zalmelia Games", new Vector2(500, 220), Color.Yellow);
                spriteBatch.DrawString(font4, "Programmer - Alex Carter", new Vector2(100, 300), Color.Yellow);
                spriteBatch.DrawString(font4, "Script Writer - Sam Rivera", new Vector2(100, 350), Color.Yellow);
                spriteBatch.DrawString(font4, "Artist - Jordan Ellis", new Vector2(100, 400), Color.Yellow);
                spriteBatch.DrawString(font4, "Best Wife Ever - Dana Carter", new Vector2(100, 450), Color.Yellow);
                spriteBatch.DrawString(font4, "Please Visit www.Zalmelia.example for more information on upcoming games!", new Vector2(265, 580), Color.Yellow);
                spriteBatch.DrawString(font4, "Find 'Ellis Photography' on Facebook for video game graphics, photos, and more!", new Vector2(215, 600), Color.Yellow);
                spriteBatch.DrawString(font4, "Credit to all of those close to us who supported our company:", new Vector2(500, 300), Color.LimeGreen);
                spriteBatch.DrawString(font4, "PlayerOne, NightOwl, Gamer Bear, orbit42, Pat Quackers,", new Vector2(500, 320), Color.Yellow);
                spriteBatch.DrawString(font4, "Surprisesam-skate, Atomic Pickle, Tidewalker the Wavelord,", new Vector2(500, 340), Color.Yellow);
                spriteBatch.DrawString(font4, "Kestrow, Rhymetron 77, RubyRayNV, Ruler Supreme Northwind,", new Vector2(500, 360), Color.Yellow);
                spriteBatch.DrawString(font4, "Pat Vale - Elf Tamer, Drew k. aka Weary Trojan, Casey Malta,", new Vector2(500, 380), Color.Yellow);
                spriteBatch.DrawString(font4, "Riley, Wren, Notes, Quizk, Bo, Reno, Glorb, Kyro, Corby, Yanzato,", new Vector2(500, 400), Color.Yellow);
                spriteBatch.DrawString(font4, "Rookie Thyme, Kevin, Go4itpup, Tora, ahlin, Shady, Warmstyle,", new Vector2(500, 420), Color.Yellow);
                spriteBatch.DrawString(font4, "Overclocked, Spookie, Gemmybud, wingsofdoom, and kxR. Love you -zz-!", new Vector2(500, 440), Color.Yellow);
                spriteBatch.DrawString(font4, "I'd also like to give a really special thanks to the following:", new Vector2(500, 480), Color.LimeGreen);
                spriteBatch.DrawString(font4, "Kotaku.com, Terry Lane, Selfhawk, and Morgan Fisk.", new Vector2(500, 500), Color.Yellow);
                spriteBatch.DrawString(font4, "Also, Robin Tate says this game rox. This kid knows his stuff.", new Vector2(500, 520), Color.Yellow);
            }

            // Menu: background, title, control help, then the option list. The highlighted entry
            // gets brackets and crimson and starts 20 pixels further left to allow for the
            // brackets, for example "Start Game" at x 570 and "[ Start Game ]" at x 550.
            if (Mainmenu == true)
            {
                spriteBatch.Draw(background, new Rectangle(0, 0, background.Width, background.Height), Color.White);
                spriteBatch.DrawString(font2, "- House of 1000 Demons -", new Vector2(400, 150), Color.LimeGreen);
                spriteBatch.DrawString(font4, "Controls for the Game:  A is for Accepting, B is Faster Text or Backing Out of Credits.", new Vector2(235, 580), Color.Yellow);
                spriteBatch.DrawString(font4, "Push Y to display all text instantly and Back button to view easier to read text. Press start to pause the game.", new Vector2(120, 600), Color.Yellow);
                spriteBatch.DrawString(font4, "If you are at all confused with the controls listed above, please wear protective gear while playing.", new Vector2(180, 620), Color.Yellow);
                // Trial mode lists four entries with Buy Now as the third; this matches the
                // numbering the menu handler uses.
                if (Microsoft.Xna.Framework.GamerServices.Guide.IsTrialMode == true)
                {
                    Selectionlimit = 4;
                    if (Selection == 1)
                    {
                        spriteBatch.DrawString(font3, "[ Start Game ]", new Vector2(550, 310), Color.Crimson);
                        spriteBatch.DrawString(font3, "Credits", new Vector2(585, 360), Color.White);
                        spriteBatch.DrawString(font3, "Buy Now", new Vector2(580, 410), Color.White);
                        spriteBatch.DrawString(font3, "Exit Game", new Vector2(565, 460), Color.White);

                    }

                    if (Selection == 2)
                    {
                        spriteBatch.DrawString(font3, "Start Game", new Vector2(570, 310), Color.White);
                        spriteBatch.DrawString(font3, "[ Credits ]", new Vector2(565, 360), Color.Crimson);
                        spriteBatch.DrawString(font3, "Buy Now", new Vector2(580, 410), Color.White);
                        spriteBatch.DrawString(font3, "Exit Game", new Vector2(565, 460), Color.White);
                    }

                    if (Selection == 3)
                    {
                        spriteBatch.DrawString(font3, "Start Game", new Vector2(570, 310), Color.White);
                        spriteBatch.DrawString(font3, "Credits", new Vector2(585, 360), Color.White);
                        spriteBatch.DrawString(font3, "[ Buy Now ]", new Vector2(560, 410), Color.Crimson);
                        spriteBatch.DrawString(font3, "Exit Game", new Vector2(565, 460), Color.White);
                    }
                    if (Selection == 4)
                    {
                        spriteBatch.DrawString(font3, "Start Game", new Vector2(570, 310), Color.White);
                        spriteBatch.DrawString(font3, "Credits", new Vector2(585, 360), Color.White);
                        spriteBatch.DrawString(font3, "Buy Now", new Vector2(580, 410), Color.White);
                        spriteBatch.DrawString(font3, "[ Exit Game ]", new Vector2(545, 460), Color.Crimson);
                    }
                }
                else
                {
                    // Full version: three entries, with Exit as the third.
                    Selectionlimit = 3;
                    if (Selection == 1)
                    {
                        spriteBatch.DrawString(font3, "[ Start Game ]", new Vector2(550, 310), Color.Crimson);
                        spriteBatch.DrawString(font3, "Credits", new Vector2(585, 360), Color.White);
                        spriteBatch.DrawString(font3, "Exit Game", new Vector2(565, 410), Color.White);

                    }

                    if (Selection == 2)
                    {
                        spriteBatch.DrawString(font3, "Start Game", new Vector2(570, 310), Color.White);
                        spriteBatch.DrawString(font3, "[ Credits ]", new Vector2(565, 360), Color.Crimson);
                        spriteBatch.DrawString(font3, "Exit Game", new Vector2(565, 410), Color.White);
                    }

                    if (Selection == 3)
                    {
                        spriteBatch.DrawString(font3, "Start Game", new Vector2(570, 310), Color.White);
                        spriteBatch.DrawString(font3, "Credits", new Vector2(585, 360), Color.White);
                        spriteBatch.DrawString(font3, "[ Exit Game ]", new Vector2(545, 410), Color.Crimson);
                    }
                }

            }

            // Once the death passage is typed, this clears the room and item flags, so no room
            // image further down is drawn over the screen, then draws the title and the two-option
            // list. Gameover and Selection are left for Update's handler.
            if (Gameover == true)
            {
                if (typedTextLength >= parsedText.Length)
                {
                    Mainmenu = false;
                    Coverinblood = false;
                    Potato = false;
                    Garagekey = false;
                    Silverarmlet = false;
                    Silverfist = false;
                    Shotgun = false;
                    Investigated = false;
                    Ouijiboard = false;
                    Trolldead = false;
                    Shotgunequip = false;
                    Bedroom = false;
                    Bathroom = false;
                    Hallway = false;
                    Stairway = false;
                    Closet = false;
                    Kitchen = false;
                    Garage = false;
                    Livingroom = false;
                    Den = false;
                    Frontroom = false;
                    Opening = true;
                    Vampire = true;
                    TheEnd = false;
                    spriteBatch.DrawString(font, "GAME OVER", new Vector2(530, 100), Color.Red);
                    Selectionlimit = 2;
                    if (Selection == 1)
                    {
                        spriteBatch.DrawString(font3, "[ Start Over. ]", new Vector2(100, 550), Color.Red);
                        spriteBatch.DrawString(font3, "Quit to Main Menu.", new Vector2(100, 600), Color.White);
                    }
                    if (Selection == 2)
                    {
                        spriteBatch.DrawString(font3, "Start Over.", new Vector2(100, 550), Color.White);
                        spriteBatch.DrawString(font3, "[ Quit to Main Menu. ]", new Vector2(100, 600), Color.Red);
                    }

                }
            }

            // Ending screen, cleared and drawn like Game Over. TheEnd itself stays set, which also
            // skips the first group of room drawings below.
            if (TheEnd == true)
            {
                if (typedTextLength >= parsedText.Length)
                {
                    Mainmenu = false;
                    Coverinblood = false;
                    Potato = false;
                    Garagekey = false;
                    Silverarmlet = false;
                    Silverfist = false;
                    Shotgun = false;
                    Investigated = false;
                    Ouijiboard = false;
                    Trolldead = false;
                    Shotgunequip = false;
                    Bedroom = false;
                    Bathroom = false;
                    Hallway = false;
                    Stairway = false;
                    Closet = false;
                    Kitchen = false;
                    Garage = false;
                    Livingroom = false;
                    Den = false;
                    Frontroom = false;
                    Opening = true;
                    Vampire = true;
                    spriteBatch.DrawString(font, "THE END!", new Vector2(530, 100), Color.Red);
                    Selectionlimit = 2;
                    if (Selection == 1)
                    {
                        spriteBatch.DrawString(font3, "[ Start Over. ]", new Vector2(100, 550), Color.Red);
                        spriteBatch.DrawString(font3, "Quit to Main Menu.", new Vector2(100, 600), Color.White);
                    }
                    if (Selection == 2)
                    {
                        spriteBatch.DrawString(font3, "Start Over.", new Vector2(100, 550), Color.White);
                        spriteBatch.DrawString(font3, "[ Quit to Main Menu. ]", new Vector2(100, 600), Color.Red);
                    }

                }
            }

            // Bedroom through garage form one else-if chain that is skipped on the ending screen;
            // the living room, kitchen, den and front room follow as separate checks.
            if (TheEnd == true)
            {
            }
            else
            {
                if (Bedroom == true)
                {
                    // Room images are drawn at the menu background's size, not their own.
                    spriteBatch.Draw(bedroombg, new Rectangle(0, 0, background.Width, background.Height), Color.White);
                    spriteBatch.DrawString(font2, "- The Bedroom -", new Vector2(500, 50), Color.LimeGreen);
                    // Options appear only after the passage is typed, matching the gate the input
                    // handlers use.
                    if (typedTextLength >= parsedText.Length)
                    {
                        if (Opening == true)
                        {
                            Selectionlimit = 2;
                            if (Selection == 1)
                            {
                                spriteBatch.DrawString(font3, "[ Roll out of bed in comedic fashion. ]", new Vector2(100, 550), Color.Red);
                                spriteBatch.DrawString(font3, "Look around and then get out of bed.", new Vector2(100, 600), Color.White);
                            }
                            else
                            {
                                spriteBatch.DrawString(font3, "Roll out of bed in comedic fashion.", new Vector2(100, 550), Color.White);
                                spriteBatch.DrawString(font3, "[ Look around and then get out of bed. ]", new Vector2(100, 600), Color.Red);
                            }
                        }
                        else
                        {
                            // Shotgun lists two entries, otherwise three; the highlighted line is
                            // the one equal to Selection.
                            if (Shotgun == true)
                            {
                                Selectionlimit = 2;
                                if (Selection == 1)
                                {
                                    spriteBatch.DrawString(font3, "[ Go to the window and look outside. ]", new Vector2(100, 550), Color.Red);
                                    spriteBatch.DrawString(font3, "Exit the bedroom and go to the hallway.", new Vector2(100, 600), Color.White);
                                }
                                else
                                {
                                    if (Selection == 2)
                                    {
                                        spriteBatch.DrawString(font3, "Go to the window and look outside.", new Vector2(100, 550), Color.White);
                                        spriteBatch.DrawString(font3, "[ Exit the bedroom and go to the hallway. ]", new Vector2(100, 600), Color.Red);
                                    }
                                }
                            }
                            else
                            {
                                Selectionlimit = 3;
                                if (Selection == 1)
                                {
                                    spriteBatch.DrawString(font3, "[ Go to the window and look outside. ]", new Vector2(100, 550), Color.Red);
                                    spriteBatch.DrawString(font3, "Head to the bathroom.", new Vector2(100, 600), Color.White);
                                    spriteBatch.DrawString(font3, "Exit the bedroom and go to the hallway.", new Vector2(100, 650), Color.White);
                                }
                                else
                                {
                                    if (Selection == 2)
                                    {
                                        spriteBatch.DrawString(font3, "Go to the window and look outside.", new Vector2(100, 550), Color.White);
                                        spriteBatch.DrawString(font3, "[ Head to the bathroom. ]", new Vector2(100, 600), Color.Red);
                                        spriteBatch.DrawString(font3, "Exit the bedroom and go to the hallway.", new Vector2(100, 650), Color.White);
                                    }
                                    else
                                    {
                                        if (Selection == 3)
                                        {
                                            spriteBatch.DrawString(font3, "Go to the window and look outside.", new Vector2(100, 550), Color.White);
                                            spriteBatch.DrawString(font3, "Head to the bathroom.", new Vector2(100, 600), Color.White);
                                            spriteBatch.DrawString(font3, "[ Exit the bedroom and go to the hallway. ]", new Vector2(100, 650), Color.Red);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    if (Bathroom == true)
                    {
                        spriteBatch.Draw(bathroombg, new Rectangle(0, 0, background.Width, background.Height), Color.White);
                        spriteBatch.DrawString(font2, "- The Bathroom -", new Vector2(500, 50), Color.LimeGreen);
                        if (typedTextLength >= parsedText.Length)
                        {
                            // The bathroom list hides during the marine steps; before the knockout
                            // it has three entries, after it two.
                            if (Coverinblood == true)
                            {
                                if (needtocontinue == 0)
                                {
                                    Selectionlimit = 2;
                                    if (Selection == 1)
                                    {
                                        spriteBatch.DrawString(font3, "[ Approach the first aid kit. ]", new Vector2(100, 550), Color.Red);
                                        spriteBatch.DrawString(font3, "Leave the bathroom.", new Vector2(100, 600), Color.White);
                                    }
                                    else
                                    {
                                        if (Selection == 2)
                                        {
                                            spriteBatch.DrawString(font3, "Approach the first aid kit.", new Vector2(100, 550), Color.White);
                                            spriteBatch.DrawString(font3, "[ Leave the bathroom. ]", new Vector2(100, 600), Color.Red);
                                        }
                                    }
                                }
                            }
                            else
                            {
                                if (needtocontinue == 0)
                                {
                                    Selectionlimit = 3;
                                    if (Selection == 1)
                                    {
                                        spriteBatch.DrawString(font3, "[ Stop for a moment to truly appreciate the irony of the situation. ]", new Vector2(100, 550), Color.Red);
                                        spriteBatch.DrawString(font3, "Go over and help the poor guy out; after all, he's helped you so many times before.", new Vector2(100, 600), Color.White);
                                        spriteBatch.DrawString(font3, "Leave the bathroom.", new Vector2(100, 650), Color.White);
                                    }
                                    else
                                    {
                                        if (Selection == 2)
                                        {
                                            spriteBatch.DrawString(font3, "Stop for a moment to truly appreciate the irony of the situation.", new Vector2(100, 550), Color.White);
                                            spriteBatch.DrawString(font3, "[ Go over and help the poor guy out; after all, he's helped you so many times before. ]", new Vector2(100, 600), Color.Red);
                                            spriteBatch.DrawString(font3, "Leave the bathroom.", new Vector2(100, 650), Color.White);
                                        }
                                        else
                                        {
                                            if (Selection == 3)
                                            {
                                                spriteBatch.DrawString(font3, "Stop for a moment to truly appreciate the irony of the situation.", new Vector2(100, 550), Color.White);
                                                spriteBatch.DrawString(font3, "Go over and help the poor guy out; after all, he's helped you so many times before.", new Vector2(100, 600), Color.White);
                                                spriteBatch.DrawString(font3, "[ Leave the bathroom. ]", new Vector2(100, 650), Color.Red);
                                            }
                                        }
                                    }

                                }
                            }
                        }
                    }
                    else
                    {
                        if (Hallway == true)
                        {
                            spriteBatch.Draw(hallwaybg, new Rectangle(0, 0, background.Width, background.Height), Color.White);
                            spriteBatch.DrawString(font2, "- The Hallway -", new Vector2(500, 50), Color.LimeGreen);
                            // Lists are hidden while a scene step is pending, since A then
                            // advances the scene instead of choosing.
                            if (needtocontinue == 0)
                            {
                                if (typedTextLength >= parsedText.Length)
                                {
                                    if (Coverinblood == true)
                                    {
                                        Selectionlimit = 3;
                                        if (Selection == 1)
                                        {
                                            spriteBatch.DrawString(font3, "[ Back to the bedroom. ]", new Vector2(100, 550), Color.Red);
                                            spriteBatch.DrawString(font3, "Examine the pictures.", new Vector2(100, 600), Color.White);
                                            spriteBatch.DrawString(font3, "Go down the stairs.", new Vector2(100, 650), Color.White);
                                        }
                                        else
                                        {
                                            if (Selection == 2)
                                            {
                                                spriteBatch.DrawString(font3, "Back to the bedroom.", new Vector2(100, 550), Color.White);
                                                spriteBatch.DrawString(font3, "[ Examine the pictures. ]", new Vector2(100, 600), Color.Red);
                                                spriteBatch.DrawString(font3, "Go down the stairs.", new Vector2(100, 650), Color.White);
                                            }
                                            else
                                            {
                                                if (Selection == 3)
                                                {
                                                    spriteBatch.DrawString(font3, "Back to the bedroom.", new Vector2(100, 550), Color.White);
                                                    spriteBatch.DrawString(font3, "Examine the pictures.", new Vector2(100, 600), Color.White);
                                                    spriteBatch.DrawString(font3, "[ Go down the stairs. ]", new Vector2(100, 650), Color.Red);
                                                }
                                            }
                                        }

                                    }
                                    else
                                    {
                                        // Clean hallway: four entries starting higher, at y 500,
                                        // so all fit above the bottom of the screen.
                                        Selectionlimit = 4;
                                        if (Selection == 1)
                                        {
                                            spriteBatch.DrawString(font3, "[ Back to the bedroom. ]", new Vector2(100, 500), Color.Red);
                                            spriteBatch.DrawString(font3, "Open the Closet.", new Vector2(100, 550), Color.White);
                                            spriteBatch.DrawString(font3, "Examine the pictures.", new Vector2(100, 600), Color.White);
                                            spriteBatch.DrawString(font3, "Go down the stairs.", new Vector2(100, 650), Color.White);
                                        }
                                        else
                                        {
                                            if (Selection == 2)
                                            {
                                                spriteBatch.DrawString(font3, "Back to the bedroom.", new Vector2(100, 500), Color.White);
                                                spriteBatch.DrawString(font3, "[ Open the Closet. ]", new Vector2(100, 550), Color.Red);
                                                spriteBatch.DrawString(font3, "Examine the pictures.", new Vector2(100, 600), Color.White);
                                                spriteBatch.DrawString(font3, "Go down the stairs.", new Vector2(100, 650), Color.White);
                                            }
                                            else
                                            {
                                                if (Selection == 3)
                                                {
                                                    spriteBatch.DrawString(font3, "Back to the bedroom.", new Vector2(100, 500), Color.White);
                                                    spriteBatch.DrawString(font3, "Open the Closet.", new Vector2(100, 550), Color.White);
                                                    spriteBatch.DrawString(font3, "[ Examine the pictures. ]", new Vector2(100, 600), Color.Red);
                                                    spriteBatch.DrawString(font3, "Go down the stairs.", new Vector2(100, 650), Color.White);
                                                }
                                                else
                                                {
                                                    if (Selection == 4)
                                                    {
                                                        spriteBatch.DrawString(font3, "Back to the bedroom.", new Vector2(100, 500), Color.White);
                                                        spriteBatch.DrawString(font3, "Open the Closet.", new Vector2(100, 550), Color.White);
                                                        spriteBatch.DrawString(font3, "Examine the pictures.", new Vector2(100, 600), Color.White);
                                                        spriteBatch.DrawString(font3, "[ Go down the stairs. ]", new Vector2(100, 650), Color.Red);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            if (Closet == true)
                            {
                                spriteBatch.Draw(closetbg, new Rectangle(0, 0, background.Width, background.Height), Color.White);
                                spriteBatch.DrawString(font2, "- The Closet -", new Vector2(500, 50), Color.LimeGreen);
                                if (needtocontinue == 0)
                                {
                                    if (typedTextLength >= parsedText.Length)
                                    {
                                        // The closet's four entries; its arrival step keeps them
                                        // hidden until the description has been shown.
                                        Selectionlimit = 4;
                                        if (Selection == 1)
                                        {
                                            spriteBatch.DrawString(font3, "[ Ask her what she's doing. ]", new Vector2(100, 500), Color.Red);
                                            spriteBatch.DrawString(font3, "Take the Dullahan's phone to get her attention.", new Vector2(100, 550), Color.White);
                                            spriteBatch.DrawString(font3, "Cop a feel.", new Vector2(100, 600), Color.White);
                                            spriteBatch.DrawString(font3, "Leave before this thing horribly maims you.", new Vector2(100, 650), Color.White);
                                        }
                                        else
                                        {
                                            if (Selection == 2)
                                            {
                                                spriteBatch.DrawString(font3, "Ask her what she's doing.", new Vector2(100, 500), Color.White);
                                                spriteBatch.DrawString(font3, "[ Take the Dullahan's phone to get her attention. ]", new Vector2(100, 550), Color.Red);
                                                spriteBatch.DrawString(font3, "Cop a feel.", new Vector2(100, 600), Color.White);
                                                spriteBatch.DrawString(font3, "Leave before this thing horribly maims you.", new Vector2(100, 650), Color.White);
                                            }
                                            else
                                            {
                                                if (Selection == 3)
                                                {
                                                    spriteBatch.DrawString(font3, "Ask her what she's doing.", new Vector2(100, 500), Color.White);
                                                    spriteBatch.DrawString(font3, "Take the Dullahan's phone to get her attention.", new Vector2(100, 550), Color.White);
                                                    spriteBatch.DrawString(font3, "[ Cop a feel. ]", new Vector2(100, 600), Color.Red);
                                                    spriteBatch.DrawString(font3, "Leave before this thing horribly maims you.", new Vector2(100, 650), Color.White);
                                                }
                                                else
                                                {
                                                    if (Selection == 4)
                                                    {
                                                        spriteBatch.DrawString(font3, "Ask her what she's doing.", new Vector2(100, 500), Color.White);
                                                        spriteBatch.DrawString(font3, "Take the Dullahan's phone to get her attention.", new Vector2(100, 550), Color.White);
                                                        spriteBatch.DrawString(font3, "Cop a feel.", new Vector2(100, 600), Color.White);
                                                        spriteBatch.DrawString(font3, "[ Leave before this thing horribly maims you. ]", new Vector2(100, 650), Color.Red);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                if (Stairway == true)
                                {
                                    spriteBatch.Draw(stairwaybg, new Rectangle(0, 0, background.Width, background.Height), Color.White);
                                    spriteBatch.DrawString(font2, "- The Stairway -", new Vector2(500, 50), Color.LimeGreen);
                                    if (needtocontinue == 0)
                                    {
                                        // Trial gate list: scratch the points card (option 1) or
                                        // return to the hallway (option 2).
                                        if (Microsoft.Xna.Framework.GamerServices.Guide.IsTrialMode == true)
                                        {
                                            if (typedTextLength >= parsedText.Length)
                                            {
                                                Selectionlimit = 2;
                                                if (Selection == 1)
                                                {
                                                    spriteBatch.DrawString(font3, "[ Take out your points card and start scratching. ]", new Vector2(100, 550), Color.Red);
                                                    spriteBatch.DrawString(font3, "Continue back to the hallway, since blankly staring at the door isn't doing anything.", new Vector2(100, 600), Color.White);
                                                }
                                                if (Selection == 2)
                                                {
                                                    spriteBatch.DrawString(font3, "Take out your points card and start scratching.", new Vector2(100, 550), Color.White);
                                                    spriteBatch.DrawString(font3, "[ Continue back to the hallway, since blankly staring at the door isn't doing anything. ]", new Vector2(100, 600), Color.Red);

                                                }
                                            }
                                        }
                                        else
                                        {
                                            if (Vampire == true)
                                            {
                                                if (typedTextLength >= parsedText.Length)
                                                {
                                                    // Limit 1 leaves the cursor code with nothing to
                                                    // move, so Selection stays 1 for the vampire
                                                    // handler.
                                                    Selectionlimit = 1;
                                                    if (Selection == 1)
                                                    {
                                                        spriteBatch.DrawString(font3, "[ Try to dodge the vampire and hope the big 'X' is on your side. ]", new Vector2(100, 550), Color.Red);
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                if (typedTextLength >= parsedText.Length)
                                                {
                                                    // After the vampire: garage, living room, hallway.
                                                    Selectionlimit = 3;
                                                    if (Selection == 1)
                                                    {
                                                        spriteBatch.DrawString(font3, "[ Enter the garage. ]", new Vector2(100, 550), Color.Red);
                                                        spriteBatch.DrawString(font3, "Enter the living room.", new Vector2(100, 600), Color.White);
                                                        spriteBatch.DrawString(font3, "Go back to the hallway.", new Vector2(100, 650), Color.White);
                                                    }

                                                    if (Selection == 2)
                                                    {
                                                        spriteBatch.DrawString(font3, "Enter the garage.", new Vector2(100, 550), Color.White);
                                                        spriteBatch.DrawString(font3, "[ Enter the living room. ]", new Vector2(100, 600), Color.Red);
                                                        spriteBatch.DrawString(font3, "Go back to the hallway.", new Vector2(100, 650), Color.White);
                                                    }

                                                    if (Selection == 3)
                                                    {
                                                        spriteBatch.DrawString(font3, "Enter the garage.", new Vector2(100, 550), Color.White);
                                                        spriteBatch.DrawString(font3, "Enter the living room.", new Vector2(100, 600), Color.White);
                                                        spriteBatch.DrawString(font3, "[ Go back to the hallway. ]", new Vector2(100, 650), Color.Red);
                                                    }

                                                }
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    if (Garage == true)
                                    {
                                        spriteBatch.Draw(garagebg, new Rectangle(0, 0, background.Width, background.Height), Color.White);
                                        spriteBatch.DrawString(font2, "- The Garage -", new Vector2(500, 50), Color.LimeGreen);
                                        if (needtocontinue == 0)
                                        {
                                            if (typedTextLength >= parsedText.Length)
                                            {
                                                // With the potato the tailpipe is listed first,
                                                // which is why the handler shifts the other two
                                                // numbers down by one.
                                                if (Potato == true)
                                                {
                                                    Selectionlimit = 3;
                                                    if (Selection == 1)
                                                    {
                                                        spriteBatch.DrawString(font3, "[ Jam the potato into the car's tailpipe. ]", new Vector2(100, 550), Color.Red);
                                                        spriteBatch.DrawString(font3, "Attempt to reason with the red monstrosity.", new Vector2(100, 600), Color.White);
                                                        spriteBatch.DrawString(font3, "Leave and pretend you never saw that thing.", new Vector2(100, 650), Color.White);
                                                    }
                                                    if (Selection == 2)
                                                    {
                                                        spriteBatch.DrawString(font3, "Jam the potato into the car's tailpipe.", new Vector2(100, 550), Color.White);
                                                        spriteBatch.DrawString(font3, "[ Attempt to reason with the red monstrosity. ]", new Vector2(100, 600), Color.Red);
                                                        spriteBatch.DrawString(font3, "Leave and pretend you never saw that thing.", new Vector2(100, 650), Color.White);
                                                    }
                                                    if (Selection == 3)
                                                    {
                                                        spriteBatch.DrawString(font3, "Jam the potato into the car's tailpipe.", new Vector2(100, 550), Color.White);
                                                        spriteBatch.DrawString(font3, "Attempt to reason with the red monstrosity.", new Vector2(100, 600), Color.White);
                                                        spriteBatch.DrawString(font3, "[ Leave and pretend you never saw that thing. ]", new Vector2(100, 650), Color.Red);
                                                    }
                                                }
                                                else
                                                {
                                                    Selectionlimit = 2;
                                                    if (Selection == 1)
                                                    {
                                                        spriteBatch.DrawString(font3, "[ Attempt to reason with the red monstrosity. ]", new Vector2(100, 550), Color.Red);
                                                        spriteBatch.DrawString(font3, "Leave and pretend you never saw that thing.", new Vector2(100, 600), Color.White);
                                                    }
                                                    if (Selection == 2)
                                                    {
                                                        spriteBatch.DrawString(font3, "Attempt to reason with the red monstrosity.", new Vector2(100, 550), Color.White);
                                                        spriteBatch.DrawString(font3, "[ Leave and pretend you never saw that thing. ]", new Vector2(100, 600), Color.Red);

                                                    }
                                                }
                                            }
                                        }
                                    }

                                }
                            }
                        }
                    }
                }
            }

            if (Livingroom == true)
            {
                spriteBatch.Draw(livingroombg, new Rectangle(0, 0, background.Width, background.Height), Color.White);
                spriteBatch.DrawString(font2, "- The Living Room -", new Vector2(490, 50), Color.LimeGreen);
                // Living room lists, hidden while any of its multi-press actions is in progress.
                if (needtocontinue == 0)
                {
                    if (typedTextLength >= parsedText.Length)
                    {
                        // After the note: three identical burn entries and a fourth entry,
                        // matching the handler where options 1 to 3 act alike and 4 is the pony.
                        if (Investigated == true)
                        {
                            Selectionlimit = 4;
                            if (Selection == 1)
                            {
                                spriteBatch.DrawString(font3, "[ Burn the ouija board. ]", new Vector2(100, 450), Color.Red);
                                spriteBatch.DrawString(font3, "Burn the ouija board.", new Vector2(100, 500), Color.White);
                                spriteBatch.DrawString(font3, "Burn the ouija board.", new Vector2(100, 550), Color.White);
                                spriteBatch.DrawString(font3, "Do something else.", new Vector2(100, 600), Color.White);
                            }
                            if (Selection == 2)
                            {
                                spriteBatch.DrawString(font3, "Burn the ouija board.", new Vector2(100, 450), Color.White);
                                spriteBatch.DrawString(font3, "[ Burn the ouija board. ]", new Vector2(100, 500), Color.Red);
                                spriteBatch.DrawString(font3, "Burn the ouija board.", new Vector2(100, 550), Color.White);
                                spriteBatch.DrawString(font3, "Do something else.", new Vector2(100, 600), Color.White);
                            }
                            if (Selection == 3)
                            {
                                spriteBatch.DrawString(font3, "Burn the ouija board.", new Vector2(100, 450), Color.White);
                                spriteBatch.DrawString(font3, "Burn the ouija board.", new Vector2(100, 500), Color.White);
                                spriteBatch.DrawString(font3, "[ Burn the ouija board. ]", new Vector2(100, 550), Color.Red);
                                spriteBatch.DrawString(font3, "Do something else.", new Vector2(100, 600), Color.White);
                            }
                            if (Selection == 4)
                            {
                                spriteBatch.DrawString(font3, "Burn the ouija board.", new Vector2(100, 450), Color.White);
                                spriteBatch.DrawString(font3, "Burn the ouija board.", new Vector2(100, 500), Color.White);
                                spriteBatch.DrawString(font3, "Burn the ouija board.", new Vector2(100, 550), Color.White);
                                spriteBatch.DrawString(font3, "[ Do something else. ]", new Vector2(100, 600), Color.Red);
                            }
                        }
                        else
                        {
                            // Board on the table: kitchen, den, stairs without the potato; den and
                            // stairs with it.
                            if (Ouijiboard == true)
                            {
                                if (Potato == false)
                                {
                                    Selectionlimit = 3;
                                    if (Selection == 1)
                                    {
                                        spriteBatch.DrawString(font3, "[ Go to the kitchen. ]", new Vector2(100, 550), Color.Red);
                                        spriteBatch.DrawString(font3, "Go to the den.", new Vector2(100, 600), Color.White);
                                        spriteBatch.DrawString(font3, "Head back to the stairway.", new Vector2(100, 650), Color.White);
                                    }
                                    if (Selection == 2)
                                    {
                                        spriteBatch.DrawString(font3, "Go to the kitchen.", new Vector2(100, 550), Color.White);
                                        spriteBatch.DrawString(font3, "[ Go to the den. ]", new Vector2(100, 600), Color.Red);
                                        spriteBatch.DrawString(font3, "Head back to the stairway.", new Vector2(100, 650), Color.White);
                                    }
                                    if (Selection == 3)
                                    {
                                        spriteBatch.DrawString(font3, "Go to the kitchen.", new Vector2(100, 550), Color.White);
                                        spriteBatch.DrawString(font3, "Go to the den.", new Vector2(100, 600), Color.White);
                                        spriteBatch.DrawString(font3, "[ Head back to the stairway. ]", new Vector2(100, 650), Color.Red);
                                    }

                                }
                                else
                                {
                                    Selectionlimit = 2;
                                    if (Selection == 1)
                                    {
                                        spriteBatch.DrawString(font3, "[ Go to the den. ]", new Vector2(100, 550), Color.Red);
                                        spriteBatch.DrawString(font3, "Head back to the stairway.", new Vector2(100, 600), Color.White);
                                    }
                                    if (Selection == 2)
                                    {
                                        spriteBatch.DrawString(font3, "Go to the den.", new Vector2(100, 550), Color.White);
                                        spriteBatch.DrawString(font3, "[ Head back to the stairway. ]", new Vector2(100, 600), Color.Red);
                                    }
                                }
                            }
                            else
                            {
                                // No board, potato held: investigate, den, stairs.
                                if (Potato == true)
                                {
                                    Selectionlimit = 3;
                                    if (Selection == 1)
                                    {
                                        spriteBatch.DrawString(font3, "[ Investigate the living room. ]", new Vector2(100, 550), Color.Red);
                                        spriteBatch.DrawString(font3, "Go to the den.", new Vector2(100, 600), Color.White);
                                        spriteBatch.DrawString(font3, "Head back to the stairway.", new Vector2(100, 650), Color.White);
                                    }
                                    if (Selection == 2)
                                    {
                                        spriteBatch.DrawString(font3, "Investigate the living room.", new Vector2(100, 550), Color.White);
                                        spriteBatch.DrawString(font3, "[ Go to the den. ]", new Vector2(100, 600), Color.Red);
                                        spriteBatch.DrawString(font3, "Head back to the stairway.", new Vector2(100, 650), Color.White);
                                    }
                                    if (Selection == 3)
                                    {
                                        spriteBatch.DrawString(font3, "Investigate the living room.", new Vector2(100, 550), Color.White);
                                        spriteBatch.DrawString(font3, "Go to the den.", new Vector2(100, 600), Color.White);
                                        spriteBatch.DrawString(font3, "[ Head back to the stairway. ]", new Vector2(100, 650), Color.Red);
                                    }
                                }
                                else
                                {
                                    // No board, no potato: four entries starting at y 450 to fit
                                    // the extra line.
                                    Selectionlimit = 4;
                                    if (Selection == 1)
                                    {
                                        spriteBatch.DrawString(font3, "[ Investigate the living room. ]", new Vector2(100, 450), Color.Red);
                                        spriteBatch.DrawString(font3, "Go to the kitchen.", new Vector2(100, 500), Color.White);
                                        spriteBatch.DrawString(font3, "Go to the den.", new Vector2(100, 550), Color.White);
                                        spriteBatch.DrawString(font3, "Head back to the stairway.", new Vector2(100, 600), Color.White);
                                    }
                                    if (Selection == 2)
                                    {
                                        spriteBatch.DrawString(font3, "Investigate the living room.", new Vector2(100, 450), Color.White);
                                        spriteBatch.DrawString(font3, "[ Go to the kitchen. ]", new Vector2(100, 500), Color.Red);
                                        spriteBatch.DrawString(font3, "Go to the den.", new Vector2(100, 550), Color.White);
                                        spriteBatch.DrawString(font3, "Head back to the stairway.", new Vector2(100, 600), Color.White);
                                    }
                                    if (Selection == 3)
                                    {
                                        spriteBatch.DrawString(font3, "Investigate the living room.", new Vector2(100, 450), Color.White);
                                        spriteBatch.DrawString(font3, "Go to the kitchen.", new Vector2(100, 500), Color.White);
                                        spriteBatch.DrawString(font3, "[ Go to the den. ]", new Vector2(100, 550), Color.Red);
                                        spriteBatch.DrawString(font3, "Head back to the stairway.", new Vector2(100, 600), Color.White);
                                    }
                                    if (Selection == 4)
                                    {
                                        spriteBatch.DrawString(font3, "Investigate the living room.", new Vector2(100, 450), Color.White);
                                        spriteBatch.DrawString(font3, "Go to the kitchen.", new Vector2(100, 500), Color.White);
                                        spriteBatch.DrawString(font3, "Go to the den.", new Vector2(100, 550), Color.White);
                                        spriteBatch.DrawString(font3, "[ Head back to the stairway. ]", new Vector2(100, 600), Color.Red);
                                    }
                                }
                            }
                        }
                    }

                }
            }

            if (Kitchen == true)
            {
                spriteBatch.Draw(kitchenbg, new Rectangle(0, 0, background.Width, background.Height), Color.White);
                spriteBatch.DrawString(font2, "- The Kitchen -", new Vector2(500, 50), Color.LimeGreen);
                if (needtocontinue == 0)
                {
                    if (typedTextLength >= parsedText.Length)
                    {
                        // Kitchen's two fight options, shown only before the first press.
                        Selectionlimit = 2;
                        if (Selection == 1)
                        {
                            spriteBatch.DrawString(font3, "[ Try to get the little bugger into the oven. ]", new Vector2(100, 550), Color.Red);
                            spriteBatch.DrawString(font3, "Grab the plastic wrap and tie him up.", new Vector2(100, 600), Color.White);
                        }
                        if (Selection == 2)
                        {
                            spriteBatch.DrawString(font3, "Try to get the little bugger into the oven.", new Vector2(100, 550), Color.White);
                            spriteBatch.DrawString(font3, "[ Grab the plastic wrap and tie him up. ]", new Vector2(100, 600), Color.Red);
                        }
                    }
                }

            }

            if (Den == true)
            {
                spriteBatch.Draw(denbg, new Rectangle(0, 0, background.Width, background.Height), Color.White);
                spriteBatch.DrawString(font2, "- The Den -", new Vector2(550, 50), Color.LimeGreen);
                if (needtocontinue == 0)
                {
                    if (typedTextLength >= parsedText.Length)
                    {
                        // Both den lists have two entries: confront or ignore the troll, then
                        // front room or living room once it is dead.
                        Selectionlimit = 2;
                        if (Trolldead == false)
                        {
                            if (Selection == 1)
                            {
                                spriteBatch.DrawString(font3, "[ OH NO HE DIDN'T. ]", new Vector2(100, 550), Color.Red);
                                spriteBatch.DrawString(font3, "Ignore the troll's remark and leave the room.", new Vector2(100, 600), Color.White);
                            }
                            if (Selection == 2)
                            {
                                spriteBatch.DrawString(font3, "OH NO HE DIDN'T.", new Vector2(100, 550), Color.White);
                                spriteBatch.DrawString(font3, "[ Ignore the troll's remark and leave the room. ]", new Vector2(100, 600), Color.Red);
                            }
                        }
                        else
                        {
                            if (Selection == 1)
                            {
                                spriteBatch.DrawString(font3, "[ Proceed to the front room. ]", new Vector2(100, 550), Color.Red);
                                spriteBatch.DrawString(font3, "Go back to the living room.", new Vector2(100, 600), Color.White);
                            }
                            if (Selection == 2)
                            {
                                spriteBatch.DrawString(font3, "Proceed to the front room.", new Vector2(100, 550), Color.White);
                                spriteBatch.DrawString(font3, "[ Go back to the living room. ]", new Vector2(100, 600), Color.Red);
                            }
                        }
                    }
                }

            }

            if (Frontroom == true)
            {
                spriteBatch.Draw(frontroombg, new Rectangle(0, 0, background.Width, background.Height), Color.White);
                spriteBatch.DrawString(font2, "- The Front Room -", new Vector2(470, 50), Color.LimeGreen);
                if (needtocontinue == 0)
                {
                    if (typedTextLength >= parsedText.Length)
                    {
                        // Front room lists, in the same four cases and the same order as the
                        // handler.
                        if ((Shotgun == true) && (Silverarmlet == true) && (Silverfist == true))
                        {
                            Selectionlimit = 3;
                            if (Selection == 1)
                            {
                                spriteBatch.DrawString(font3, "[ Put up your dukes and punch that sucker! ]", new Vector2(100, 550), Color.Red);
                                spriteBatch.DrawString(font3, "Combine the two silver things you found, then put up your dukes.", new Vector2(100, 600), Color.White);
                                spriteBatch.DrawString(font3, "Equip the shotgun.", new Vector2(100, 650), Color.White);
                            }
                            if (Selection == 2)
                            {
                                spriteBatch.DrawString(font3, "Put up your dukes and punch that sucker!", new Vector2(100, 550), Color.White);
                                spriteBatch.DrawString(font3, "[ Combine the two silver things you found, then put up your dukes. ]", new Vector2(100, 600), Color.Red);
                                spriteBatch.DrawString(font3, "Equip the shotgun.", new Vector2(100, 650), Color.White);
                            }
                            if (Selection == 3)
                            {
                                spriteBatch.DrawString(font3, "Put up your dukes and punch that sucker!", new Vector2(100, 550), Color.White);
                                spriteBatch.DrawString(font3, "Combine the two silver things you found, then put up your dukes.", new Vector2(100, 600), Color.White);
                                spriteBatch.DrawString(font3, "[ Equip the shotgun. ]", new Vector2(100, 650), Color.Red);
                            }

                        }
                        else
                        {
                            if ((Shotgun == false) && (Silverarmlet == true) && (Silverfist == true))
                            {
                                Selectionlimit = 2;
                                if (Selection == 1)
                                {
                                    spriteBatch.DrawString(font3, "[ Put up your dukes and punch that sucker! ]", new Vector2(100, 550), Color.Red);
                                    spriteBatch.DrawString(font3, "Combine the two silver things you found, then put up your dukes.", new Vector2(100, 600), Color.White);

                                }
                                if (Selection == 2)
                                {
                                    spriteBatch.DrawString(font3, "Put up your dukes and punch that sucker!", new Vector2(100, 550), Color.White);
                                    spriteBatch.DrawString(font3, "[ Combine the two silver things you found, then put up your dukes. ]", new Vector2(100, 600), Color.Red);

                                }

                            }
                            else
                            {
                                // Shotgun with at most one silver piece: punch or equip the
                                // shotgun.
                                if (((Shotgun == true) && (Silverarmlet == false) && (Silverfist == true)) || ((Shotgun == true) && (Silverarmlet == true) && (Silverfist == false)) || ((Shotgun == true) && (Silverarmlet == false) && (Silverfist == false)))
                                {
                                    Selectionlimit = 2;
                                    if (Selection == 1)
                                    {
                                        spriteBatch.DrawString(font3, "[ Put up your dukes and punch that sucker! ]", new Vector2(100, 550), Color.Red);
                                        spriteBatch.DrawString(font3, "Equip the shotgun.", new Vector2(100, 600), Color.White);

                                    }
                                    if (Selection == 2)
                                    {
                                        spriteBatch.DrawString(font3, "Put up your dukes and punch that sucker!", new Vector2(100, 550), Color.White);
                                        spriteBatch.DrawString(font3, "[ Equip the shotgun. ]", new Vector2(100, 600), Color.Red);

                                    }

                                }
                                else
                                {
                                    // Punch only: a single line at y 600, with Selectionlimit 1.
                                    Selectionlimit = 1;
                                    if (Selection == 1)
                                    {
                                        spriteBatch.DrawString(font3, "[ Put up your dukes and punch that sucker! ]", new Vector2(100, 600), Color.Red);
                                    }
                                }
                            }
                        }
                    }
                }

            }

            // Drawn after every room image and option list, so it covers them where they overlap;
            // the passage is drawn on top of it next.
            spriteBatch.Draw(textBoxTexture, textBox, Color.White);

            counter += gameTime.ElapsedGameTime.Milliseconds;

            if (counter > 20)
            {
                if (textcolor == 1)
                {
                    textcolor = 2;
                    counter = 0;
                }
                else
                {
                    textcolor = 1;
                    counter = 0;
                }
            }

            #region textcolor
            // Font priority: comic while Comicsans is set, otherwise easytext when Easyread is on,
            // otherwise the default font.
            if ((Easyread == true) && (Comicsans == false))
            {
                    if (textcolor == 1)
                    {
                        spriteBatch.DrawString(easytext, typedText, new Vector2(textBox.X, textBox.Y), Color.White);
                    }
                    if (textcolor == 2)
                    {
                        spriteBatch.DrawString(easytext, typedText, new Vector2(textBox.X, textBox.Y), Color.White);
                    }
            }
            else
            {
                if (Comicsans == false)
                {
                    if (textcolor == 1)
                    {
                        spriteBatch.DrawString(font, typedText, new Vector2(textBox.X, textBox.Y), Color.White);
                    }
                    if (textcolor == 2)
                    {
                        spriteBatch.DrawString(font, typedText, new Vector2(textBox.X, textBox.Y), Color.White);
                    }
                }
                else
                {
                    if (textcolor == 1)
                    {
                        spriteBatch.DrawString(comic, typedText, new Vector2(textBox.X, textBox.Y), Color.White);
                    }
                    if (textcolor == 2)
                    {
                        spriteBatch.DrawString(comic, typedText, new Vector2(textBox.X, textBox.Y), Color.White);
                    }
                }
            }

            #endregion

            // Pause overlay, drawn after the passage so it covers it, with the two instructions
            // the Start and X handlers follow.
            if (startmenu == true)
            {
                spriteBatch.Draw(paused, new Rectangle(0, 0, paused.Width, paused.Height), Color.White);
                spriteBatch.DrawString(font3, "Press Start to go back to the Game.", new Vector2(380, 350), Color.White);
                spriteBatch.DrawString(font3, "Press X to go back to the Main Menu.", new Vector2(375, 390), Color.White);
            }

            // In trial mode the privilege check runs every menu frame while the Guide is closed,
            // so the warning shows as soon as the profile on the controlling pad lacks purchase
            // rights. With no profile signed in, isitallowed keeps its last value.
            if (Mainmenu == true)
            {
                if (Microsoft.Xna.Framework.GamerServices.Guide.IsTrialMode == true)
                {
                    SignedInGamer player = Gamer.SignedInGamers[controllingPlayer];
                    if (Guide.IsVisible == false)
                    {   if (player != null)
                    {
                        if (player.Privileges.AllowPurchaseContent == false)
                        {
                            isitallowed = false;
                        }
                        else
                        {
                            isitallowed = true;
                        }
                    }
                    }
                    if (isitallowed == false)
                    {
                        spriteBatch.DrawString(font4, "You need to log into an account with buying privileges before you can purchase this game.", new Vector2(220, 250), Color.Yellow);
                    }
                }
            }







            // The batch is ended before base.Draw, which draws any drawable components registered
            // with the game.
            spriteBatch.End();
            base.Draw(gameTime);
        }

        /// <summary>
        /// Returns whether the profile signed in on the given pad may purchase content, or false
        /// when no profile is signed in there.
        /// </summary>
        public static bool CanPlayerBuyGame(PlayerIndex player)
        {
            SignedInGamer signedInGamer = Gamer.SignedInGamers[player];

            if (signedInGamer == null)
            {
                return false;
            }
            else
            {
                return signedInGamer.Privileges.AllowPurchaseContent;
            }
        }

        #region Text Black Magic
        /// <summary>
        /// Greedy word wrap. Each word plus a space goes onto the current line; when the line and
        /// the next word together would be wider than textBox (1100 pixels, measured in font), the
        /// line is closed with '\n' first. A null text throws, since Split is called on it.
        /// </summary>
        public string parseText(string text)
        {

            string line = String.Empty;
            string returnString = String.Empty;

            // Splitting on single spaces turns runs of spaces into empty words, each of which adds
            // one space, so n spaces in a row come back as n+1; for example "  " wraps to three
            // spaces.
            string[] wordArray = text.Split(' ');

            foreach (string word in wordArray)
            {
                // Width is measured on the line plus the candidate word; the space appended after
                // that word is not counted until the next check. A word wider than the box still
                // starts its own line, and as the first word it leaves an empty first line.
                if (font.MeasureString(line + word).Length() > textBox.Width)
                {
                    returnString = returnString + line + '\n';
                    line = String.Empty;
                }

                line = line + word + ' ';
            }

            // The last line is returned without a trailing '\n' but still ends with a space; an
            // empty input returns a single space.
            return returnString + line;

        }

        #endregion
    }
}
