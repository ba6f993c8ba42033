/*
 * Drives the help screen with mouse clicks on the arrow bitmaps and waits on helpIndex after each
 * click, then clicks back to the main menu.
 */
using Xunit;

namespace ColorBallXna.Tests
{
    /// <summary>The help pages, stepped with the arrows, and back to the menu.</summary>
    public class HelpTests
    {
        [Fact]
        public void TheArrowsStepThroughPagesZeroToFourAndOkGoesBackToTheMenu()
        {
            using (GameRunner g = new GameRunner().ToMainMenu())
            {
                g.ClickMainMenu("help");
                g.WaitForType(GameType.help);
                for (int page = 1; page <= 4; page++)
                {
                    g.Click("arrowRight");
                    g.WaitFor(() => g.Int("helpIndex") == page, "help page " + page);
                }
                // On page four the right arrow is shown as its disabled bitmap, and a click on it
                // must leave the index at four.
                g.Click("arrowRightDis");
                Assert.Equal(4, g.Int("helpIndex"));
                g.Click("arrowLeft");
                g.WaitFor(() => g.Int("helpIndex") == 3, "help page 3");
                g.Click(520, 600);
                g.WaitForType(GameType.mainMenu);
            }
        }
    }
}
