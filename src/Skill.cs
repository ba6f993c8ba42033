/*
 * Three skill values, s, sc and scs, numbered 0 to 2.
 */
namespace ColorBallXna
{
    public enum Skill
    {
        s,
        sc,
        scs
    }
}
