using Xunit;

namespace ColorBallXna.Tests
{
    /// <summary>Job 5: the two-player game.</summary>
    public class TwoPlayerTests
    {
        [Fact]
        public void ASecondControllerJoinsWithAAndLevel116StartsWithBothCursors()
        {
            using (GameRunner g = new GameRunner().ToMainMenu())
            {
                g.ClickMainMenu("two");
                g.WaitForType(GameType.twoPlayer);
                g.Click(500, 320);
                g.WaitForType(GameType.controllerScreen);
                g.ClickDetailsStart();
                Assert.Equal(GameType.controllerScreen, g.Type);
                g.Press("2 A");
                g.WaitFor(() => g.Bool("playerTwoSet"), "player two");
                Assert.NotEqual(g.Get("playerOneIdx"), g.Get("playerTwoIdx"));
                g.ClickDetailsStart();
                g.WaitFor(() => g.Type == GameType.twoPlayer5 && g.Bool("gameStart"), "two-player play");
                Assert.Equal(116, g.Int("currentLevel"));
                Assert.Equal(300, g.Int("gameLiveTime"));
                Assert.True(g.Has("root.GetContainer()", "gameCursorP1"));
                Assert.True(g.Has("root.GetContainer()", "gameCursorP2"));
                Assert.Equal("000", g.Get("gameP2GoalsMade.GetText()"));
            }
        }

        [Fact]
        public void AfterF4EachControllersDPadMovesItsOwnCursor()
        {
            using (GameRunner g = new GameRunner().ToMainMenu())
            {
                g.ClickMainMenu("two");
                g.Click(500, 420);
                g.WaitForType(GameType.controllerScreen);
                g.Press("2 A");
                g.Point(300, 600);
                g.Key("F4");
                g.Press("1 A");
                g.WaitFor(() => g.Type == GameType.twoPlayer10 && g.Bool("gameStart"), "two-player play");
                Assert.Equal(600, g.Int("gameLiveTime"));
                int p1 = g.Int("cursorP1Y"), p2 = g.Int("cursorP2Y");
                g.Press("2 DPadDown");
                Assert.Equal(p1, g.Int("cursorP1Y"));
                Assert.True(g.Int("cursorP2Y") > p2);
            }
        }
    }
}
