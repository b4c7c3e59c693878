// Stand-in for Xbox LIVE gamer services (Microsoft.Xna.Framework.GamerServices), which no
// registry serves. Nothing can be bought here: the game stays unpaid, unless a test's own call
// marks it bought.
using System;

namespace Microsoft.Xna.Framework.GamerServices
{
    /// <summary>
    /// The system Guide: trial state, sign-in and the Marketplace. The stand-in shows no screens.
    /// </summary>
    public static class Guide
    {
        /// <summary>
        /// True once a test has marked the game bought. Nothing else sets it.
        /// </summary>
        internal static bool IsPurchased { get; set; }

        /// <summary>
        /// Forces trial mode on while true.
        /// </summary>
        public static bool SimulateTrialMode { get; set; }

        /// <summary>
        /// True while the game is unpaid, and always while SimulateTrialMode is on.
        /// </summary>
        public static bool IsTrialMode
        {
            get { return SimulateTrialMode || !IsPurchased; }
        }

        /// <summary>
        /// False: the stand-in never shows a Guide screen.
        /// </summary>
        public static bool IsVisible
        {
            get { return false; }
        }

        /// <summary>
        /// No LIVE profile exists here, so nobody signs in.
        /// </summary>
        public static void ShowSignIn(int paneCount, bool onlineOnly)
        {
            Console.WriteLine("Gamer services: sign-in was asked for ({0} pane, online only: {1}); nobody signed in.", paneCount, onlineOnly);
        }

        /// <summary>
        /// Nothing can be bought here, so the game stays unpaid.
        /// </summary>
        public static void ShowMarketplace(PlayerIndex player)
        {
            Console.WriteLine("Gamer services: the Marketplace was asked for on pad {0}; the game stays unpaid.", player);
        }
    }
}
