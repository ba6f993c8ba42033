using System;
using System.Collections;
using System.Linq;
using System.Reflection;
using System.Threading;

namespace ColorBallXna.Tests
{
    /// <summary>
    /// Test helper: runs the real game as the start command does, with the virtual controllers,
    /// and answers the tests on its standard input, one line each, with a line starting "=":
    /// "pad 1 A" presses a controller button, "get unlockText.GetText()" reads a path of fields,
    /// properties and calls without arguments from the game, "has list item" and "texts list"
    /// look into a list, "balls" lists the balls in play and "ball i x y direction speedMod"
    /// places one.
    /// </summary>
    static class GameHost
    {
        static ColorBall game;
        static VirtualGamePads pads;

        static void Main()
        {
            using (game = new ColorBall())
            {
                pads = new VirtualGamePads(game);
                game.Components.Add(pads);
                Thread probe = new Thread(Probe) { IsBackground = true };
                probe.Start();
                game.Run();
            }
        }

        static void Probe()
        {
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                string reply;
                try { reply = Answer(line.Trim()); }
                catch (Exception e) { reply = "!" + e.GetType().Name + ": " + e.Message; }
                Console.WriteLine("=" + reply);
            }
            game.Exit();
        }

        static string Answer(string line)
        {
            string[] w = line.Split(' ');
            switch (w[0])
            {
                case "pad":
                    pads.Command(line.Substring(4));
                    return "";
                case "ready":
                    return pads.Ready.ToString();
                case "active":
                    return game.IsActive.ToString();
                case "exit":
                    game.Exit();
                    return "";
                case "get":
                    object o = Get(w[1]);
                    return o == null ? "null" : o.ToString();
                case "has":
                    return ((IList)Get(w[1])).Contains(Get(w[2])).ToString();
                case "texts":
                    return string.Join("|", ((IList)Get(w[1])).OfType<MmgGameApi.MmgBase.MmgFont>().Select(f => f.GetText()));
                case "balls":
                    return string.Join(";", Balls().Select(b => string.Join(",", b.ballImg.GetPosition().GetX(), b.ballImg.GetPosition().GetY(),
                        b.ballColor, b.ballType, b.ballSelected || b.ballFrozen, b.ballDirection)));
                case "ball":
                    Ball ball = Balls()[int.Parse(w[1])];
                    ball.ballSpeedMod = double.Parse(w[5]);
                    ball.ballDirection = double.Parse(w[4]);
                    ball.ballImg.GetPosition().SetY(int.Parse(w[3]));
                    ball.ballImg.GetPosition().SetX(int.Parse(w[2]));
                    return "";
            }
            throw new ArgumentException("unknown: " + line);
        }

        static Ball[] Balls()
        {
            while (true)
            {
                try { return ((IList)Get("activeBallsArray")).Cast<Ball>().ToArray(); }
                catch (InvalidOperationException) { }
                catch (ArgumentException) { }
            }
        }

        static object Get(string path)
        {
            object o = game;
            foreach (string part in path.Split('.'))
            {
                BindingFlags all = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
                if (part.EndsWith("()"))
                    o = o.GetType().GetMethod(part.Substring(0, part.Length - 2), all, Type.EmptyTypes).Invoke(o, null);
                else if (o.GetType().GetField(part, all) != null)
                    o = o.GetType().GetField(part, all).GetValue(o);
                else
                    o = o.GetType().GetProperty(part, all).GetValue(o);
            }
            return o;
        }
    }
}
