/*
 * Wins a level from a seeded save and checks the progress both in memory and in the save file. It
 * then starts a second game on the same data folder and checks the unlock count loaded from that
 * file.
 */
using System.IO;
using Xunit;

namespace ColorBallXna.Tests
{
    /// <summary>Progress, won through a level's goal target, is saved and loads on the next start.</summary>
    public class SaveTests
    {
        [Fact]
        public void ALevelWonUnlocksTheNextWhichIsSavedAndLoadsAgain()
        {
            string home;
            using (GameRunner g = new GameRunner(save: new byte[] { 3, 0, 3 }).ToMainMenu())
            {
                home = g.DataHome;
                Assert.Equal("4 / 121 levels unlocked", g.Get("unlockText.GetText()"));
                g.StartOnePlayerGame();
                Assert.Equal(3, g.Int("currentLevel"));
                // Throws repeat until levelStart comes back after the win, within 33 seconds, the
                // clock this seed's level gives.
                g.WaitFor(() => { g.ThrowIntoGoal(); return g.Type == GameType.levelStart; }, "ten goals", 33);
                Assert.Equal(4, g.Int("savedLevel"));
                Assert.Equal(4, g.Int("currentLevel"));
                g.Key("Escape");
                g.WaitForType(GameType.mainMenu);
                g.WaitFor(() => File.ReadAllBytes(g.SaveFile)[0] == 4, "the save");
                Assert.Equal(new byte[] { 4, 0, 4 }, File.ReadAllBytes(g.SaveFile));
            }
            // Given the first runner's DataHome and no seed, this game reads the file just
            // written. The unlock count is savedLevel plus one: 4 + 1 = 5 of 121.
            using (GameRunner g = new GameRunner(home).ToMainMenu())
            {
                Assert.Equal("5 / 121 levels unlocked", g.Get("unlockText.GetText()"));
            }
        }
    }
}
