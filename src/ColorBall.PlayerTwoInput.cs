/*
 * Polls player two's input for the game screen once per call, with separate keyboard, gamepad and
 * mouse versions that share one set of flags. Each version returns early while the game window is
 * inactive, moves cursorP2X and cursorP2Y, clamps them with LimitCursorPos and then copies them
 * into gameCursorP2. It then turns raw button states into press, hold and release events using
 * rightButtonP2, leftButtonP2 and tmpLeftButtonP2. The gamepad version also handles Start, which
 * toggles the pause, and Back, which fires showAreYouSureEG.
 */
#region Using Directives

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using MmgGameApi.MmgBase;

#endregion Using Directives

namespace ColorBallXna
{
    public partial class ColorBall : Game
    {
        /// <summary>
        /// Keyboard variant: the keypad handlers move the cursor, M acts as the right button, and
        /// Space or Enter act as the left button.
        /// </summary>
        private void ProcessGameScreenInputKeyboardP2()
        {
            // Skipping input while inactive leaves every button flag as it was, so a press begun
            // before focus was lost is finished on a later active frame.
            if (!IsActive)
            {
                return;
            }

            // All eight directional handlers run every frame in this order before LimitCursorPos,
            // so the clamp acts on their combined movement.
            ProcessKpadDownLeft(playerTwoIdx);
            ProcessKpadDown(playerTwoIdx);
            ProcessKpadDownRight(playerTwoIdx);
            ProcessKpadUpLeft(playerTwoIdx);
            ProcessKpadUp(playerTwoIdx);
            ProcessKpadUpRight(playerTwoIdx);
            ProcessKpadLeft(playerTwoIdx);
            ProcessKpadRight(playerTwoIdx);
            LimitCursorPos(playerTwoIdx);
            // The position is written only after clamping, so gameCursorP2 never receives an
            // out-of-range coordinate from this path.
            gameCursorP2.GetPosition().SetX(cursorP2X);
            gameCursorP2.GetPosition().SetY(cursorP2Y);

            //  RIGHT BUTTON (P2)
            if (rightButtonP2)
            {
                // The right button acts on release. The frame where M goes down only sets the
                // flag, and the first later frame with M up clears it and calls
                // ProcessRightButtonP2, so it runs once per press-release cycle.
                if (Keyboard.GetState().IsKeyUp(Keys.M))
                {
                    rightButtonP2 = false;
                    ProcessRightButtonP2();
                }
            }
            else
            {
                if (Keyboard.GetState().IsKeyDown(Keys.M))
                {
                    rightButtonP2 = true;
                }
            }


            //  LEFT BUTTON (P2)
            if (leftButtonP2)
            {
                // Space and Enter count as one button: release needs both keys up, while a press
                // needs either key down. Holding Enter while letting go of Space keeps calling the
                // hold handler.
                if (Keyboard.GetState().IsKeyUp(Keys.Space) && Keyboard.GetState().IsKeyUp(Keys.Enter))
                {
                    ProcessLeftButtonReleaseP2();
                }
                else
                {
                    ProcessLeftButtonHoldP2();
                }
            }
            else
            {
                if (Keyboard.GetState().IsKeyDown(Keys.Space) || Keyboard.GetState().IsKeyDown(Keys.Enter))
                {
                    ProcessLeftButtonPressP2();
                }
                else
                {
                    // While the left button is idle, the cursor scaling is reset to the global
                    // scale on every frame.
                    gameCursorP2.SetScaling(GetGlobalScale());
                }
            }

            //  LEFT BUTTON TOGGLE (P2)
            if (tmpLeftButtonP2)
            {
                // CheckHudButtons runs once, on the first frame after tmpLeftButtonP2 is set when
                // both left keys are up.
                if (Keyboard.GetState().IsKeyUp(Keys.Space) && Keyboard.GetState().IsKeyUp(Keys.Enter))
                {
                    tmpLeftButtonP2 = false;
                    CheckHudButtons(playerTwoIdx);
                }
            }
        }


        /// <summary>
        /// Gamepad variant: every state read uses playerTwoIdx, so only the second controller
        /// drives this cursor.
        /// </summary>
        private void ProcessGameScreenInputGamepadP2()
        {
            if (!IsActive)
            {
                return;
            }

            ProcessDpadDownLeft(playerTwoIdx);
            ProcessDpadDown(playerTwoIdx);
            ProcessDpadDownRight(playerTwoIdx);
            ProcessDpadUpLeft(playerTwoIdx);
            ProcessDpadUp(playerTwoIdx);
            ProcessDpadUpRight(playerTwoIdx);
            ProcessDpadLeft(playerTwoIdx);
            ProcessDpadRight(playerTwoIdx);
            // The thumbstick handlers run after the D-pad handlers and before the clamp, so all
            // movement sources add up before limits apply.
            ProcessLeftThumbStick(playerTwoIdx);
            ProcessRightThumbStick(playerTwoIdx);

            LimitCursorPos(playerTwoIdx);
            gameCursorP2.GetPosition().SetX(cursorP2X);
            gameCursorP2.GetPosition().SetY(cursorP2Y);

            //  RIGHT BUTTON (P2)
            if (rightButtonP2)
            {
                // X is the right button and follows the same release-edge pattern as M on the
                // keyboard.
                if (GamePad.GetState(playerTwoIdx).IsButtonUp(Buttons.X))
                {
                    rightButtonP2 = false;
                    ProcessRightButtonP2();
                }
            }
            else
            {
                if (GamePad.GetState(playerTwoIdx).IsButtonDown(Buttons.X))
                {
                    rightButtonP2 = true;
                }
            }

            //  LEFT BUTTON (P2)
            if (leftButtonP2)
            {
                // A is the left button and uses the same press, hold and release split as the
                // keyboard path.
                if (GamePad.GetState(playerTwoIdx).IsButtonUp(Buttons.A))
                {
                    ProcessLeftButtonReleaseP2();
                }
                else
                {
                    ProcessLeftButtonHoldP2();
                }
            }
            else
            {
                if (GamePad.GetState(playerTwoIdx).IsButtonDown(Buttons.A))
                {
                    ProcessLeftButtonPressP2();
                }
                else
                {
                    gameCursorP2.SetScaling(GetGlobalScale());
                }
            }

            //  LEFT BUTTON TOGGLE (P2)
            if (tmpLeftButtonP2)
            {
                if (GamePad.GetState(playerTwoIdx).IsButtonUp(Buttons.A))
                {
                    tmpLeftButtonP2 = false;
                    CheckHudButtons(playerTwoIdx);
                }
            }

            /** PLAYER TWO  OPTIONS **/

            if (GamePad.GetState(playerTwoIdx).IsButtonDown(Buttons.Start))
            {
                // Holding Start only records it. The pause toggles on the release frame, so
                // holding the button does not toggle repeatedly.
                tmpStartButtonP2 = true;
            }
            else if (tmpStartButtonP2)
            {
                if (GamePad.GetState(playerTwoIdx).IsButtonUp(Buttons.Start))
                {
                    tmpStartButtonP2 = false;
                    // The HUD buttons are refreshed after the toggle so that they match the new
                    // pause state.
                    ToggleInGamePause();
                    UpdateHudButtons();
                }
            }

            if (GamePad.GetState(playerTwoIdx).IsButtonDown(Buttons.Back))
            {
                tmpBackButtonP2 = true;
            }
            else //BACK BUTTON RELEASED
            {
                if (tmpBackButtonP2)
                {
                    if (GamePad.GetState(playerTwoIdx).IsButtonUp(Buttons.Back))
                    {
                        tmpBackButtonP2 = false;
                        // The confirmation event fires once per full press and release of Back.
                        showAreYouSureEG.Fire();
                    }
                }
            }
        }
        /// <summary>
        /// Mouse variant: the cursor follows the absolute mouse position instead of adding movement
        /// steps.
        /// </summary>
        private void ProcessGameScreenInputMouseP2()
        {
            if (!IsActive)
            {
                return;
            }

            // The raw mouse coordinates replace the previous position and are clamped before use.
            cursorP2X = Mouse.GetState().X;
            cursorP2Y = Mouse.GetState().Y;
            LimitCursorPos(playerTwoIdx);
            gameCursorP2.GetPosition().SetX(cursorP2X);
            gameCursorP2.GetPosition().SetY(cursorP2Y);

            //  RIGHT BUTTON (P2)
            if (rightButtonP2)
            {
                // The right mouse button fires ProcessRightButtonP2 on release, matching the
                // keyboard and gamepad paths.
                if (Mouse.GetState().RightButton == ButtonState.Released)
                {
                    rightButtonP2 = false;
                    ProcessRightButtonP2();
                }
            }
            else
            {
                if (Mouse.GetState().RightButton == ButtonState.Pressed)
                {
                    rightButtonP2 = true;
                }
            }

            //  LEFT BUTTON (P2)
            if (leftButtonP2)
            {
                if (Mouse.GetState().LeftButton == ButtonState.Released)
                {
                    ProcessLeftButtonReleaseP2();
                }
                else
                {
                    ProcessLeftButtonHoldP2();
                }
            }
            else
            {
                if (Mouse.GetState().LeftButton == ButtonState.Pressed)
                {
                    ProcessLeftButtonPressP2();
                }
                else
                {
                    gameCursorP2.SetScaling(GetGlobalScale());
                }
            }
            //  LEFT BUTTON TOGGLE (P2)
            if (tmpLeftButtonP2)
            {
                // The HUD check follows the left mouse button's release, just as in the other two
                // variants.
                if (Mouse.GetState().LeftButton == ButtonState.Released)
                {
                    tmpLeftButtonP2 = false;
                    CheckHudButtons(playerTwoIdx);
                }
            }
        }
    }
}
