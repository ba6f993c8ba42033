/*
 * Starts a one-player game, takes focus away, and checks that play pauses while staying visible.
 */
using Xunit;

namespace ColorBallXna.Tests
{
    /// <summary>A window that loses focus pauses a running game.</summary>
    public class FocusTests
    {
        [Fact]
        public void LosingFocusPausesTheGame()
        {
            using (GameRunner g = new GameRunner().ToMainMenu().StartOnePlayerGame())
            {
                Assert.False(g.Bool("inGamePause"));
                g.Unfocus();
                // Waiting on Active first tells a lost focus apart from a missing pause.
                g.WaitFor(() => !g.Active, "focus lost");
                g.WaitFor(() => g.Bool("inGamePause"), "pause");
                Assert.True(g.Bool("play.visible"));
            }
        }
    }
}
