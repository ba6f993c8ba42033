/*
 * Turns player input on the menu screens into cursor motion, screen changes and ball handling for
 * a partial Game class. Arrow or WASD keys, the d-pad and the mouse move player one's cursor. Held
 * directions speed up over time, and LimitCursorPos keeps the cursor inside the play area.
 * ProcessMenuScreenInput runs the Back/Escape latch, F1–F4 control swaps, movement, clamping and
 * the cursor sprite in that order, and the controller and start screens call it before they check
 * for clicks. The cursorP1X/Y, kpad*, leftButtonP1 and tmpLeftButtonP1 fields carry state from
 * frame to frame, and rightBallP1 tracks the ball player one holds frozen.
 */
using System;



using Microsoft.Xna.Framework;

using Microsoft.Xna.Framework.Audio;

using Microsoft.Xna.Framework.Graphics;

using Microsoft.Xna.Framework.Content;

using Microsoft.Xna.Framework.GamerServices;

using Microsoft.Xna.Framework.Input;

using Microsoft.Xna.Framework.Media;



using MmgGameApi;

using MmgGameApi.MmgBase;










namespace ColorBallXna

{
    public partial class ColorBall : Game

    {
        /// <summary>
        /// Moves the chosen player's cursor left while Left or A is held, and the step grows with
        /// how long the key has been down. Releasing the key resets the timer, so the next press
        /// starts slow again.
        /// </summary>
        private void ProcessKpadLeft(PlayerIndex p)

        {

            KeyboardState keyState = Keyboard.GetState();

            if ((keyState.IsKeyDown(Keys.Left) == true) ||

                (Keyboard.GetState().IsKeyDown(Keys.A) == true))

            {

                // Only the first frame of a hold stamps the start time, so later frames measure
                // time held from that moment rather than from the previous frame.
                if (kpadLeft == false)

                {

                    kpadLeft = true;

                    kpadLeftTime = DateTime.Now.Ticks;

                }

                // DateTime ticks are 100-nanosecond units, so dividing by 10000 gives milliseconds
                // held. For example, if GAME_PAD_DIR_ACCELL_MS is 250, holding for 500 ms gives
                // 2.0 before clamping.
                kpadLeftAccell = (DateTime.Now.Ticks - kpadLeftTime) / 10000f;

                kpadLeftAccell /= GAME_PAD_DIR_ACCELL_MS;

                // On the first frame the elapsed time is about zero, so the factor is raised to
                // the minimum, and a long hold is capped at the maximum, which keeps each step
                // inside a fixed range.
                if (kpadLeftAccell < GAME_PAD_DIR_MIN_ACCELL)

                {

                    kpadLeftAccell = GAME_PAD_DIR_MIN_ACCELL;

                }

                else if (kpadLeftAccell > GAME_PAD_DIR_MAX_ACCELL)

                {

                    kpadLeftAccell = GAME_PAD_DIR_MAX_ACCELL;

                }

                // Any index other than playerOneIdx moves player two's cursor, so the caller must
                // pass the index that belongs to player one for player one's cursor to move.
                if (p == playerOneIdx)

                {

                    // The cast truncates toward zero. For example, a move of 5 times a factor of
                    // 1.5 gives 7.5 and moves the cursor 7 pixels.
                    cursorP1X -= (int)(GAME_PAD_DIR_MOVE * kpadLeftAccell);

                }

                else

                {

                    cursorP2X -= (int)(GAME_PAD_DIR_MOVE * kpadLeftAccell);

                }

            }

            else

            {

                // Clearing the flag and time here lets the next press restamp its start time and
                // begin again at the minimum factor.
                kpadLeft = false;

                kpadLeftTime = 0;

                kpadLeftAccell = GAME_PAD_DIR_MIN_ACCELL;

            }

        }

        /// <summary>
        /// Same acceleration scheme as ProcessKpadLeft, but driven by player p's d-pad.
        /// </summary>
        private void ProcessDpadLeft(PlayerIndex p)

        {

            // This reads kpadLeft, kpadLeftTime and kpadLeftAccell, the same fields as the
            // keyboard version. ProcessMenuScreenInput calls only one of the two families in a
            // frame, based on playerOneControl, so their timers do not overlap there.
            if (GamePad.GetState(p).IsButtonDown(Buttons.DPadLeft))

            {

                if (kpadLeft == false)

                {

                    kpadLeft = true;

                    kpadLeftTime = DateTime.Now.Ticks;

                }

                // Same conversion as the keyboard path: ticks divided by 10000 give milliseconds,
                // then the result is scaled by GAME_PAD_DIR_ACCELL_MS and clamped into the
                // minimum–maximum range.
                kpadLeftAccell = (DateTime.Now.Ticks - kpadLeftTime) / 10000f;

                kpadLeftAccell /= GAME_PAD_DIR_ACCELL_MS;

                if (kpadLeftAccell < GAME_PAD_DIR_MIN_ACCELL)

                {

                    kpadLeftAccell = GAME_PAD_DIR_MIN_ACCELL;

                }

                else if (kpadLeftAccell > GAME_PAD_DIR_MAX_ACCELL)

                {

                    kpadLeftAccell = GAME_PAD_DIR_MAX_ACCELL;

                }

                if (p == playerOneIdx)

                {

                    cursorP1X -= (int)(GAME_PAD_DIR_MOVE * kpadLeftAccell);

                }

                else

                {

                    cursorP2X -= (int)(GAME_PAD_DIR_MOVE * kpadLeftAccell);

                }

            }

            else

            {

                kpadLeft = false;

                kpadLeftTime = 0;

                kpadLeftAccell = GAME_PAD_DIR_MIN_ACCELL;

            }

        }

        /// <summary>
        /// Moves the cursor right while Right or D is held, with the same timed acceleration as
        /// ProcessKpadLeft but using its own kpadRight fields. A left and a right hold therefore
        /// keep separate timers and can both apply in one frame.
        /// </summary>
        private void ProcessKpadRight(PlayerIndex p)

        {

            KeyboardState keyState = Keyboard.GetState();

            if ((keyState.IsKeyDown(Keys.Right) == true) ||

                (Keyboard.GetState().IsKeyDown(Keys.D) == true))

            {

                if (kpadRight == false)

                {

                    kpadRight = true;

                    kpadRightTime = DateTime.Now.Ticks;

                }

                // Ticks to milliseconds, then scaled by GAME_PAD_DIR_ACCELL_MS. Holding right
                // twice as long doubles the factor until it reaches the cap.
                kpadRightAccell = (DateTime.Now.Ticks - kpadRightTime) / 10000f;

                kpadRightAccell /= GAME_PAD_DIR_ACCELL_MS;

                if (kpadRightAccell < GAME_PAD_DIR_MIN_ACCELL)

                {

                    kpadRightAccell = GAME_PAD_DIR_MIN_ACCELL;

                }

                else if (kpadRightAccell > GAME_PAD_DIR_MAX_ACCELL)

                {

                    kpadRightAccell = GAME_PAD_DIR_MAX_ACCELL;

                }

                if (p == playerOneIdx)

                {

                    cursorP1X += (int)(GAME_PAD_DIR_MOVE * kpadRightAccell);

                }

                else

                {

                    cursorP2X += (int)(GAME_PAD_DIR_MOVE * kpadRightAccell);

                }

            }

            else

            {

                kpadRight = false;

                kpadRightTime = 0;

                kpadRightAccell = GAME_PAD_DIR_MIN_ACCELL;

            }

        }

        /// <summary>
        /// Mirror of ProcessDpadLeft for DPadRight.
        /// </summary>
        private void ProcessDpadRight(PlayerIndex p)

        {

            // Shares the kpadRight fields with ProcessKpadRight in the same way the left d-pad
            // shares kpadLeft.
            if (GamePad.GetState(p).IsButtonDown(Buttons.DPadRight))

            {

                if (kpadRight == false)

                {

                    kpadRight = true;

                    kpadRightTime = DateTime.Now.Ticks;

                }

                kpadRightAccell = (DateTime.Now.Ticks - kpadRightTime) / 10000f;

                kpadRightAccell /= GAME_PAD_DIR_ACCELL_MS;

                if (kpadRightAccell < GAME_PAD_DIR_MIN_ACCELL)

                {

                    kpadRightAccell = GAME_PAD_DIR_MIN_ACCELL;

                }

                else if (kpadRightAccell > GAME_PAD_DIR_MAX_ACCELL)

                {

                    kpadRightAccell = GAME_PAD_DIR_MAX_ACCELL;

                }

                if (p == playerOneIdx)

                {

                    cursorP1X += (int)(GAME_PAD_DIR_MOVE * kpadRightAccell);

                }

                else

                {

                    cursorP2X += (int)(GAME_PAD_DIR_MOVE * kpadRightAccell);

                }

            }

            else

            {

                kpadRight = false;

                kpadRightTime = 0;

                kpadRightAccell = GAME_PAD_DIR_MIN_ACCELL;

            }

        }

        /// <summary>
        /// Clamps cursor coordinates after movement. Any game type other than the two two-player
        /// modes clamps only player p's cursor to the play area widened by half a ball on each
        /// side. The two-player modes clamp both cursors whatever p is.
        /// </summary>
        private void LimitCursorPos(PlayerIndex p)

        {

            //Keep the Cursor/Ball in the Window

            //The Mouse would not normally allow it to leave the window

            //however a user could use a gamepad to move it out

            if ((gameType != GameType.twoPlayer5) && (gameType != GameType.twoPlayer10))

            {

                // For example, with GAME_LEFT 0 and BALL_HALF_WIDTH 16, an x of -40 becomes -16,
                // so the ball's center can sit on the edge but not past it.
                if (p == playerOneIdx)

                {

                    if (cursorP1X < (GAME_LEFT - BALL_HALF_WIDTH))

                        cursorP1X = GAME_LEFT - BALL_HALF_WIDTH;

                    if (cursorP1Y < (GAME_TOP - BALL_HALF_HEIGHT))

                        cursorP1Y = GAME_TOP - BALL_HALF_HEIGHT;

                    // The right and bottom limits add WIDTH and HEIGHT to the left and top origin,
                    // so the allowed span is the full area plus one ball width.
                    if (cursorP1X > (GAME_LEFT + WIDTH + BALL_HALF_WIDTH))

                        cursorP1X = GAME_LEFT + WIDTH + BALL_HALF_WIDTH;

                    if (cursorP1Y > (GAME_TOP + HEIGHT + BALL_HALF_HEIGHT))

                        cursorP1Y = GAME_TOP + HEIGHT + BALL_HALF_HEIGHT;

                }

                else

                {

                    if (cursorP2X < (GAME_LEFT - BALL_HALF_WIDTH))

                        cursorP2X = GAME_LEFT - BALL_HALF_WIDTH;

                    if (cursorP2Y < (GAME_TOP - BALL_HALF_HEIGHT))

                        cursorP2Y = GAME_TOP - BALL_HALF_HEIGHT;

                    if (cursorP2X > (GAME_LEFT + WIDTH + BALL_HALF_WIDTH))

                        cursorP2X = GAME_LEFT + WIDTH + BALL_HALF_WIDTH;

                    if (cursorP2Y > (GAME_TOP + HEIGHT + BALL_HALF_HEIGHT))

                        cursorP2Y = GAME_TOP + HEIGHT + BALL_HALF_HEIGHT;

                }

            }

            else if ((gameType == GameType.twoPlayer5) || (gameType == GameType.twoPlayer10))

            {

                // Player two cannot move left of the quarter-width mark. With WIDTH 800, that
                // floor is GAME_LEFT + 200 because both halves use integer division.
                if (cursorP2X < ((GAME_LEFT + (WIDTH / 2)) - (WIDTH / 4)))

                        cursorP2X = GAME_LEFT + (WIDTH / 2) - (WIDTH / 4) ;

                // Player one cannot move right of the three-quarter mark, GAME_LEFT + 600 for
                // WIDTH 800. The two ranges overlap across the middle half, and no other bound is
                // applied in these modes.
                if (cursorP1X > ((GAME_LEFT + (WIDTH / 2)) + (WIDTH / 4)))

                        cursorP1X = GAME_LEFT + (WIDTH / 2)  + (WIDTH / 4);

            }

        }

        /// <summary>
        /// Handles a completed Back or Escape release by mapping the current gameType to the event
        /// that leaves it. Types with no branch here, such as the main menu, fire nothing.
        /// </summary>
        private void BackupState()

        {

            //BACK UTTON will restore to the last game state it was in

            MmgDebug.wr("BackupState: " + gameType);

            // Level end, level start, help, one-player win, quick game and two-player all fire
            // resourceLoadComplete, so they share one exit target.
            if (gameType == GameType.levelEnd)

            {

                resourceLoadComplete.Fire();

            }

            else if (gameType == GameType.levelStart)

            {

                resourceLoadComplete.Fire();

            }

            else if (gameType == GameType.mainMenu)

            {

                //We're on the Main Menu - nothing to restore

            }

            else if (gameType == GameType.help)

            {

                resourceLoadComplete.Fire();

            }

            else if (gameType == GameType.areYouSureClearSaves)

            {

                // The clear-saves confirmation fires gameOverShow rather than
                // resourceLoadComplete.
                gameOverShow.Fire();

            }

            else if ((gameType == GameType.areYouSureOnePlayerEG) ||

                     (gameType == GameType.areYouSureTwoPlayer5EG) ||

                     (gameType == GameType.areYouSureTwoPlayer10EG))

            {

                // Each of the three end-game confirmations answers as if "no" were chosen by
                // firing areYouSureNoEG.
                areYouSureNoEG.Fire();

            }

            else if (gameType == GameType.onePlayerWin)

            {

                resourceLoadComplete.Fire();

            }

            else if (gameType == GameType.quickGame)

            {

                resourceLoadComplete.Fire();

            }

            else if (gameType == GameType.twoPlayer)

            {

                resourceLoadComplete.Fire();

            }

            else if (gameType == GameType.twoPlayerWin)

            {

                // The two-player win screen goes to the two-player menu event.
                mainMenuTwoPlayer.Fire();

            }
        }

        /// <summary>
        /// Rebuilds the controller screen's display list from the levelStart frame's position and
        /// scaled width. It is called again whenever player two joins, so the waiting label is
        /// swapped for the ready label.
        /// </summary>
        private void PrepControllerScreen()

        {

            // Every position below is computed with the half offset on. HalfOffsetOff at the end
            // must stay paired with this call.
            HalfOffsetOn(); //Need to account for 50% scaling

            int startX = levelStart.GetPosition().GetX();

            int startY = levelStart.GetPosition().GetY();

            int sWidth = (int)levelStart.GetScaledWidth();

            // The 70, 150 and 12 are layout values in unscaled units, and ScaleValue converts them
            // into the current scale.
            int halfPlayerCoords = ScaleValue(70);

            int headerY = ScaleValue(150);

            int pad = ScaleValue(12);

            // Clearing first stops repeated calls from stacking duplicate objects on the screen.
            controllerScreen.ClearObjs();

            controllerScreenHeader.GetPosition().SetY(startY + headerY);

            MmgHelper.CenterHor(controllerScreenHeader);

            controllerScreen.AddObj(controllerScreenHeader);

            // Both player labels sit one pad below the header's bottom edge, so they share a row.
            controllerScreenP1Ready.GetPosition().SetY(controllerScreenHeader.GetPosition().GetY() +

                                                       controllerScreenHeader.GetScaledHeight() + pad);

            // Player one's label is inset from the frame's left edge by the scaled 70 plus a pad.
            controllerScreenP1Ready.GetPosition().SetX(startX + halfPlayerCoords + pad);

            controllerScreen.AddObj(controllerScreenP1Ready);

            if (playerTwoSet == true)

            {

                controllerScreenP2Ready.GetPosition().SetY(controllerScreenHeader.GetPosition().GetY() +

                                                           controllerScreenHeader.GetScaledHeight() + pad);

                // Player two's label is right-aligned by subtracting its own width, so its right
                // edge sits the same inset from the frame's right edge as player one's left edge
                // does from the left.
                controllerScreenP2Ready.GetPosition().SetX(startX + sWidth - halfPlayerCoords - pad - controllerScreenP2Ready.GetScaledWidth());

                controllerScreen.AddObj(controllerScreenP2Ready);

            }

            else

            {

                controllerScreenP2Waiting.GetPosition().SetY(controllerScreenHeader.GetPosition().GetY() +

                                                             controllerScreenHeader.GetScaledHeight() + pad);

                controllerScreenP2Waiting.GetPosition().SetX(startX + sWidth - halfPlayerCoords - pad - controllerScreenP2Waiting.GetScaledWidth());

                controllerScreen.AddObj(controllerScreenP2Waiting);

            }

            // The footer goes one pad below the label row, using the ready label's height
            // whichever player-two label is shown.
            controllerScreenFooter.GetPosition().SetY(controllerScreenP1Ready.GetPosition().GetY() + pad + 

                                                      controllerScreenP2Ready.GetScaledHeight());

            MmgHelper.CenterHor(controllerScreenFooter);

            controllerScreen.AddObj(controllerScreenFooter);

            HalfOffsetOff();
        }

        /// <summary>
        /// Per-frame update of the controller sign-on screen. It moves the cursor, lets a second
        /// gamepad join with A, turns player one's clicks on the two button areas into events, and
        /// tints the cursor to show which area it is over.
        /// </summary>
        private void ControllerScreenUpdate(object data)

        {

            // The half scale and offset stay on for the whole update, so ScaleValue and the cursor
            // work match the layout from PrepControllerScreen. Both are turned off in the last two
            // lines, and nothing returns early between them.
            HalfScaleOn();

            HalfOffsetOn();

            // Runs first so cursorP1X/Y are up to date before the click and hover checks below use
            // them.
            ProcessMenuScreenInput();

            //Player 2 Sign On

            if (playerTwoSet == false)

            {

                PlayerIndex idx = PlayerIndex.Four;

                // Maps loop counter 0–3 onto PlayerIndex One–Four so all four pads are polled.
                for (int i = 0; i < 4; i++)

                {

                    switch (i)

                    {

                        case 0:

                            idx = PlayerIndex.One;

                            break;

                        case 1:

                            idx = PlayerIndex.Two;

                            break;

                        case 2:

                            idx = PlayerIndex.Three;

                            break;

                        case 3:

                            idx = PlayerIndex.Four;

                            break;

                    }

                    // Player one's own pad is skipped. The loop does not break, so if several
                    // other pads hold A in the same frame, the highest index becomes player two.
                    if ((GamePad.GetState(idx).IsButtonDown(Buttons.A) == true) &&

                        (idx != playerOneIdx))

                    {

                        playerTwoIdx = idx;

                        playerTwoSet = true;

                        // Re-laying out at once replaces the waiting label with the ready label on
                        // this frame.
                        PrepControllerScreen();

                    }

                }

            }

            // CheckMenuScreenClick reports a click only on release, so the position tested below
            // is where the cursor is when the button comes up.
            if (CheckMenuScreenClick() == true)

            {

                MmgDebug.wr("Mouse Coords: " + cursorP1X + ", " + cursorP1Y);

                //We have a player #1 click - is it a button?

                if ((cursorP1X >= (GAME_LEFT + ScaleValue(197))) &&

                    (cursorP1X <= (GAME_LEFT + ScaleValue(413))))

                {

                    // The left button area, x 197–413 and y 565–643 in unscaled units, fires
                    // controllerScreenComplete only once player two is set. Before that, a click
                    // there does nothing.
                    if ((cursorP1Y >= (GAME_TOP + ScaleValue(565))) &&

                        (cursorP1Y <= (GAME_TOP + ScaleValue(643))) &&

                        (playerTwoSet == true))

                    {

                        if (soundOn == true)

                            cbh.PlayWarp();

                        controllerScreenComplete.Fire();

                    }

                }

                else if ((cursorP1X >= (GAME_LEFT + ScaleValue(629))) &&

                         (cursorP1X <= (GAME_LEFT + ScaleValue(841))))

                {

                    // The right button area, x 629–841 over the same rows, fires
                    // resourceLoadComplete whether or not player two has joined.
                    if ((cursorP1Y >= (GAME_TOP + ScaleValue(565))) &&

                        (cursorP1Y <= (GAME_TOP + ScaleValue(643))))

                    {

                        if (soundOn == true)

                            cbh.PlayWarp();

                        resourceLoadComplete.Fire();

                    }

                }

            }

            //Player 1 Current Color of Ball

            if ((cursorP1X >= (GAME_LEFT + ScaleValue(197))) &&

                (cursorP1X <= (GAME_LEFT + ScaleValue(413))))

            {

                if ((cursorP1Y >= (GAME_TOP + ScaleValue(565))) &&

                    (cursorP1Y <= (GAME_TOP + ScaleValue(643))))

                {

                    // Hovering the left button shows red until player two joins and green after,
                    // so the cursor color tells whether that button can act.
                    if (playerTwoSet == false)

                        cursor.SetTexture2D(redBall.GetTexture2D());

                    else

                        cursor.SetTexture2D(greenBall.GetTexture2D());

                }

                else

                {

                    cursor.SetTexture2D(redBall.GetTexture2D());

                }

            }

            else if ((cursorP1X >= (GAME_LEFT + ScaleValue(629))) &&

                     (cursorP1X <= (GAME_LEFT + ScaleValue(841))))

            {

                if ((cursorP1Y >= (GAME_TOP + ScaleValue(565))) &&

                    (cursorP1Y <= (GAME_TOP + ScaleValue(643))))

                {

                    // The right button always shows green on hover because it always works.
                    cursor.SetTexture2D(greenBall.GetTexture2D());

                }

                else

                {

                    cursor.SetTexture2D(redBall.GetTexture2D());

                }

            }

            else

            {

                // Red is the default whenever the cursor is outside both button areas.
                cursor.SetTexture2D(redBall.GetTexture2D());

            }

            HalfScaleOff();
            HalfOffsetOff();
        }

        /// <summary>
        /// Start screen update that waits for any pad to press A, signs that player in through the
        /// Guide, and loads their save. Three guarded stages run across frames, linked by
        /// playerOneSet, signInDone and loadSavedLevelDone.
        /// </summary>
        private void StartScreenUpdate(object data)

        {

            //Search for a player with a Start Button Press

            if (playerOneSet == false)

            {

                // Same four-pad scan as player two's sign-on. Without a break, the highest-index
                // pad that holds A in the frame wins.
                PlayerIndex idx = PlayerIndex.Four;

                for (int i = 0; i < 4; i++)

                {

                    switch (i)

                    {

                        case 0:

                            idx = PlayerIndex.One;

                            break;

                        case 1:

                            idx = PlayerIndex.Two;

                            break;

                        case 2:

                            idx = PlayerIndex.Three;

                            break;

                        case 3:

                            idx = PlayerIndex.Four;

                            break;

                    }

                    if (GamePad.GetState(idx).IsButtonDown(Buttons.A) == true)

                    {

                        playerOneIdx = idx;

                        playerOneMenuIdx = idx;

                        playerOneSet = true;

                        // Clearing both flags restarts the sign-in and load stages for the newly
                        // chosen pad.
                        signInDone = false;

                        loadSavedLevelDone = false;

                    }

                }

            }

            //If the player was found - Sign him in

            if ((playerOneSet == true) && (loadSavedLevelDone == false) &&

                (signInDone == false))

            {

                // A pad with no signed-in gamer gets the Guide sign-in prompt for one pane. A
                // gamer who is already signed in skips straight to the load stage.
                if (Gamer.SignedInGamers[playerOneIdx] == null)

                {

                    //Sign Player 1 In.

                    if (Guide.IsVisible == false)

                    {

                        // Showing the prompt only while the Guide is hidden stops it from being
                        // requested again every frame while it is open.
                        Guide.ShowSignIn(1, false);

                        signInDone = true;

                    }

                }

                else

                    signInDone = true;

            }

            //If the player was found - and signed in - We want to 

            //Find his are-we-savable state and load the level

            if ((playerOneSet == true) && (loadSavedLevelDone == false) &&

                (signInDone == true) && (Guide.IsVisible == false))

            {

                // This stage runs only after the Guide closes, so the sign-in result is final when
                // it is read here.
                playerOneGamer = Gamer.SignedInGamers[playerOneIdx];

                // A null gamer after the Guide closes sends the screen back to searching for an A
                // press.
                if (playerOneGamer == null)

                {

                    //The Player Chose "Guest" so treat like not having signed in

                    playerOneSet = false;

                    signInDone = false;

                    loadSavedLevelDone = false;

                }

                else

                {

                    // The gamertag is trimmed and lowercased before it is stored as the screen
                    // name.
                    playerOneScreenName = Gamer.SignedInGamers[playerOneIdx].Gamertag.Trim().ToLower();

                    // The flag is set before the load call, so LoadSavedLevel runs once per
                    // sign-in even though this method runs every frame.
                    loadSavedLevelDone = true;

                    LoadSavedLevel();

                }

            }

            // The start text's scaling is fed to its oscillator every frame, whatever stage
            // sign-in has reached.
            startOsc.Update(startScreenTxt.GetScaling());

        }

        /// <summary>
        /// Shared menu input step that handles Back/Escape with a press-release latch, F1–F4
        /// control swaps, then player one's cursor motion and clamping, and finally places the
        /// cursor sprite.
        /// </summary>
        private void ProcessMenuScreenInput()

        {

            //As the mouse is a single display item, we'll pick up the first screen event we can find

            //and cancel it for every other one

            if (IsActive == false)

                return;

            // tmpLeftButtonP1 latches a back press. The press only sets it, and BackupState runs
            // on the frame the key or button comes back up, so one hold backs up one screen.
            if (tmpLeftButtonP1 == false)

            {

                if (playerOneControl == GameControls.gamepad)

                {

                    GamePadState gamePadState = GamePad.GetState(playerOneIdx);

                    // On a gamepad, either B or Back starts the latch.
                    if ((gamePadState.IsButtonDown(Buttons.B) == true) ||

                        (GamePad.GetState(playerOneIdx).IsButtonDown(Buttons.Back) == true))

                    {

                        tmpLeftButtonP1 = true;

                    }

                }

                else if ((playerOneControl == GameControls.keyboard) ||

                         (playerOneControl == GameControls.mouse))

                {

                    KeyboardState keyState = Keyboard.GetState(playerOneIdx);

                    if (keyState.IsKeyDown(Keys.Escape) == true)

                    {

                        tmpLeftButtonP1 = true;

                    }

                }

            }

            else if (tmpLeftButtonP1 == true)

            {

                if (playerOneControl == GameControls.gamepad)

                {

                    GamePadState gamePadState = GamePad.GetState(playerOneIdx);

                    if (gamePadState.IsButtonUp(Buttons.B) == true)

                    {

                        // Both B and Back must be up before the latch clears, so releasing one
                        // while holding the other does not trigger.
                        if (GamePad.GetState(playerOneIdx).IsButtonUp(Buttons.Back) == true)

                        {

                            tmpLeftButtonP1 = false;

                            // The latch is cleared before BackupState runs, so the next press
                            // starts a new cycle whatever screen BackupState changes to.
                            BackupState();

                        }

                    }

                }

                else if ((playerOneControl == GameControls.keyboard) ||

                         (playerOneControl == GameControls.mouse))

                {

                    KeyboardState keyState = Keyboard.GetState(playerOneIdx);

                    if (keyState.IsKeyUp(Keys.Escape) == true)

                    {

                        tmpLeftButtonP1 = false;

                        BackupState();

                    }

                }

            }

            // F1–F4 reassign both players' control schemes, in the menus and in play.
            KeyboardState kS = Keyboard.GetState();

            //Input Redirects

            if (kS.IsKeyDown(Keys.F1) == true)

            {

                // Keys are tested F1 first, so if several are held, the lowest wins. F1 gives
                // mouse/keyboard, F2 keyboard/mouse, F3 gamepad/mouse and F4 gamepad/gamepad for
                // players one and two.
                playerOneControl = GameControls.mouse;

                playerOneGameInputMethod = ProcessGameScreenInputMouseP1;

                playerTwoControl = GameControls.keyboard;

                playerTwoGameInputMethod = ProcessGameScreenInputKeyboardP2;

            }

            else if (Keyboard.GetState().IsKeyDown(Keys.F2) == true)

            {

                playerOneControl = GameControls.keyboard;

                playerOneGameInputMethod = ProcessGameScreenInputKeyboardP1;

                playerTwoControl = GameControls.mouse;

                playerTwoGameInputMethod = ProcessGameScreenInputMouseP2;

            }

            else if (Keyboard.GetState().IsKeyDown(Keys.F3) == true)

            {

                playerOneControl = GameControls.gamepad;

                playerOneGameInputMethod = ProcessGameScreenInputGamepadP1;

                playerTwoControl = GameControls.mouse;

                playerTwoGameInputMethod = ProcessGameScreenInputMouseP2;

            }

            else if (Keyboard.GetState().IsKeyDown(Keys.F4) == true)

            {

                playerOneControl = GameControls.gamepad;

                playerOneGameInputMethod = ProcessGameScreenInputGamepadP1;

                playerTwoControl = GameControls.gamepad;

                playerTwoGameInputMethod = ProcessGameScreenInputGamepadP2;

            }

            //Player 1 Gameplay Control Processing

            if (playerOneControl == GameControls.mouse)

            {

                // Mouse control copies the absolute pointer position with no acceleration.
                cursorP1X = Mouse.GetState().X;

                cursorP1Y = Mouse.GetState().Y;

            }

            else if (playerOneControl == GameControls.gamepad)

            {

                // Gamepad control runs every diagonal and straight d-pad handler plus both
                // thumbsticks in one frame, so their moves add together.
                ProcessDpadDownLeft(playerOneIdx);

                ProcessDpadDown(playerOneIdx);

                ProcessDpadDownRight(playerOneIdx);

                ProcessDpadUpLeft(playerOneIdx);

                ProcessDpadUp(playerOneIdx);

                ProcessDpadUpRight(playerOneIdx);

                ProcessDpadLeft(playerOneIdx);

                ProcessDpadRight(playerOneIdx);

                ProcessLeftThumbStick(playerOneIdx);

                ProcessRightThumbStick(playerOneIdx);

            }

            else if (playerOneControl == GameControls.keyboard)

            {

                // Keyboard control runs the matching key handlers. Left and right keep separate
                // timers, so holding both can cancel out.
                ProcessKpadDownLeft(playerOneIdx);

                ProcessKpadDown(playerOneIdx);

                ProcessKpadDownRight(playerOneIdx);

                ProcessKpadUpLeft(playerOneIdx);

                ProcessKpadUp(playerOneIdx);

                ProcessKpadUpRight(playerOneIdx);

                ProcessKpadLeft(playerOneIdx);

                ProcessKpadRight(playerOneIdx);

            }

            // Clamping happens after all movement and before the sprite is placed, so the cursor
            // is never drawn outside the limits.
            LimitCursorPos(playerOneIdx);

            cursor.GetPosition().SetX(cursorP1X);

            cursor.GetPosition().SetY(cursorP1Y);

            // The cursor sprite's oscillation is updated every frame, including frames with no
            // movement.
            cursorOsc.Update(cursor.GetScaling());
        }

        /// <summary>
        /// Returns true once per full press-and-release of player one's select input: the left
        /// mouse button, Enter or Space, or gamepad A. Frame one press returns false and sets
        /// leftButtonP1; held frames return false; the release frame returns true and clears the
        /// latch.
        /// </summary>
        private bool CheckMenuScreenClick()

        {

            if (playerOneControl == GameControls.mouse)

            {

                if (leftButtonP1 == true)

                {

                    MouseState mouseState = Mouse.GetState();

                    // For the mouse, the release frame reports the click, which matches the cursor
                    // position ProcessMenuScreenInput copied earlier in the same frame.
                    if (mouseState.LeftButton == ButtonState.Released)

                    {

                        leftButtonP1 = false;

                        return true;

                    }

                }

                else if (Mouse.GetState().LeftButton == ButtonState.Pressed)

                {

                    leftButtonP1 = true;

                }

            }

            else if (playerOneControl == GameControls.keyboard)

            {

                if (leftButtonP1 == true)

                {

                    KeyboardState keyState = Keyboard.GetState();

                    // Enter and Space must both be up before the click reports, so either key can
                    // start a click and neither can end it while the other is still held.
                    if (keyState.IsKeyUp(Keys.Enter) == true)

                    {

                        if (Keyboard.GetState().IsKeyUp(Keys.Space) == true)

                        {

                            leftButtonP1 = false;

                            return (true);

                        }

                    }

                }

                else

                {

                    KeyboardState keyState = Keyboard.GetState();

                    if ((keyState.IsKeyDown(Keys.Enter) == true)

                        || (Keyboard.GetState().IsKeyDown(Keys.Space) == true))

                        leftButtonP1 = true;

                }

            }

            else if (playerOneControl == GameControls.gamepad)

            {

                if (leftButtonP1 == true)

                {

                    GamePadState gamePadState = GamePad.GetState(playerOneIdx);

                    // The gamepad path reads player one's pad only, so A on player two's pad is
                    // never a menu click here.
                    if (gamePadState.IsButtonUp(Buttons.A) == true)

                    {

                        leftButtonP1 = false;

                        return (true);

                    }

                }

                else

                {

                    if (GamePad.GetState(playerOneIdx).IsButtonDown(Buttons.A) == true)

                    {

                        leftButtonP1 = true;

                    }

                }

            }

            // False also covers any playerOneControl value not handled above.
            return (false);

        }

        /// <summary>
        /// Throws a ball in a new direction by setting its speed modifier to 4 and drawing a
        /// direction from cbh.GenRandom with bounds 0 and 359.
        /// </summary>
        private void BallExplode(Ball b)

        {

            MmgDebug.wr("BallExplode Color Id: " + b.ballColor);

            b.ballSpeedMod = 4;

            b.ballDirection = cbh.GenRandom(0, 359);

        }

        /// <summary>
        /// Acts on player one's right-button click during play. It either grabs a free ball under
        /// the cursor and freezes it, or, when the held ball is clicked again, splits a secondary
        /// ball into two primaries.
        /// </summary>
        private void ProcessRightButtonP1()

        {
            // Any exception inside is discarded, and state changed before it, such as flags or
            // added balls, is kept.
            try
            {

                // While paused, the pending click is left in rightButtonP1 because the clearing
                // line below is not reached.
                if (inGamePause == true)

                    return;

                // The click is consumed before the search, so it is handled only once even if no
                // ball is hit.
                rightButtonP1 = false;

                // gpui and gpuiBall are fields rather than locals, so their values remain after
                // this method returns.
                for (gpui = 0; gpui < activeBallsArray.Count; gpui++)

                {

                    gpuiBall = (Ball)activeBallsArray[gpui];

                    // Only a ball that is neither selected nor frozen can be grabbed. Other
                    // players' frozen balls are skipped.
                    if ((gpuiBall.ballSelected == false)

                        && (gpuiBall.ballFrozen == false))

                    {

                        //Other Ball, non-selected

                        //Is the Click inside it, and drop the ball we're holding and take this one

                        if (SquareCheck(cursorP1X, cursorP1Y, BALL_HALF_WIDTH,

                                           gpuiBall.ballImg.GetPosition().GetX(),

                                           gpuiBall.ballImg.GetPosition().GetY(),

                                           gpuiBall.ballImg.GetWidth(),

                                           gpuiBall.ballImg.GetHeight()) == true)

                        {

                            // Grabbing a new ball first releases the one already held: it is
                            // unfrozen, credited to player one, thrown, and the freeze marker is
                            // taken off the screen.
                            if (rightBallP1 != null)

                            {

                                rightBallP1.ballSelected = false;

                                rightBallP1.ballFrozen = false;

                                rightBallP1.thrownBy = playerOneIdx;

                                BallExplode(rightBallP1);

                                rightBallP1 = null;

                                gamePlayScreen.RemoveObj(freezeP1);

                            }

                            // The ball is frozen where it stands. Its x, y and start time are
                            // recorded, and freezeP1 is placed on a copy of its position so later
                            // moves of the ball do not move the marker.
                            gpuiBall.ballSelected = true;

                            gpuiBall.ballFrozen = true;

                            gpuiBall.ballFreezeStartTime = DateTime.Now.Ticks;

                            gpuiBall.ballFreezeX = gpuiBall.ballImg.GetPosition().GetX();

                            gpuiBall.ballFreezeY = gpuiBall.ballImg.GetPosition().GetY();

                            freezeP1.SetPosition(gpuiBall.ballImg.GetPosition().Clone());

                            gamePlayScreen.AddObj(freezeP1);

                            rightBallP1 = gpuiBall;

                            if (soundOn == true)

                                cbh.PlayPop();

                            // The break leaves after the first hit, so overlapping balls under the
                            // cursor yield only the earliest one in the list.
                            break;  //Only one ball can be dragged at a time
                        }
                    }

                    else if (gpuiBall.ballFrozen == true && gpuiBall == rightBallP1 &&
                             SquareCheck(cursorP1X, cursorP1Y, BALL_HALF_WIDTH,
                                           gpuiBall.ballImg.GetPosition().GetX(),
                                           gpuiBall.ballImg.GetPosition().GetY(),
                                           gpuiBall.ballImg.GetWidth(),
                                           gpuiBall.ballImg.GetHeight()))

                    {

                        //Second/Third/nth ball, frozen

                        //Is this the ball that's selected for dragging

                        if (gpuiBall.ballType == BallType.secondary)

                        {

                            //Is this a secondary ball

                            gamePlayScreen.RemoveObj(freezeP1);

                            // Only player one's own frozen ball, rightBallP1, reaches this
                            // branch.
                            rightBallP1.ballSelected = false;

                            rightBallP1.ballFrozen = false;

                            // Orange splits into red and yellow, green into yellow and blue, and
                            // purple into blue and red. The held ball becomes the first color and
                            // a new ball takes the second.
                            if (gpuiBall.ballColor == BallColor.orange)

                            {

                                //Color Change to Red

                                rightBallP1.ballImg.SetTexture2D(redBall.GetTexture2D());

                                rightBallP1.ballType = BallType.primary;

                                rightBallP1.ballColor = BallColor.red;

                                rightBallP1.thrownBy = playerOneIdx;

                                //Create a new ball

                                gpuiBall = new Ball();

                                // The new ball starts from a copy of the held ball's image, so it
                                // appears at the same spot, and it keeps the same speed.
                                gpuiBall.ballImg = (MmgBmp)rightBallP1.ballImg.Clone();

                                gpuiBall.ballImg.SetTexture2D(yellowBall.GetTexture2D());

                                gpuiBall.ballType = BallType.primary;

                                gpuiBall.ballColor = BallColor.yellow;

                                gpuiBall.ballSpeed = rightBallP1.ballSpeed;

                                gpuiBall.thrownBy = playerOneIdx;

                                // Every new ball is added to both activeBalls for its image and
                                // activeBallsArray for its state, and the two lists must stay in
                                // step.
                                activeBalls.Add(gpuiBall.ballImg);

                                activeBallsArray.Add(gpuiBall);

                                // Both halves are thrown in independent random directions, so they
                                // fly apart from the split point.
                                BallExplode(rightBallP1);

                                BallExplode(gpuiBall);

                                // Clearing rightBallP1 means player one holds nothing after a
                                // split.
                                rightBallP1 = null;

                                // The break matters because activeBallsArray has just grown and
                                // gpuiBall now points at the new ball.
                                break;

                            }

                            else if (gpuiBall.ballColor == BallColor.green)

                            {

                                //Color Change to Yellow

                                rightBallP1.ballImg.SetTexture2D(yellowBall.GetTexture2D());

                                rightBallP1.ballType = BallType.primary;

                                rightBallP1.ballColor = BallColor.yellow;

                                rightBallP1.thrownBy = playerOneIdx;

                                //Create a new ball

                                gpuiBall = new Ball();

                                gpuiBall.ballImg = (MmgBmp)rightBallP1.ballImg.Clone();

                                gpuiBall.ballImg.SetTexture2D(blueBall.GetTexture2D());

                                gpuiBall.ballType = BallType.primary;

                                gpuiBall.ballColor = BallColor.blue;

                                gpuiBall.ballSpeed = rightBallP1.ballSpeed;

                                gpuiBall.thrownBy = playerOneIdx;

                                activeBalls.Add(gpuiBall.ballImg);

                                activeBallsArray.Add(gpuiBall);

                                BallExplode(rightBallP1);

                                BallExplode(gpuiBall);

                                rightBallP1 = null;

                                break;

                            }

                            else if (gpuiBall.ballColor == BallColor.purple)

                            {

                                //Color Change to Blue

                                rightBallP1.ballImg.SetTexture2D(blueBall.GetTexture2D());

                                rightBallP1.ballType = BallType.primary;

                                rightBallP1.ballColor = BallColor.blue;

                                rightBallP1.thrownBy = playerOneIdx;

                                //Create a new ball

                                gpuiBall = new Ball();

                                gpuiBall.ballImg = (MmgBmp)rightBallP1.ballImg.Clone();

                                gpuiBall.ballImg.SetTexture2D(redBall.GetTexture2D());

                                gpuiBall.ballType = BallType.primary;

                                gpuiBall.ballColor = BallColor.red;

                                gpuiBall.ballSpeed = rightBallP1.ballSpeed;

                                gpuiBall.thrownBy = playerOneIdx;

                                activeBalls.Add(gpuiBall.ballImg);

                                activeBallsArray.Add(gpuiBall);

                                BallExplode(rightBallP1);

                                BallExplode(gpuiBall);

                                rightBallP1 = null;

                                break;

                            }

                        }

                        else

                        {

                            // Clicking a held primary ball plays the error sound and leaves it
                            // frozen and still held.
                            if (soundOn == true)

                                cbh.PlayError();

                        }

                    }

                }
            }
            catch (Exception) { }

        }

    }
}
