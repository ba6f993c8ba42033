using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ColorBallXna.Tests
{
    /// <summary>
    /// Runs the real game in a process of its own (GameHost: the game as the start command runs
    /// it, with the two virtual controllers), with a save folder of its own, and reads its state
    /// through GameHost's probe; keys and clicks go to its window through xdotool. Needs an X
    /// display: the README's test command runs under xvfb-run.
    /// </summary>
    public sealed class GameRunner : IDisposable
    {
        public readonly string DataHome;
        private readonly Process host;
        private readonly System.Collections.Concurrent.BlockingCollection<string> replies = new System.Collections.Concurrent.BlockingCollection<string>();
        private string window;

        /// <summary>
        /// Starts the game; with save, its save file holds those three bytes first; with screen
        /// (such as "900x768x24"), on an X display of its own of that size.
        /// </summary>
        public GameRunner(string dataHome = null, byte[] save = null, string screen = null)
        {
            DataHome = dataHome ?? Directory.CreateTempSubdirectory("colorball").FullName;
            if (save != null)
            {
                Directory.CreateDirectory(Path.GetDirectoryName(SaveFile));
                File.WriteAllBytes(SaveFile, save);
            }
            ProcessStartInfo psi = new ProcessStartInfo(screen == null ? "dotnet" : "xvfb-run")
            {
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                WorkingDirectory = AppContext.BaseDirectory,
            };
            if (screen != null)
                foreach (string a in new[] { "-a", "-s", "-screen 0 " + screen, "dotnet" }) psi.ArgumentList.Add(a);
            psi.ArgumentList.Add(Path.Combine(AppContext.BaseDirectory, "GameHost.dll"));
            psi.Environment["XDG_DATA_HOME"] = DataHome;
            host = Process.Start(psi);
            host.OutputDataReceived += (s, e) => { if (e.Data != null && e.Data.StartsWith("=")) replies.Add(e.Data.Substring(1)); };
            host.BeginOutputReadLine();
        }

        public string SaveFile { get { return Path.Combine(DataHome, "com.elririx.ColorBall", "ColorBall.sav"); } }

        private string Ask(string line)
        {
            Assert.False(host.HasExited, "the game has ended");
            host.StandardInput.WriteLine(line);
            string reply;
            Assert.True(replies.TryTake(out reply, 10000), line + ": no answer");
            Assert.False(reply.StartsWith("!"), line + ": " + reply);
            return reply;
        }

        /// <summary>A path of fields, properties and calls without arguments, from the game.</summary>
        public string Get(string path) { return Ask("get " + path); }
        public int Int(string path) { return int.Parse(Get(path)); }
        public bool Bool(string path) { return bool.Parse(Get(path)); }
        public bool Has(string list, string item) { return bool.Parse(Ask("has " + list + " " + item)); }
        public string[] Texts(string list) { return Ask("texts " + list).Split('|'); }
        public GameType Type { get { return Enum.Parse<GameType>(Get("gameType")); } }
        public bool Active { get { return bool.Parse(Ask("active")); } }

        /// <summary>The balls in play: x, y, colour, type, held, direction.</summary>
        public List<string[]> Balls()
        {
            string r = Ask("balls");
            return r.Length == 0 ? new List<string[]>() : r.Split(';').Select(b => b.Split(',')).ToList();
        }

        public void PlaceBall(int i, int x, int y, double direction, double speedMod)
        {
            Ask(string.Join(" ", "ball", i, x, y, direction, speedMod));
        }

        /// <summary>
        /// Sends every free ball but those kept along the bottom of the board, where they roll to
        /// and fro, out of the cursors' way.
        /// </summary>
        public void ParkBallsBut(params int[] keep)
        {
            List<string[]> balls = Balls();
            int left = Int("GAME_LEFT"), top = Int("GAME_TOP");
            for (int i = 0; i < balls.Count; i++)
                if (balls[i][4] == "False" && !keep.Contains(i))
                    PlaceBall(i, left + 150 + 60 * (i % 12), top + 720, i % 2 * 180, 0);
        }

        public void WaitFor(Func<bool> condition, string what, int seconds = 20)
        {
            Stopwatch sw = Stopwatch.StartNew();
            while (!condition())
            {
                Assert.True(sw.Elapsed.TotalSeconds < seconds, "timed out waiting for " + what);
                Thread.Sleep(50);
            }
        }

        public void WaitForType(GameType type, int seconds = 20)
        {
            WaitFor(() => Type == type, type.ToString(), seconds);
        }

        /// <summary>A controller line as the start command takes it, such as "1 A".</summary>
        public void Press(string line, int wait = 400)
        {
            Ask("pad " + line);
            Thread.Sleep(wait);
        }

        /// <summary>From the start: splash, loading bar, start screen.</summary>
        public GameRunner ToStartScreen()
        {
            WaitFor(() => bool.Parse(Ask("ready")) && Type == GameType.startScreen && Bool("loadDone"), "start screen", 60);
            return this;
        }

        /// <summary>From the start: splash, loading bar, start screen, A on controller one, main menu.</summary>
        public GameRunner ToMainMenu()
        {
            ToStartScreen();
            Press("1 A");
            WaitForType(GameType.mainMenu);
            Focus();
            return this;
        }

        // ---- keyboard and mouse through the X server ----

        private static string Xdo(params object[] args)
        {
            ProcessStartInfo psi = new ProcessStartInfo("xdotool") { RedirectStandardOutput = true };
            foreach (object a in args) psi.ArgumentList.Add(a.ToString());
            using (Process p = Process.Start(psi))
            {
                string o = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                return o;
            }
        }

        public void Focus()
        {
            if (window == null)
                window = Xdo("search", "--sync", "--pid", host.Id).Trim().Split('\n').Last();
            Xdo("windowfocus", "--sync", window);
            WaitFor(() => Active, "window focus");
        }

        /// <summary>Hands the keyboard focus to the screen's root window.</summary>
        public void Unfocus()
        {
            Xdo("windowfocus", Xdo("search", "--maxdepth", 0, "").Trim());
        }

        public void Key(string key)
        {
            Xdo("keydown", key);
            Thread.Sleep(150);
            Xdo("keyup", key);
            Thread.Sleep(300);
        }

        /// <summary>
        /// Moves the pointer; the game sees a jump of the pointer only with the next relative move
        /// or button, so the jump ends one pixel short and a relative move finishes it.
        /// </summary>
        public void MouseTo(int x, int y) { Xdo("mousemove", "--window", window, x - 1, y, "mousemove_relative", 1, 0); }
        public void MouseDown() { Xdo("mousedown", 1); }
        public void MouseUp() { Xdo("mouseup", 1); }

        private void ClickAt(int x, int y)
        {
            MouseTo(x, y);
            Thread.Sleep(150);
            MouseDown();
            Thread.Sleep(150);
            MouseUp();
            Thread.Sleep(400);
        }

        /// <summary>Clicks at a point of the 1024x768 game area.</summary>
        public void Click(int x, int y) { ClickAt(Int("GAME_LEFT") + x, Int("GAME_TOP") + y); }

        /// <summary>Moves the mouse to a point of the game area.</summary>
        public void Point(int x, int y)
        {
            MouseTo(Int("GAME_LEFT") + x, Int("GAME_TOP") + y);
            Thread.Sleep(300);
        }

        /// <summary>Clicks the middle of a bitmap that the game holds in a field.</summary>
        public void Click(string bitmap)
        {
            ClickAt(Int(bitmap + ".GetPosition().GetX()") + Int(bitmap + ".GetWidth()") / 2,
                Int(bitmap + ".GetPosition().GetY()") + Int(bitmap + ".GetHeight()") / 2);
        }

        // ---- the menus, with the mouse (F1) ----

        public void ClickMainMenu(string item)
        {
            Key("F1");
            Click(500, new Dictionary<string, int> { { "quick", 280 }, { "one", 380 }, { "two", 480 }, { "help", 590 } }[item]);
        }

        public void ClickDetailsStart() { Click(300, 600); }

        /// <summary>Main menu, one player, level details, start: play begins.</summary>
        public GameRunner StartOnePlayerGame()
        {
            ClickMainMenu("one");
            WaitForType(GameType.levelStart);
            ClickDetailsStart();
            WaitFor(() => Type == GameType.onePlayer && Bool("gameStart"), "one-player play");
            return this;
        }

        /// <summary>
        /// Grabs a free ball that fits a goal (the left one or the right one), drags it towards
        /// that goal and lets go, as a player throws with the mouse; true when the goals made
        /// went up.
        /// </summary>
        public bool ThrowIntoGoal()
        {
            int left = Int("GAME_LEFT"), top = Int("GAME_TOP"), goal = Int("GOAL_WIDTH"), right = left + Int("WIDTH") - goal;
            int before = Int("topGoalsMade");
            string[][] goals = { new[] { Get("goalTopType"), Get("goalTopColor"), Get("topGoalMode") },
                new[] { Get("goalBottomType"), Get("goalBottomColor"), Get("bottomGoalMode") } };
            foreach (string[] ball in Balls().Where(b => b[4] == "False" && int.Parse(b[1]) > top + 120 && int.Parse(b[1]) < top + 700))
            {
                int x = int.Parse(ball[0]), y = int.Parse(ball[1]);
                for (int side = 0; side < 2; side++)
                {
                    bool fits = (ball[3] == goals[side][0] && ball[2] == goals[side][1])
                        || (ball[3] == "special" && goals[side][1] != "empty" && goals[side][1] != "none");
                    int to = side == 0 ? left + 100 : right - 100;
                    if (!fits || goals[side][2] == "none" || Math.Abs(x - to) < 200) continue;
                    MouseTo(x, y);
                    Thread.Sleep(60);
                    MouseDown();
                    Thread.Sleep(60);
                    // Level with the middle of the goal, where even a hard goal scores, then
                    // straight at it: the throw takes the way the pointer went since the game last
                    // sampled it.
                    MouseTo(x, top + 400);
                    Thread.Sleep(250);
                    for (int step = 1; step <= 6; step++)
                    {
                        MouseTo(x + (to - x) * step / 6, top + 400);
                        Thread.Sleep(30);
                    }
                    MouseUp();
                    Thread.Sleep(300);
                    return Int("topGoalsMade") > before;
                }
            }
            Thread.Sleep(300);
            return false;
        }

        public void Dispose()
        {
            if (!host.HasExited)
            {
                host.StandardInput.Close();
                if (!host.WaitForExit(20000)) host.Kill(true);
            }
        }
    }
}
