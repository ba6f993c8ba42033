/*
 * Starts two-player games with both virtual controllers, either by mouse clicks on the two-player
 * menu or through F4 and controller one's A. It checks level, clock, cursors and input per player.
 * The split test places balls by index under the cursors and presses X on each controller.
 */
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace ColorBallXna.Tests
{
    /// <summary>The two-player game.</summary>
    public class TwoPlayerTests
    {
        [Fact]
        public void ASecondControllerJoinsWithAAndLevel116StartsWithBothCursors()
        {
            using (GameRunner g = new GameRunner().ToMainMenu())
            {
                g.ClickMainMenu("two");
                g.WaitForType(GameType.twoPlayer);
                // The click at 500,320 leads to controllerScreen, and play then starts as
                // twoPlayer5 with a 300-second clock.
                g.Click(500, 320);
                g.WaitForType(GameType.controllerScreen);
                // Before a second controller has joined, the start click must leave the screen
                // unchanged.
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

        /// <summary>Main menu, ten minutes, the second controller joins, F4, play begins.</summary>
        private static GameRunner StartTenMinutesOnControllers()
        {
            GameRunner g = new GameRunner().ToMainMenu();
            g.ClickMainMenu("two");
            g.Click(500, 420);
            g.WaitForType(GameType.controllerScreen);
            g.Press("2 A");
            // The pointer is left on the start spot, then F4 is pressed before controller one's A
            // starts play.
            g.Point(300, 600);
            g.Key("F4");
            g.Press("1 A");
            g.WaitFor(() => g.Type == GameType.twoPlayer10 && g.Bool("gameStart"), "two-player play");
            return g;
        }

        [Fact]
        public void AfterF4EachControllersDPadMovesItsOwnCursor()
        {
            using (GameRunner g = StartTenMinutesOnControllers())
            {
                Assert.Equal(600, g.Int("gameLiveTime"));
                int p1 = g.Int("cursorP1Y"), p2 = g.Int("cursorP2Y");
                // Player two's DPad moves its own cursor down, and player one's Y must not change.
                g.Press("2 DPadDown");
                Assert.Equal(p1, g.Int("cursorP1Y"));
                Assert.True(g.Int("cursorP2Y") > p2);
            }
        }

        [Fact]
        public void XSplitsOnlyThePlayersOwnFrozenBallUnderItsCursor()
        {
            using (GameRunner g = StartTenMinutesOnControllers())
            {
                List<string[]> balls = g.Balls();
                Dictionary<string, string> firstHalf = new Dictionary<string, string> { { "orange", "red" }, { "green", "yellow" }, { "purple", "blue" } };
                // The first free secondary goes to player two as own, and the second goes to
                // player one as other.
                int[] secondaries = Enumerable.Range(0, balls.Count).Where(i => balls[i][3] == "secondary" && balls[i][4] == "False").ToArray();
                int own = secondaries[0], other = secondaries[1];
                // firstHalf maps each secondary colour to a primary. The primary taken is the last
                // free one that differs from the mapped colour of other.
                int primary = balls.FindLastIndex(b => b[3] == "primary" && b[4] == "False" && b[2] != firstHalf[balls[other][2]]);
                // This makes other the older of the two in the list, which the last X below
                // depends on.
                Assert.True(primary > other);
                g.ParkBallsBut(own, other, primary);

                // Player two freezes a secondary, moves away to player one's cursor, presses X.
                g.PlaceBall(own, g.Int("cursorP2X"), g.Int("cursorP2Y"), 0, 0);
                g.Press("2 X");
                Assert.Equal("True", g.Balls()[own][4]);
                // The left stick is held at -1 for a second, then set to 0. The assert shows
                // player two's cursor ends on player one's.
                g.Press("2 LeftX -1", 1000);
                g.Press("2 LeftX 0");
                Assert.Equal(g.Int("cursorP1X"), g.Int("cursorP2X"));
                g.Press("2 X");
                // X away from its own frozen ball must leave that ball's colour unsplit.
                Assert.Equal(balls[own][2], g.Balls()[own][2]);

                // There, player two freezes a primary and player one a secondary, older in the
                // list; player two's X reaches player one's ball first.
                int x = g.Int("cursorP2X"), y = g.Int("cursorP2Y");
                g.PlaceBall(primary, x, y, 0, 0);
                g.Press("2 X");
                g.PlaceBall(other, x, y, 0, 0);
                g.Press("1 X");
                g.Press("2 X");
                string[] now = g.Balls()[primary];
                // After player two's X, its primary keeps both its colour and its freeze, and
                // player one's secondary stays frozen.
                Assert.Equal(balls[primary][2] + ",True", now[2] + "," + now[4]);
                Assert.Equal("True", g.Balls()[other][4]);
            }
        }
    }
}
