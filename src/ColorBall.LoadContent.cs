/*
 * Builds the game's drawing tools, events, fonts, images and three screens (loading, splash and
 * start), firing resourceLoaded once after each asset or font is loaded. It then switches gameType
 * to the splash state and shows the splash screen. The splash screen plays a sound and starts a
 * worker thread that sleeps for SPLASH_SCREEN_TIME, then fires splashScreenComplete.
 * ShowLoadingScreen and ShowStartScreen each clear root, set the current screen, reset killLoad
 * and loadDone, and add the menu background under the centered screen. ShowLoadingScreen also
 * starts LoadResources on its own thread. LoadContent must run before any Show method, because
 * they use the screens and sounds it creates.
 */
#region Using Statements
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Storage;
using MmgGameApi.MmgBase;          //'Necessary
using System.Threading;
#endregion

namespace ColorBallXna
{
    /// <summary>
    /// This is the main type for your game
    /// </summary>
    public partial class ColorBall : Game
    {
        /// <summary>
        /// The main function to load all graphics, sounds, etc.
        /// </summary>
        protected override void LoadContent()
        {
            // The loading state and a zero counter are set before any resourceLoaded event is
            // fired further down in this method.
            gameType = GameType.loading;
            resourcesLoadedCount = 0;

            spriteBatch = new SpriteBatch(GraphicsDevice);
            // The pen wraps the sprite batch, so the sprite batch has to be created first.
            pen = new MmgPen(spriteBatch);

            // Runs before any of the WIN_WIDTH and WIN_HEIGHT based choices below.
            ResetScreenDimensions();

            root = new MmgContainer();

            // Every event is built with eventHandler and this. The loaded and load-complete events
            // share RESOURCE_LOADED_EVENT_CAT_ID and differ only in their id.
            resourceLoaded = new MmgEvent(eventHandler, "Resource Loaded", RESOURCE_LOADED_EVENT_ID, RESOURCE_LOADED_EVENT_CAT_ID, eventHandler, this);
            resourceLoadComplete = new MmgEvent(eventHandler, "Resource Load Complete", RESOURCE_LOAD_COMPLETE_EVENT_ID, RESOURCE_LOADED_EVENT_CAT_ID, eventHandler, this);
            storageLoadComplete = new MmgEvent(eventHandler, "Storage Load Complete", STORAGE_LOAD_DONE_EVENT_ID, STORAGE_LOAD_DONE_CAT_ID, eventHandler, this);
            storageSaveComplete = new MmgEvent(eventHandler, "Storage Save Complete", STORAGE_SAVE_DONE_EVENT_ID, STORAGE_SAVE_DONE_CAT_ID, eventHandler, this);
            splashScreenComplete = new MmgEvent(eventHandler, "Splash Screen Complete", SPLASH_SCREEN_DONE_EVENT_ID, SPLASH_SCREEN_DONE_CAT_ID, eventHandler, this);
            startScreenComplete = new MmgEvent(eventHandler, "Start Screen Complete", START_SCREEN_DONE_EVENT_ID, START_SCREEN_DONE_CAT_ID, eventHandler, this);
            
            // Reused for both font passes: bold is assigned to arialBold, then regular to
            // arialRegular.
            SpriteFont f = null;

            MmgDebug.wr("Found width: " + WIDTH);
            MediaPlayer.Volume = MmgSound.volume;

            // Width brackets are [0,800], (800,1280], (1280,1366], (1366,1680], and everything
            // else. For example, WIN_WIDTH 1366 takes the third branch, giving Arial13Bold and
            // fontHeight 10. A negative width fails every test and falls to the else branch.
            if (WIN_WIDTH >= 0 && WIN_WIDTH <= 800)
            {
                MmgDebug.wr("xbox font bold 1");
                //Xbox 360 SD resolution
                f = Content.Load<SpriteFont>("Fonts\\Arial10Bold");
                // fontHeight does not rise with font size. The brackets give 7, 10, 10, 9 and 8 in
                // turn.
                fontHeight = 7;
            }
            else if (WIN_WIDTH > 800 && WIN_WIDTH <= 1280)
            {
                MmgDebug.wr("xbox font bold 2");
                //Windows
                f = Content.Load<SpriteFont>("Fonts\\Arial12Bold");
                fontHeight = 10;
            }
            else if (WIN_WIDTH > 1280 && WIN_WIDTH <= 1366)
            {
                MmgDebug.wr("xbox font bold 2");
                //Windows
                f = Content.Load<SpriteFont>("Fonts\\Arial13Bold");
                fontHeight = 10;
            }
            else if (WIN_WIDTH > 1366 && WIN_WIDTH <= 1680)
            {
                MmgDebug.wr("xbox font regular 2");
                //Xbox 360 HD resolution
                f = Content.Load<SpriteFont>("Fonts\\Arial14Regular");
                fontHeight = 9;
            }
            else
            {
                MmgDebug.wr("xbox font bold 3");
                f = Content.Load<SpriteFont>("Fonts\\Arial17Bold");
                fontHeight = 8;
            }

            this.arialBold = f;
            resourceLoaded.Fire();

            // Same brackets as the bold pass. fontHeight is set again to the same per-bracket
            // value, so its final value comes from this block.
            if (WIN_WIDTH >= 0 && WIN_WIDTH <= 800)
            {
                MmgDebug.wr("xbox font regular 1");
                //Xbox 360 SD resolution
                f = Content.Load<SpriteFont>("Fonts\\Arial10Regular");
                fontHeight = 7;
            }
            else if (WIN_WIDTH > 800 && WIN_WIDTH <= 1280)
            {
                MmgDebug.wr("xbox font regular 2");
                //Windows
                f = Content.Load<SpriteFont>("Fonts\\Arial12Regular");
                fontHeight = 10;
            }
            else if (WIN_WIDTH > 1280 && WIN_WIDTH <= 1366)
            {
                MmgDebug.wr("xbox font regular 2");
                //Windows
                f = Content.Load<SpriteFont>("Fonts\\Arial13Regular");
                fontHeight = 10;
            }
            else if (WIN_WIDTH > 1366 && WIN_WIDTH <= 1680)
            {
                MmgDebug.wr("xbox font regular 2");
                //Xbox 360 HD resolution
                f = Content.Load<SpriteFont>("Fonts\\Arial14Regular");
                fontHeight = 9;
            }
            else
            {
                MmgDebug.wr("xbox font regular 3");
                f = Content.Load<SpriteFont>("Fonts\\Arial17Regular");
                fontHeight = 8;
            }

            this.arialRegular = f;
            resourceLoaded.Fire();

            //Load the loading screen background first.
            Texture2D t = Content.Load<Texture2D>("Images\\GameScreens\\Loading");
            // Built between HalfScaleOn and HalfScaleOff, so GetGlobalScale is read while that
            // mode is on. The menu background below is the only image here built outside such a
            // pair.
            HalfScaleOn();
            loading = new MmgBmp(t, MmgVector2.GetOriginVec(), MmgVector2.GetOriginVec(), GetGlobalScale(), 0f, SpriteEffects.None);
            HalfScaleOff();
            resourceLoaded.Fire();

            t = Content.Load<Texture2D>("Images\\Boards\\Board_Grid_Menu");
            bgroundMenu = new MmgBmp(t, MmgVector2.GetOriginVec(), MmgVector2.GetOriginVec(), GetGlobalScale(), 0f, SpriteEffects.None);
            resourceLoaded.Fire();
            
            t = Content.Load<Texture2D>("Images\\LoadingBars\\Loading_Bar_Filling_Green");
            HalfScaleOn();
            loadingBarGreenFill = new MmgBmp(t, MmgVector2.GetOriginVec(), MmgVector2.GetOriginVec(), GetGlobalScale(), 0f, SpriteEffects.None);
            HalfScaleOff();
            resourceLoaded.Fire();

            t = Content.Load<Texture2D>("Images\\LoadingBars\\Loading_Bar_Green");
            HalfScaleOn();
            loadingBarGreen = new MmgBmp(t, MmgVector2.GetOriginVec(), MmgVector2.GetOriginVec(), GetGlobalScale(), 0f, SpriteEffects.None);
            HalfScaleOff();
            resourceLoaded.Fire();

            // Positions are computed inside the half-scale pair, like the bitmaps they move.
            HalfScaleOn();
            MmgHelper.CenterHorAndVert(loading);
            MmgHelper.CenterHorAndVert(loadingBarGreen);
            // Moves the centered bar down by half the loading image's height plus a quarter of the
            // bar's own height. For example, a loading height of 200 and a bar height of 40 move
            // it 100 + 10 = 110 down.
            loadingBarGreen.GetPosition().SetY(loadingBarGreen.GetPosition().GetY() + loading.GetHeight() / 2 + loadingBarGreen.GetHeight() / 4);
            // The fill is placed from the bar's final position, so this must follow the bar's move
            // above.
            loadingBarGreenFill.GetPosition().SetY(loadingBarGreen.GetPosition().GetY() + FILL_OFFSET_Y);
            loadingBarGreenFill.GetPosition().SetX(loadingBarGreen.GetPosition().GetX() + FILL_OFFSET_X);
            // A zero X scale means the fill starts with no visible width until its X scaling is
            // raised.
            loadingBarGreenFill.GetScaling().SetX(0);
            HalfScaleOff();

            // Each screen here has no header, footer or cursors, sits at the origin, and has its
            // objects centered.
            loadingScreen = new MmgGameScreen();
            loadingScreen.SetBackground(loading);
            loadingScreen.SetFooter(null);
            loadingScreen.SetHeader(null);
            loadingScreen.SetLeftCursor(null);
            loadingScreen.SetRightCursor(null);
            loadingScreen.SetPosition(MmgVector2.GetOriginVec());
            loadingScreen.CenterObjects();
            // The fill is added before the bar frame, so it comes earlier in the screen's object
            // list.
            loadingScreen.AddObj(loadingBarGreenFill);
            loadingScreen.AddObj(loadingBarGreen);

            // Loaded here so ShowSplashScreen, called at the end of this method, can play it.
            SoundEffect s = Content.Load<SoundEffect>("Sounds\\mmg2");
            splashSound = new MmgSound(s);
            resourceLoaded.Fire();
            
            t = Content.Load<Texture2D>("Images\\Icons\\SplashMMG");
            HalfScaleOn();
            mmgLogo = new MmgBmp(t, MmgVector2.GetOriginVec(), MmgVector2.GetOriginVec(), GetGlobalScale(), 0f, SpriteEffects.None);
            HalfScaleOff();
            resourceLoaded.Fire();

            splashScreen = new MmgGameScreen();
            splashScreen.SetBackground(mmgLogo);
            splashScreen.SetFooter(null);
            splashScreen.SetHeader(null);
            splashScreen.SetLeftCursor(null);
            splashScreen.SetRightCursor(null);
            splashScreen.SetPosition(MmgVector2.GetOriginVec());
            splashScreen.CenterObjects();            
            
            t = Content.Load<Texture2D>("Images\\Icons\\ColorBallText");
            HalfScaleOn();
            startScreenHeader = new MmgBmp(t, MmgVector2.GetOriginVec(), MmgVector2.GetOriginVec(), GetGlobalScale(), 0f, SpriteEffects.None);
            HalfScaleOff();
            resourceLoaded.Fire();

            t = Content.Load<Texture2D>("Images\\Icons\\PressAtoStart");
            HalfScaleOn();
            startScreenTxt = new MmgBmp(t, MmgVector2.GetOriginVec(), MmgVector2.GetOriginVec(), GetGlobalScale(), 0f, SpriteEffects.None);
            // Puts the origin at the center of the unscaled image, so a 300x80 image gets origin
            // (150,40).
            startScreenTxt.SetOrigin(new MmgVector2(startScreenTxt.GetUnscaledWidth() / 2, startScreenTxt.GetUnscaledHeight() / 2));
            HalfScaleOff();
            resourceLoaded.Fire();

            
            // Uses the text's scaling as set above under half-scale mode as the base for the
            // pulse.
            startOsc = new MmgPulse(1, 1000, .1, startScreenTxt.GetScaling().CloneDouble());
            
            startScreen = new MmgGameScreen();
            startScreen.SetFooter(null);
            startScreen.SetHeader(null);
            startScreen.SetLeftCursor(null);
            startScreen.SetRightCursor(null);
            startScreen.SetPosition(MmgVector2.GetOriginVec());
            startScreen.CenterObjects();

            // StartScreenUpdate runs as this screen's update handler.
            startScreen.SetMmgUpdateHandler(StartScreenUpdate);

            // WIN_WIDTH / 2 is an integer division, so any remainder is dropped.
            startScreenTxt.SetPosition(new MmgVector2(WIN_WIDTH / 2, WIN_HEIGHT / 2));
            // The header is placed 30 scaled units below GAME_TOP, then centered horizontally
            // only, so its Y is kept.
            startScreenHeader.GetPosition().SetY(GAME_TOP + ScaleValue(30));
            MmgHelper.CenterHor(startScreenHeader);

            startScreen.AddObj(startScreenHeader);
            startScreen.AddObj(startScreenTxt);

            // Set only after every asset and screen above exists, just before the splash screen is
            // shown.
            gameType = GameType.splashScreen;

            ShowSplashScreen();
        }

        /// <summary>
        /// A function to show the loading screen.
        /// </summary>
        private void ShowLoadingScreen()
        {
            // Clearing root first leaves only this screen's objects to draw.
            root.Clear();

            SetCurrentGameScreen(loadingScreen);
            // Both flags are reset each time a screen is shown.
            killLoad = false;
            loadDone = false;
            // The menu background is added before the screen, so it comes first in root.
            root.Add(bgroundMenu);
            MmgHelper.CenterHorAndVert(bgroundMenu);
            root.Add(loadingScreen);
            MmgHelper.CenterHorAndVert(loadingScreen);
           
            // LoadResources runs on a separate thread, so this method returns at once and the game
            // loop keeps running.
            ThreadStart ts = new ThreadStart(LoadResources);
            Thread t = new Thread(ts);
            t.Start();
        }


        /// <summary>
        /// A function to show the start screen.
        /// </summary>
        private void ShowStartScreen()
        {
            // Same setup as the loading screen, but no loader thread is started.
            root.Clear();
            SetCurrentGameScreen(startScreen);
            killLoad = false;
            loadDone = false;
            root.Add(bgroundMenu);
            MmgHelper.CenterHorAndVert(bgroundMenu);
            root.Add(startScreen);
            MmgHelper.CenterHorAndVert(startScreen);
        }

        /// <summary>
        /// A function to show the splash screen.
        /// </summary>
        private void ShowSplashScreen()
        {
            // The splash screen is added without the menu background.
            root.Clear();
            SetCurrentGameScreen(splashScreen);
            killLoad = false;
            loadDone = false;
            // The sound starts before the screen is added to root.
            splashSound.Play();
            root.Add(splashScreen);
            MmgHelper.CenterHorAndVert(splashScreen);
            // The wait runs on a worker thread, so the game loop is not blocked while the splash
            // shows.
            ThreadStart ts = new ThreadStart(HideSplashScreen);
            Thread t = new Thread(ts);
            t.Start();
        }

        /// <summary>
        /// A function to sleep the thread for the splashscreen and then fire the splashScreenComplete MmgEvent.
        /// </summary>
        private void HideSplashScreen()
        {
            // Thread.Sleep takes milliseconds and blocks only this worker thread. The event is
            // then fired from this thread, not the game thread.
            Thread.Sleep(SPLASH_SCREEN_TIME);
            splashScreenComplete.Fire();
        }
    }
}
