namespace ColorBallXna
{
    /// <summary>
    /// Holds account for how the game will be controlled. Keyboard, Mouse, and Gamepad
    /// </summary>
    public enum GameControls
    {
        /// <summary>
        /// Members number from 0 in declaration order.
        /// </summary>
        mouse,
        keyboard,
        gamepad
    }
}
