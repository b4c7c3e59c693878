/*
 * Drives whole play-throughs with GameSession.Play: each lambda presses buttons and picks options
 * on one session s, then checks scene flags, named fields and shown text. Steps run in the order
 * written, so each assertion reads the state left by the steps above it. Fields are read by their
 * string names through s.Field, so those strings must match the game's own members. Where a test
 * needs full mode or a signed-in player, it sets that before WakeUp.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.GamerServices;
using Xunit;

namespace House_of_1000_Demons.Tests
{
    /// <summary>
    /// The rules that the jobs rest on: the cursor, the typing gate, the trial gate, death and
    /// starting over, and the slips mended in play.
    /// </summary>
    public class RuleTests
    {
        [Fact]
        public void CursorWrapsForTwoThreeAndFourOptionsAndRepeatsEvery300Milliseconds()
        {
            GameSession.Play(s =>
            {
                s.PressStart();
                s.Menu(1, () => s.Is("Bedroom"), "the bedroom");
                Assert.Equal(2, s.OptionCount());
                // From 1, Up wraps round to the last of two options, and Down from 2 wraps back to
                // 1. The same wrap is checked below for three and four options.
                s.Hold("Up", () => s.Field<int>("Selection") == 2, "1 up to 2 of 2");
                s.Hold("StickDown", () => s.Field<int>("Selection") == 1, "2 down to 1 of 2");

                s.Choose(2);
                Assert.Equal(3, s.OptionCount());
                s.Hold("StickUp", () => s.Field<int>("Selection") == 3, "1 up to 3 of 3");
                s.Hold("Down", () => s.Field<int>("Selection") == 1, "3 down to 1 of 3");

                s.Choose(3);
                Assert.Equal(4, s.OptionCount());
                s.Hold("Up", () => s.Field<int>("Selection") == 4, "1 up to 4 of 4");
                s.Hold("Down", () => s.Field<int>("Selection") == 1, "4 down to 1 of 4");
                // With four options, a 650 ms hold of Down from 1 ends on 4. That is three moves,
                // at 0, 300 and 600 ms, taking 1 to 2 to 3 to 4. The 300 ms wait first keeps this
                // hold apart from the one above.
                s.Wait(300);
                s.Tap("Down", 650);
                Assert.Equal(4, s.Field<int>("Selection"));
            });
        }

        [Fact]
        public void NothingIsTakenBeforeTheTextHasTypedOut()
        {
            GameSession.Play(s =>
            {
                s.PressStart();
                s.Menu(1, () => s.Is("Bedroom"), "the bedroom");
                Assert.False(s.Typed);
                // Until the text has typed out, A, Down and Start must all be ignored: no game
                // over, the cursor stays at 1 and no pause overlay opens.
                s.Tap("A", 200);
                s.Tap("Down", 100);
                s.Tap("Start", 100);
                Assert.True(s.Is("Opening"));
                Assert.False(s.Is("Gameover"));
                Assert.Equal(1, s.Field<int>("Selection"));
                Assert.False(s.Is("startmenu"));
                s.TypeAll();
                // Once the text is typed out, option 1 in the bedroom is taken and ends the game.
                s.Hold("A", () => s.Is("Gameover"), "A taken once the text has typed out");
            });
        }

        [Fact]
        public void TrialStairsStayADoorAfterTheMarketplace()
        {
            GameSession.Play(s =>
            {
                // The player is signed in but the game is not purchased, so the stairs act as the
                // trial door.
                Gamer.SignedInGamers.SignIn(PlayerIndex.One, true);
                s.WakeUp();
                s.Choose(3, 4);
                Assert.True(s.Is("Stairway"));
                // In trial, the stairs ask the Marketplace and send the player back to the
                // hallway. Trying again still lands on the Stairway with the points text and the
                // Vampire flag, while the cue stays silent.
                s.Choose(1);
                Assert.Contains("Marketplace was asked for", s.Output);
                Assert.True(s.Is("Hallway"));
                Assert.Contains("After buying the game", s.Field<string>("text"));
                s.Choose(4);
                Assert.True(s.Is("Stairway"));
                Assert.Contains("80 Microsoft Points", s.Field<string>("text"));
                Assert.True(s.Is("Vampire"));
                Assert.False(s.Cue.IsPlaying);
            });
        }

        [Fact]
        public void DeathClearsTheInventoryAndStartOverBeginsAgain()
        {
            GameSession.Play(s =>
            {
                s.WakeUp();
                s.Choose(3);
                // The garage key is held here so that the check after death can show the Garagekey
                // and Closet flags cleared.
                s.TakeGarageKey();
                s.Choose(2);
                s.Accept("A");
                s.Choose(2);
                Assert.True(s.Is("Gameover"));
                Assert.Contains("human pinata", s.Field<string>("text"));
                s.TypeAll();
                // One frame after the game-over text has typed out, the inventory flags are
                // cleared and Opening is set again. Option 1 then restarts in the bedroom with its
                // opening text, and choice 2 offers three options as at the start.
                s.Frame();
                Assert.False(s.Is("Garagekey"));
                Assert.False(s.Is("Closet"));
                Assert.True(s.Is("Opening"));
                s.Choose(1);
                Assert.False(s.Is("Gameover"));
                Assert.True(s.Is("Bedroom"));
                Assert.Contains("horrible night", s.Field<string>("text"));
                s.Choose(2);
                Assert.Equal(3, s.OptionCount());
            });
        }

        [Fact]
        public void PauseMenuXClearsTheSceneStepAndTheCursor()
        {
            GameSession.Play(s =>
            {
                s.WakeUp();
                s.Choose(3, 2);
                // A step of 2 is left part-way through this scene. A new game after pause and X
                // must not resume it: choosing 2 in the fresh bedroom neither sets Opening nor
                // ends the game.
                Assert.Equal(2, s.Field<int>("needtocontinue"));
                s.TypeAll();
                s.Hold("Start", () => s.Is("startmenu"), "the pause overlay");
                s.Hold("X", () => s.Is("Mainmenu"), "the main menu");
                s.Menu(1, () => s.Is("Bedroom"), "the bedroom");
                s.Choose(2);
                Assert.False(s.Is("Opening"));
                Assert.False(s.Is("Gameover"));
            });
            // A second, separate session in full mode checks the cursor. Left on option 4 of 4, it
            // must come back as 1 of 3 on the main menu after a frame.
            GameSession.Play(s =>
            {
                Guide.IsPurchased = true;
                s.WakeUp();
                s.Choose(3);
                s.TypeAll();
                s.MoveTo(4);
                s.Hold("Start", () => s.Is("startmenu"), "the pause overlay");
                s.Hold("X", () => s.Is("Mainmenu"), "the main menu");
                s.Frame();
                Assert.Equal(3, s.Field<int>("Selectionlimit"));
                Assert.Equal(1, s.Field<int>("Selection"));
            });
        }

        [Fact]
        public void GarageWithThePotatoCanReasonOrLeave()
        {
            GameSession.Play(s =>
            {
                Guide.IsPurchased = true;
                s.WakeUp();
                s.Choose(3);
                s.TakeGarageKey();
                s.PassVampire(4);
                s.TakePotato();
                // With the key and the potato, the stairway's option 2 then 1 reaches the garage.
                // Option 3 leaves it for the stairway with the stinkeye text, and option 1 then 2
                // ends in a hug game over.
                s.Choose(2, 1);
                Assert.True(s.Is("Garage"));
                s.Choose(3);
                Assert.True(s.Is("Stairway"));
                Assert.False(s.Is("Garage"));
                Assert.Contains("stinkeye", s.Field<string>("text"));
                s.Choose(1, 2);
                Assert.True(s.Is("Gameover"));
                Assert.Contains("nice big hug", s.Field<string>("text"));
            });
        }
    }
}
