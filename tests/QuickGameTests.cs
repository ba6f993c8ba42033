/*
 * Starts a quick game from the main menu and checks that its details screen has no text beginning
 * with LEVEL. It also checks that its clock is the level's time plus ten.
 */
using Xunit;

namespace ColorBallXna.Tests
{
    /// <summary>A quick game on a random level.</summary>
    public class QuickGameTests
    {
        [Fact]
        public void AQuickGameShowsItsDetailsWithoutTheLevelNumberAndStarts()
        {
            using (GameRunner g = new GameRunner().ToMainMenu())
            {
                g.ClickMainMenu("quick");
                g.WaitForType(GameType.quickGame);
                Assert.DoesNotContain(g.Texts("gameDetailsScreen.GetObjects().GetContainer()"), t => t.StartsWith("LEVEL"));
                g.ClickDetailsStart();
                g.WaitFor(() => g.Type == GameType.onePlayer && g.Bool("gameStart"), "quick play");
                Assert.True(g.Bool("quickGame"));
                // For example, a levelTime of 60 must give a gameLiveTime of 70.
                Assert.Equal(g.Int("currentLevelSpecs.levelTime") + 10, g.Int("gameLiveTime"));
            }
        }
    }
}
