/*
 * Starts a one-player game and clicks its HUD bitmaps, then checks through the probe that pause
 * holds gameLeftTime and that the sound and music buttons clear their flags. It also checks that
 * the home button's confirmation either resumes play or ends it.
 */
using System.Threading;
using Xunit;

namespace ColorBallXna.Tests
{
    /// <summary>The in-game HUD buttons.</summary>
    public class HudTests
    {
        [Fact]
        public void PauseHoldsTheClockSoundAndMusicToggleAndHomeNoResumes()
        {
            using (GameRunner g = new GameRunner().ToMainMenu().StartOnePlayerGame())
            {
                g.Click("pause");
                g.WaitFor(() => g.Bool("inGamePause"), "pause");
                Assert.True(g.Has("gameStatsGroup.GetContainer()", "pauseBanner"));
                // Sampled once paused and again after 2.5 seconds, so equal values show the clock
                // held still.
                long left = long.Parse(g.Get("gameLeftTime"));
                Thread.Sleep(2500);
                Assert.Equal(left, long.Parse(g.Get("gameLeftTime")));
                g.Click("play");
                g.WaitFor(() => !g.Bool("inGamePause"), "resume");
                g.WaitFor(() => long.Parse(g.Get("gameLeftTime")) < left, "the clock going on", 5);

                g.Click("soundFxOnImg");
                g.WaitFor(() => !g.Bool("soundOn"), "sound off");
                g.Click("musicOnImg");
                g.WaitFor(() => !g.Bool("musicOn"), "music off");

                g.Click("home");
                g.WaitForType(GameType.areYouSureOnePlayerEG);
                // Home pauses the game behind the confirmation. The click at 500,390 must lift
                // that pause on its way back to onePlayer.
                Assert.True(g.Bool("inGamePause"));
                g.Click(500, 390);
                g.WaitForType(GameType.onePlayer);
                Assert.False(g.Bool("inGamePause"));
                // A fresh sample is taken, because the clock already ran after the first resume.
                left = long.Parse(g.Get("gameLeftTime"));
                g.WaitFor(() => long.Parse(g.Get("gameLeftTime")) < left, "the clock going on", 5);
            }
        }

        [Fact]
        public void HomeAndYesEndsTheGame()
        {
            using (GameRunner g = new GameRunner().ToMainMenu().StartOnePlayerGame())
            {
                g.Click("home");
                g.WaitForType(GameType.areYouSureOnePlayerEG);
                g.Click(500, 505);
                g.WaitForType(GameType.mainMenu);
            }
        }
    }
}
