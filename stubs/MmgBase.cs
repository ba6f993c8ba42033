// Stand-in for the missing MmgGameApi library (namespace MmgGameApi.MmgBase), the small 2D layer
// that the game draws through. Written from the game's own calls, with only the members it uses:
// values (MmgVector2, MmgColor), drawables (MmgBmp, MmgFont, MmgContainer, MmgGameScreen) drawn
// with the game's SpriteBatch through MmgPen, events, placement helpers, a pulse, sound and debug
// output.
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;

namespace MmgGameApi.MmgBase
{
    public class MmgVector2
    {
        private double x;
        private double y;

        public MmgVector2(double x, double y)
        {
            this.x = x;
            this.y = y;
        }

        public static MmgVector2 GetOriginVec() { return new MmgVector2(0, 0); }
        public static MmgVector2 GetUnitVec() { return new MmgVector2(1, 1); }

        public int GetX() { return (int)x; }
        public int GetY() { return (int)y; }
        public float GetXFloat() { return (float)x; }
        public float GetYFloat() { return (float)y; }
        public double GetXDouble() { return x; }
        public double GetYDouble() { return y; }
        public void SetX(double v) { x = v; }
        public void SetY(double v) { y = v; }

        public MmgVector2 Clone() { return new MmgVector2(x, y); }
        public MmgVector2 CloneDouble() { return new MmgVector2(x, y); }
        public Vector2 GetVector2() { return new Vector2((float)x, (float)y); }
    }

    public class MmgColor
    {
        private Color c;

        public MmgColor(Color c) { this.c = c; }
        public static MmgColor GetWhite() { return new MmgColor(Color.White); }
        public Color GetColor() { return c; }
    }

    /// <summary>
    /// The screen the layout is placed against: the window size and the game area's offsets.
    /// </summary>
    public static class MmgScreenData
    {
        private static int width, height, left, top;

        public static void SetWidth(int v) { width = v; }
        public static void SetHeight(int v) { height = v; }
        public static void SetLeft(int v) { left = v; }
        public static void SetTop(int v) { top = v; }
        public static int GetWidth() { return width; }
        public static int GetHeight() { return height; }
        public static int GetLeft() { return left; }
        public static int GetTop() { return top; }
    }

    /// <summary>
    /// Anything that can be placed and drawn.
    /// </summary>
    public abstract class MmgObj
    {
        protected MmgVector2 position = MmgVector2.GetOriginVec();
        protected bool visible = true;

        public MmgVector2 GetPosition() { return position; }
        public void SetPosition(MmgVector2 p) { position = p; }
        public void SetIsVisible(bool v) { visible = v; }
        public abstract int GetWidth();
        public abstract int GetHeight();
        public abstract void MmgDraw(MmgPen p);
    }

    public class MmgBmp : MmgObj
    {
        private Texture2D texture;
        private MmgVector2 origin;
        private MmgVector2 scaling;
        private float rotation;
        private SpriteEffects effects;

        public MmgBmp(Texture2D t, MmgVector2 position, MmgVector2 origin, MmgVector2 scaling, float rotation, SpriteEffects effects)
        {
            texture = t;
            this.position = position;
            this.origin = origin;
            this.scaling = scaling;
            this.rotation = rotation;
            this.effects = effects;
        }

        public MmgObj Clone()
        {
            MmgBmp b = new MmgBmp(texture, position.Clone(), origin.Clone(), scaling.Clone(), rotation, effects);
            b.visible = visible;
            return b;
        }

        public Texture2D GetTexture2D() { return texture; }
        public void SetTexture2D(Texture2D t) { texture = t; }
        public MmgVector2 GetOrigin() { return origin; }
        public void SetOrigin(MmgVector2 o) { origin = o; }
        public MmgVector2 GetScaling() { return scaling; }
        public void SetScaling(MmgVector2 s) { scaling = s; }
        public float GetRotation() { return rotation; }
        public void SetRotation(float r) { rotation = r; }
        public int GetUnscaledWidth() { return texture.Width; }
        public int GetUnscaledHeight() { return texture.Height; }
        public double GetScaledWidth() { return texture.Width * scaling.GetXDouble(); }
        public double GetScaledHeight() { return texture.Height * scaling.GetYDouble(); }
        public override int GetWidth() { return (int)GetScaledWidth(); }
        public override int GetHeight() { return (int)GetScaledHeight(); }

        public override void MmgDraw(MmgPen p)
        {
            if (visible)
            {
                p.GetSpriteBatch().Draw(texture, position.GetVector2(), null, Color.White, rotation,
                    origin.GetVector2(), scaling.GetVector2(), effects, 0f);
            }
        }
    }

    public class MmgFont : MmgObj
    {
        private SpriteFont font;
        private string text;
        private MmgColor color;

        public MmgFont(SpriteFont font, string text, MmgVector2 position, MmgColor color)
        {
            this.font = font;
            this.text = text;
            this.position = position;
            this.color = color;
        }

        public void SetText(string t) { text = t; }
        public string GetText() { return text; }
        public override int GetWidth() { return (int)font.MeasureString(text).X; }
        public override int GetHeight() { return (int)font.MeasureString(text).Y; }

        public override void MmgDraw(MmgPen p)
        {
            if (visible)
            {
                p.GetSpriteBatch().DrawString(font, text, position.GetVector2(), color.GetColor());
            }
        }
    }

    /// <summary>
    /// An ordered list of drawables, drawn first to last. Screens change from the game's loader
    /// and timer threads while the game loop draws, so the list is locked and drawn from a copy.
    /// </summary>
    public class MmgContainer : MmgObj
    {
        private readonly List<MmgObj> container = new List<MmgObj>();

        public List<MmgObj> GetContainer() { return container; }
        public void Add(MmgObj o) { lock (container) { container.Add(o); } }
        public void Remove(MmgObj o) { lock (container) { container.Remove(o); } }
        public void Clear() { lock (container) { container.Clear(); } }
        public override int GetWidth() { return MmgScreenData.GetWidth(); }
        public override int GetHeight() { return MmgScreenData.GetHeight(); }

        public override void MmgDraw(MmgPen p)
        {
            MmgObj[] copy;
            lock (container) { copy = container.ToArray(); }
            if (visible)
            {
                foreach (MmgObj o in copy)
                {
                    if (o != null) o.MmgDraw(p);
                }
            }
        }
    }

    public delegate void MmgUpdateHandler(object data);

    /// <summary>
    /// One screen the size of the window: background, header, footer, foreground, objects,
    /// message and the two cursors, drawn in that order; Update hands the frame to the handler
    /// that SetMmgUpdateHandler installed.
    /// </summary>
    public class MmgGameScreen : MmgObj
    {
        private MmgObj background, header, footer, message, leftCursor, rightCursor;
        private MmgContainer foreground;
        private readonly MmgContainer objects = new MmgContainer();
        private MmgUpdateHandler updateHandler;

        public void SetBackground(MmgObj o) { background = o; }
        public void SetHeader(MmgObj o) { header = o; }
        public void SetFooter(MmgObj o) { footer = o; }
        public void SetMessage(MmgObj o) { message = o; }
        public void SetLeftCursor(MmgObj o) { leftCursor = o; }
        public void SetRightCursor(MmgObj o) { rightCursor = o; }
        public void SetForeground(MmgContainer c) { foreground = c; }
        public MmgContainer GetObjects() { return objects; }
        public void AddObj(MmgObj o) { objects.Add(o); }
        public void RemoveObj(MmgObj o) { objects.Remove(o); }
        public void ClearObjs() { objects.Clear(); }
        public void SetMmgUpdateHandler(MmgUpdateHandler h) { updateHandler = h; }
        public override int GetWidth() { return MmgScreenData.GetWidth(); }
        public override int GetHeight() { return MmgScreenData.GetHeight(); }

        public void CenterObjects()
        {
            if (background != null) MmgHelper.CenterHorAndVert(background);
            if (header != null) MmgHelper.CenterHorAndTop(header);
            if (footer != null) MmgHelper.CenterHorAndBot(footer);
            if (message != null) MmgHelper.CenterHorAndVert(message);
        }

        public void Update(GameTime gameTime)
        {
            if (updateHandler != null) updateHandler(gameTime);
        }

        public override void MmgDraw(MmgPen p)
        {
            if (!visible) return;
            foreach (MmgObj o in new MmgObj[] { background, header, footer, foreground, objects, message, leftCursor, rightCursor })
            {
                if (o != null) o.MmgDraw(p);
            }
        }
    }

    public class MmgPen
    {
        private SpriteBatch spriteBatch;

        public MmgPen(SpriteBatch sb) { spriteBatch = sb; }
        public SpriteBatch GetSpriteBatch() { return spriteBatch; }
    }

    /// <summary>
    /// Places an object against the game area that MmgScreenData describes.
    /// </summary>
    public static class MmgHelper
    {
        private static int Left() { return MmgScreenData.GetLeft(); }
        private static int Top() { return MmgScreenData.GetTop(); }
        private static int Right(MmgObj o) { return MmgScreenData.GetWidth() - MmgScreenData.GetLeft() - o.GetWidth(); }
        private static int Bot(MmgObj o) { return MmgScreenData.GetHeight() - MmgScreenData.GetTop() - o.GetHeight(); }
        private static int MidX(MmgObj o) { return (MmgScreenData.GetWidth() - o.GetWidth()) / 2; }
        private static int MidY(MmgObj o) { return (MmgScreenData.GetHeight() - o.GetHeight()) / 2; }

        public static void CenterHor(MmgObj o) { o.GetPosition().SetX(MidX(o)); }
        public static void CenterHorAndVert(MmgObj o) { o.SetPosition(new MmgVector2(MidX(o), MidY(o))); }
        public static void CenterHorAndTop(MmgObj o) { o.SetPosition(new MmgVector2(MidX(o), Top())); }
        public static void CenterHorAndBot(MmgObj o) { o.SetPosition(new MmgVector2(MidX(o), Bot(o))); }
        public static void LeftHorAndTop(MmgObj o) { o.SetPosition(new MmgVector2(Left(), Top())); }
        public static void LeftHorAndBot(MmgObj o) { o.SetPosition(new MmgVector2(Left(), Bot(o))); }
        public static void RightHorAndTop(MmgObj o) { o.SetPosition(new MmgVector2(Right(o), Top())); }
        public static void RightHorAndBot(MmgObj o) { o.SetPosition(new MmgVector2(Right(o), Bot(o))); }
    }

    /// <summary>
    /// Moves a scale up and down around its base: one full swing of the given size every period
    /// milliseconds, starting upward when direction is positive.
    /// </summary>
    public class MmgPulse
    {
        private int direction;
        private long periodMs;
        private double change;
        private MmgVector2 baseScale;
        private readonly long start = DateTime.Now.Ticks;

        public MmgPulse(int direction, long periodMs, double change, MmgVector2 baseScale)
        {
            this.direction = direction;
            this.periodMs = periodMs;
            this.change = change;
            this.baseScale = baseScale;
        }

        public void Update(MmgVector2 scaling)
        {
            double ms = (DateTime.Now.Ticks - start) / 10000.0;
            double f = 1.0 + direction * change * Math.Sin(2 * Math.PI * (ms % periodMs) / periodMs);
            scaling.SetX(baseScale.GetXDouble() * f);
            scaling.SetY(baseScale.GetYDouble() * f);
        }
    }

    public class MmgEvent
    {
        public delegate void MmgEventHandler(MmgEvent e);

        private MmgEventHandler handler;
        private int eventId;
        private int eventType;

        public MmgEvent(MmgEventHandler parent, string message, int eventId, int eventType, MmgEventHandler handler, object extra)
        {
            this.handler = handler;
            this.eventId = eventId;
            this.eventType = eventType;
        }

        public int GetEventId() { return eventId; }

        public void Fire()
        {
            if (handler != null) handler(this);
        }
    }

    public class MmgSound
    {
        public static float volume = 1.0f;
        private SoundEffect sound;

        public MmgSound(SoundEffect s) { sound = s; }
        public void Play() { sound.Play(volume, 0f, 0f); }
    }

    public static class MmgDebug
    {
        public static void wr(string s) { Console.WriteLine(s); }
    }
}
