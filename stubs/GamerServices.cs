// Stand-in for XNA's Microsoft.Xna.Framework.GamerServices (the console's sign-in, marketplace and
// guide service), which MonoGame does not have. It holds only the members the game calls. Nobody is
// signed in, the guide signs nobody in and the marketplace sells nothing: the game stays a trial
// unless a test's own call sets Guide.SimulateTrialMode to false.
using System;

namespace Microsoft.Xna.Framework.GamerServices
{
    public enum GamerPresenceMode { Level }

    public class GamerPresence
    {
        public GamerPresenceMode PresenceMode { get; set; }
        public int PresenceValue { get; set; }
    }

    public class GamerPrivileges
    {
        public bool AllowPurchaseContent { get; set; }
    }

    public class SignedInGamer
    {
        public string Gamertag { get; set; }
        public bool IsSignedInToLive { get; set; }
        public GamerPresence Presence { get; } = new GamerPresence();
        public GamerPrivileges Privileges { get; } = new GamerPrivileges();
    }

    public class SignedInGamerCollection
    {
        /// <summary>Null: nobody signs in on any controller here.</summary>
        public SignedInGamer this[PlayerIndex index]
        {
            get { return null; }
        }
    }

    public static class Gamer
    {
        public static SignedInGamerCollection SignedInGamers { get; } = new SignedInGamerCollection();
    }

    public static class Guide
    {
        static bool visible;
        static TimeSpan? openedAt;

        /// <summary>True: the game is unpaid. Only a test may switch it off.</summary>
        public static bool SimulateTrialMode { get; set; } = true;
        public static bool IsTrialMode { get { return SimulateTrialMode; } }
        /// <summary>The guide stays open through the next frame after it opens, then closes.</summary>
        public static bool IsVisible { get { return visible; } }

        /// <summary>Opens the marketplace; nothing is bought here.</summary>
        public static void ShowMarketplace(PlayerIndex player) { Open(); }

        /// <summary>Opens the sign-in panel; nobody signs in here.</summary>
        public static void ShowSignIn(int paneCount, bool onlineOnly) { Open(); }

        static void Open() { visible = true; openedAt = null; }

        internal static void Update(GameTime gameTime)
        {
            if (!visible)
                return;
            if (openedAt == null)
                openedAt = gameTime.TotalGameTime;
            else if (gameTime.TotalGameTime > openedAt)
                visible = false;
        }
    }

    public class GamerServicesComponent : GameComponent
    {
        public GamerServicesComponent(Game game) : base(game) { }

        public override void Update(GameTime gameTime) { Guide.Update(gameTime); }
    }
}
