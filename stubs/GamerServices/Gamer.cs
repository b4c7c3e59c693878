// Stand-in for Xbox LIVE gamer services (Microsoft.Xna.Framework.GamerServices), which no
// registry serves. No LIVE profile exists here: nobody is signed in, unless a test's own call
// signs a gamer in.

namespace Microsoft.Xna.Framework.GamerServices
{
    /// <summary>
    /// A gamer profile.
    /// </summary>
    public abstract class Gamer
    {
        static readonly SignedInGamerCollection signedInGamers = new SignedInGamerCollection();

        /// <summary>
        /// The gamers signed in on this machine, by pad.
        /// </summary>
        public static SignedInGamerCollection SignedInGamers
        {
            get { return signedInGamers; }
        }
    }

    /// <summary>
    /// A gamer signed in on one pad.
    /// </summary>
    public class SignedInGamer : Gamer
    {
        readonly GamerPrivileges privileges = new GamerPrivileges();

        /// <summary>
        /// What this gamer's profile may do.
        /// </summary>
        public GamerPrivileges Privileges
        {
            get { return privileges; }
        }
    }

    /// <summary>
    /// The privileges of a signed-in gamer's profile.
    /// </summary>
    public class GamerPrivileges
    {
        /// <summary>
        /// True when the profile may buy content from the Marketplace.
        /// </summary>
        public bool AllowPurchaseContent { get; internal set; }
    }

    /// <summary>
    /// The signed-in gamers, one slot per pad.
    /// </summary>
    public class SignedInGamerCollection
    {
        readonly SignedInGamer[] gamers = new SignedInGamer[4];

        /// <summary>
        /// The gamer signed in on that pad, or null when nobody is.
        /// </summary>
        public SignedInGamer this[PlayerIndex index]
        {
            get { return gamers[(int)index]; }
        }

        /// <summary>
        /// Signs a gamer in on that pad, with or without purchase rights. Only tests call it.
        /// </summary>
        internal SignedInGamer SignIn(PlayerIndex index, bool allowPurchaseContent)
        {
            SignedInGamer gamer = new SignedInGamer();
            gamer.Privileges.AllowPurchaseContent = allowPurchaseContent;
            gamers[(int)index] = gamer;
            return gamer;
        }

        /// <summary>
        /// Signs the gamer on that pad out. Only tests call it.
        /// </summary>
        internal void SignOut(PlayerIndex index)
        {
            gamers[(int)index] = null;
        }
    }
}
