// Stand-in for Xbox LIVE gamer services (Microsoft.Xna.Framework.GamerServices), which no
// registry serves. It lets the game run on a machine without Xbox LIVE; it is not the real service.

namespace Microsoft.Xna.Framework.GamerServices
{
    /// <summary>
    /// The component a game adds to take part in gamer services. Here it has nothing to pump.
    /// </summary>
    public class GamerServicesComponent : GameComponent
    {
        /// <summary>
        /// Creates the component for the given game.
        /// </summary>
        public GamerServicesComponent(Game game)
            : base(game)
        {
        }
    }
}
