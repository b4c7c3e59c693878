/*
 * Walks the game through each of its jobs along a player's path: the title screen, the main menu,
 * buying, the upstairs rooms, the trial door, both endings, game over, pause, text typing and
 * audio. Each test is one GameSession.Play script that presses the virtual pad through
 * GameSession's helpers and reads the game's private fields between frames. A purchase made with
 * Guide.IsPurchased, or a gamer signed in with SignIn, lasts only for that script, because Play
 * undoes both when the script ends.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Xunit;

namespace House_of_1000_Demons.Tests
{
    /// <summary>
    /// One test for each job of the game, along the path a player takes.
    /// </summary>
    public class JobTests
    {
        [Fact]
        public void TitleScreenStartOpensTheMenuWithMusic()
        {
            GameSession.Play(s =>
            {
                Assert.True(s.Is("PressStart"));
                s.PressStart();
                Assert.False(s.Is("PressStart"));
                Assert.Equal(PlayerIndex.One, s.Field<PlayerIndex>("controllingPlayer"));
                // The cue is read one frame after Start has been taken, not on the same frame.
                s.Frame();
                Assert.Equal("Background Music", s.Cue.Name);
                Assert.True(s.Cue.IsPlaying);
            });
        }

        [Fact]
        public void MainMenuCursorWrapsAndCreditsGoBack()
        {
            GameSession.Play(s =>
            {
                s.PressStart();
                s.Frame();
                // One frame lets Draw set Selectionlimit. The main menu has four options while the
                // game is in trial; once it is bought, the full-house test finds three.
                Assert.Equal(4, s.Field<int>("Selectionlimit"));
                // Pushing the stick up from option 1 wraps the cursor to the last option, 4, and
                // pressing Down from 4 wraps it back to 1.
                s.Hold("StickUp", () => s.Field<int>("Selection") == 4, "Start Game wrapping up to Exit Game");
                s.Hold("Down", () => s.Field<int>("Selection") == 1, "Exit Game wrapping down to Start Game");
                s.Menu(2, () => s.Is("Credits"), "the credits");
                Assert.False(s.Is("Mainmenu"));
                // B leaves the credits and clears their flag.
                s.Hold("B", () => s.Is("Mainmenu"), "back to the menu");
                Assert.False(s.Is("Credits"));
            });
        }

        [Fact]
        public void ExitGameClosesTheProgram()
        {
            GameSession.Play(s =>
            {
                s.PressStart();
                // Exited turns true once Run returns. Hold's wait ends on it, and Release then
                // skips waiting for A to be seen up.
                s.Menu(4, () => s.Exited, "the program closing");
            });
        }

        [Fact]
        public void BuyNowAsksForSignInThenWarnsOrOpensTheMarketplace()
        {
            GameSession.Play(s =>
            {
                s.PressStart();
                // With nobody signed in, Buy Now only asks for a sign-in and never opens the
                // Marketplace.
                s.Menu(3, () => s.Output.Contains("sign-in was asked for"), "the sign-in request");
                Assert.DoesNotContain("Marketplace", s.Output);

                Gamer.SignedInGamers.SignIn(PlayerIndex.One, false);
                // A gamer without purchase rights makes the next press a warning, which shows as
                // isitallowed turning false.
                s.Hold("A", () => !s.Is("isitallowed"), "the purchase warning");
                Assert.DoesNotContain("Marketplace", s.Output);
                Assert.False(Game1.CanPlayerBuyGame(PlayerIndex.One));

                Gamer.SignedInGamers.SignIn(PlayerIndex.One, true);
                // With purchase rights, the same press opens the Marketplace on pad One.
                // isitallowed turns true again, and CanPlayerBuyGame answers yes for pad One only.
                s.Hold("A", () => s.Output.Contains("Marketplace was asked for on pad One"), "the Marketplace");
                Assert.True(s.Is("isitallowed"));
                Assert.True(Game1.CanPlayerBuyGame(PlayerIndex.One));
                Assert.False(Game1.CanPlayerBuyGame(PlayerIndex.Two));
                // Nothing here marks the game bought, so it is still in trial.
                Assert.True(Guide.IsTrialMode);
            });
        }

        [Fact]
        public void UpstairsStoryLeadsToTheKeyAndTheShotgun()
        {
            GameSession.Play(s =>
            {
                s.PressStart();
                s.Menu(1, () => s.Is("Bedroom"), "the bedroom");
                Assert.True(s.Is("Opening"));
                s.Choose(2);
                Assert.False(s.Is("Opening"));
                s.Choose(1);
                Assert.Contains("garden gnome", s.Field<string>("text"));
                s.Choose(2);
                Assert.True(s.Is("Bathroom"));
                s.Choose(1);
                Assert.Contains("get it?", s.Field<string>("text"));
                s.Choose(2);
                Assert.Contains("shrieks", s.Field<string>("text"));
                // These picks lead from the bathroom back to the hallway.
                s.Choose(3, 3);
                Assert.True(s.Is("Hallway"));
                s.Choose(2);
                Assert.True(s.Is("Closet"));
                s.Accept("A");
                Assert.Contains("dullahan", s.Field<string>("text"));
                s.Choose(1);
                Assert.Contains("cold shoulder", s.Field<string>("text"));
                s.Choose(3);
                Assert.True(s.Is("Hallway"));
                // Leaving the closet sets Coverinblood. The next accepted press reports the blood,
                // and the hallway then drops the closet, so the pictures become option 2.
                Assert.True(s.Is("Coverinblood"));
                s.Accept("A");
                Assert.Contains("covered in blood", s.Field<string>("text"));
                s.Choose(2);
                s.Accept("A");
                Assert.True(s.Is("Garagekey"));
                // With the key in hand, these picks return to the bathroom, where two accepted
                // presses give the shotgun and end in the bedroom.
                s.Choose(1, 2);
                Assert.True(s.Is("Bathroom"));
                s.Choose(1);
                Assert.Contains("space marine", s.Field<string>("text"));
                s.Accept("A");
                s.Accept("A");
                Assert.True(s.Is("Shotgun"));
                Assert.True(s.Is("Bedroom"));
                Assert.Equal(2, s.OptionCount());
            });
        }

        [Fact]
        public void TrialStairwayIsADoorThatAsksForSignInOrSendsBack()
        {
            GameSession.Play(s =>
            {
                s.WakeUp();
                // In trial, the hallway's fourth option leads to a stairway door that shows the
                // price and stops the music.
                s.Choose(3, 4);
                Assert.True(s.Is("Stairway"));
                Assert.Contains("80 Microsoft Points", s.Field<string>("text"));
                Assert.False(s.Cue.IsPlaying);
                // Option 1 asks for a sign-in and leaves the player at the door; option 2 goes
                // back to the hallway and restarts the background music.
                s.Choose(1);
                Assert.Contains("sign-in was asked for", s.Output);
                Assert.True(s.Is("Stairway"));
                s.Choose(2);
                Assert.True(s.Is("Hallway"));
                Assert.Equal("Background Music", s.Cue.Name);
                Assert.True(s.Cue.IsPlaying);

                Gamer.SignedInGamers.SignIn(PlayerIndex.One, false);
                // A signed-in gamer without purchase rights cannot open the door: the player stays
                // in the hallway with the buying-privileges text.
                s.Choose(4);
                Assert.True(s.Is("Hallway"));
                Assert.False(s.Is("Stairway"));
                Assert.Contains("buying privileges", s.Field<string>("text"));
            });
        }

        [Fact]
        public void FullHouseAfterAPurchaseEndsWithTheSilverGauntlet()
        {
            GameSession.Play(s =>
            {
                Guide.IsPurchased = true;
                s.PressStart();
                s.Frame();
                // Once the game is bought, the menu lists three options, one fewer than in trial.
                Assert.Equal(3, s.Field<int>("Selectionlimit"));
                s.Menu(1, () => s.Is("Bedroom"), "the bedroom");
                s.Choose(2, 3);
                s.TakeGarageKey();
                s.PassVampire(4);
                s.TakePotato();
                s.TakeSilverFist();
                s.TakeSilverArmlet();
                s.EnterFrontRoom();
                // Entering the front room starts the battle cue.
                Assert.Equal("Turducken Battle", s.Cue.Name);
                s.Choose(2, 2, 2, 2);
                Assert.True(s.Is("TheEnd"));
                Assert.Contains("shiny gauntlet", s.Field<string>("text"));
                // Option 2 on the ending screen leaves for the main menu, with the cursor back on
                // 1 and music playing.
                s.Choose(2);
                Assert.False(s.Is("TheEnd"));
                Assert.False(s.Is("Frontroom"));
                Assert.True(s.Is("Mainmenu"));
                Assert.Equal(1, s.Field<int>("Selection"));
                Assert.True(s.Cue.IsPlaying);
            });
        }

        [Fact]
        public void GameOverStartsOverOrQuitsToTheMenu()
        {
            GameSession.Play(s =>
            {
                s.PressStart();
                s.Menu(1, () => s.Is("Bedroom"), "the bedroom");
                // Option 1 on waking up ends the game with the neck text, and option 1 on the
                // game-over screen starts over in the bedroom.
                s.Choose(1);
                Assert.True(s.Is("Gameover"));
                Assert.Contains("snap your neck", s.Field<string>("text"));
                s.Choose(1);
                Assert.False(s.Is("Gameover"));
                Assert.True(s.Is("Bedroom"));
                Assert.True(s.Is("Opening"));
                // Reading the bedroom's text runs the timer that the menu shares past 150 ms.
                s.TypeAll();
                s.Wait(200);
                // Dies again with 1, then quits with 2 to the menu, whose cursor starts on 1.
                s.Choose(1, 2);
                Assert.False(s.Is("Gameover"));
                Assert.True(s.Is("Mainmenu"));
                Assert.Equal(1, s.Field<int>("Selection"));
                Assert.False(s.Is("Bedroom"));
            });
        }

        [Fact]
        public void ShotgunEndingOpensTheEndOnStartOverWhichRestartsTheMusic()
        {
            GameSession.Play(s =>
            {
                Guide.IsPurchased = true;
                s.WakeUp();
                // Without the key, this route goes through the closet for the blood, then takes
                // the key from the pictures and the shotgun from the bathroom.
                s.Choose(3, 2);
                s.Accept("A");
                s.Choose(3);
                s.Accept("A");
                s.Choose(2);
                s.Accept("A");
                s.Choose(1, 2, 1);
                s.Accept("A");
                s.Accept("A");
                Assert.True(s.Is("Shotgun"));
                s.Choose(2);
                // The closet is gone after the blood, so the stairs are option 3.
                s.PassVampire(3);
                s.TakePotato();
                s.TakeSilverFist();
                s.TakeSilverArmlet();
                s.EnterFrontRoom();
                // Option 3 in the front room readies the shotgun; the right trigger fires it, and
                // Accept waits until the new text starts typing.
                s.Choose(3);
                Assert.True(s.Is("Shotgunequip"));
                s.Accept("RightTrigger");
                Assert.Contains("massive damage", s.Field<string>("text"));
                s.Accept("A");
                Assert.True(s.Is("TheEnd"));
                Assert.Equal(1, s.Field<int>("Selection"));
                // Keeps the ending's cue, so the test can check that starting over makes a new
                // one.
                Cue ending = s.Cue;
                s.Choose(1);
                Assert.False(s.Is("TheEnd"));
                Assert.True(s.Is("Bedroom"));
                Assert.True(s.Is("Opening"));
                Assert.NotSame(ending, s.Cue);
                Assert.Equal("Background Music", s.Cue.Name);
                Assert.True(s.Cue.IsPlaying);
            });
        }

        [Fact]
        public void PauseTogglesAndXReturnsToAFreshMenu()
        {
            GameSession.Play(s =>
            {
                s.WakeUp();
                s.Choose(3);
                s.TakeGarageKey();
                s.TypeAll();
                s.Hold("Start", () => s.Is("startmenu"), "the pause overlay");
                // A 100 ms tap of Down while the game is paused leaves the cursor on 1.
                s.Tap("Down", 100);
                Assert.Equal(1, s.Field<int>("Selection"));
                s.Hold("Start", () => !s.Is("startmenu"), "the game resuming");
                s.Hold("Start", () => s.Is("startmenu"), "the pause overlay again");
                // X on the pause overlay returns to the menu and resets the run. The hallway and
                // key flags are cleared, Opening is set again, and the music plays.
                s.Hold("X", () => s.Is("Mainmenu"), "the main menu");
                Assert.False(s.Is("startmenu"));
                Assert.False(s.Is("Hallway"));
                Assert.False(s.Is("Garagekey"));
                Assert.True(s.Is("Opening"));
                Assert.True(s.Cue.IsPlaying);
            });
        }

        [Fact]
        public void TextTypesOutFasterWithBAtOnceWithYAndBackSwitchesTheFont()
        {
            GameSession.Play(s =>
            {
                s.PressStart();
                s.Menu(1, () => s.Is("Bedroom"), "the bedroom");
                // Measures how many characters type out in 300 ms of plain typing. The shown text
                // must be a strict prefix of the parsed text.
                double start = s.Field<double>("typedTextLength");
                s.Wait(300);
                double plain = s.Field<double>("typedTextLength") - start;
                string shown = s.Field<string>("typedText");
                Assert.True(plain > 0);
                Assert.StartsWith(shown, s.Field<string>("parsedText"));
                Assert.True(shown.Length < s.Field<string>("parsedText").Length);

                // B is set directly rather than held, so the speed can be measured while it stays
                // down; the game signals it by setting delayInMilliseconds to 10.
                s.Pad.Set("B", true);
                s.WaitUntil(() => s.Field<int>("delayInMilliseconds") == 10, "B seen down");
                start = s.Field<double>("typedTextLength");
                s.Wait(300);
                double fast = s.Field<double>("typedTextLength") - start;
                s.Pad.Set("B", false);
                Assert.True(fast > 3 * plain, "B typed " + fast + " characters against " + plain);

                s.TypeAll();
                Assert.Equal(s.Field<string>("parsedText"), s.Field<string>("typedText"));

                // Back toggles Easyread. Each Hold waits for Back to be seen up, so the second
                // press counts as a new press.
                s.Hold("Back", () => s.Is("Easyread"), "the easy-read font");
                s.Hold("Back", () => !s.Is("Easyread"), "the normal font");

                SpriteFont font = s.Field<SpriteFont>("font");
                // The room text is doubled to force at least three lines. Each line, with trailing
                // spaces trimmed, must fit in 1100 of the normal font's width. Adding the next
                // line's first word must go past 1100, so no line breaks early.
                string wrapped = s.Game.parseText(s.Field<string>("text") + " " + s.Field<string>("text"));
                string[] lines = wrapped.Split('\n');
                Assert.True(lines.Length > 2);
                for (int i = 0; i < lines.Length; i++)
                {
                    Assert.InRange(font.MeasureString(lines[i].TrimEnd(' ')).X, 1, 1100);
                    if (i + 1 < lines.Length)
                    {
                        string withNextWord = lines[i] + lines[i + 1].Split(' ')[0];
                        Assert.True(font.MeasureString(withNextWord).X > 1100, "Line " + i + " broke early");
                    }
                }
            });
        }

        [Fact]
        public void AudioLoadsAndTheBattleCueReplacesTheMusicUntilTheVampireIsGone()
        {
            GameSession.Play(s =>
            {
                // The audio engine, wave bank and sound effect are loaded before the script's
                // first frame.
                Assert.NotNull(s.Field<AudioEngine>("audioEngine"));
                Assert.NotNull(s.Field<WaveBank>("waveBank"));
                Assert.True(s.Field<SoundEffect>("bergawk").Duration > System.TimeSpan.Zero);
                Guide.IsPurchased = true;
                s.WakeUp();
                s.Choose(3);
                Cue music = s.Cue;
                Assert.True(music.IsPlaying);
                // In the bought game, the stairs bring the vampire and the battle cue, and the
                // earlier music cue stops.
                s.Choose(4);
                Assert.Equal("Turducken Battle", s.Cue.Name);
                Assert.True(s.Cue.IsPlaying);
                Assert.False(music.IsPlaying);
                // X is the other way past the vampire besides dodging. After the next accepted
                // press the vampire is gone and the background music plays again.
                s.Accept("X");
                Assert.Contains("shatters like glass", s.Field<string>("text"));
                s.Accept("A");
                Assert.False(s.Is("Vampire"));
                Assert.Equal("Background Music", s.Cue.Name);
                Assert.True(s.Cue.IsPlaying);
            });
        }
    }
}
