// The start for this machine, which has no Xbox controller: creates the real ColorBall as
// Program.Main does, adds the two virtual controllers of VirtualGamePads, runs the game, and turns
// each line typed on standard input into a controller action: "1 A" presses and releases A on
// controller one, "2 A" on controller two, "1 DPadDown", "1 DPadUp+DPadRight", "1 LeftX 0.8",
// "1 A down" … "1 A up" (holds A down in between).
using System;
using System.Threading;

namespace ColorBallXna
{
    static class Start
    {
        static void Main(string[] args)
        {
            using (ColorBall game = new ColorBall())
            {
                VirtualGamePads pads = new VirtualGamePads(game);
                game.Components.Add(pads);
                Thread input = new Thread(() =>
                {
                    string line;
                    while ((line = Console.ReadLine()) != null)
                    {
                        if (line.Trim().Length == 0) continue;
                        try { pads.Command(line); }
                        catch (FormatException e) { Console.Error.WriteLine(e.Message); }
                    }
                });
                input.IsBackground = true;
                input.Start();
                game.Run();
            }
        }
    }
}
