/*
 * Enumerations for ball colors, ball types and the two rotation directions.
 */
namespace ColorBallXna
{
    /// <summary>
    /// Represents each of the colors of ball
    /// </summary>
    public enum BallColor
    {
        /// <summary>
        /// none is -1, so red takes 0 and later members count up to skull at 10.
        /// </summary>
        none = -1,
        red,
        blue,
        yellow,
        orange,
        green,
        purple,
        empty,
        star1,
        star2,
        star3,
        skull
    }

    public enum BallType
    {
        primary,
        secondary,
        both,
        special
    }

    public enum BallRotation
    {
        /// <summary>
        /// cw and ccw carry opposite signs, 1 and -1.
        /// </summary>
        cw = 1,
        ccw = -1
    }

}
