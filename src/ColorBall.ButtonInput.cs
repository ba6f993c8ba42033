/*
 * Turns player input during play into ball actions, with one set of handlers for each player's
 * cursor. A press grabs a free ball under the cursor, a hold drags it, and a release throws it in
 * the direction the cursor moved since the last position sample. A right-button click freezes a
 * free ball, or splits the player's own frozen secondary ball into two primary balls. The
 * keyboard, gamepad and mouse methods for player one detect button edges with flags such as
 * leftButtonP1, rightButtonP1 and tmpLeftButtonP1, then call the press, hold and release handlers
 * in that order over successive frames. These handlers share the cursor coordinates, the held and
 * frozen ball references and the ball lists. Clicks on the HUD and loss of window focus can also
 * pause the game.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Storage;
using Microsoft.Xna.Framework.GamerServices;
using MmgGameApi.MmgBase;

namespace ColorBallXna
{
    public partial class ColorBall : Microsoft.Xna.Framework.Game
    {
        // -----------------------------------------------------------------------------
        // methods
        // -----------------------------------------------------------------------------
        // ***************************** Player 2 Controls ****************************
        private void ProcessRightButtonP2()
        {
            // Keeps at most one frozen ball for player two in rightBallP2 and uses the freezeP2
            // overlay to mark it. Clicking a second free ball first explodes the old frozen one
            // and credits it to player two. The empty catch swallows any exception, which ends the
            // method early.
            try
            {
                if (inGamePause == true) { return; }
                // This flag is cleared only after the pause check, so while paused it keeps its
                // value.
                rightButtonP2 = false;
                // Walks the balls oldest first. The first ball under the cursor wins: a free ball is
                // frozen, and player two's own frozen ball is split.
                for (gpui = 0; gpui < activeBallsArray.Count; gpui++)
                {
                    gpuiBall = (Ball)activeBallsArray[gpui];
                    // ball is not selected and not frozen
                    if (gpuiBall.ballSelected == false && gpuiBall.ballFrozen == false)
                    {
                        if (SquareCheck(cursorP2X, cursorP2Y, BALL_HALF_WIDTH,
                                gpuiBall.ballImg.GetPosition().GetX(), gpuiBall.ballImg.GetPosition().GetY(),
                                gpuiBall.ballImg.GetWidth(), gpuiBall.ballImg.GetHeight()) == false)
                        {
                            // A free ball that is not under the cursor skips the frozen-ball test
                            // below, which an unfrozen ball could never pass anyway.
                            continue;
                        }
                        // ball is not selected and not frozen AND ball is under cursor
                        if (rightBallP2 != null)
                        {
                            // Releases the previous frozen ball before freezing the new one. It is
                            // unselected, unfrozen, credited to player two and exploded, and its
                            // overlay is taken off the screen, so only one freeze marker per
                            // player is ever shown.
                            rightBallP2.ballSelected = false;
                            rightBallP2.ballFrozen = false;
                            rightBallP2.thrownBy = this.playerTwoIdx;
                            BallExplode(rightBallP2);
                            rightBallP2 = null;
                            gamePlayScreen.RemoveObj(freezeP2);
                        }
                        gpuiBall.ballSelected = true;
                        gpuiBall.ballFrozen = true;
                        // DateTime ticks are 100-nanosecond units, and this stores the moment the
                        // freeze began.
                        gpuiBall.ballFreezeStartTime = DateTime.Now.Ticks;
                        // Records where the ball was frozen, taken from its image position at the
                        // moment of the click.
                        gpuiBall.ballFreezeX = gpuiBall.ballImg.GetPosition().GetX();
                        gpuiBall.ballFreezeY = gpuiBall.ballImg.GetPosition().GetY();
                        freezeP2.SetPosition(gpuiBall.ballImg.GetPosition().Clone());
                        gamePlayScreen.AddObj(freezeP2);
                        rightBallP2 = gpuiBall;
                        if (soundOn == true) { cbh.PlayPop(); }
                        // Stops after the first match, so one click changes at most one ball.
                        break;
                    }
                    // Second case: the cursor is over the ball that player two has already frozen.
                    if (gpuiBall.ballFrozen == true && gpuiBall == rightBallP2 &&
                        SquareCheck(cursorP2X, cursorP2Y, BALL_HALF_WIDTH,
                            gpuiBall.ballImg.GetPosition().GetX(), gpuiBall.ballImg.GetPosition().GetY(),
                            gpuiBall.ballImg.GetWidth(), gpuiBall.ballImg.GetHeight())) // unfreeze it!
                    {
                        // Only secondary balls split. A frozen primary ball falls through to the
                        // error sound further down and stays frozen.
                        if (gpuiBall.ballType == BallType.secondary)
                        {
                            gamePlayScreen.RemoveObj(freezeP2);
                            rightBallP2.ballSelected = false;
                            rightBallP2.ballFrozen = false;
                            // The colour decides the split: orange becomes red plus yellow, green
                            // becomes yellow plus blue, and purple becomes blue plus red. The
                            // existing ball takes the first colour and a new ball takes the
                            // second.
                            if (gpuiBall.ballColor == BallColor.orange)
                            {
                                rightBallP2.ballImg.SetTexture2D(redBall.GetTexture2D());
                                rightBallP2.ballType = BallType.primary;
                                rightBallP2.ballColor = BallColor.red;
                                rightBallP2.thrownBy = this.playerTwoIdx;
                                // The new ball starts from a clone of the old image, so both begin
                                // at the same spot. It also gets the same speed and the same
                                // thrower.
                                Ball newBall = new Ball();
                                newBall.ballImg = (MmgBmp)rightBallP2.ballImg.Clone();
                                newBall.ballImg.SetTexture2D(yellowBall.GetTexture2D());
                                newBall.ballType = BallType.primary;
                                newBall.ballColor = BallColor.yellow;
                                newBall.ballSpeed = rightBallP2.ballSpeed;
                                newBall.thrownBy = this.playerTwoIdx;
                                // activeBalls holds images and activeBallsArray holds Ball
                                // objects, and both get the new entry so they stay in step.
                                // Growing the list in the middle of the scan is harmless here
                                // because the break below ends the loop.
                                activeBalls.Add(newBall.ballImg);
                                activeBallsArray.Add(newBall);
                                // Both halves explode at once and the freeze reference is cleared,
                                // so player two has no frozen ball afterwards.
                                BallExplode(rightBallP2);
                                BallExplode(newBall);
                                rightBallP2 = null;
                                break;
                            }
                            else if (gpuiBall.ballColor == BallColor.green)
                            {
                                rightBallP2.ballImg.SetTexture2D(yellowBall.GetTexture2D());
                                rightBallP2.ballType = BallType.primary;
                                rightBallP2.ballColor = BallColor.yellow;
                                rightBallP2.thrownBy = this.playerTwoIdx;
                                Ball newBall = new Ball();
                                newBall.ballImg = (MmgBmp)rightBallP2.ballImg.Clone();
                                newBall.ballImg.SetTexture2D(blueBall.GetTexture2D());
                                newBall.ballType = BallType.primary;
                                newBall.ballColor = BallColor.blue;
                                newBall.ballSpeed = rightBallP2.ballSpeed;
                                newBall.thrownBy = this.playerTwoIdx;
                                activeBalls.Add(newBall.ballImg);
                                activeBallsArray.Add(newBall);
                                BallExplode(rightBallP2);
                                BallExplode(newBall);
                                rightBallP2 = null;
                                break;
                            }
                            else if (gpuiBall.ballColor == BallColor.purple)
                            {
                                rightBallP2.ballImg.SetTexture2D(blueBall.GetTexture2D());
                                rightBallP2.ballType = BallType.primary;
                                rightBallP2.ballColor = BallColor.blue;
                                rightBallP2.thrownBy = this.playerTwoIdx;
                                Ball newBall = new Ball();
                                newBall.ballImg = (MmgBmp)rightBallP2.ballImg.Clone();
                                newBall.ballImg.SetTexture2D(redBall.GetTexture2D());
                                newBall.ballType = BallType.primary;
                                newBall.ballColor = BallColor.red;
                                newBall.ballSpeed = rightBallP2.ballSpeed;
                                newBall.thrownBy = this.playerTwoIdx;
                                activeBalls.Add(newBall.ballImg);
                                activeBallsArray.Add(newBall);
                                BallExplode(rightBallP2);
                                BallExplode(newBall);
                                rightBallP2 = null;
                                break;
                            }
                            // A secondary ball of any other colour has already been unfrozen and
                            // lost its overlay at this point, and the scan moves on to the next
                            // ball.
                            continue;
                        }
                        // Reached for player two's own frozen primary ball, which cannot split.
                        if (soundOn == true) { cbh.PlayError(); }
                    }
                }
            }
            catch (Exception) { }
        }

        // ***************************** Player 1 Controls ****************************
        private void ProcessLeftButtonReleaseP1()
        {
            // Throws the ball held by player one. The direction comes from the cursor's movement
            // since lastCursorP1X/Y, which ProcessLeftButtonHoldP1 samples, so the throw follows
            // the recent drag and not the whole drag.
            try
            {
                if (inGamePause == true) { return; }
                leftButtonP1 = false;
                leftBallP1.ballSelected = false;
                // Restores the normal cursor size after the 1.2x enlargement applied on press.
                gameCursorP1.SetScaling(GetGlobalScale());
                // determine trajectory to launch
                cursorP1Adj = cursorP1X - lastCursorP1X;
                // Adj is the x movement and Opp the y movement. Screen y grows downward, so a
                // positive Opp means the cursor moved down.
                cursorP1Opp = cursorP1Y - lastCursorP1Y;
                cursorP1Hyp = 0.0;
                cursorP1Deg = 0;
                // With no movement since the sample, the ball is let go without a new direction,
                // speed modifier or thrower, and keeps whatever it had.
                if (cursorP1Adj != 0.0 || cursorP1Opp != 0.0)
                {
                    cursorP1Hyp = Math.Sqrt((cursorP1Adj * cursorP1Adj) + (cursorP1Opp * cursorP1Opp));
                    // acos of |dx|/hyp gives the angle from the horizontal, 0 to 90 degrees,
                    // rounded up. For example, dx=3 and dy=-4 give hyp 5, acos(0.6) is about 53.13
                    // degrees, which rounds up to 54, and that stays 54 because the move is up and
                    // right.
                    cursorP1Deg = Math.Ceiling(cbh.rad2deg(Math.Acos(Math.Abs(cursorP1Adj) / Math.Abs(cursorP1Hyp))));
                    // The quadrant branches map to a convention where 0 is right, positive angles
                    // point up, and 180 is left. A move down and right is therefore negative, and
                    // a move down and left is 180 plus the angle.
                    if (cursorP1Adj >= 0.0) // down right
                    {
                        if (cursorP1Opp >= 0.0)
                        {
                            cursorP1Deg = -cursorP1Deg;
                        } // up right
                    }
                    else
                    {
                        if (cursorP1Opp >= 0.0)
                        {
                            cursorP1Deg = 180.0 + cursorP1Deg;
                        } // up left
                        else
                        {
                            cursorP1Deg = 180.0 - cursorP1Deg;
                        } // down left
                    }
                    // The throw takes the computed angle plus the fixed throw speed modifier, and
                    // is credited to player one.
                    leftBallP1.ballDirection = cursorP1Deg;
                    leftBallP1.ballSpeedMod = BALL_THROW_SPEED_MOD;
                    leftBallP1.thrownBy = this.playerOneIdx;
                }
                // Dropping the reference lets the next press pick up a new ball.
                leftBallP1 = null;
            }
            catch (Exception) { }
        }

        // ***************************** Player 2 Controls ****************************
        private void ProcessLeftButtonReleaseP2()
        {
            // Mirrors ProcessLeftButtonReleaseP1 for player two, using player two's cursor, sample
            // and held ball.
            try
            {
                if (inGamePause == true) { return; }
                leftButtonP2 = false;
                leftBallP2.ballSelected = false;
                gameCursorP2.SetScaling(GetGlobalScale());
                // determine trajectory to launch
                cursorP2Adj = cursorP2X - lastCursorP2X;
                // This is the movement since the last sample that ProcessLeftButtonHoldP2 takes.
                cursorP2Opp = cursorP2Y - lastCursorP2Y;
                cursorP2Hyp = 0.0;
                cursorP2Deg = 0.0;
                if (cursorP2Adj != 0.0 || cursorP2Opp != 0.0)
                {
                    cursorP2Hyp = Math.Sqrt((cursorP2Adj * cursorP2Adj) + (cursorP2Opp * cursorP2Opp));
                    // Worked example: dx=-4 and dy=-3 give hyp 5, acos(0.8) is about 36.87
                    // degrees, which rounds up to 37. The left-and-up branch then turns it into
                    // 180-37=143.
                    cursorP2Deg = Math.Ceiling(cbh.rad2deg(Math.Acos(Math.Abs(cursorP2Adj) / Math.Abs(cursorP2Hyp))));
                    if (cursorP2Adj >= 0.0) // down right
                    {
                        if (cursorP2Opp >= 0.0)
                        {
                            cursorP2Deg = -cursorP2Deg;
                        } // up right
                    }
                    else
                    {
                        if (cursorP2Opp >= 0.0)
                        {
                            cursorP2Deg = 180.0 + cursorP2Deg;
                        } // up left
                        else
                        {
                            cursorP2Deg = 180.0 - cursorP2Deg;
                        } // down left
                    }
                    leftBallP2.ballDirection = cursorP2Deg;
                    leftBallP2.ballSpeedMod = BALL_THROW_SPEED_MOD;
                    // The thrown ball is credited to player two.
                    leftBallP2.thrownBy = this.playerTwoIdx;
                }
                // Cleared so player two's next press can grab another ball.
                leftBallP2 = null;
            }
            catch (Exception) { }
        }
        private void ProcessLeftButtonPressP1()
        {
            // Tries to grab the first free ball under player one's cursor. If a ball is already
            // held, it only resets the flags.
            try
            {
                // leftButtonP1 is reset first and becomes true only when a ball is grabbed. While
                // it stays false, the input handlers keep calling this method every frame the
                // button is held, so sliding onto a ball with the button down still picks it up.
                leftButtonP1 = false;
                // Set before the pause check so the release still reaches CheckHudButtons while
                // paused. This is how the pause button can be clicked to resume.
                tmpLeftButtonP1 = true;
                if (inGamePause == true) { return; }
                if (leftBallP1 == null)
                {
                    // The cursor grows only when it is at the global scale, so repeated calls
                    // during one hold don't compound. A global scale of 1.0 becomes 1.2, and the
                    // next frame's comparison fails, so it stays at 1.2.
                    if (gameCursorP1.GetScaling().GetXFloat() == GetGlobalScale().GetXFloat())
                    {
                        gameCursorP1.GetScaling().SetX(gameCursorP1.GetScaling().GetXFloat() * 1.2f);
                        gameCursorP1.GetScaling().SetY(gameCursorP1.GetScaling().GetYFloat() * 1.2f);
                    }
                    // Scans from the end of the list backwards, the opposite order to the
                    // right-button scan.
                    for (gpui = activeBallsArray.Count - 1; gpui >= 0; gpui--)
                    {
                        gpuiBall = (Ball)activeBallsArray[gpui];
                        if (gpuiBall.ballSelected == false && gpuiBall.ballFrozen == false &&
                            SquareCheck(cursorP1X, cursorP1Y, BALL_HALF_WIDTH,
                                gpuiBall.ballImg.GetPosition().GetX(), gpuiBall.ballImg.GetPosition().GetY(),
                                gpuiBall.ballImg.GetWidth(), gpuiBall.ballImg.GetHeight()))
                        {
                            MmgDebug.wr("Found collision with active ball.");
                            gpuiBall.ballSelected = true;
                            // Snaps the grabbed ball onto the cursor at once.
                            gpuiBall.ballImg.GetPosition().SetX(cursorP1X);
                            gpuiBall.ballImg.GetPosition().SetY(cursorP1Y);
                            gpuiBall.thrownBy = this.playerOneIdx;
                            // Once this is true, the input handlers call the hold handler each
                            // frame and the release handler when the button is let go.
                            leftButtonP1 = true;
                            leftBallP1 = gpuiBall;
                            if (soundOn == true) { cbh.PlayPop(); }
                            break;
                        }
                    }
                    // No ball was found, so the held reference stays empty.
                    if (leftButtonP1 == false)
                    {
                        leftBallP1 = null;
                    }
                }
            }
            catch (Exception) { }
        }

        // ***************************** Player 2 Controls ****************************
        private void ProcessLeftButtonPressP2()
        {
            // Mirrors ProcessLeftButtonPressP1 for player two's cursor and ball.
            try
            {
                leftButtonP2 = false;
                // Set before the pause check, like the player one flag.
                tmpLeftButtonP2 = true;
                if (inGamePause == true) { return; }
                if (leftBallP2 == null)
                {
                    // Enlarges the cursor only from the base scale, so it never grows past 1.2x
                    // the global scale.
                    if (gameCursorP2.GetScaling().GetXFloat() == GetGlobalScale().GetXFloat())
                    {
                        gameCursorP2.GetScaling().SetX(gameCursorP2.GetScaling().GetXFloat() * 1.2f);
                        gameCursorP2.GetScaling().SetY(gameCursorP2.GetScaling().GetYFloat() * 1.2f);
                    }
                    // Walks the list from the end, taking the first free ball under player two's
                    // cursor.
                    for (gpui = activeBallsArray.Count - 1; gpui >= 0; gpui--)
                    {
                        gpuiBall = (Ball)activeBallsArray[gpui];
                        if (gpuiBall.ballSelected == false && gpuiBall.ballFrozen == false && 
                            SquareCheck(cursorP2X, cursorP2Y, BALL_HALF_WIDTH,
                                gpuiBall.ballImg.GetPosition().GetX(), gpuiBall.ballImg.GetPosition().GetY(),
                                gpuiBall.ballImg.GetWidth(), gpuiBall.ballImg.GetHeight()))
                        {
                            gpuiBall.ballSelected = true;
                            gpuiBall.ballImg.GetPosition().SetX(cursorP2X);
                            gpuiBall.ballImg.GetPosition().SetY(cursorP2Y);
                            gpuiBall.thrownBy = this.playerTwoIdx;
                            leftButtonP2 = true;
                            leftBallP2 = gpuiBall;
                            if (soundOn == true) { cbh.PlayPop(); }
                            break;
                        }
                    }
                    // Without a grab, player two still has no held ball.
                    if (leftButtonP2 == false)
                    {
                        leftBallP2 = null;
                    }
                }
            }
            catch (Exception) { }
        }
        private Boolean SquareCheck(Int32 posX, Int32 posY, Int32 buffer,
            Int32 tarX, Int32 tarY, Int32 tarW, Int32 tarH)
        {
            // Treats the cursor as a square with corners at pos and pos+buffer on each axis. The
            // test passes when some corner lies inside the target, with edges inclusive. For
            // example, pos (10,10) with buffer 16 against a target at (20,0) of size 30x30 gives x
            // 26 inside [20,50] and y 10 inside [0,30], so it returns true. A square that fully
            // encloses a smaller target has no corner inside it, so it returns false: pos (0,0)
            // with buffer 100 against a 10x10 target at (40,40) fails on x.
            if ((posX >= tarX && posX <= tarX + tarW) ||
                (posX + buffer >= tarX && posX + buffer <= tarX + tarW))
            {
                // The y test uses the same either-corner rule as the x test above.
                if ((posY >= tarY && posY <= tarY + tarH) ||
                    (posY + buffer >= tarY && posY + buffer <= tarY + tarH))
                {
                    return true;
                }
            }
            return false;
        }
        private void CheckHudButtons(PlayerIndex p)
        {
            // The half scale and half offset modes stay on for the whole check, so every
            // ScaleValue call and every HUD position read here runs under them. They are switched
            // off again at the end.
            HalfScaleOn(); HalfOffsetOn();
            MmgDebug.wr("CheckHudButtons: " +
                cursorP1X + "x" + cursorP1Y + ", " +
                (GAME_LEFT + this.ScaleValue(300)) + ", " +
                (GAME_TOP + this.ScaleValue(60)));
            // Only player one's clicks are checked. For any other index the method only logs.
            if (p == playerOneIdx)
            {
                // The cursor must first fall inside the vertical extent of the hud1p bar before
                // any button is tested.
                if (cursorP1Y >= hud1p.GetPosition().GetY() &&
                    cursorP1Y <= hud1p.GetPosition().GetY() + hud1p.GetHeight())
                {
                    // Buttons are tried in the order pause, sound effects, music, full screen and
                    // home, and the else-if chain lets only the first hit act. Each test uses a
                    // cursor square of ScaleValue(18).
                    if (SquareCheck(cursorP1X, cursorP1Y, this.ScaleValue(18),
                        pause.GetPosition().GetX(), pause.GetPosition().GetY(),
                        pause.GetWidth(), pause.GetHeight()) == true)
                    {
                        this.ToggleInGamePause();
                        this.UpdateHudButtons();
                    }
                    else if (SquareCheck(cursorP1X, cursorP1Y, this.ScaleValue(18),
                        soundFxOnImg.GetPosition().GetX(), soundFxOnImg.GetPosition().GetY(),
                        soundFxOnImg.GetWidth(), soundFxOnImg.GetHeight()) == true)
                    {
                        this.ToggleSoundFxMode();
                        this.UpdateHudButtons();
                    }
                    else if (SquareCheck(cursorP1X, cursorP1Y, this.ScaleValue(18),
                        musicOnImg.GetPosition().GetX(), musicOnImg.GetPosition().GetY(),
                        musicOnImg.GetWidth(), musicOnImg.GetHeight()) == true)
                    {
                        this.ToggleMusicMode();
                        this.UpdateHudButtons();
                    }
                    else if (SquareCheck(cursorP1X, cursorP1Y, this.ScaleValue(18),
                        fullScreenOnImg.GetPosition().GetX(), fullScreenOnImg.GetPosition().GetY(),
                        fullScreenOnImg.GetWidth(), fullScreenOnImg.GetHeight()) == true)
                    {
                        // The full-screen button only plays the error sound.
                        if (soundOn == true) { cbh.PlayError(); }
                    }
                    else if (SquareCheck(cursorP1X, cursorP1Y, this.ScaleValue(18),
                        home.GetPosition().GetX(), home.GetPosition().GetY(),
                        home.GetWidth(), home.GetHeight()) == true)
                    {
                        // The home button fires the showAreYouSureEG event.
                        showAreYouSureEG.Fire();
                    }
                }
            }
            HalfScaleOff(); HalfOffsetOff();
        }
        private int GetQuadrant(Int32 quadX, Int32 quadY)
        {
            // Splits the window at half width and half height, using integer division. The
            // numbering runs top-left 1, bottom-left 2, top-right 3 and bottom-right 4. In an
            // 800x600 window, (500,100) gives 3, and x=400 already counts as the right half.
            if (quadX >= 0 && quadX < WIN_WIDTH/2 && quadY >= 0 && quadY < WIN_HEIGHT/2) {
                return 1;
            }
            if (quadX >= WIN_WIDTH/2 && quadX < WIN_WIDTH && quadY >= 0 && quadY < WIN_HEIGHT/2) {
                return 3;
            }
            if (quadX >= WIN_WIDTH/2 && quadX < WIN_WIDTH && quadY >= WIN_HEIGHT/2 && quadY < WIN_HEIGHT) {
                return 4;
            }
            if (quadX >= 0 && quadX < WIN_WIDTH/2 && quadY >= WIN_HEIGHT/2 && quadY < WIN_HEIGHT) {
                return 2;
            }
            // Points outside the window fall back to 1.
            return 1;
        }
        private void ProcessLeftButtonHoldP1()
        {
            try
            {
                // Drags player one's held ball and samples the cursor position that
                // ProcessLeftButtonReleaseP1 measures the throw from.
                if (inGamePause == true) { return; }
                // The sample refreshes once every CURSOR_POS_COUNT+1 calls. With a count of 3, the
                // counter goes 0 to 1, 1 to 2, 2 to 3, and the fourth call resets it and records
                // the position.
                if (cursorPosP1Count < CURSOR_POS_COUNT)
                {
                    cursorPosP1Count++;
                }
                else
                {
                    cursorPosP1Count = 0;
                    lastCursorP1X = cursorP1X;
                    lastCursorP1Y = cursorP1Y;
                }
                if (leftButtonP1 == false)
                {
                    leftBallP1 = null;
                }
                // Keeps the held ball under the cursor every frame. If no ball is held, the
                // dereference throws and the catch ends the method.
                leftBallP1.ballImg.GetPosition().SetX(cursorP1X);
                leftBallP1.ballImg.GetPosition().SetY(cursorP1Y);
            }
            catch (Exception) { }
        }

        // ***************************** Player 2 Controls ****************************
        private void ProcessLeftButtonHoldP2()
        {
            try
            {
                // Player two's version of the drag and position sampling.
                if (inGamePause == true) { return; }
                // Same sampling period as player one, using player two's own counter.
                if (cursorPosP2Count < CURSOR_POS_COUNT)
                {
                    cursorPosP2Count++;
                }
                else
                {
                    cursorPosP2Count = 0;
                    lastCursorP2X = cursorP2X;
                    lastCursorP2Y = cursorP2Y;
                }
                // Moves player two's held ball to the cursor.
                leftBallP2.ballImg.GetPosition().SetX(cursorP2X);
                leftBallP2.ballImg.GetPosition().SetY(cursorP2Y);
            }
            catch (Exception) { }
        }
        private void ProcessGameScreenInputKeyboardP1()
        {
            // Does nothing while the game window lacks focus.
            if (this.IsActive == false) { return; }
            ProcessKpadDownLeft(playerOneIdx);
            ProcessKpadDown(playerOneIdx);
            ProcessKpadDownRight(playerOneIdx);
            ProcessKpadUpLeft(playerOneIdx);
            ProcessKpadUp(playerOneIdx);
            ProcessKpadUpRight(playerOneIdx);
            ProcessKpadLeft(playerOneIdx);
            ProcessKpadRight(playerOneIdx);
            // Clamps the cursor after all keypad moves and before the cursor sprite is placed.
            LimitCursorPos(playerOneIdx);
            // move game mouse
            gameCursorP1.GetPosition().SetX(cursorP1X);
            gameCursorP1.GetPosition().SetY(cursorP1Y);
            // M acts as the right button and fires on release. The first frame sets the flag, and
            // ProcessRightButtonP1 runs once when the key comes back up.
            if (rightButtonP1 == true)
            {
                KeyboardState keyboardState = Keyboard.GetState();
                if (keyboardState.IsKeyUp(Keys.M) == true)
                {
                    rightButtonP1 = false;
                    ProcessRightButtonP1();
                }
            }
            else
            {
                KeyboardState keyboardState = Keyboard.GetState();
                if (keyboardState.IsKeyDown(Keys.M) == true)
                {
                    rightButtonP1 = true;
                }
            }
            // While a ball is held, the left button counts as released only when both Space and
            // Enter are up.
            if (leftButtonP1 == true)
            {
                KeyboardState keyboardState = Keyboard.GetState();
                if (keyboardState.IsKeyUp(Keys.Space)
                    && Keyboard.GetState().IsKeyUp(Keys.Enter))
                {
                    ProcessLeftButtonReleaseP1();
                }
                else
                {
                    ProcessLeftButtonHoldP1();
                }
            }
            else
            {
                KeyboardState keyboardState = Keyboard.GetState();
                // Either Space or Enter counts as a press.
                if (keyboardState.IsKeyDown(Keys.Space)
                    || Keyboard.GetState().IsKeyDown(Keys.Enter))
                {
                    ProcessLeftButtonPressP1();
                }
                else
                {
                    // With no button down and no ball held, the cursor returns to normal size.
                    gameCursorP1.SetScaling(GetGlobalScale());
                }
            }
            // handle the Hud Buttons
            if (tmpLeftButtonP1 == true)
            {
                // The press flag routes the release to the HUD as well, so the release frame runs
                // both the throw and the HUD check.
                if (Keyboard.GetState().IsKeyUp(Keys.Space) && Keyboard.GetState().IsKeyUp(Keys.Enter))
                {
                    tmpLeftButtonP1 = false;
                    CheckHudButtons(playerOneIdx);
                }
            }
        }
        private void ProcessGameScreenInputGamepadP1()
        {
            // Same flow as the keyboard handler, with the gamepad: X acts as the right button and
            // A as the left button.
            if (this.IsActive == false) { return; }
            ProcessDpadDownLeft(playerOneIdx);
            ProcessDpadDown(playerOneIdx);
            ProcessDpadDownRight(playerOneIdx);
            ProcessDpadUpLeft(playerOneIdx);
            ProcessDpadUp(playerOneIdx);
            ProcessDpadUpRight(playerOneIdx);
            ProcessDpadLeft(playerOneIdx);
            ProcessDpadRight(playerOneIdx);
            // The thumbsticks are handled alongside the D-pad before the cursor is clamped.
            ProcessLeftThumbStick(playerOneIdx);
            ProcessRightThumbStick(playerOneIdx);
            LimitCursorPos(playerOneIdx);
            // move game mouse
            gameCursorP1.GetPosition().SetX(cursorP1X);
            gameCursorP1.GetPosition().SetY(cursorP1Y);
            // X uses the same press-then-release edge as M on the keyboard.
            if (rightButtonP1 == true)
            {
                if (GamePad.GetState(playerOneIdx).IsButtonUp(Buttons.X))
                {
                    rightButtonP1 = false;
                    ProcessRightButtonP1();
                }
            }
            else
            {
                if (GamePad.GetState(playerOneIdx).IsButtonDown(Buttons.X))
                {
                    rightButtonP1 = true;
                }
            }
            if (leftButtonP1 == true)
            {
                if (GamePad.GetState(playerOneIdx).IsButtonUp(Buttons.A))
                {
                    ProcessLeftButtonReleaseP1();
                }
                else
                {
                    ProcessLeftButtonHoldP1();
                }
            }
            else
            {
                if (GamePad.GetState(playerOneIdx).IsButtonDown(Buttons.A))
                {
                    ProcessLeftButtonPressP1();
                }
                else
                {
                    gameCursorP1.SetScaling(GetGlobalScale());
                }
            }
            // handle HUD Buttonss  
            if (tmpLeftButtonP1 == true)
            {
                if (GamePad.GetState(playerOneIdx).IsButtonUp(Buttons.A))
                {
                    tmpLeftButtonP1 = false;
                    CheckHudButtons(playerOneIdx);
                }
            }
            // Start toggles the pause on release. tmpStartButtonP1 remembers the press so that
            // holding the button toggles only once.
            if (GamePad.GetState(playerOneIdx).IsButtonDown(Buttons.Start))
            {
                tmpStartButtonP1 = true;
            }
            else if (tmpStartButtonP1 == true)
            {
                if (GamePad.GetState(playerOneIdx).IsButtonUp(Buttons.Start))
                {
                    tmpStartButtonP1 = false;
                    // pause game
                    ToggleInGamePause();
                    UpdateHudButtons();
                }
            }
            // Back works the same way and fires showAreYouSureEG when it is let go.
            if (GamePad.GetState(playerOneIdx).IsButtonDown(Buttons.Back))
            {
                tmpBackButtonP1 = true;
            }
            else if (tmpBackButtonP1 == true)
            {
                if (GamePad.GetState(playerOneIdx).IsButtonUp(Buttons.Back))
                {
                    tmpBackButtonP1 = false;
                    showAreYouSureEG.Fire();
                }
            }
        }
        private void ProcessGameScreenInputMouseP1()
        {
            if (this.IsActive == false) { return; }
            // The mouse position replaces the cursor directly, then is clamped like the other
            // input paths.
            cursorP1X = Mouse.GetState().X;
            cursorP1Y = Mouse.GetState().Y;
            LimitCursorPos(playerOneIdx);
            // move game mouse
            gameCursorP1.GetPosition().SetX(cursorP1X);
            gameCursorP1.GetPosition().SetY(cursorP1Y);
            // The right mouse button fires ProcessRightButtonP1 on release, the same way as M and
            // X.
            if (rightButtonP1 == true)
            {
                MouseState mouseState = Mouse.GetState();
                if (mouseState.RightButton == ButtonState.Released)
                {
                    rightButtonP1 = false;
                    ProcessRightButtonP1();
                }
            }
            else
            {
                MouseState mouseState = Mouse.GetState();
                if (mouseState.RightButton == ButtonState.Pressed)
                {
                    rightButtonP1 = true;
                }
            }
            // The left mouse button drives the same press, hold and release handlers as
            // Space/Enter and A.
            if (leftButtonP1 == true)
            {
                MouseState mouseState = Mouse.GetState();
                if (mouseState.LeftButton == ButtonState.Released)
                {
                    ProcessLeftButtonReleaseP1();
                }
                else
                {
                    ProcessLeftButtonHoldP1();
                }
            }
            else
            {
                MouseState mouseState = Mouse.GetState();
                if (mouseState.LeftButton == ButtonState.Pressed)
                {
                    ProcessLeftButtonPressP1();
                }
                else
                {
                    gameCursorP1.SetScaling(GetGlobalScale());
                }
            }
            // Checks the HUD once the left mouse button is let go after any press.
            if (tmpLeftButtonP1 == true)
            {
                if (Mouse.GetState().LeftButton == ButtonState.Released) // they let go of left mousebutton
                {
                    tmpLeftButtonP1 = false;
                    CheckHudButtons(playerOneIdx);
                }
            }
        }
        protected override void OnActivated(object sender, EventArgs args)
        {
            // Logs the activation state, then defers to the base Game handling.
            MmgDebug.wr("OnActivated: " + this.loadDone + ", " + this.gamePause);
            base.OnActivated(sender, args);
        }
        protected override void OnDeactivated(object sender, EventArgs args)
        {
            MmgDebug.wr("OnDectivated: " + this.loadDone + ", " + this.gamePause);
            base.OnDeactivated(sender, args); 
            // In any of the three play modes, losing focus pauses the game.
            if (gameType == GameType.onePlayer || gameType == GameType.twoPlayer5 || gameType == GameType.twoPlayer10)
            {
                // The guard is needed because ToggleInGamePause flips the state, so calling it
                // while already paused would unpause.
                if (inGamePause == false)
                {
                    MmgDebug.wr("OnDectivated: BBB");
                    ToggleInGamePause();
                    UpdateHudButtons();
                }
            }
        }
    }
}
