// Stand-in for the Xbox controllers, which this machine doesn't have: a GameComponent that
// attaches two SDL virtual game controllers in the game's own process (one per frame, so each gets
// its own index: the first is PlayerIndex.One, the second PlayerIndex.Two) and presses, releases
// and moves their buttons and sticks. SDL maps them itself to the standard controller layout.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.InteropServices;
using Microsoft.Xna.Framework;

namespace ColorBallXna
{
    public class VirtualGamePads : GameComponent
    {
        private const string SDL = "libSDL2-2.0.so.0";
        [DllImport(SDL)] private static extern int SDL_JoystickAttachVirtual(int type, int naxes, int nbuttons, int nhats);
        [DllImport(SDL)] private static extern IntPtr SDL_JoystickOpen(int deviceIndex);
        [DllImport(SDL)] private static extern int SDL_JoystickSetVirtualButton(IntPtr joystick, int button, byte value);
        [DllImport(SDL)] private static extern int SDL_JoystickSetVirtualAxis(IntPtr joystick, int axis, short value);
        [DllImport(SDL)] private static extern void SDL_JoystickUpdate();


        // SDL's numbering of the virtual controller's buttons and axes.
        private static readonly List<string> Buttons = new List<string> { "A", "B", "X", "Y", "Back", "BigButton", "Start",
            "LeftStick", "RightStick", "LeftShoulder", "RightShoulder", "DPadUp", "DPadDown", "DPadLeft", "DPadRight" };
        private static readonly List<string> Axes = new List<string> { "LeftX", "LeftY", "RightX", "RightY", "LeftTrigger", "RightTrigger" };

        private readonly IntPtr[] pads = new IntPtr[2];
        private int attached;
        private readonly ConcurrentQueue<Tuple<int, string[], float?, byte?>> commands = new ConcurrentQueue<Tuple<int, string[], float?, byte?>>();
        private readonly List<int[]> held = new List<int[]>();

        public VirtualGamePads(Game game) : base(game) { }

        /// <summary>True once both controllers are attached.</summary>
        public bool Ready { get { return attached == pads.Length; } }

        /// <summary>
        /// Queues a line such as "1 A" (press and release A on controller one), "2 DPadUp+DPadRight"
        /// (several buttons at once), "1 A down" and later "1 A up" (hold A down until then) or
        /// "1 LeftX 0.5" (move a stick or trigger, -1 to 1, up positive, until moved again). Throws
        /// on a line it can't read.
        /// </summary>
        public void Command(string line)
        {
            commands.Enqueue(Parse(line));
        }

        private static Tuple<int, string[], float?, byte?> Parse(string line)
        {
            string[] parts = line.Trim().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            int pad;
            if (parts.Length < 2 || parts.Length > 3 || !int.TryParse(parts[0], out pad) || pad < 1 || pad > 2)
                throw new FormatException("expected: <1|2> <Button[+Button…]> [down|up] or <1|2> <Axis> <value>: " + line);
            string[] names = parts[1].Split('+');
            byte? hold = parts.Length < 3 ? null : parts[2] == "down" ? (byte?)1 : parts[2] == "up" ? (byte?)0 : null;
            bool axis = parts.Length == 3 && !hold.HasValue;
            float value = 0;
            if (axis ? !Axes.Contains(names[0]) || names.Length > 1
                    || !float.TryParse(parts[2], NumberStyles.Float, CultureInfo.InvariantCulture, out value)
                : !Array.TrueForAll(names, Buttons.Contains))
                throw new FormatException("unknown control: " + line);
            return Tuple.Create(pad - 1, names, axis ? (float?)value : null, hold);
        }

        public override void Update(GameTime gameTime)
        {
            if (!Ready)
            {
                int index = SDL_JoystickAttachVirtual(1, Axes.Count, Buttons.Count, 0);
                pads[attached++] = SDL_JoystickOpen(index);
                return;
            }
            // A press stays down for one frame of the game: SDL takes each change at once, so the
            // game reads the button down in its next update and up in the one after (the stand-in
            // sign-in and save device answer at once, so a longer press on the start screen would
            // still be down on the main menu and click there). The next line waits for the frame
            // after a release, so two presses never run together. A "down" line holds its buttons
            // until an "up" line lets them go, as a throw needs.
            Tuple<int, string[], float?, byte?> c;
            if (held.Count > 0)
            {
                foreach (int[] h in held)
                    SDL_JoystickSetVirtualButton(pads[h[0]], h[1], 0);
                held.Clear();
            }
            else if (commands.TryDequeue(out c))
            {
                if (c.Item4.HasValue)
                {
                    foreach (string name in c.Item2)
                        SDL_JoystickSetVirtualButton(pads[c.Item1], Buttons.IndexOf(name), c.Item4.Value);
                }
                else if (c.Item3.HasValue)
                {
                    int axis = Axes.IndexOf(c.Item2[0]);
                    float v = axis == 1 || axis == 3 ? -c.Item3.Value : c.Item3.Value;
                    SDL_JoystickSetVirtualAxis(pads[c.Item1], axis, (short)Math.Round(MathHelper.Clamp(v, -1, 1) * short.MaxValue));
                }
                else
                {
                    foreach (string name in c.Item2)
                    {
                        SDL_JoystickSetVirtualButton(pads[c.Item1], Buttons.IndexOf(name), 1);
                        held.Add(new[] { c.Item1, Buttons.IndexOf(name) });
                    }
                }
            }
            SDL_JoystickUpdate();
        }
    }
}
