/*
 * Plays the bought game from the landing into the side branches that the main path skips, one
 * GameSession.Play script per test, and checks which room flag is set and which game-over text
 * ends each branch. ToLanding marks the game bought before waking up, so the stairway lets the
 * player down. Play clears the purchase when the script ends, so every test sets it again through
 * ToLanding.
 */
using Microsoft.Xna.Framework.GamerServices;
using Xunit;

namespace House_of_1000_Demons.Tests
{
    /// <summary>
    /// The branches of the full house that the main path passes by, each behind a purchase made
    /// with the gamer-services stand-in's test-only call.
    /// </summary>
    public class FullHouseTests
    {
        /// <summary>
        /// Buys the game, wakes up and goes past the vampire to the landing.
        /// </summary>
        static void ToLanding(GameSession s)
        {
            Guide.IsPurchased = true;
            s.WakeUp();
            s.Choose(3);
            // The stairs are option 4 here because the hallway still lists the closet; the shotgun
            // ending passes 3 after the closet is gone.
            s.PassVampire(4);
        }

        [Fact]
        public void GarageIsLockedWithoutTheKeyAndDeadlyWithoutThePotato()
        {
            GameSession.Play(s =>
            {
                ToLanding(s);
                s.Choose(1);
                // Without the garage key, option 1 on the landing keeps the player on the stairway
                // with the locked-garage text.
                Assert.True(s.Is("Stairway"));
                Assert.Contains("garage is locked", s.Field<string>("text"));
                s.Choose(3);
                Assert.True(s.Is("Hallway"));
                // The key is taken from the hallway pictures, then option 4 is the stairs again
                // and option 1 is the garage.
                s.TakeGarageKey();
                s.Choose(4, 1);
                Assert.True(s.Is("Garage"));
                s.Choose(2);
                Assert.True(s.Is("Stairway"));
                // With the key but without the potato, going back into the garage and picking
                // option 1 ends the game.
                s.Choose(1, 1);
                Assert.True(s.Is("Gameover"));
                Assert.Contains("vehicular homicide", s.Field<string>("text"));
            });
        }

        [Fact]
        public void OuijaPonyKills()
        {
            GameSession.Play(s =>
            {
                ToLanding(s);
                s.Choose(2, 1, 1, 1);
                Assert.True(s.Is("Investigated"));
                // The first pick of option 4 is survived; only the second one ends the game.
                s.Choose(4);
                Assert.False(s.Is("Gameover"));
                s.Choose(4);
                Assert.True(s.Is("Gameover"));
                Assert.Contains("zombie horse", s.Field<string>("text"));
            });
        }

        [Fact]
        public void OvenKillsAndBringsTheMusicBack()
        {
            GameSession.Play(s =>
            {
                ToLanding(s);
                s.Choose(2, 1, 1, 1, 1, 1, 1, 1);
                Assert.True(s.Is("Kitchen"));
                // Entering the kitchen swaps the music for the battle cue.
                Assert.Equal("Turducken Battle", s.Cue.Name);
                s.Choose(1, 1, 1, 1);
                Assert.True(s.Is("Gameover"));
                Assert.Contains("bird cooks YOU", s.Field<string>("text"));
                // The death in the kitchen brings the background music back and keeps it playing.
                Assert.Equal("Background Music", s.Cue.Name);
                Assert.True(s.Cue.IsPlaying);
            });
        }

        [Fact]
        public void ArguingWithTheTrollKills()
        {
            GameSession.Play(s =>
            {
                ToLanding(s);
                s.Choose(2, 3, 3, 3);
                Assert.True(s.Is("Den"));
                // Option 3 three times from the living room reaches the den, where Comicsans is
                // set.
                Assert.True(s.Is("Comicsans"));
                s.Choose(1, 1);
                Assert.True(s.Is("Gameover"));
                Assert.Contains("rage demon", s.Field<string>("text"));
            });
        }

        [Fact]
        public void PunchingTheCrabKills()
        {
            GameSession.Play(s =>
            {
                ToLanding(s);
                s.Choose(2, 3, 3, 3);
                // Ignoring the troll with option 2 three times gives the silver fist.
                s.Choose(2, 2, 2);
                Assert.True(s.Is("Silverfist"));
                s.Choose(1);
                Assert.True(s.Is("Frontroom"));
                Assert.False(s.Is("Comicsans"));
                // Without the armlet, the front room offers a single option, and the troll is
                // gone.
                Assert.Equal(1, s.OptionCount());
                s.Choose(1);
                Assert.True(s.Is("Gameover"));
                Assert.Contains("snipping your head off", s.Field<string>("text"));
            });
        }
    }
}
