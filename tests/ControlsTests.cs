using System;
using Xunit;

namespace ColorBallXna.Tests
{
    /// <summary>F1 to F4 switch the controls, and play follows them.</summary>
    public class ControlsTests
    {
        /// <summary>
        /// Main menu, one player, the pointer on the details screen's Start, the controls key, then
        /// Start clicked as those controls click it: play begins.
        /// </summary>
        internal static GameRunner StartPlayAfter(string controlsKey, Action<GameRunner> clickStart)
        {
            GameRunner g = new GameRunner().ToMainMenu();
            g.ClickMainMenu("one");
            g.WaitForType(GameType.levelStart);
            g.Point(300, 600);
            g.Key(controlsKey);
            clickStart(g);
            g.WaitFor(() => g.Type == GameType.onePlayer && g.Bool("gameStart"), "play");
            return g;
        }

        [Fact]
        public void AfterF2TheKeysMoveTheCursorInPlayUpRightIncluded()
        {
            using (GameRunner g = StartPlayAfter("F2", p => p.Key("Return")))
            {
                int x = g.Int("cursorP1X"), y = g.Int("cursorP1Y");
                g.Key("Right");
                Assert.True(g.Int("cursorP1X") > x);
                x = g.Int("cursorP1X");
                g.Key("e");
                Assert.True(g.Int("cursorP1X") > x);
                Assert.True(g.Int("cursorP1Y") < y);
            }
        }

        [Fact]
        public void AfterF3TheControllerMovesTheCursorInPlay()
        {
            using (GameRunner g = StartPlayAfter("F3", p => p.Press("1 A")))
            {
                int x = g.Int("cursorP1X");
                g.Press("1 LeftX 1");
                g.Press("1 LeftX 0");
                Assert.True(g.Int("cursorP1X") > x + 50);
            }
        }

        [Fact]
        public void AfterF3TheControllerHoldsABallOnAThrowsItTheWayTheStickMoved()
        {
            using (GameRunner g = StartPlayAfter("F3", p => p.Press("1 A")))
            {
                // A ball under the cursor, on its way left until the throw (or another one passing
                // over it, which A grabs first).
                g.PlaceBall(0, g.Int("cursorP1X"), g.Int("cursorP1Y"), 180, 0);
                g.Press("1 A down");
                int held = g.Balls().FindIndex(b => b[4] == "True");
                Assert.NotEqual(-1, held);
                g.Press("1 LeftY 0.5");
                Assert.Equal("True", g.Balls()[held][4]);
                // Read at once, before the ball reaches the top and bounces.
                g.Press("1 A up", 0);
                string[] ball = null;
                g.WaitFor(() => (ball = g.Balls()[held])[4] == "False", "the throw");
                Assert.Equal("90", ball[5]);
            }
        }

        [Fact]
        public void DPadUpAloneMovesStraightUp()
        {
            using (GameRunner g = new GameRunner().ToMainMenu())
            {
                int x = g.Int("cursorP1X"), y = g.Int("cursorP1Y");
                g.Press("1 DPadUp");
                Assert.Equal(x, g.Int("cursorP1X"));
                Assert.True(g.Int("cursorP1Y") < y);
            }
        }
    }
}
