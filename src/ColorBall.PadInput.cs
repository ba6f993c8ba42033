/*
 * Turns player input into menu actions and cursor movement for a two-cursor game. Each screen
 * update reads input through ProcessMenuScreenInput. On a click it tests player one's cursor
 * against fixed button rectangles and fires the matching event, then sets the cursor texture green
 * over a button and red elsewhere. The movement methods shift cursorP1X/Y or cursorP2X/Y:
 * thumbsticks by how far they are pushed, D-pad buttons and keys by a step that grows the longer
 * the input is held. That growth lives in per-direction flag, start-tick and acceleration fields,
 * which the keyboard and D-pad versions of a direction share, as do both players.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using MmgGameApi;

namespace ColorBallXna
{
    public partial class ColorBall : Game
    {

        //Update for menu screen
        private void TwoPlayerUpdate(Object data)
        {
            // All hit tests in this method run between these On calls and the matching Off calls
            // at the end. The method has no early return, so the Off calls always run; any return
            // added in the middle would skip them.
            HalfScaleOn();
            HalfOffsetOn();

            // Input is read before the click test, so the cursor position and click state used
            // below come from this frame.
            ProcessMenuScreenInput();
            // Only player one's cursor is tested. The bands are checked top to bottom with
            // else-if, so a click matches at most one button. A click inside a band but outside
            // its X range does nothing, and so does a click in the gaps between bands, for example
            // a scaled Y between 365 and 385.
            if (CheckMenuScreenClick())
            {
                //5 Minute Game
                if (cursorP1Y >= GAME_TOP + ScaleValue(280) && cursorP1Y <= GAME_TOP + ScaleValue(365))
                {
                    // The X range differs slightly from row to row (320–690 here, 310–700 and
                    // 310–705 below). The hover test further down repeats these exact numbers, so
                    // a change to one must be copied to the other or the green cursor will no
                    // longer match what is clickable.
                    if (cursorP1X >= GAME_LEFT + ScaleValue(320) && cursorP1X <= GAME_LEFT + ScaleValue(690))
                    {
                        if (soundOn)
                            cbh.PlayWarp();
                        // Firing the event does not leave the method; the cursor texture below is
                        // still set in the same frame.
                        fiveMinGame.Fire();
                    }
                }
                //10 Minute Game
                else if (cursorP1Y >= GAME_TOP + ScaleValue(385) && cursorP1Y <= GAME_TOP + ScaleValue(465))
                {
                    if (cursorP1X >= GAME_LEFT + ScaleValue(310) && cursorP1X <= GAME_LEFT + ScaleValue(700))
                    {
                        if (soundOn)
                            cbh.PlayWarp();
                        tenMinGame.Fire();
                    }
                }
                //Back to the main menu
                else if (cursorP1Y >= GAME_TOP + ScaleValue(490) && cursorP1Y <= GAME_TOP + ScaleValue(565))
                {
                    if (cursorP1X >= GAME_LEFT + ScaleValue(310) && cursorP1X <= GAME_LEFT + ScaleValue(705))
                    {
                        if (soundOn)
                            cbh.PlayWarp();
                        resourceLoadComplete.Fire();
                    }
                }
            }

            // Hover feedback runs every frame, clicked or not. It repeats the click rectangles:
            // green when the cursor is inside a button, red in every other case, including inside
            // a band but outside its X range.
            if (cursorP1Y >= GAME_TOP + ScaleValue(280) && cursorP1Y <= GAME_TOP + ScaleValue(365))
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
            else if (cursorP1Y >= GAME_TOP + ScaleValue(385) && cursorP1Y <= GAME_TOP + ScaleValue(465))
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
            else if (cursorP1Y >= GAME_TOP + ScaleValue(490) && cursorP1Y <= GAME_TOP + ScaleValue(565))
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
                cursor.SetTexture2D(redBall.GetTexture2D());

            // Restores the state switched on at the start; every path through the method reaches
            // this point.
            HalfScaleOff();
            HalfOffsetOff();
        }

        //Update for the little window, which asks the user
        //if he really wants to finish the game, when he is playing alone,
        //and decides to get back to the menu
        private void AreYouSureUpdate(Object data)
        {

            // The same structure as the two-player menu, but with two buttons that share one X
            // range of 440–560 in scaled units. The upper band, 360–425, fires the No event and
            // the lower band, 470–545, fires Yes.
            HalfScaleOn();
            HalfOffsetOn();

            ProcessMenuScreenInput();
            if (CheckMenuScreenClick())
            {
                // Y is checked first, so the 425–470 gap between the two buttons counts as
                // neither, even when X is in range.
                if (cursorP1Y >= GAME_TOP + ScaleValue(360) && cursorP1Y <= GAME_TOP + ScaleValue(425))
                {
                    if (cursorP1X >= GAME_LEFT + ScaleValue(440) && cursorP1X <= GAME_LEFT + ScaleValue(560))
                    {
                        if (soundOn)
                            cbh.PlayWarp();
                        // No warp sound plays unless soundOn is set, but the event fires either
                        // way.
                        areYouSureNo.Fire();
                    }
                }
                else if (cursorP1Y >= GAME_TOP + ScaleValue(470) && cursorP1Y <= GAME_TOP + ScaleValue(545))
                {
                    if (cursorP1X >= GAME_LEFT + ScaleValue(440) && cursorP1X <= GAME_LEFT + ScaleValue(560))
                    {
                        if (soundOn)
                            cbh.PlayWarp();
                        areYouSureYes.Fire();
                    }
                }
            }
            // The hover rectangles match the click rectangles above exactly, so green shows only
            // where a click would act.
            if (cursorP1Y >= GAME_TOP + ScaleValue(360) && cursorP1Y <= GAME_TOP + ScaleValue(425))
            {
                if (cursorP1X >= GAME_LEFT + ScaleValue(440) && cursorP1X <= GAME_LEFT + ScaleValue(560))
                {
                    cursor.SetTexture2D(greenBall.GetTexture2D());
                }
                else
                {
                    cursor.SetTexture2D(redBall.GetTexture2D());
                }
            }
            else if (cursorP1Y >= GAME_TOP + ScaleValue(470) && cursorP1Y <= GAME_TOP + ScaleValue(545))
            {
                if (cursorP1X >= GAME_LEFT + ScaleValue(440) && cursorP1X <= GAME_LEFT + ScaleValue(560))
                {
                    cursor.SetTexture2D(greenBall.GetTexture2D());
                }
                else
                {
                    cursor.SetTexture2D(redBall.GetTexture2D());
                }
            }
            else
                cursor.SetTexture2D(redBall.GetTexture2D());

            HalfScaleOff();
            HalfOffsetOff();
        }

        //Update for the little window, which asks the user
        //if he really wants to finish the game
        //and get back to the menu
        private void AreYouSureUpdateEG(Object data)
        {

            // This has the same layout and rectangles as AreYouSureUpdate. Only the events differ:
            // No fires areYouSureNoEG, and Yes goes to resourceLoadComplete.
            HalfScaleOn();
            HalfOffsetOn();

            ProcessMenuScreenInput();
            if (CheckMenuScreenClick())
            {
                if (cursorP1Y >= GAME_TOP + ScaleValue(360) && cursorP1Y <= GAME_TOP + ScaleValue(425))
                {
                    if (cursorP1X >= GAME_LEFT + ScaleValue(440) && cursorP1X <= GAME_LEFT + ScaleValue(560))
                    {
                        if (soundOn)
                            cbh.PlayWarp();
                        areYouSureNoEG.Fire();
                    }
                }
                else if (cursorP1Y >= GAME_TOP + ScaleValue(470) && cursorP1Y <= GAME_TOP + ScaleValue(545))
                {
                    if (cursorP1X >= GAME_LEFT + ScaleValue(440) && cursorP1X <= GAME_LEFT + ScaleValue(560))
                    {
                        if (soundOn)
                            cbh.PlayWarp();
                        // Before the event fires, musicOn takes the value held in
                        // pauseMusicStatus. The No branch leaves musicOn unchanged.
                        musicOn = pauseMusicStatus;
                        resourceLoadComplete.Fire();
                    }
                }
            }
            if (cursorP1Y >= GAME_TOP + ScaleValue(360) && cursorP1Y <= GAME_TOP + ScaleValue(425))
            {
                if (cursorP1X >= GAME_LEFT + ScaleValue(440) && cursorP1X <= GAME_LEFT + ScaleValue(560))
                {
                    cursor.SetTexture2D(greenBall.GetTexture2D());
                }
                else
                {
                    cursor.SetTexture2D(redBall.GetTexture2D());
                }
            }
            else if (cursorP1Y >= GAME_TOP + ScaleValue(470) && cursorP1Y <= GAME_TOP + ScaleValue(545))
            {
                if (cursorP1X >= GAME_LEFT + ScaleValue(440) && cursorP1X <= GAME_LEFT + ScaleValue(560))
                {
                    cursor.SetTexture2D(greenBall.GetTexture2D());
                }
                else
                {
                    cursor.SetTexture2D(redBall.GetTexture2D());
                }
            }
            else
                cursor.SetTexture2D(redBall.GetTexture2D());

            HalfScaleOff();
            HalfOffsetOff();
        }

        //Update for the win screen which is shown after 
        //the player completes the one player mode
        private void OnePlayerWinUpdate(Object data)
        {
            HalfScaleOn();
            HalfOffsetOn();

            ProcessMenuScreenInput();
            if (CheckMenuScreenClick())
            {
                // Every click on this screen writes the raw cursor coordinates to the debug
                // output, whether or not it lands on a button.
                MmgGameApi.MmgBase.MmgDebug.wr("Mouse Coords: " + cursorP1X + ", " + cursorP1Y);
                // Here X is tested first. Both buttons share the Y band 565–643 and sit side by
                // side: the left one spans scaled X 197–413 and the right one 629–841. A click
                // between 413 and 629 matches neither. For example, at scaled X 300 and Y 600 the
                // left button fires mainMenuOnePlayer.
                if (cursorP1X >= GAME_LEFT + ScaleValue(197) && cursorP1X <= GAME_LEFT + ScaleValue(413))
                {
                    if (cursorP1Y >= GAME_TOP + ScaleValue(565) && cursorP1Y <= GAME_TOP + ScaleValue(643))
                    {
                        if (soundOn)
                            cbh.PlayWarp();
                        mainMenuOnePlayer.Fire();
                    }
                }
                else if (cursorP1X >= GAME_LEFT + ScaleValue(629) && cursorP1X <= GAME_LEFT + ScaleValue(841))
                {
                    if (cursorP1Y >= GAME_TOP + ScaleValue(565) && cursorP1Y <= GAME_TOP + ScaleValue(643))
                    {
                        if (soundOn)
                            cbh.PlayWarp();
                        resourceLoadComplete.Fire();
                    }
                }
            }

            // The hover test mirrors the click test column by column, so the cursor turns green
            // only inside one of the two side-by-side rectangles.
            if (cursorP1X >= GAME_LEFT + ScaleValue(197) && cursorP1X <= GAME_LEFT + ScaleValue(413))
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
            else
                cursor.SetTexture2D(redBall.GetTexture2D());

            HalfScaleOff();
            HalfOffsetOff();
        }

        //Update for the win screen which is shown after 
        //the player completes the two player mode
        private void TwoPlayerWinUpdate(Object data)
        {
            // The same button layout as OnePlayerWinUpdate, without the debug write. The left
            // button fires mainMenuTwoPlayer instead of mainMenuOnePlayer.
            HalfScaleOn();
            HalfOffsetOn();

            ProcessMenuScreenInput();
            if (CheckMenuScreenClick())
            {
                // The left column, scaled X 197–413, is tested first. The right column only gets
                // tested if X missed it, because of the else-if.
                if (cursorP1X >= GAME_LEFT + ScaleValue(197) && cursorP1X <= GAME_LEFT + ScaleValue(413))
                {
                    if (cursorP1Y >= GAME_TOP + ScaleValue(565) && cursorP1Y <= GAME_TOP + ScaleValue(643))
                    {
                        if (soundOn)
                            cbh.PlayWarp();
                        mainMenuTwoPlayer.Fire();
                    }
                }
                else if (cursorP1X >= GAME_LEFT + ScaleValue(629) && cursorP1X <= GAME_LEFT + ScaleValue(841))
                {
                    if (cursorP1Y >= GAME_TOP + ScaleValue(565) && cursorP1Y <= GAME_TOP + ScaleValue(643))
                    {
                        if (soundOn)
                            cbh.PlayWarp();
                        resourceLoadComplete.Fire();
                    }
                }
            }
            // This repeats the click rectangles so the cursor texture shows where a click will
            // act.
            if (cursorP1X >= GAME_LEFT + ScaleValue(197) && cursorP1X <= GAME_LEFT + ScaleValue(413))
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
            else
                cursor.SetTexture2D(redBall.GetTexture2D());

            HalfScaleOff();
            HalfOffsetOff();
        }

        //Sets the gamepad as the game input method
        //for both players
        private void MainMenuCheckInput(Object data)
        {
            // Both players get the gamepad control mode. Each player's input delegate points at
            // its own handler, so later calls through playerOneGameInputMethod or
            // playerTwoGameInputMethod go to the P1 or P2 gamepad routine.
            playerOneControl = GameControls.gamepad;
            // This is a method group conversion, not a call. The handler runs only when the
            // delegate is invoked.
            playerOneGameInputMethod = this.ProcessGameScreenInputGamepadP1;

            playerTwoControl = GameControls.gamepad;
            playerTwoGameInputMethod = this.ProcessGameScreenInputGamepadP2;
        }

        //Process the Left Thumb Stick of the XBOX 360 controller
        private void ProcessLeftThumbStick(PlayerIndex p)
        {
            // The player is matched with else-if against playerOneIdx and playerTwoIdx. A
            // PlayerIndex that matches neither moves no cursor. The D-pad methods below behave
            // differently: they send every non-player-one index to player two.
            if (p == playerOneIdx)
            {
                // The stick's X in -1 to 1 is scaled by GAME_PAD_STICK_MAX_ACCELL times
                // GAME_PAD_DIR_MOVE and by GAME_PAD_DAMPENING, then cut to an int, so very small
                // deflections move nothing.
                cursorP1X +=
                 (int)(GAME_PAD_STICK_MAX_ACCELL * GAME_PAD_DIR_MOVE * 
                    Microsoft.Xna.Framework.Input.GamePad.GetState(p).ThumbSticks.Left.X * GAME_PAD_DAMPENING);


                // In XNA, thumbstick Y is positive when the stick is pushed up, while screen Y
                // grows downward. Subtracting makes pushing up move the cursor up.
                cursorP1Y -=
                   (int)(GAME_PAD_STICK_MAX_ACCELL * GAME_PAD_DIR_MOVE * 
                        Microsoft.Xna.Framework.Input.GamePad.GetState(p).ThumbSticks.Left.Y * GAME_PAD_DAMPENING);
            }
            else if (p == playerTwoIdx)
            {
                // This is the same formula as for player one, applied to the second cursor.
                // GamePad.GetState is read again for each axis instead of reusing one state value.
                cursorP2X +=
                	(int)(GAME_PAD_STICK_MAX_ACCELL * GAME_PAD_DIR_MOVE *
						Microsoft.Xna.Framework.Input.GamePad.GetState(p).ThumbSticks.Left.X * GAME_PAD_DAMPENING);


                cursorP2Y -=
                    (int)(GAME_PAD_STICK_MAX_ACCELL * GAME_PAD_DIR_MOVE *
						Microsoft.Xna.Framework.Input.GamePad.GetState(p).ThumbSticks.Left.Y * GAME_PAD_DAMPENING);
            }
        }

        //Process the Right Thumb Stick of the XBOX 360 controller
        private void ProcessRightThumbStick(PlayerIndex p)
        {
            // The right stick uses the same scaling as the left stick. If both stick methods run
            // in one frame, their movements add together on the same cursor.
            if (p == playerOneIdx)
            {
                cursorP1X +=
                    	(int)(GAME_PAD_STICK_MAX_ACCELL * GAME_PAD_DIR_MOVE *
							Microsoft.Xna.Framework.Input.GamePad.GetState(p).ThumbSticks.Right.X * GAME_PAD_DAMPENING);


                cursorP1Y -=
                   (int)(GAME_PAD_STICK_MAX_ACCELL * GAME_PAD_DIR_MOVE *
						Microsoft.Xna.Framework.Input.GamePad.GetState(p).ThumbSticks.Right.Y * GAME_PAD_DAMPENING);
            }
            else if (p == playerTwoIdx)
            {
                cursorP2X +=
                	(int)(GAME_PAD_STICK_MAX_ACCELL * GAME_PAD_DIR_MOVE *
						Microsoft.Xna.Framework.Input.GamePad.GetState(p).ThumbSticks.Right.X * GAME_PAD_DAMPENING);


                // The sign is flipped just as for the left stick, so the right stick's up
                // direction also moves the cursor up the screen.
                cursorP2Y -=
                	(int)(GAME_PAD_STICK_MAX_ACCELL * GAME_PAD_DIR_MOVE *
						Microsoft.Xna.Framework.Input.GamePad.GetState(p).ThumbSticks.Right.Y * GAME_PAD_DAMPENING);
            }
        }

        //Processes the 'Down'-Button of the D-Pad
        private void ProcessDpadDown(PlayerIndex p)
        {
            // This is the hold-to-accelerate pattern that every D-pad and key method below
            // repeats. On the first pressed frame it records a start tick. Each pressed frame it
            // turns the time held into a multiplier, clamps it, and moves the cursor by that many
            // steps. On release it resets the state.
            if (GamePad.GetState(p).IsButtonDown(Buttons.DPadDown))
            {
                // The start tick is set only on the transition from not held to held, so holding
                // the input keeps the same start time across frames.
                if (!kpadDown)
                {
                    kpadDown = true;
                    // On this first frame the time elapsed is about zero, so the multiplier
                    // computed below falls under the minimum and is raised to
                    // GAME_PAD_DIR_MIN_ACCELL. The first step is therefore GAME_PAD_DIR_MOVE times
                    // that minimum.
                    kpadDownTime = System.DateTime.Now.Ticks;
                }

                // DateTime ticks are 100 ns each, so dividing by 10000 gives milliseconds. For
                // example, 5,000,000 ticks held becomes 500 ms.
                kpadDownAccell = (System.DateTime.Now.Ticks - kpadDownTime) / 10000.0F;

                // This divides by GAME_PAD_DIR_ACCELL_MS. A hold lasting twice that many
                // milliseconds gives a multiplier of 2, before clamping.
                kpadDownAccell /= GAME_PAD_DIR_ACCELL_MS;

                // The clamp keeps the multiplier between the minimum and maximum. Short holds get
                // at least the minimum step, and long holds stop speeding up at the maximum.
                if (kpadDownAccell < GAME_PAD_DIR_MIN_ACCELL)
                    kpadDownAccell = GAME_PAD_DIR_MIN_ACCELL;
                else if (kpadDownAccell > GAME_PAD_DIR_MAX_ACCELL)
                    kpadDownAccell = GAME_PAD_DIR_MAX_ACCELL;

                // Any index other than playerOneIdx moves player two's cursor. The hold state
                // above is not split by player, so calls for both players work on the same
                // kpadDown timer.
                if (p == playerOneIdx)
                {
                    // The product is truncated toward zero when cast to int. Positive Y moves the
                    // cursor down the screen.
                    cursorP1Y += (int)(GAME_PAD_DIR_MOVE * kpadDownAccell);
                }
                else
                {
                    cursorP2Y += (int)(GAME_PAD_DIR_MOVE * kpadDownAccell);
                }
            }
            else
            {
                // Releasing resets the flag, time and multiplier. The next press therefore starts
                // again from the minimum step. The keyboard version of this direction writes the
                // same fields, so a release seen by either method resets the shared hold.
                kpadDown = false;
                kpadDownTime = 0;
                kpadDownAccell = GAME_PAD_DIR_MIN_ACCELL;
            }
        }

        //Processes the 'Down'-Key of the keyboard
        private void ProcessKpadDown(PlayerIndex p)
        {
            // The keyboard state is global and does not depend on p. The parameter only chooses
            // which cursor moves, so the same keys drive whichever player this is called for.
            KeyboardState state = Keyboard.GetState();
            // Either Down or X counts as holding down. Both keys feed one shared timer, so
            // switching from one key to the other without a gap keeps the speed already built up.
            if (state.IsKeyDown(Keys.Down) || Keyboard.GetState().IsKeyDown(Keys.X))
            {
                if (!kpadDown)
                {
                    kpadDown = true;
                    kpadDownTime = System.DateTime.Now.Ticks;
                }

                kpadDownAccell = (System.DateTime.Now.Ticks - kpadDownTime) / 10000.0F;

                kpadDownAccell /= GAME_PAD_DIR_ACCELL_MS;

                if (kpadDownAccell < GAME_PAD_DIR_MIN_ACCELL)
                    kpadDownAccell = GAME_PAD_DIR_MIN_ACCELL;
                else if (kpadDownAccell > GAME_PAD_DIR_MAX_ACCELL)
                    kpadDownAccell = GAME_PAD_DIR_MAX_ACCELL;

                if (p == playerOneIdx)
                {
                    cursorP1Y += (int)(GAME_PAD_DIR_MOVE * kpadDownAccell);
                }
                else
                {
                    cursorP2Y += (int)(GAME_PAD_DIR_MOVE * kpadDownAccell);
                }
            }
            else
            {
                kpadDown = false;
                kpadDownTime = 0;
                kpadDownAccell = GAME_PAD_DIR_MIN_ACCELL;
            }
        }

        //Processes the 'Down' and 'Right'-Key of the keyboard 
        private void ProcessKpadDownRight(PlayerIndex p)
        {
            // Diagonals on the keyboard use one key each: C here for down-right. They are not a
            // combination of two arrow keys.
            if (Keyboard.GetState().IsKeyDown(Keys.C))
            {
                if (!kpadDownRight)
                {
                    kpadDownRight = true;
                    kpadDownRightTime = System.DateTime.Now.Ticks;
                }

                kpadDownRightAccell = (System.DateTime.Now.Ticks - kpadDownRightTime) / 10000.0F;

                kpadDownRightAccell /= GAME_PAD_DIR_ACCELL_MS;

                if (kpadDownRightAccell < GAME_PAD_DIR_MIN_ACCELL)
                    kpadDownRightAccell = GAME_PAD_DIR_MIN_ACCELL;
                else if (kpadDownRightAccell > GAME_PAD_DIR_MAX_ACCELL)
                    kpadDownRightAccell = GAME_PAD_DIR_MAX_ACCELL;

                if (p == playerOneIdx)
                {
                    // X and Y change by the same whole-number amount. A diagonal step is therefore
                    // about 1.41 times as long as a straight step with the same multiplier.
                    cursorP1Y += (int)(GAME_PAD_DIR_MOVE * kpadDownRightAccell);
                    cursorP1X += (int)(GAME_PAD_DIR_MOVE * kpadDownRightAccell);
                }
                else
                {
                    cursorP2Y += (int)(GAME_PAD_DIR_MOVE * kpadDownRightAccell);
                    cursorP2X += (int)(GAME_PAD_DIR_MOVE * kpadDownRightAccell);
                }
            }
            else
            {
                kpadDownRight = false;
                kpadDownRightTime = 0;
                kpadDownRightAccell = GAME_PAD_DIR_MIN_ACCELL;
            }
        }

        //Processes the 'Down' and 'Right'-Button of the D-Pad 
        private void ProcessDpadDownRight(PlayerIndex p)
        {
            // The diagonal counts only while both DPadRight and DPadDown are down. It uses the
            // kpadDownRight fields, which the C key also uses.
            GamePadState state = GamePad.GetState(p);
            if (state.IsButtonDown(Buttons.DPadRight) && GamePad.GetState(p).IsButtonDown(Buttons.DPadDown))
            {
                if (!kpadDownRight)
                {
                    kpadDownRight = true;
                    kpadDownRightTime = System.DateTime.Now.Ticks;
                }

                // The timing works as in ProcessDpadDown, but on this diagonal's own start tick.
                // Its speed builds up apart from the straight directions.
                kpadDownRightAccell = (System.DateTime.Now.Ticks - kpadDownRightTime) / 10000.0F;

                kpadDownRightAccell /= GAME_PAD_DIR_ACCELL_MS;

                if (kpadDownRightAccell < GAME_PAD_DIR_MIN_ACCELL)
                    kpadDownRightAccell = GAME_PAD_DIR_MIN_ACCELL;
                else if (kpadDownRightAccell > GAME_PAD_DIR_MAX_ACCELL)
                    kpadDownRightAccell = GAME_PAD_DIR_MAX_ACCELL;

                if (p == playerOneIdx)
                {
                    cursorP1Y += (int)(GAME_PAD_DIR_MOVE * kpadDownRightAccell);
                    cursorP1X += (int)(GAME_PAD_DIR_MOVE * kpadDownRightAccell);
                }
                else
                {
                    cursorP2Y += (int)(GAME_PAD_DIR_MOVE * kpadDownRightAccell);
                    cursorP2X += (int)(GAME_PAD_DIR_MOVE * kpadDownRightAccell);
                }
            }
            else
            {
                kpadDownRight = false;
                kpadDownRightTime = 0;
                kpadDownRightAccell = GAME_PAD_DIR_MIN_ACCELL;
            }
        }

        //Processes the 'Down' and 'Left'-Key of the keyboard
        private void ProcessKpadDownLeft(PlayerIndex p)
        {
            // The Z key drives down-left. It shares its hold fields with ProcessDpadDownLeft.
            if (Keyboard.GetState().IsKeyDown(Keys.Z))
            {
                if (!kpadDownLeft)
                {
                    kpadDownLeft = true;
                    kpadDownLeftTime = System.DateTime.Now.Ticks;
                }

                kpadDownLeftAccell = (System.DateTime.Now.Ticks - kpadDownLeftTime) / 10000.0F;

                kpadDownLeftAccell /= GAME_PAD_DIR_ACCELL_MS;

                if (kpadDownLeftAccell < GAME_PAD_DIR_MIN_ACCELL)
                    kpadDownLeftAccell = GAME_PAD_DIR_MIN_ACCELL;
                else if (kpadDownLeftAccell > GAME_PAD_DIR_MAX_ACCELL)
                    kpadDownLeftAccell = GAME_PAD_DIR_MAX_ACCELL;

                if (p == playerOneIdx)
                {
                    // Y increases and X decreases, which moves the cursor down and to the left by
                    // equal amounts.
                    cursorP1Y += (int)(GAME_PAD_DIR_MOVE * kpadDownLeftAccell);
                    cursorP1X -= (int)(GAME_PAD_DIR_MOVE * kpadDownLeftAccell);
                }
                else
                {
                    cursorP2Y += (int)(GAME_PAD_DIR_MOVE * kpadDownLeftAccell);
                    cursorP2X -= (int)(GAME_PAD_DIR_MOVE * kpadDownLeftAccell);
                }
            }
            else
            {
                kpadDownLeft = false;
                kpadDownLeftTime = 0;
                kpadDownLeftAccell = GAME_PAD_DIR_MIN_ACCELL;
            }
        }

        //Processes the 'Down' and 'Left'-Key of the D-Pad 
        private void ProcessDpadDownLeft(PlayerIndex p)
        {
            // This needs DPadLeft and DPadDown together. It updates the same kpadDownLeft timer
            // that the Z key uses.
            GamePadState state = GamePad.GetState(p);
            if (state.IsButtonDown(Buttons.DPadLeft) && GamePad.GetState(p).IsButtonDown(Buttons.DPadDown))
            {
                if (!kpadDownLeft)
                {
                    kpadDownLeft = true;
                    kpadDownLeftTime = System.DateTime.Now.Ticks;
                }

                kpadDownLeftAccell = (System.DateTime.Now.Ticks - kpadDownLeftTime) / 10000.0F;

                kpadDownLeftAccell /= GAME_PAD_DIR_ACCELL_MS;

                if (kpadDownLeftAccell < GAME_PAD_DIR_MIN_ACCELL)
                    kpadDownLeftAccell = GAME_PAD_DIR_MIN_ACCELL;
                else if (kpadDownLeftAccell > GAME_PAD_DIR_MAX_ACCELL)
                    kpadDownLeftAccell = GAME_PAD_DIR_MAX_ACCELL;

                if (p == playerOneIdx)
                {
                    cursorP1Y += (int)(GAME_PAD_DIR_MOVE * kpadDownLeftAccell);
                    cursorP1X -= (int)(GAME_PAD_DIR_MOVE * kpadDownLeftAccell);
                }
                else
                {
                    cursorP2Y += (int)(GAME_PAD_DIR_MOVE * kpadDownLeftAccell);
                    cursorP2X -= (int)(GAME_PAD_DIR_MOVE * kpadDownLeftAccell);
                }
            }
            else
            {
                kpadDownLeft = false;
                kpadDownLeftTime = 0;
                kpadDownLeftAccell = GAME_PAD_DIR_MIN_ACCELL;
            }
        }

        //Processes the 'Up' and 'Right'-Key of the keyboard
        private void ProcessKpadUpRight(PlayerIndex p)
        {

            // The E key drives up-right. It uses the kpadUpRight fields, which ProcessDpadUpRight
            // also writes.
            if (Keyboard.GetState().IsKeyDown(Keys.E))
            {
                if (!kpadUpRight)
                {
                    kpadUpRight = true;
                    kpadUpRightTime = System.DateTime.Now.Ticks;
                }

                kpadUpRightAccell = (System.DateTime.Now.Ticks - kpadUpRightTime) / 10000.0F;

                kpadUpRightAccell /= GAME_PAD_DIR_ACCELL_MS;

                if (kpadUpRightAccell < GAME_PAD_DIR_MIN_ACCELL)
                    kpadUpRightAccell = GAME_PAD_DIR_MIN_ACCELL;
                else if (kpadUpRightAccell > GAME_PAD_DIR_MAX_ACCELL)
                    kpadUpRightAccell = GAME_PAD_DIR_MAX_ACCELL;

                if (p == playerOneIdx)
                {
                    // Subtracting from Y moves up the screen and adding to X moves right. Each
                    // step is the truncated GAME_PAD_DIR_MOVE times the clamped multiplier.
                    cursorP1Y -= (int)(GAME_PAD_DIR_MOVE * kpadUpRightAccell);
                    cursorP1X += (int)(GAME_PAD_DIR_MOVE * kpadUpRightAccell);
                }
                else
                {
                    cursorP2Y -= (int)(GAME_PAD_DIR_MOVE * kpadUpRightAccell);
                    cursorP2X += (int)(GAME_PAD_DIR_MOVE * kpadUpRightAccell);
                }
            }
            else
            {
                kpadUpRight = false;
                kpadUpRightTime = 0;
                kpadUpRightAccell = GAME_PAD_DIR_MIN_ACCELL;
            }
        }

        //Processes the 'Up' and 'Right'-Key of the D-Pad 
        private void ProcessDpadUpRight(PlayerIndex p)
        {
            // This is active only while DPadUp and DPadRight are both held. When either is
            // released, the shared up-right hold state is reset.
            GamePadState state = GamePad.GetState(p);
            if (state.IsButtonDown(Buttons.DPadUp) && GamePad.GetState(p).IsButtonDown(Buttons.DPadRight))
            {
                if (!kpadUpRight)
                {
                    kpadUpRight = true;
                    kpadUpRightTime = System.DateTime.Now.Ticks;
                }

                kpadUpRightAccell = (System.DateTime.Now.Ticks - kpadUpRightTime) / 10000.0F;

                kpadUpRightAccell /= GAME_PAD_DIR_ACCELL_MS;

                if (kpadUpRightAccell < GAME_PAD_DIR_MIN_ACCELL)
                    kpadUpRightAccell = GAME_PAD_DIR_MIN_ACCELL;
                else if (kpadUpRightAccell > GAME_PAD_DIR_MAX_ACCELL)
                    kpadUpRightAccell = GAME_PAD_DIR_MAX_ACCELL;

                if (p == playerOneIdx)
                {
                    cursorP1Y -= (int)(GAME_PAD_DIR_MOVE * kpadUpRightAccell);
                    cursorP1X += (int)(GAME_PAD_DIR_MOVE * kpadUpRightAccell);
                }
                else
                {
                    cursorP2Y -= (int)(GAME_PAD_DIR_MOVE * kpadUpRightAccell);
                    cursorP2X += (int)(GAME_PAD_DIR_MOVE * kpadUpRightAccell);
                }
            }
            else
            {
                kpadUpRight = false;
                kpadUpRightTime = 0;
                kpadUpRightAccell = GAME_PAD_DIR_MIN_ACCELL;
            }
        }

        //Processes the 'Up'-Key of the keyboard
        private void ProcessKpadUp(PlayerIndex p)
        {
            // Either Up or W counts as holding up, on one kpadUp timer that ProcessDpadUp also
            // uses.
            KeyboardState state = Keyboard.GetState();
            if (state.IsKeyDown(Keys.Up) || Keyboard.GetState().IsKeyDown(Keys.W))
            {
                if (!kpadUp)
                {
                    kpadUp = true;
                    kpadUpTime = System.DateTime.Now.Ticks;
                }

                kpadUpAccell = (System.DateTime.Now.Ticks - kpadUpTime) / 10000.0F;

                kpadUpAccell /= GAME_PAD_DIR_ACCELL_MS;

                if (kpadUpAccell < GAME_PAD_DIR_MIN_ACCELL)
                    kpadUpAccell = GAME_PAD_DIR_MIN_ACCELL;
                else if (kpadUpAccell > GAME_PAD_DIR_MAX_ACCELL)
                    kpadUpAccell = GAME_PAD_DIR_MAX_ACCELL;

                if (p == playerOneIdx)
                {
                    // Y is subtracted because screen Y grows downward. The step still grows with
                    // hold time up to GAME_PAD_DIR_MAX_ACCELL.
                    cursorP1Y -= (int)(GAME_PAD_DIR_MOVE * kpadUpAccell);
                }
                else
                {
                    cursorP2Y -= (int)(GAME_PAD_DIR_MOVE * kpadUpAccell);
                }
            }
            else
            {
                kpadUp = false;
                kpadUpTime = 0;
                kpadUpAccell = GAME_PAD_DIR_MIN_ACCELL;
            }
        }

        //Processes the 'Up'-Button of the D-Pad
        private void ProcessDpadUp(PlayerIndex p)
        {

            // This uses the same kpadUp fields as the Up and W keys. Holding the D-pad or a key
            // continues the same acceleration as long as no release is seen in between.
            if (GamePad.GetState(p).IsButtonDown(Buttons.DPadUp))
            {
                if (!kpadUp)
                {
                    kpadUp = true;
                    kpadUpTime = System.DateTime.Now.Ticks;
                }

                kpadUpAccell = (System.DateTime.Now.Ticks - kpadUpTime) / 10000.0F;

                kpadUpAccell /= GAME_PAD_DIR_ACCELL_MS;

                if (kpadUpAccell < GAME_PAD_DIR_MIN_ACCELL)
                    kpadUpAccell = GAME_PAD_DIR_MIN_ACCELL;
                else if (kpadUpAccell > GAME_PAD_DIR_MAX_ACCELL)
                    kpadUpAccell = GAME_PAD_DIR_MAX_ACCELL;

                if (p == playerOneIdx)
                {
                    cursorP1Y -= (int)(GAME_PAD_DIR_MOVE * kpadUpAccell);
                }
                else
                {
                    cursorP2Y -= (int)(GAME_PAD_DIR_MOVE * kpadUpAccell);
                }
            }
            else
            {
                kpadUp = false;
                kpadUpTime = 0;
                kpadUpAccell = GAME_PAD_DIR_MIN_ACCELL;
            }
        }

        //Processes the 'Up' and 'Left'-Key of the keyboard
        private void ProcessKpadUpLeft(PlayerIndex p)
        {

            // The Q key drives up-left and moves both axes by the same amount.
            if (Keyboard.GetState().IsKeyDown(Keys.Q))
            {
                if (!kpadUpLeft)
                {
                    kpadUpLeft = true;
                    kpadUpLeftTime = System.DateTime.Now.Ticks;
                }

                kpadUpLeftAccell = (System.DateTime.Now.Ticks - kpadUpLeftTime) / 10000.0F;

                kpadUpLeftAccell /= GAME_PAD_DIR_ACCELL_MS;

                if (kpadUpLeftAccell < GAME_PAD_DIR_MIN_ACCELL)
                    kpadUpLeftAccell = GAME_PAD_DIR_MIN_ACCELL;
                else if (kpadUpLeftAccell > GAME_PAD_DIR_MAX_ACCELL)
                    kpadUpLeftAccell = GAME_PAD_DIR_MAX_ACCELL;

                if (p == playerOneIdx)
                {
                    cursorP1Y -= (int)(GAME_PAD_DIR_MOVE * kpadUpLeftAccell);
                    cursorP1X -= (int)(GAME_PAD_DIR_MOVE * kpadUpLeftAccell);
                }
                else
                {
                    cursorP2Y -= (int)(GAME_PAD_DIR_MOVE * kpadUpLeftAccell);
                    cursorP2X -= (int)(GAME_PAD_DIR_MOVE * kpadUpLeftAccell);
                }
            }
            else
            {
                kpadUpLeft = false;
                kpadUpLeftTime = 0;
                kpadUpLeftAccell = GAME_PAD_DIR_MIN_ACCELL;
            }
        }

        //Processes the 'Up' and 'Left'-Key of the D-Pad 
        private void ProcessDpadUpLeft(PlayerIndex p)
        {
            // A diagonal step needs both DPadUp and DPadLeft. Holding only one of them falls to
            // the else branch and resets the up-left timer.
            GamePadState state = GamePad.GetState(p);

            // This shares its hold state with the Q key.
            if (state.IsButtonDown(Buttons.DPadUp) && GamePad.GetState(p).IsButtonDown(Buttons.DPadLeft))
            {
                if (!kpadUpLeft)
                {
                    kpadUpLeft = true;
                    kpadUpLeftTime = System.DateTime.Now.Ticks;
                }

                kpadUpLeftAccell = (System.DateTime.Now.Ticks - kpadUpLeftTime) / 10000.0F;

                kpadUpLeftAccell /= GAME_PAD_DIR_ACCELL_MS;

                if (kpadUpLeftAccell < GAME_PAD_DIR_MIN_ACCELL)
                    kpadUpLeftAccell = GAME_PAD_DIR_MIN_ACCELL;
                else if (kpadUpLeftAccell > GAME_PAD_DIR_MAX_ACCELL)
                    kpadUpLeftAccell = GAME_PAD_DIR_MAX_ACCELL;

                if (p == playerOneIdx)
                {
                    cursorP1Y -= (int)(GAME_PAD_DIR_MOVE * kpadUpLeftAccell);
                    cursorP1X -= (int)(GAME_PAD_DIR_MOVE * kpadUpLeftAccell);
                }
                else
                {
                    cursorP2Y -= (int)(GAME_PAD_DIR_MOVE * kpadUpLeftAccell);
                    cursorP2X -= (int)(GAME_PAD_DIR_MOVE * kpadUpLeftAccell);
                }
            }
            else
            {
                // The reset returns the multiplier to the minimum, so the next up-left press
                // starts at the slowest step again.
                kpadUpLeft = false;
                kpadUpLeftTime = 0;
                kpadUpLeftAccell = GAME_PAD_DIR_MIN_ACCELL;
            }
        }
    }
}
