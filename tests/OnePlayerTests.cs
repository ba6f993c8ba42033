/*
 * Plays one-player levels on a fresh or seeded save, reads the board through GameRunner's probe
 * and scores with ThrowIntoGoal's mouse drags. Seeded saves start play on a chosen level, so the
 * tests can check clocks, the win screen, the level label and the saved unlock. Two tests place
 * balls by index to force a bounce off the left goal and a colour mix under player one's cursor.
 */
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace ColorBallXna.Tests
{
    /// <summary>A one-player level, from its details screen to play and its end.</summary>
    public class OnePlayerTests
    {
        [Fact]
        public void ALevelStartedFromItsDetailsRunsBallsLeaveTheThrowerAndAGoalCounts()
        {
            using (GameRunner g = new GameRunner().ToMainMenu())
            {
                g.ClickMainMenu("one");
                g.WaitForType(GameType.levelStart);
                Assert.Contains("LEVEL 1 DESCRIPTION", g.Texts("gameDetailsScreen.GetObjects().GetContainer()"));
                g.ClickDetailsStart();
                g.WaitFor(() => g.Type == GameType.onePlayer && g.Bool("gameStart"), "play");
                int onField = g.Balls().Count;
                // The count is taken right at the start of play. The wait below passes only once
                // the thrower has added more balls.
                Assert.InRange(onField, 10, 16);
                Assert.Equal(42, g.Int("gameLiveTime"));
                g.WaitFor(() => g.Balls().Count > onField, "balls leaving the thrower", 10);
                // ThrowIntoGoal returns false when it made no throw or the goals made did not
                // rise, so the wait keeps retrying for up to 30 seconds.
                g.WaitFor(() => g.ThrowIntoGoal(), "a goal", 30);
                Assert.Equal("01 / 16", g.Get("gameP1GoalsMade.GetText()"));
            }
        }

        [Fact]
        public void TimeOutShowsGameOverAndClearingSavesAsksFirst()
        {
            using (GameRunner g = new GameRunner(save: new byte[] { 3, 0, 3 }).ToMainMenu().StartOnePlayerGame())
            {
                Assert.Equal(33, g.Int("gameLiveTime"));
                // No ball is thrown, so the 33-second level runs out and ends, inside the 40
                // seconds allowed.
                g.WaitForType(GameType.levelEnd, 40);
                g.Click(500, 515);
                g.WaitForType(GameType.areYouSureClearSaves);
                g.Click(500, 505);
                g.WaitForType(GameType.levelStart);
                Assert.Equal(0, g.Int("savedLevel"));
            }
        }

        [Fact]
        public void WinningTheLastLevelShowsTheWinScreenAndSavesTheUnlockAtOnce()
        {
            using (GameRunner g = new GameRunner(save: new byte[] { 120, 0, 120 }).ToMainMenu().StartOnePlayerGame())
            {
                Assert.Equal(120, g.Int("currentLevel"));
                // Each pass throws at most once and then checks for the win screen, until the
                // 85-second limit.
                g.WaitFor(() => { g.ThrowIntoGoal(); return g.Type == GameType.onePlayerWin; }, "25 goals", 85);
                Assert.True(g.Bool("tripleBallUnlocked"));
                Assert.True(g.Has("onePlayerWinScreen.GetObjects().GetContainer()", "win1"));
                // The file is polled until its second byte reads 1, rather than read only once.
                g.WaitFor(() => System.IO.File.ReadAllBytes(g.SaveFile)[1] == 1, "the save");
            }
        }

        [Fact]
        public void LevelTenIsShownAs010()
        {
            using (GameRunner g = new GameRunner(save: new byte[] { 9, 0, 9 }).ToMainMenu().StartOnePlayerGame())
            {
                Assert.Equal("010", g.Get("gameLevelText.GetText()"));
            }
        }

        [Fact]
        public void ABallBouncingOffTheLeftGoalIsMirrored()
        {
            using (GameRunner g = new GameRunner().ToMainMenu().StartOnePlayerGame())
            {
                string goal = g.Get("goalTopColor");
                int i = g.Balls().FindIndex(b => b[2] != goal && b[4] == "False");
                // The ball starts just inside the left goal's edge, heading in direction 100 with
                // speedMod 0. The mirrored heading the test expects is 180 - 100 = 80.
                g.PlaceBall(i, g.Int("GAME_LEFT") + g.Int("GOAL_WIDTH") - 5, g.Int("GAME_TOP") + 300, 100, 0);
                g.WaitFor(() => g.Balls()[i][5] != "100", "the bounce", 5);
                Assert.Equal("80", g.Balls()[i][5]);
            }
        }

        [Fact]
        public void TwoPrimariesMixIntoASecondaryThatStaysInHand()
        {
            using (GameRunner g = ControlsTests.StartPlayAfter("F3", p => p.Press("1 A")))
            {
                // The frozen (right) ball after the held (left) one in the list.
                List<string[]> balls = g.Balls();
                int right = balls.FindLastIndex(b => b[4] == "False");
                // The left ball must differ in colour from the right one so that the pair can mix.
                int left = balls.FindIndex(b => b[4] == "False" && b[2] != balls[right][2]);
                g.ParkBallsBut(left, right);
                int x = g.Int("cursorP1X"), y = g.Int("cursorP1Y");
                // The right ball is set under the cursor and frozen with X. The left ball then
                // goes to the same spot, where A down takes it onto the frozen one.
                g.PlaceBall(right, x, y, 0, 0);
                g.Press("1 X");
                Assert.Equal("True", g.Balls()[right][4]);
                g.PlaceBall(left, x, y, 0, 0);
                g.Press("1 A down");
                string[] mixed = g.Balls()[left];
                string[] colours = { balls[left][2], balls[right][2] };
                // Expected mixes: yellow with red gives orange, and yellow with the other primary
                // gives green. A pair without yellow gives purple.
                Assert.Equal(colours.Contains("yellow") ? (colours.Contains("red") ? "orange" : "green") : "purple", mixed[2]);
                Assert.Equal("True", mixed[4]);
            }
        }
    }
}
