/*
 * Goal modes, where none is -1 and easy starts at 0.
 */
namespace ColorBallXna
{
    public enum GoalMode
    {
        none = -1,
        easy,
        med,
        hard
    }
}
