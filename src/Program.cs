/*
 * Entry point: creates the ColorBall game, runs it, then disposes it.
 */
namespace ColorBallXna
{
    static class Program
    {
        static void Main( string[] args ) {
            using ( ColorBall game = new ColorBall() ) {
                game.Run();
            }
        }
    }
}
