/*
 * Part of the ColorBall game class that sizes the game to the display, keeps the pause, sound and
 * music flags, and runs the per-frame input handlers for the main menu, help, game details and
 * game over screens. ResetScreenDimensions sets the back buffer to the display mode, derives one
 * scale from the title-safe area, and pushes the scaled sizes and offsets into shared fields and
 * MmgScreenData. Every menu handler tests the cursor against rectangles given in unscaled design
 * units, passed through ScaleValue and offset by GAME_LEFT and GAME_TOP. A click fires an event,
 * and the hover test then sets the cursor to a green or red ball. The help, details and game over
 * handlers bracket this work with HalfScaleOn/HalfOffsetOn and HalfScaleOff/HalfOffsetOff, so the
 * shared sizes and offsets change only for the length of the handler.
 */
#region Using Statements
using System;
using System.Collections.Generic;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

using MmgGameApi;
using MmgGameApi.MmgBase;

using Microsoft.Xna.Framework.Storage;


using Color = Microsoft.Xna.Framework.Color;
using Rectangle = Microsoft.Xna.Framework.Rectangle;
using Buttons = Microsoft.Xna.Framework.Input.Buttons;
using Keys = Microsoft.Xna.Framework.Input.Keys;
#endregion

namespace ColorBallXna
{
    public partial class ColorBall : Game
    {

        //------------------------------------------------------------------------
        // Help Methods
        //------------------------------------------------------------------------ 
        private void PrepHelpScreen()
        {
            MmgGameApi.MmgBase.MmgDebug.wr("PrepHelpScreen: " + helpIndex);

            // Half scale stays on while the arrows are placed and the screen is centered, and is
            // switched back off at the end, so any positioning that reads the shared scale values
            // during these calls uses the half-scale settings.
            HalfScaleOn();

            // The arrows show which directions are open: index 0 disables left, indexes between 0
            // and HELP_MAX enable both, and HELP_MAX or higher disables right. HelpUpdate applies
            // the same limits to clicks.
            if (helpIndex <= 0)
            {
                arrowLeft.SetIsVisible(false);
                arrowLeftDis.SetIsVisible(true);
                arrowRight.SetIsVisible(true);
                arrowRightDis.SetIsVisible(false);
            }
            else if (helpIndex > 0 && helpIndex < HELP_MAX)
            {
                arrowLeft.SetIsVisible(true);
                arrowLeftDis.SetIsVisible(false);
                arrowRight.SetIsVisible(true);
                arrowRightDis.SetIsVisible(false);
            }
            else
            {
                arrowLeft.SetIsVisible(true);
                arrowLeftDis.SetIsVisible(false);
                arrowRight.SetIsVisible(false);
                arrowRightDis.SetIsVisible(true);
            }


            // Each arrow's enabled and disabled images get the same position, so swapping their
            // visibility never moves the arrow on screen.
            if (SMALL_SCREEN)
            {
                if (DIM_480P)
                {
                    MmgHelper.LeftHorAndBot(arrowLeft);
                    MmgHelper.LeftHorAndBot(arrowLeftDis);
                    MmgHelper.RightHorAndBot(arrowRight);
                    MmgHelper.RightHorAndBot(arrowRightDis);
                }
                else
                {
                    // On small screens that are not 480p, the arrows are pinned to the window
                    // edges. Left X becomes 0 and right X becomes WIN_WIDTH minus the arrow width,
                    // so the arrows sit against the edge of the whole window.
                    MmgHelper.LeftHorAndBot(arrowLeft);
                    arrowLeft.GetPosition().SetX(0);
                    MmgHelper.LeftHorAndBot(arrowLeftDis);
                    arrowLeftDis.GetPosition().SetX(0);
                    MmgHelper.RightHorAndBot(arrowRight);
                    arrowRight.GetPosition().SetX(WIN_WIDTH - arrowRight.GetWidth());
                    MmgHelper.RightHorAndBot(arrowRightDis);
                    arrowRightDis.GetPosition().SetX(WIN_WIDTH - arrowRightDis.GetWidth());
                }
            }
            else
            {
                MmgHelper.LeftHorAndBot(arrowLeft);
                MmgHelper.LeftHorAndBot(arrowLeftDis);
                MmgHelper.RightHorAndBot(arrowRight);
                MmgHelper.RightHorAndBot(arrowRightDis);
            }

            // Each index from 0 to 4 has its own background. Any other index leaves the previous
            // background in place.
            switch (helpIndex)
            {
                case 0:
                    helpScreen.SetBackground(helpScreenXbox1);
                    break;

                case 1:
                    helpScreen.SetBackground(helpScreenCombos);
                    break;

                case 2:
                    helpScreen.SetBackground(helpScreenXbox2);
                    break;

                case 3:
                    helpScreen.SetBackground(helpScreenXbox3);
                    break;
                case 4:
                    helpScreen.SetBackground(helpScreenAbout);
                    break;

            }

            // Centering comes after the background is set, so the new background's size is in
            // place when CenterObjects runs.
            helpScreen.CenterObjects();

            HalfScaleOff();
        }


        //------------------------------------------------------------------------
        // State Methods
        //------------------------------------------------------------------------
        
        // Game Screen Display State
        protected void SetCurrentInGameScreen(MmgGameScreen screen)
        {
            // The screen is swapped while gamePause is raised and the flag is cleared right after.
            // This is the plain swap, with no re-centering.
            gamePause = true;
            currentGameScreen = screen;
            gamePause = false;
        }

        // Game Screen Display State
        protected void SetCurrentGameScreen(MmgGameScreen screen)
        {
            gamePause = true;
            // Objects are centered before the screen becomes current, so the first frame drawn
            // from it is already laid out.
            screen.CenterObjects();
            currentGameScreen = screen;
            gamePause = false;
        }

        private void ToggleInGamePause()
        {
            if (inGamePause)
            {
                // pauseMusicStatus records whether music was playing when the pause began. Music
                // is restarted only in that case, so music the player had turned off stays off.
                if (pauseMusicStatus)
                {
                    ToggleMusicMode(); // that is, turn on music
                }

                inGamePause = false;

                // The start time is moved so that the elapsed time equals gameLiveTime minus
                // gameLeftTime seconds. A DateTime tick is 100 ns, so one second is 10,000,000
                // ticks. For example, with gameLiveTime 120 and gameLeftTime 90, gameStartTime is
                // now minus 300,000,000 ticks, and gameTotalTime becomes 30. The time spent paused
                // is not counted.
                currentTime = DateTime.Now.Ticks;
                gameStartTime = currentTime - ((gameLiveTime - gameLeftTime) * 10000000);
                // Dividing by 10,000 turns ticks into milliseconds and dividing by 1,000 turns
                // those into seconds. Both are long divisions, so the result is whole seconds.
                gameTotalTime = (currentTime - gameStartTime) / 10000 / 1000;
                // The per-second frame tracking starts over, so a partial second from before the
                // pause does not carry into the resumed game.
                secondHasPassed = false;
                frameCount = 0;

                // The banner added when pausing is taken out here. Because the method alternates
                // between the two branches, each Add is matched by one Remove.
                gameStatsGroup.Remove(pauseBanner);


                // Some debug outputs
                MmgGameApi.MmgBase.MmgDebug.wr("Game Left Time: " + gameLeftTime);
                MmgGameApi.MmgBase.MmgDebug.wr("Game Start Time: " + gameStartTime);
                MmgGameApi.MmgBase.MmgDebug.wr("Game Total Time: " + gameTotalTime);
                MmgGameApi.MmgBase.MmgDebug.wr("Game Live Time: " + gameLiveTime);
            }
            else
            {
                // Music state is saved before music is stopped, so that resuming can tell whether
                // to restart it.
                pauseMusicStatus = musicOn;
                if (pauseMusicStatus)
                {
                    ToggleMusicMode(); // that is, turn off music
                }

                inGamePause = true;

                // The banner is centered just before it is added, so it reflects the current
                // window layout.
                MmgHelper.CenterHorAndVert(pauseBanner);
                gameStatsGroup.Add(pauseBanner);
            }
        }

        /// <summary>
        /// Only the flag changes. Each sound effect call in the menu handlers checks soundOn before
        /// it plays.
        /// </summary>
        private void ToggleSoundFxMode()
        {
            if (soundOn)
            {
                soundOn = false;
            }
            else
            {
                soundOn = true;
            }
        }
        /// <summary>
        /// Turning music on restarts gameSong from the MediaPlayer and sets it to repeat. Turning
        /// it off stops the player.
        /// </summary>
        private void ToggleMusicMode()
        {
            if (musicOn)
            {
                musicOn = false;
                MediaPlayer.Stop();
            }
            else
            {
                musicOn = true;
                MediaPlayer.Play(gameSong);
                MediaPlayer.IsRepeating = true;
            }
        }
        

        /// <summary>
        /// Shows pause or play, sound on or off and music on or off as the flags stand.
        /// </summary>
        private void UpdateHudButtons()
        {
            // Each pair of images is driven by one flag and its negation, so exactly one image of
            // each pair is visible.
            pause.SetIsVisible(!inGamePause);
            play.SetIsVisible(inGamePause);
            soundFxOnImg.SetIsVisible(soundOn);
            soundFxOffImg.SetIsVisible(!soundOn);
            musicOnImg.SetIsVisible(musicOn);
            musicOffImg.SetIsVisible(!musicOn);
        }

        private void ToggleFullScreenMode()
        {

        }

        //------------------------------------------------------------------------
        // Screen Dimensions Methods
        // Calculates a new game screen size with a fixed aspect ratio
        //------------------------------------------------------------------------  
        protected void ResetScreenDimensions()
        {

            // Resizing is turned off because every size below comes from the display mode read
            // once in this method.
            this.Window.AllowUserResizing = false;

            int w = 0;
            int h = 0;

            // The window takes the full display mode size and is applied at once, so the
            // title-safe area read next reflects the new back buffer.
            WIN_WIDTH = this.GraphicsDevice.DisplayMode.Width;
            WIN_HEIGHT = this.GraphicsDevice.DisplayMode.Height;
            
            graphics.PreferredBackBufferWidth = WIN_WIDTH;
            graphics.PreferredBackBufferHeight = WIN_HEIGHT;
            graphics.SynchronizeWithVerticalRetrace = true;
            graphics.ApplyChanges();

            w = this.GraphicsDevice.Viewport.TitleSafeArea.Width;
            h = this.GraphicsDevice.Viewport.TitleSafeArea.Height;

            MmgGameApi.MmgBase.MmgDebug.wr("1. Window: " + WIN_WIDTH + "x" + WIN_HEIGHT);
            MmgGameApi.MmgBase.MmgDebug.wr("2. Game: " + WIDTH + "x" + HEIGHT);

            // SMALL_SCREEN is set when either the width is 800 or less or the height is 480 or
            // less. DIM_480P needs both to be no more than 640 by 480. This method only ever sets
            // DIM_480P to true.
            SMALL_SCREEN = false;

            //--------------------------------------------------------------------
            // Various checks that would help to see try and scale the game
            //--------------------------------------------------------------------
            if (WIN_WIDTH <= 800)
            {
                SMALL_SCREEN = true;
            }

            if (WIN_HEIGHT <= 480)
            {
                SMALL_SCREEN = true;
            }

            if (WIN_WIDTH <= 640 && WIN_HEIGHT <= 480)
            {
                DIM_480P = true;
            }

            MmgGameApi.MmgBase.MmgDebug.wr("SMALL SCREEN MODE: " + SMALL_SCREEN);

            //--------------------------------------------------------------------
            // Vertical Scaling Code

            if (h < HEIGHT)
            {
                // 1 - (HEIGHT - h) / HEIGHT reduces to h / HEIGHT, and it is applied to both axes
                // to keep the aspect ratio. For example, h = 720 and HEIGHT = 768 give a scale of
                // 0.9375. WIDTH and HEIGHT are then recomputed through ScaleValue so the
                // horizontal check below sees the reduced size.
                globalScale.SetX(1.0f - (HEIGHT - h) / (float)HEIGHT);
                globalScale.SetY(1.0f - (HEIGHT - h) / (float)HEIGHT);

                WIDTH = ScaleValue(1024);
                HEIGHT = ScaleValue(768);
            }

            //--------------------------------------------------------------------
            // Horizontal Scaling Code

            if (WIN_WIDTH < WIDTH)
            {
                // The scale shrinks by the share of the game width that does not fit. For example,
                // a 900-wide window and WIDTH 1024 give 1 * (1 - 124/1024) = 0.879 on both axes.
                globalScale.SetX(globalScale.GetXFloat() * (1.0f - (WIDTH - w) / (float)WIDTH));
                // This step runs after the vertical one and multiplies into its result, so the two
                // reductions compound. The formula uses the title-safe width w, while the
                // condition above compares the full window width.
                globalScale.SetY(globalScale.GetYFloat() * (1.0f - (WIDTH - w) / (float)WIDTH));

                WIDTH = ScaleValue(1024);
                HEIGHT = ScaleValue(768);
            }

            // The game area is centered in the window. For example, a 1280 by 720 window with
            // WIDTH 1024 and HEIGHT 768 gives GAME_LEFT 128 and GAME_TOP -24.
            GAME_LEFT = (WIN_WIDTH - WIDTH) / 2;
            GAME_TOP = (WIN_HEIGHT - HEIGHT) / 2;

            // The derived sizes are refreshed only after both scaling steps, so they use the final
            // scale. MmgScreenData is then given the window size and offsets for use elsewhere.
            RefreshGlobalVariables(globalScale);

            // Tell the other classes about out dimensions
            MmgScreenData.SetWidth(WIN_WIDTH);
            MmgScreenData.SetHeight(WIN_HEIGHT);
            MmgScreenData.SetLeft(GAME_LEFT);
            MmgScreenData.SetTop(GAME_TOP);
        }

        /// <summary>
        /// HalfScaleOn / Off: Makes the game screen 1/2 the size of the actual screen
        /// HalfOffsetOn / Off: Moves the game to the center rather than the screen edge
        /// </summary>
        protected void HalfScaleOn()
        {
            // The refresh happens only on the off-to-on change and only on small screens. On
            // larger screens this call changes nothing.
            if (SMALL_SCREEN && !TOGGLE_HALF_SCALE)
            {
                TOGGLE_HALF_SCALE = true;
                RefreshGlobalVariables(GetGlobalScale());
            }
        }
        protected void HalfOffsetOn()
        {
            // HALF_SCALE_ON guards the saved offsets. Calling this twice does not overwrite
            // TMP_GAME_LEFT and TMP_GAME_TOP with already-changed values. Unlike HalfScaleOn, it
            // runs on any screen size.
            if (!HALF_SCALE_ON)
            {
                HALF_SCALE_ON = true;
                TMP_GAME_LEFT = GAME_LEFT;
                TMP_GAME_TOP = GAME_TOP;
                // The offsets center the size returned by ScaleValue for the 1024 by 768 design.
                // They come from the window, not from the offsets that were just saved.
                GAME_LEFT = (WIN_WIDTH - ScaleValue(1024)) / 2;
                GAME_TOP = (WIN_HEIGHT - ScaleValue(768)) / 2;
            }
        }
        protected void HalfScaleOff()
        {
            if (SMALL_SCREEN)
            {
                // On small screens the flag is cleared and the sizes are refreshed even if half
                // scale was already off.
                TOGGLE_HALF_SCALE = false;
                RefreshGlobalVariables(GetGlobalScale());
            }
        }
        protected void HalfOffsetOff()
        {
            // This restores the offsets saved by HalfOffsetOn, and only if that call is still in
            // effect. Each On call must be paired with an Off call, or the centered offsets remain
            // in place.
            if (HALF_SCALE_ON)
            {
                HALF_SCALE_ON = false;
                GAME_LEFT = TMP_GAME_LEFT;
                GAME_TOP = TMP_GAME_TOP;
            }
        }
        protected void RefreshGlobalVariables(MmgVector2 scale)
        {
            //Main Game Screen Values
            FILL_OFFSET_X = (int)(18 * scale.GetXFloat());
            // Every size is taken from the X scale alone, and the Y component is not read. The int
            // cast truncates. For example, a scale of 0.5 gives FILL_SIZE 249, BALL_WIDTH 37 and
            // BALL_HALF_WIDTH 19.
            FILL_OFFSET_Y = (int)(14 * scale.GetXFloat());
            FILL_SIZE = (int)(498 * scale.GetXFloat());
            GRID_LARGE_SQUARE = (int)(128 * scale.GetXFloat());

            //Game Play Values
            GOAL_WIDTH = (int)(103 * scale.GetXFloat());
            BALL_PADDING = (int)(80 * scale.GetXFloat());
            BALL_WIDTH = (int)(75 * scale.GetXFloat());
            BALL_HEIGHT = (int)(75 * scale.GetXFloat());

            // Note: Won't be exact, because the ball is a curve
            // It is 37.5 pixels wide, and 37.5 pixels tall, but 
            // we are treating it as a 75x75 square currently.
            BALL_ORIG_HALF_WIDTH = 38;
            // The original half sizes stay at 38 whatever the scale, unlike the scaled BALL_HALF
            // values below.
            BALL_ORIG_HALF_HEIGHT = 38;

            // Each half size is scaled from 38 separately, not derived from BALL_WIDTH, so the
            // truncated values may not be exactly half of it.
            BALL_HALF_WIDTH = (int)(38 * scale.GetXFloat());
            BALL_HALF_HEIGHT = (int)(38 * scale.GetXFloat());
            BALL_COLL_PADDING = (int)(15 * scale.GetXFloat());
            SCREEN_OFFSET_X = (int)(150 * scale.GetXFloat());
            SCREEN_OFFSET_Y = (int)(10 * scale.GetXFloat());
            NEW_BALL_DIST = (int)(66 * scale.GetXFloat());
            BALL_SPEED_ADJUST = (int)(10 * scale.GetXFloat());
            GAME_PAD_DIR_MOVE = (int)(12 * scale.GetXFloat());
        }

        //********************************************************************
        // unloadcontent will unload all the content
        //********************************************************************

        protected override void UnloadContent()
        {
            // This only drops the reference to the sprite batch. Nothing is disposed here.
            spriteBatch = null;
        }

        private void MainMenuUpdate(object data)
        {
            // Process Input

            ProcessMenuScreenInput();
            
            // The click is handled before the hover test in the same frame. The buttons are
            // separate vertical bands checked in an else-if chain, so a click is tested against at
            // most one band's X range. For example, at GAME_TOP 0 and full scale, the quick game
            // band runs from Y 239 to 321.
            if (CheckMenuScreenClick())
            {
                // if click on quick game
                if (cursorP1Y >= GAME_TOP + ScaleValue(239) && cursorP1Y <= GAME_TOP + ScaleValue(321))
                {
                    // The first three buttons share the X range from 294 to 728. Help is narrower,
                    // from 414 to 628.
                    if (cursorP1X >= GAME_LEFT + ScaleValue(294) && cursorP1X <= GAME_LEFT + ScaleValue(728))
                    {
                        if (soundOn) cbh.PlayWarp();
                        mainMenuQuickGame.Fire();

                    }
                }

                // If click on one player
                else if (cursorP1Y >= GAME_TOP + ScaleValue(345) && cursorP1Y <= GAME_TOP + ScaleValue(422))
                {
                    if (cursorP1X >= GAME_LEFT + ScaleValue(294) && cursorP1X <= GAME_LEFT + ScaleValue(728))
                    {
                        if (soundOn) cbh.PlayWarp();
                        mainMenuOnePlayer.Fire();
                    }
                }

                // Two Player Game
                else if (cursorP1Y >= GAME_TOP + ScaleValue(447) && cursorP1Y <= GAME_TOP + ScaleValue(522))
                {
                    if (cursorP1X >= GAME_LEFT + ScaleValue(294) && cursorP1X <= GAME_LEFT + ScaleValue(728))
                    {
                        if (soundOn) cbh.PlayWarp();
                        mainMenuTwoPlayer.Fire();
                    }
                }

                // Help
                else if (cursorP1Y >= GAME_TOP + ScaleValue(550) && cursorP1Y <= GAME_TOP + ScaleValue(628))
                {
                    if (cursorP1X >= GAME_LEFT + ScaleValue(414) && cursorP1X <= GAME_LEFT + ScaleValue(628))
                    {
                        if (soundOn) cbh.PlayWarp();
                        mainMenuHelp.Fire();
                    }
                }
                
            }

            // Highlight Labels when appropriate. 

            // quick game
            if (cursorP1Y >= GAME_TOP + ScaleValue(239) && cursorP1Y <= GAME_TOP + ScaleValue(321) && cursorP1X >= GAME_LEFT + ScaleValue(294) && cursorP1X <= GAME_LEFT + ScaleValue(728))
            {
                // Hover uses the full rectangle in one condition. Any point outside all four
                // rectangles falls through to the red ball.
                cursor.SetTexture2D(greenBall.GetTexture2D());
            }

            // One Player
            else if (cursorP1Y >= GAME_TOP + ScaleValue(345) && cursorP1Y <= GAME_TOP + ScaleValue(422) && cursorP1X >= GAME_LEFT + ScaleValue(294) && cursorP1X <= GAME_LEFT + ScaleValue(728))
            {
                cursor.SetTexture2D(greenBall.GetTexture2D());
            }

            // Two Player Game
            else if (cursorP1Y >= GAME_TOP + ScaleValue(447) && cursorP1Y <= GAME_TOP + ScaleValue(522) && cursorP1X >= GAME_LEFT + ScaleValue(294) && cursorP1X <= GAME_LEFT + ScaleValue(728))
            {
                cursor.SetTexture2D(greenBall.GetTexture2D());
            }

            // help
            else if (cursorP1Y >= GAME_TOP + ScaleValue(550) && cursorP1Y <= GAME_TOP + ScaleValue(628) && cursorP1X >= GAME_LEFT + ScaleValue(414) && cursorP1X <= GAME_LEFT + ScaleValue(603))
            {
                // The help hover rectangle ends at X 603, while the help click range ends at 628.
                cursor.SetTexture2D(greenBall.GetTexture2D());
            }
            else
            {
                cursor.SetTexture2D(redBall.GetTexture2D());
            }
        }

        private void HelpUpdate(object data)
        {
            HalfScaleOn();
            HalfOffsetOn();

            // Process Input

            ProcessMenuScreenInput();
            
            if (CheckMenuScreenClick())
            {

               // if ok
                if (cursorP1X >= GAME_LEFT + ScaleValue(405) && cursorP1X < GAME_LEFT + ScaleValue(640))
                {
                    // The click test checks X first. A click whose X is inside the OK column but
                    // whose Y misses the OK button does nothing, and the arrow tests are skipped
                    // for that click.
                    if (cursorP1Y >= GAME_TOP + ScaleValue(576) && cursorP1Y <= GAME_TOP + ScaleValue(634))
                    {
                        if (soundOn) cbh.PlayWarp();
                        resourceLoadComplete.Fire();
                    }
                }

                // left arrow
                else if ((cursorP1X >= arrowLeft.GetPosition().GetX() && cursorP1X <= arrowLeft.GetPosition().GetX() + arrowLeft.GetWidth()))
                {
                    // The arrow hit boxes come from the arrow sprites' own positions and sizes, as
                    // placed by PrepHelpScreen, not from fixed design coordinates.
                    if (cursorP1Y >= arrowLeft.GetPosition().GetY() &&
                       cursorP1Y <= arrowLeft.GetPosition().GetY() + arrowLeft.GetHeight())
                    {
                        // Clicks on the first page are ignored for left, matching the disabled
                        // left arrow shown there.
                        if (helpIndex > 0)
                        {
                            if (soundOn) cbh.PlayWarp();
                            helpScreenLeft.Fire(); // code inside the state will make sure the fsm transition is valid
                        }
                    }
                }

                // right arrow
                else if ((cursorP1X >= arrowRight.GetPosition().GetX() && cursorP1X <= arrowRight.GetPosition().GetX() + arrowRight.GetWidth()) &&
                       (cursorP1Y >= arrowRight.GetPosition().GetY() && cursorP1Y <= arrowRight.GetPosition().GetY() + arrowRight.GetHeight()))
                {

                    // Right is accepted only below HELP_MAX, matching the disabled right arrow
                    // shown on the last page.
                    if (helpIndex < HELP_MAX)
                    {
                        if (soundOn) cbh.PlayWarp();
                        helpScreenRight.Fire();  // code inside the state will make sure the fsm transition is valid
                    }

                }


            }


            // Highlight Label

            // ok
            if (cursorP1Y >= GAME_TOP + ScaleValue(576) && cursorP1Y <= GAME_TOP + ScaleValue(634))
            {
                // The hover test checks Y first, the reverse of the click test. Anywhere in the OK
                // row outside the OK column shows red, even over an arrow.
                if (cursorP1X >= GAME_LEFT + ScaleValue(405) && cursorP1X < GAME_LEFT + ScaleValue(640))
                {
                    cursor.SetTexture2D(greenBall.GetTexture2D());
                }
                else
                {
                    cursor.SetTexture2D(redBall.GetTexture2D());
                }
            }

            // left arrow
            else if ((cursorP1X >= arrowLeft.GetPosition().GetX() && cursorP1X <= arrowLeft.GetPosition().GetX() + arrowLeft.GetWidth()))
            {
                // The ball turns green over an arrow only when a click there would fire, so a
                // disabled arrow shows red.
                if (cursorP1Y >= arrowLeft.GetPosition().GetY() &&
                   cursorP1Y <= arrowLeft.GetPosition().GetY() + arrowLeft.GetHeight())
                {
                    if (helpIndex > 0)
                    {
                        cursor.SetTexture2D(greenBall.GetTexture2D());
                    }
                    else
                    {
                        cursor.SetTexture2D(redBall.GetTexture2D());
                    }
                }
                else
                {
                    cursor.SetTexture2D(redBall.GetTexture2D());
                }
            }

            // right arrow
            else if ((cursorP1X >= arrowRight.GetPosition().GetX() && cursorP1X <= arrowRight.GetPosition().GetX() + arrowRight.GetWidth()))
            {
                if (cursorP1Y >= arrowRight.GetPosition().GetY() &&
                   cursorP1Y <= arrowRight.GetPosition().GetY() + arrowRight.GetHeight())
                {
                    if (helpIndex < HELP_MAX)
                    {
                        cursor.SetTexture2D(greenBall.GetTexture2D());

                    }
                    else
                    {
                        cursor.SetTexture2D(redBall.GetTexture2D());
                    }
                }
                else
                {
                    cursor.SetTexture2D(redBall.GetTexture2D());
                }
            }
            else
            {
                cursor.SetTexture2D(redBall.GetTexture2D());
            }

            // Half scale and half offset are switched off again so the rest of the frame sees the
            // normal sizes and offsets.
            HalfScaleOff();
            HalfOffsetOff();

        }

        private void GameDetailsUpdate(object data)
        {

            HalfScaleOn();
            HalfOffsetOn();

            // Process Input
           
            ProcessMenuScreenInput();
            
            if (CheckMenuScreenClick())
            {

                MmgDebug.wr("Mouse Coords: " + cursorP1X + ", " + cursorP1Y );

                // if start game
                if (cursorP1X >= GAME_LEFT + ScaleValue(197) && cursorP1X <= GAME_LEFT + ScaleValue(413))
                {
                    // Start game and OK share the Y band from 565 to 643 and are told apart by
                    // their X columns. A click inside either column but outside the band does
                    // nothing.
                    if (cursorP1Y >= GAME_TOP + ScaleValue(565) && cursorP1Y <= GAME_TOP + ScaleValue(643))
                    {
                        if (soundOn) cbh.PlayWarp();
                        startLevel.Fire();
                    }
                }

                // if ok
                else if (cursorP1X >= GAME_LEFT + ScaleValue(629) && cursorP1X <= GAME_LEFT + ScaleValue(841))
                {
                    if (cursorP1Y >= GAME_TOP + ScaleValue(565) && cursorP1Y <= GAME_TOP + ScaleValue(643))
                    {
                        if (soundOn) cbh.PlayWarp();
                        resourceLoadComplete.Fire();
                    }
                }

                // left arrow
                else if ((cursorP1X >= arrowLeft.GetPosition().GetX() && cursorP1X <= arrowLeft.GetPosition().GetX() + arrowLeft.GetWidth()))
                {
                    if (cursorP1Y >= arrowLeft.GetPosition().GetY() &&
                       cursorP1Y <= arrowLeft.GetPosition().GetY() + arrowLeft.GetHeight())
                    {
                        // The arrows change the level only in a level-start game that is not a
                        // quick game. Otherwise clicks on them are ignored.
                        if (gameType == GameType.levelStart && !quickGame)
                        {
                            if (soundOn) cbh.PlayWarp();
                            gameDetailsScreenLeft.Fire(); // code inside the state will make sure the fsm transition is valid
                        }
                    }
                }

                // right arrow
                else if ((cursorP1X >= arrowRight.GetPosition().GetX() && cursorP1X <= arrowRight.GetPosition().GetX() + arrowRight.GetWidth()) &&
                       (cursorP1Y >= arrowRight.GetPosition().GetY() && cursorP1Y <= arrowRight.GetPosition().GetY() + arrowRight.GetHeight()))
                {

                    if (gameType == GameType.levelStart && !quickGame)
                    {
                        if (soundOn) cbh.PlayWarp();
                        gameDetailsScreenRight.Fire();  // code inside the state will make sure the fsm transition is valid
                    }

                }


            }

           
            // START GAME
            if (cursorP1X >= GAME_LEFT + ScaleValue(197) && cursorP1X <= GAME_LEFT + ScaleValue(413))
            {
                // Hover follows the same column order as the click test. A Y outside the band
                // shows red.
                if (cursorP1Y >= GAME_TOP + ScaleValue(565) && cursorP1Y <= GAME_TOP + ScaleValue(643))
                {
                    cursor.SetTexture2D(greenBall.GetTexture2D());
                }
                else
                {
                    cursor.SetTexture2D(redBall.GetTexture2D());
                }
            }


            // OK
            else if (cursorP1X >= GAME_LEFT + ScaleValue(629) && cursorP1X <= GAME_LEFT + ScaleValue(841))
            {
                if (cursorP1Y >= GAME_TOP + ScaleValue(565) && cursorP1Y <= GAME_TOP + ScaleValue(643))
                {
                    cursor.SetTexture2D(greenBall.GetTexture2D());
                }
                else
                {
                    cursor.SetTexture2D(redBall.GetTexture2D());
                }
            }

            // left arrow
            else if ((cursorP1X >= arrowLeft.GetPosition().GetX() && cursorP1X <= arrowLeft.GetPosition().GetX() + arrowLeft.GetWidth()))
            {
                // If X falls in an arrow's column but Y misses the arrow, no texture is set, so
                // the cursor keeps the ball from the previous frame.
                if (cursorP1Y >= arrowLeft.GetPosition().GetY() &&
                   cursorP1Y <= arrowLeft.GetPosition().GetY() + arrowLeft.GetHeight())
                {
                    if (gameType == GameType.levelStart && !quickGame)
                    {

                        // Hover uses currentLevel limits here: left is green while currentLevel is
                        // 0 or more, and right is green while currentLevel is no more than
                        // savedLevel.
                        if (currentLevel >= 0)
                        {
                            cursor.SetTexture2D(greenBall.GetTexture2D());
                        }
                        else
                        {
                            cursor.SetTexture2D(redBall.GetTexture2D());
                        }
                    }
                    else
                    {
                        cursor.SetTexture2D(redBall.GetTexture2D());
                    }
                }
            }

            // right arrow
            else if ((cursorP1X >= arrowRight.GetPosition().GetX() && cursorP1X <= arrowRight.GetPosition().GetX() + arrowRight.GetWidth()))
            {
                if (cursorP1Y >= arrowRight.GetPosition().GetY() &&
                   cursorP1Y <= arrowRight.GetPosition().GetY() + arrowRight.GetHeight())
                {
                    if (gameType == GameType.levelStart && !quickGame)
                    {

                        if (currentLevel <= savedLevel)
                        {
                            cursor.SetTexture2D(greenBall.GetTexture2D());
                        }
                        else
                        {
                            cursor.SetTexture2D(redBall.GetTexture2D());
                        }
                    }
                    else
                    {
                        cursor.SetTexture2D(redBall.GetTexture2D());
                    }
                }
            }
            else
            {
                cursor.SetTexture2D(redBall.GetTexture2D());
            }


            // These restore the normal scale and offsets set at the top of this handler, in the
            // same On/Off pairing as HelpUpdate.
            HalfScaleOff();
            HalfOffsetOff();
        }

        private void GameOverUpdate(object data)
        {
            HalfScaleOn();
            HalfOffsetOn();

            // Process Input

            ProcessMenuScreenInput();
            
            if (CheckMenuScreenClick())
            {
                // if play again
                if (cursorP1Y >= GAME_TOP + ScaleValue(280) && cursorP1Y <= GAME_TOP + ScaleValue(345))
                {
                    // The three buttons are stacked vertical bands tested in an else-if chain.
                    // Each has its own X range, from 320 to 690, from 310 to 700 and from 310 to
                    // 705.
                    if (cursorP1X >= GAME_LEFT + ScaleValue(320) && cursorP1X <= GAME_LEFT + ScaleValue(690))
                    {
                        if (soundOn) cbh.PlayWarp();
                        // Play again returns to the same kind of game: a quick game fires the
                        // quick game event, and any other game fires the one-player event.
                        if (!quickGame)
                        {
                            mainMenuOnePlayer.Fire();
                        }
                        else
                        {
                            mainMenuQuickGame.Fire();
                        }
                    }
                }

                // If click on ok
                else if (cursorP1Y >= GAME_TOP + ScaleValue(385) && cursorP1Y <= GAME_TOP + ScaleValue(445))
                {
                    if (cursorP1X >= GAME_LEFT + ScaleValue(310) && cursorP1X <= GAME_LEFT + ScaleValue(700))
                    {
                        if (soundOn) cbh.PlayWarp();
                        resourceLoadComplete.Fire();
                    }
                }

                // clear levels
                else if (cursorP1Y >= GAME_TOP + ScaleValue(490) && cursorP1Y <= GAME_TOP + ScaleValue(545))
                {
                    if (cursorP1X >= GAME_LEFT + ScaleValue(310) && cursorP1X <= GAME_LEFT + ScaleValue(705))
                    {
                        if (soundOn) cbh.PlayWarp();
                        // Clearing levels is only triggered here. Its effect belongs to the
                        // handler of clearLevels.
                        clearLevels.Fire();
                    }
                }

            }

            // play again
            if (cursorP1Y >= GAME_TOP + ScaleValue(280) && cursorP1Y <= GAME_TOP + ScaleValue(345))
            {
                if (cursorP1X >= GAME_LEFT + ScaleValue(320) && cursorP1X <= GAME_LEFT + ScaleValue(690))
                {
                    cursor.SetTexture2D(greenBall.GetTexture2D());
                }
                else
                {
                    cursor.SetTexture2D(redBall.GetTexture2D());
                }
            }

            // ok
            else if (cursorP1Y >= GAME_TOP + ScaleValue(385) && cursorP1Y <= GAME_TOP + ScaleValue(445))
            {
                if (cursorP1X >= GAME_LEFT + ScaleValue(310) && cursorP1X <= GAME_LEFT + ScaleValue(700))
                {
                    cursor.SetTexture2D(greenBall.GetTexture2D());
                }
                else
                {
                    cursor.SetTexture2D(redBall.GetTexture2D());
                }
            }

            // clear levels
            else if (cursorP1Y >= GAME_TOP + ScaleValue(490) && cursorP1Y <= GAME_TOP + ScaleValue(545))
            {
                if (cursorP1X >= GAME_LEFT + ScaleValue(310) && cursorP1X <= GAME_LEFT + ScaleValue(705))
                {
                    cursor.SetTexture2D(greenBall.GetTexture2D());
                }
                else
                {
                    cursor.SetTexture2D(redBall.GetTexture2D());
                }
            }
            else
            {
                cursor.SetTexture2D(redBall.GetTexture2D());
            }

            // Closing the pair here puts the shared offsets back to the values saved by
            // HalfOffsetOn at the top of the handler.
            HalfScaleOff();
            HalfOffsetOff();
        }
    }
}
