// Stand-in for the Xbox sign-in, XNA's Microsoft.Xna.Framework.GamerServices, which no desktop
// runtime has. The Guide never shows; ShowSignIn signs a local profile, named after this
// machine's user, in on each connected controller that has none.
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

namespace Microsoft.Xna.Framework.GamerServices
{
    public class GamerServicesComponent : GameComponent
    {
        public GamerServicesComponent(Game game) : base(game) { }
    }

    public static class Guide
    {
        public static bool IsVisible { get { return false; } }

        public static void ShowSignIn(int paneCount, bool onlineOnly)
        {
            foreach (PlayerIndex idx in new[] { PlayerIndex.One, PlayerIndex.Two, PlayerIndex.Three, PlayerIndex.Four })
            {
                if (Gamer.SignedInGamers[idx] == null && GamePad.GetState(idx).IsConnected)
                {
                    Gamer.SignedInGamers.SignIn(idx, new SignedInGamer(Environment.UserName));
                }
            }
        }
    }

    public class Gamer
    {
        public static readonly SignedInGamerCollection SignedInGamers = new SignedInGamerCollection();

        public string Gamertag { get; private set; }

        public Gamer(string gamertag) { Gamertag = gamertag; }
    }

    public class SignedInGamer : Gamer
    {
        public SignedInGamer(string gamertag) : base(gamertag) { }

        public bool IsGuest { get { return false; } }
    }

    public class SignedInGamerCollection
    {
        private readonly SignedInGamer[] gamers = new SignedInGamer[4];

        public SignedInGamer this[PlayerIndex idx] { get { return gamers[(int)idx]; } }

        internal void SignIn(PlayerIndex idx, SignedInGamer g) { gamers[(int)idx] = g; }
    }

    public class GamerPrivilegeException : Exception { }
}
