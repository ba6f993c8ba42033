/*
 * Starts the real game on the main menu through GameRunner, enters help, two-player and one-player
 * level start in turn, and leaves each by a different input: Escape, controller B, controller
 * Back.
 */
using Xunit;

namespace ColorBallXna.Tests
{
    /// <summary>Escape on the keyboard, B or Back on a controller step back as BackupState says.</summary>
    public class BackTests
    {
        [Fact]
        public void EscapeBAndBackStepBackToTheMenu()
        {
            using (GameRunner g = new GameRunner().ToMainMenu())
            {
                g.ClickMainMenu("help");
                g.WaitForType(GameType.help);
                g.Key("Escape");
                g.WaitForType(GameType.mainMenu);

                g.ClickMainMenu("two");
                g.WaitForType(GameType.twoPlayer);
                // F3 switches to the controller controls, as ControlsTests do before pressing A,
                // so controller one's B is read.
                g.Key("F3");
                g.Press("1 B");
                g.WaitForType(GameType.mainMenu);

                g.ClickMainMenu("one");
                g.WaitForType(GameType.levelStart);
                g.Key("F3");
                g.Press("1 Back");
                g.WaitForType(GameType.mainMenu);
            }
        }
    }
}
