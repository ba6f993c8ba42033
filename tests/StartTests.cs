/*
 * Follows a fresh game from the splash through loading to the main menu and checks the loading
 * bar, the player name and the unlock count. It also checks the board's size and place on a narrow
 * X screen.
 */
using Xunit;

namespace ColorBallXna.Tests
{
    /// <summary>Splash, loading bar, start screen, sign-in and the main menu.</summary>
    public class StartTests
    {
        [Fact]
        public void ANewPlayerGoesFromTheSplashThroughLoadingToTheMainMenu()
        {
            using (GameRunner g = new GameRunner())
            {
                g.WaitForType(GameType.splashScreen);
                g.WaitForType(GameType.loading);
                g.WaitFor(() => float.Parse(g.Get("loadingBarGreenFill.GetScaling().GetXFloat()")) > 0.5f, "the loading bar filling");
                g.ToMainMenu();
                Assert.Equal(System.Environment.UserName, g.Get("playerOneGamer.Gamertag"));
                Assert.Equal("1 / 121 levels unlocked", g.Get("unlockText.GetText()"));
            }
        }

        [Fact]
        public void OnAScreenNarrowerThanTheBoardTheBoardShrinksToItsWidth()
        {
            // A 900-pixel-wide screen shrinks the board to its width, keeping the 1024x768 shape:
            // 768 × 900 / 1024 = 675, flush with the left edge.
            using (GameRunner g = new GameRunner(screen: "900x768x24").ToStartScreen())
            {
                Assert.Equal(900, g.Int("WIDTH"));
                Assert.Equal(675, g.Int("HEIGHT"));
                Assert.Equal(0, g.Int("GAME_LEFT"));
            }
        }
    }
}
