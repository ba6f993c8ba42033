/*
 * Game types as one flat enum with nineteen members.
 */
namespace ColorBallXna
{
    /// <summary>
    /// Various game types
    /// </summary>
    public enum GameType
    {
        /// <summary>
        /// No values are set, so onePlayer is 0 and each later member is one more, ending with
        /// controllerScreen at 18.
        /// </summary>
        onePlayer,
        twoPlayer,
        quickGame,
        help,
        mainMenu,
        areYouSureClearSaves,
        twoPlayer5,
        levelStart,
        levelEnd,
        twoPlayer10,
        areYouSureOnePlayerEG,
        areYouSureTwoPlayer5EG,
        areYouSureTwoPlayer10EG,
        onePlayerWin,
        twoPlayerWin,
        loading,
        splashScreen,
        startScreen,
        controllerScreen
    }
}
