/*
 * Advances the ball game by one frame. It polls player input, moves each free ball, bounces it off
 * walls or scores it into a goal, counts down frozen balls and merges player one's selected balls,
 * then checks level completion, the clock and the ball thrower. GamePlayUpdate drives it all.
 * HandleSelectedBallP1 works on the shared loop fields gpuiBall and gpui and steps gpui back when
 * it removes a ball, so both methods must keep using those fields. SetGameTime and the two
 * SetGoalsMade methods only turn counters into display text. Once per second, new balls are
 * released and goals may switch.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Storage;
using MmgGameApi.MmgBase;

namespace ColorBallXna
{
    public partial class ColorBall : Microsoft.Xna.Framework.Game
    {
        /// <summary>
        /// Runs one frame of play: input first, then per-ball movement and collisions, then the
        /// level, clock and thrower checks. Several exits return from the middle of the frame when
        /// a level ends or time runs out, so anything placed after them does not run on that frame.
        /// </summary>
        private void GamePlayUpdate(Object data)
        {
            // While gamePause is set or the game has not started, the frame ends before input is
            // polled, so balls, clock text and the thrower all stay as they were.
            if (gamePause || !gameStart)
            {
                return;
            }
            // Only delegates that are set are called. One-player games poll player one, and
            // twoPlayer5 and twoPlayer10 poll both players; any other game type polls neither
            // here.
            if (gameType == GameType.onePlayer)
            {
                if (playerOneGameInputMethod != null)
                {
                    playerOneGameInputMethod();
                }
            }
            else if (gameType == GameType.twoPlayer5 || gameType == GameType.twoPlayer10)
            {
                if (playerOneGameInputMethod != null)
                {
                    playerOneGameInputMethod();
                }
                if (playerTwoGameInputMethod != null)
                {
                    playerTwoGameInputMethod();
                }
            }

            // inGamePause still lets the input above run, but skips movement, the frame counter
            // and every timer below.
            if (!inGamePause)
            {
                // frameCount decides when the clock is sampled; it is reset once it reaches
                // targetFrameRateFract further down.
                frameCount++;

                // gpui is a field, not a local, because the goal code, the new-ball code and
                // HandleSelectedBallP1 remove entries from the lists being walked and step it back
                // to stay in line with the shifted entries.
                for (gpui = 0; gpui < activeBallsArray.Count; gpui++)
                {

                    gpuiBall = (Ball)activeBallsArray[gpui];
                    // A ball is in one of three states: free (neither selected nor frozen) and
                    // moving, frozen and counting down to burst, or selected but not frozen and
                    // handed to the selection handlers.
                    if (!gpuiBall.ballSelected && !gpuiBall.ballFrozen)
                    {
                        hit = false;
                        // Directions are in degrees. The step uses the base speed plus the throw
                        // boost ballSpeedMod, scaled by BALL_SPEED_ADJUST. The sine is subtracted
                        // from Y because screen Y grows downward, so 90 degrees moves the ball up
                        // and 270 moves it down. Example: at 0 degrees with a scaled speed of 5, X
                        // grows by 5 and Y stays put.
                        angle = cbh.NormalizeAngle(gpuiBall.ballDirection);

                        newY = gpuiBall.ballImg.GetPosition().GetYDouble();
                        newY += ((gpuiBall.ballSpeed.GetValue()+gpuiBall.ballSpeedMod) * BALL_SPEED_ADJUST * -(Math.Sin(cbh.deg2rad(angle))));
                        gpuiBall.ballImg.GetPosition().SetY(newY);

                        newX = gpuiBall.ballImg.GetPosition().GetXDouble();
                        newX += ((gpuiBall.ballSpeed.GetValue()+gpuiBall.ballSpeedMod) * BALL_SPEED_ADJUST * (Math.Cos(cbh.deg2rad(angle))));
                        gpuiBall.ballImg.GetPosition().SetX(newX);

                        // The quadrant is recomputed from the integer position after both axes
                        // have moved.
                        quadX = gpuiBall.ballImg.GetPosition().GetX();
                        quadY = gpuiBall.ballImg.GetPosition().GetY();

                        gpuiBall.quadrant = GetQuadrant(quadX, quadY);

                        // The throw boost loses a fixed fraction each frame, so it falls off
                        // geometrically. With a dampener of 0.1, a boost of 10 becomes 9, then
                        // 8.1, and so on, until it drops under BALL_MOD_FLOOR and snaps to 0. A
                        // ball whose boost has reached 0 can no longer score, because the goal
                        // checks need it above BALL_GOAL_MIN_SPEED.
                        if (gpuiBall.ballSpeedMod > 0)
                        {
                            gpuiBall.ballSpeedMod -= (BALL_MOD_DAMPENER * gpuiBall.ballSpeedMod);
                            if (gpuiBall.ballSpeedMod < BALL_MOD_FLOOR)
                            {
                                gpuiBall.ballSpeedMod = 0;
                            }

                            // Any comparison with NaN is false, so the floor check above cannot
                            // clear a NaN boost; this check resets it so it does not spread into
                            // later positions.
                            if (Double.IsNaN(gpuiBall.ballSpeedMod))
                            {
                                gpuiBall.ballSpeedMod = 0;
                            }
                        }
                        // Positions are read again after the move so the wall and goal tests see
                        // where the ball is now.
                        posX = gpuiBall.ballImg.GetPosition().GetXDouble();
                        posY = gpuiBall.ballImg.GetPosition().GetYDouble();
                        // Only balls within ScaleValue(100) of any edge are tested. A ball in the
                        // middle of the board skips the wall, goal and cursor checks below
                        // entirely, so cursor deflection also works only inside this edge band.
                        if (posX < (GAME_LEFT + ScaleValue(100)) ||
                            posX > (((GAME_LEFT + WIDTH) - ScaleValue(100))) ||
                            posY < (GAME_TOP + ScaleValue(100)) ||
                            posY > (((GAME_TOP + HEIGHT) - ScaleValue(100))))
                        {

                            // Left edge: the ball has crossed into the goal strip of width
                            // GOAL_WIDTH. It can score into the top goal in a one-player game, or
                            // in twoPlayer5 and twoPlayer10 when player one did not throw it.
                            // Otherwise it falls through to the bounce below.
                            if (posX < GAME_LEFT + GOAL_WIDTH)
                            {
                                MmgDebug.wr("GameType: " + gameType + " ThrownBy: " + gpuiBall.thrownBy);
                                if (gameType == GameType.onePlayer ||
                                    ((gpuiBall.thrownBy != playerOneIdx) && 
                                    (gameType == GameType.twoPlayer5 || gameType == GameType.twoPlayer10)))
                                {
                                    // && binds tighter than ||, so this reads as (type and color
                                    // both match the goal) or (the ball is special and the goal
                                    // holds a real color, neither empty nor none).
                                    if ((gpuiBall.ballType == goalTopType) && (gpuiBall.ballColor == goalTopColor) ||
                                        (gpuiBall.ballType == BallType.special && goalTopColor != BallColor.empty && goalTopColor != BallColor.none))
                                    {
                                        // Only a ball still carrying throw boost above
                                        // BALL_GOAL_MIN_SPEED can score; a drifting ball bounces
                                        // off the goal like a wall.
                                        if (gpuiBall.ballSpeedMod > BALL_GOAL_MIN_SPEED)
                                        {
                                            // The goal mode narrows the vertical opening. Easy
                                            // accepts any Y, med needs Y between GAME_TOP plus
                                            // ScaleValue(242) and ScaleValue(559), and hard
                                            // between ScaleValue(327) and ScaleValue(474). That
                                            // gives hard an opening of 147 scaled units against
                                            // 317 for med.
                                            if (topGoalMode == GoalMode.easy ||
                                            (topGoalMode == GoalMode.med && (posY > (GAME_TOP + ScaleValue(242)) && posY < (GAME_TOP + ScaleValue(559)))) ||
                                            (topGoalMode == GoalMode.hard && (posY > (GAME_TOP + ScaleValue(327)) && posY < (GAME_TOP + ScaleValue(474)))))
                                            {
                                                // The ball leaves both the drawn list activeBalls
                                                // and the logic list activeBallsArray, and the star
                                                // counters below are lowered to match.
                                                activeBalls.Remove(gpuiBall.ballImg);
                                                // After RemoveAt, the next ball has shifted into
                                                // index gpui, so gpui is stepped back for the
                                                // continue below to land on it.
                                                activeBallsArray.RemoveAt(gpui);
                                                gpui--;

                                                // In the two-player modes a goal on this side adds
                                                // to bottomGoalsMade, which SetGoalsMadeTwoPlayer
                                                // shows as player two's score. Star balls add 1, 2
                                                // or 3 and any other color adds 1. A skull instead
                                                // takes 10 from topGoalsMade, clamped at 0: with
                                                // topGoalsMade at 7, a skull gives -3, which is
                                                // raised to 0.
                                                if (gameType == GameType.twoPlayer5 || gameType == GameType.twoPlayer10)
                                                {
                                                    if (gpuiBall.ballColor == BallColor.star1)
                                                    {
                                                        oneStarCount--;
                                                        bottomGoalsMade += 1;
                                                    }
                                                    else if (gpuiBall.ballColor == BallColor.star2)
                                                    {
                                                        twoStarCount--;
                                                        bottomGoalsMade += 2;
                                                    }
                                                    else if (gpuiBall.ballColor == BallColor.star3)
                                                    {
                                                        threeStarCount--;
                                                        bottomGoalsMade += 3;
                                                    }
                                                    else if (gpuiBall.ballColor == BallColor.skull)
                                                    {
                                                        deathBallCount--;
                                                        topGoalsMade -= 10;
                                                        if (topGoalsMade < 0)
                                                        {
                                                            topGoalsMade = 0;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        bottomGoalsMade += 1;
                                                    }

                                                    SetGoalsMadeTwoPlayer();
                                                }
                                                else
                                                {
                                                    // In one-player mode both counters move together,
                                                    // and topGoalsMade is the one compared with the
                                                    // level target further down. Star balls add 1, 2 or
                                                    // 3; every other color, a skull included, adds 1.
                                                    if (gpuiBall.ballColor == BallColor.star1)
                                                    {
                                                        oneStarCount--;
                                                        topGoalsMade += 1;
                                                        bottomGoalsMade += 1;
                                                    }
                                                    else if (gpuiBall.ballColor == BallColor.star2)
                                                    {
                                                        twoStarCount--;
                                                        topGoalsMade += 2;
                                                        bottomGoalsMade += 2;
                                                    }
                                                    else if (gpuiBall.ballColor == BallColor.star3)
                                                    {
                                                        threeStarCount--;
                                                        topGoalsMade += 3;
                                                        bottomGoalsMade += 3;
                                                    }
                                                    else
                                                    {
                                                        topGoalsMade += 1;
                                                        bottomGoalsMade += 1;
                                                    }

                                                    SetGoalsMadeOnePlayer();
                                                }

                                                if (soundOn)
                                                {
                                                    cbh.PlayWarp();
                                                }
                                                // continue skips the bounce tests and the spin
                                                // update for the removed ball. gpui was already
                                                // stepped back, so the loop moves on to the ball
                                                // that took its slot.
                                                continue;
                                            }
                                        }
                                    }
                                }

                                // Bounce off the left wall. The ball is placed BALL_COLL_PADDING
                                // inside the strip so it is not caught again next frame. A ball
                                // heading left is mirrored across the vertical: 135 becomes 45,
                                // and 225 becomes 270 + 45 = 315. Angles already heading right are
                                // left as they are.
                                gpuiBall.ballImg.GetPosition().SetX(GAME_LEFT + GOAL_WIDTH + BALL_COLL_PADDING);
                                hit = true;
                                if (angle >= 90 && angle < 180)
                                {
                                    angle = 90 - (angle - 90);
                                }
                                else if (angle >= 180 && angle <= 270)
                                {
                                    angle = 270 + (270 - angle);
                                }
                                // Math.Ceiling keeps directions in whole degrees by rounding up,
                                // so 44.2 becomes 45.
                                gpuiBall.ballDirection = Math.Ceiling(angle);
                            }
                            // Each frame handles at most one wall; a ball in a corner meets the
                            // second wall on a later frame.
                            if (!hit)
                            {
                                // Right edge, the mirror of the left. The ball may score into the
                                // bottom goal in one-player games, or in two-player games when
                                // player two did not throw it.
                                if (posX > GAME_LEFT + WIDTH - GOAL_WIDTH)
                                {
                                    if (gameType == GameType.onePlayer || 
                                        ((gpuiBall.thrownBy != playerTwoIdx) && 
                                        (gameType == GameType.twoPlayer5 || gameType == GameType.twoPlayer10)))
                                    {
                                        if ((gpuiBall.ballType == goalBottomType) && (gpuiBall.ballColor == goalBottomColor) ||
                                            (gpuiBall.ballType == BallType.special && goalBottomColor != BallColor.empty && goalBottomColor != BallColor.none))
                                        {
                                            if (gpuiBall.ballSpeedMod > BALL_GOAL_MIN_SPEED)
                                            {
                                                if (bottomGoalMode == GoalMode.easy ||
                                                (bottomGoalMode == GoalMode.med && (posY > (GAME_TOP + ScaleValue(242)) && posY < (GAME_TOP + ScaleValue(559)))) ||
                                                (bottomGoalMode == GoalMode.hard && (posY > (GAME_TOP + ScaleValue(327)) && posY < (GAME_TOP + ScaleValue(474)))))
                                                {
                                                    activeBalls.Remove(gpuiBall.ballImg);
                                                    activeBallsArray.RemoveAt(gpui);
                                                    gpui--;

                                                    // Two-player scoring mirrors the left goal. Stars
                                                    // add 1, 2 or 3 to topGoalsMade (player one's
                                                    // display) and other colors add 1. A skull takes 10
                                                    // from bottomGoalsMade, clamped at 0.
                                                    if (gameType == GameType.twoPlayer5 || gameType == GameType.twoPlayer10)
                                                    {
                                                        if (gpuiBall.ballColor == BallColor.star1)
                                                        {
                                                            oneStarCount--;
                                                            topGoalsMade += 1;
                                                        }
                                                        else if (gpuiBall.ballColor == BallColor.star2)
                                                        {
                                                            twoStarCount--;
                                                            topGoalsMade += 2;
                                                        }
                                                        else if (gpuiBall.ballColor == BallColor.star3)
                                                        {
                                                            threeStarCount--;
                                                            topGoalsMade += 3;
                                                        }
                                                        else if (gpuiBall.ballColor == BallColor.skull)
                                                        {
                                                            deathBallCount--;
                                                            bottomGoalsMade -= 10;
                                                            if (bottomGoalsMade < 0)
                                                            {
                                                                bottomGoalsMade = 0;
                                                            }
                                                        }
                                                        else
                                                        {
                                                            topGoalsMade += 1;
                                                        }

                                                        SetGoalsMadeTwoPlayer();
                                                    }
                                                    else
                                                    {
                                                        // One-player scoring is the same on both sides, so
                                                        // either goal counts toward the level target.
                                                        if (gpuiBall.ballColor == BallColor.star1)
                                                        {
                                                            oneStarCount--;
                                                            topGoalsMade += 1;
                                                            bottomGoalsMade += 1;
                                                        }
                                                        else if (gpuiBall.ballColor == BallColor.star2)
                                                        {
                                                            twoStarCount--;
                                                            topGoalsMade += 2;
                                                            bottomGoalsMade += 2;
                                                        }
                                                        else if (gpuiBall.ballColor == BallColor.star3)
                                                        {
                                                            threeStarCount--;
                                                            topGoalsMade += 3;
                                                            bottomGoalsMade += 3;
                                                        }
                                                        else
                                                        {
                                                            topGoalsMade += 1;
                                                            bottomGoalsMade += 1;
                                                        }

                                                        SetGoalsMadeOnePlayer();
                                                    }

                                                    if (soundOn)
                                                    {
                                                        cbh.PlayWarp();
                                                    }
                                                    continue;
                                                }
                                            }
                                        }
                                    }

                                    // Bounce off the right wall. Angles heading right are
                                    // mirrored: 30 becomes 180 - 30 = 150, and 300 becomes 180 +
                                    // 60 = 240.
                                    gpuiBall.ballImg.GetPosition().SetX((GAME_LEFT + WIDTH) - GOAL_WIDTH - BALL_COLL_PADDING);
                                    hit = true;
                                    if (angle >= 0 && angle < 90)
                                    {
                                        angle = 90 + (90 - angle);
                                    }
                                    else if (angle >= 270 && angle <= 360)
                                    {
                                        angle = 180 + (360 - angle);
                                    }
                                    gpuiBall.ballDirection = Math.Ceiling(angle);
                                }
                            }

                            if (!hit)
                            {
                                // Bottom wall: both branches come to 360 minus the angle, so 225
                                // becomes 135 and 300 becomes 60, turning a downward ball upward.
                                if (posY > GAME_TOP + HEIGHT - BALL_HALF_HEIGHT)
                                {
                                    gpuiBall.ballImg.GetPosition().SetY(GAME_TOP + HEIGHT - BALL_HALF_HEIGHT - BALL_COLL_PADDING);
                                    hit = true;
                                    if (angle >= 180 && angle < 270)
                                    {
                                        angle = 90 + (270 - angle);
                                    }
                                    else if (angle >= 270 && angle <= 360)
                                    {
                                        angle = 0 + (360 - angle);
                                    }
                                    gpuiBall.ballDirection = Math.Ceiling(angle);
                                }
                            }

                            if (!hit)
                            {
                                // Top wall: again 360 minus the angle, so 30 becomes 330 and 120
                                // becomes 240, turning an upward ball downward.
                                if (posY < GAME_TOP + BALL_HALF_HEIGHT)
                                {
                                    gpuiBall.ballImg.GetPosition().SetY(GAME_TOP + BALL_HALF_HEIGHT + BALL_COLL_PADDING);
                                    hit = true;
                                    if (angle >= 0 && angle < 90)
                                    {
                                        angle = 270 + (90 - angle);
                                    }
                                    else if (angle >= 90 && angle <= 180)
                                    {
                                        angle = 270 - (angle - 90);
                                    }
                                    gpuiBall.ballDirection = Math.Ceiling(angle);
                                }
                            }

                            // Cursor deflection runs only in the two-player modes, only for a ball
                            // that still has throw boost, and only when no wall was hit this
                            // frame.
                            if (!hit)
                            {
                                if (gameType == GameType.twoPlayer5 || gameType == GameType.twoPlayer10)
                                {
                                    if (gpuiBall.ballSpeedMod > 0)
                                    {
                                        // A ball that player one did not throw, and that has not
                                        // already been deflected (thrownBy of PlayerIndex.Four),
                                        // is turned back when it overlaps player one's cursor. A
                                        // ball heading right (270 to 360 or 0 to 90) gets a random
                                        // direction from 91 to 269. One heading left gets 271 to
                                        // 449, which can pass 360; that is why the direction is
                                        // normalized below.
                                        if (gpuiBall.thrownBy != playerOneIdx &&
                                            gpuiBall.thrownBy != PlayerIndex.Four &&
                                            SquareCheck(gpuiBall.ballImg.GetPosition().GetX(), gpuiBall.ballImg.GetPosition().GetY(), BALL_HALF_WIDTH, cursorP1X, cursorP1Y, BALL_WIDTH, BALL_HEIGHT))
                                        {
                                            if (gpuiBall.ballDirection >= 270 && gpuiBall.ballDirection < 360 ||
                                                (gpuiBall.ballDirection >= 0 && gpuiBall.ballDirection <= 90))
                                            {
                                                gpuiBall.ballDirection = cbh.GenRandom(91, 269);
                                            }
                                            else if (gpuiBall.ballDirection >= 90 && gpuiBall.ballDirection < 180 ||
                                                (gpuiBall.ballDirection >= 180 && gpuiBall.ballDirection <= 270))
                                            {
                                                gpuiBall.ballDirection = cbh.GenRandom(271, 449);
                                            }

                                            // Marking the ball as thrown by PlayerIndex.Four stops
                                            // either cursor from deflecting it again.
                                            gpuiBall.thrownBy = PlayerIndex.Four;

                                            // Setting hit flips the ball's spin below and skips
                                            // the player-two check.
                                            hit = true;
                                        }

                                        // The same test against player two's cursor, for balls
                                        // player two did not throw. This branch leaves hit as it
                                        // was, so the spin is not flipped here.
                                        if (!hit &&
                                            gpuiBall.thrownBy != playerTwoIdx &&
                                            gpuiBall.thrownBy != PlayerIndex.Four &&
                                            SquareCheck(gpuiBall.ballImg.GetPosition().GetX(), gpuiBall.ballImg.GetPosition().GetY(), BALL_HALF_WIDTH, cursorP2X, cursorP2Y, BALL_WIDTH, BALL_HEIGHT))
                                        {
                                            if (gpuiBall.ballDirection >= 270 && gpuiBall.ballDirection < 360 ||
                                                (gpuiBall.ballDirection >= 0 && gpuiBall.ballDirection <= 90))
                                            {
                                                gpuiBall.ballDirection = cbh.GenRandom(91, 269);
                                            }
                                            else if (gpuiBall.ballDirection >= 90 && gpuiBall.ballDirection < 180 ||
                                                (gpuiBall.ballDirection >= 180 && gpuiBall.ballDirection <= 270))
                                            {
                                                gpuiBall.ballDirection = cbh.GenRandom(271, 449);
                                            }
                                            gpuiBall.thrownBy = PlayerIndex.Four;
                                        }

                                        // Runs for every boosted ball in the two-player modes,
                                        // deflected or not, so a direction drawn above 360 passes
                                        // through NormalizeAngle before the next frame's angle
                                        // tests.
                                        gpuiBall.ballDirection = cbh.NormalizeAngle(gpuiBall.ballDirection);
                                    }
                                }
                            }

                            // Any wall bounce or player-one deflection reverses the spin
                            // direction.
                            if (hit)
                            {
                                if (gpuiBall.ballRotation == BallRotation.cw)
                                {
                                    gpuiBall.ballRotation = BallRotation.ccw;
                                }
                                else
                                {
                                    gpuiBall.ballRotation = BallRotation.cw;
                                }
                            }
                        }

                        // Spin runs for every free ball, including those in the middle of the
                        // board. The BallRotation value, cast to Int32, multiplies the step,
                        // together with the base speed (not the boost) and ROTATION_MULTIPLIER.
                        gpuiBall.ballImg.SetRotation((float)(gpuiBall.ballImg.GetRotation() + (Int32)gpuiBall.ballRotation * gpuiBall.ballSpeed.GetValue() * ROTATION_MULTIPLIER));
                    }
                    else if (gpuiBall.ballFrozen)
                    {
                        if (!inGamePause)
                        {
                            // Freeze time is counted from wall-clock ticks. A tick is 100
                            // nanoseconds, so dividing by 10000 gives milliseconds and by 1000
                            // more gives seconds: 25,000,000 elapsed ticks is 2.5 seconds.
                            gpuiBall.ballFreezeCurrentTime = DateTime.Now.Ticks;
                            gpuiBall.ballFreezeTime = ((gpuiBall.ballFreezeCurrentTime - gpuiBall.ballFreezeStartTime) / 10000f) / 1000f;

                            // At 4 seconds the frozen ball bursts. The owner's right-ball
                            // reference and freeze marker are cleared first, so the selection code
                            // no longer points at it. In one-player mode rightBallP1 is cleared
                            // without comparing it with this ball.
                            if (gpuiBall.ballFreezeTime >= 4)
                            {
                                if (gameType == GameType.onePlayer)
                                {
                                    rightBallP1 = null;
                                    gpuiBall.ballFrozen = false;
                                    gpuiBall.ballSelected = false;
                                    gamePlayScreen.RemoveObj(freezeP1);
                                }
                                else if (gameType == GameType.twoPlayer || gameType == GameType.twoPlayer5 || gameType == GameType.twoPlayer10)
                                {
                                    // In two-player modes the ball is matched against each
                                    // player's right ball to find which freeze marker to remove.
                                    if (gpuiBall == rightBallP2)
                                    {
                                        rightBallP2 = null;
                                        gpuiBall.ballFrozen = false;
                                        gpuiBall.ballSelected = false;
                                        gamePlayScreen.RemoveObj(freezeP2);
                                    }
                                    else if (gpuiBall == rightBallP1)
                                    {
                                        rightBallP1 = null;
                                        gpuiBall.ballFrozen = false;
                                        gpuiBall.ballSelected = false;
                                        gamePlayScreen.RemoveObj(freezeP1);
                                    }
                                }

                                // BallExplode runs for the frozen ball whether or not it matched
                                // either player's right ball.
                                BallExplode(gpuiBall);
                                if (soundOn)
                                {
                                    cbh.PlayPop();
                                }
                            }
                            else if (gpuiBall.ballFreezeTime >= 3)
                            {

                                // Between 3 and 4 seconds the ball shakes hardest, by a random
                                // ScaleValue(4) to ScaleValue(8) on each axis. Each offset is
                                // taken from the stored freeze point ballFreezeX and ballFreezeY,
                                // not from the last position, so the shaking never drifts. A sign
                                // draw of 0 adds the offset; any other value subtracts it.
                                bfDiffX = cbh.GenRandom(ScaleValue(4), ScaleValue(8));
                                bfDiffY = cbh.GenRandom(ScaleValue(4), ScaleValue(8));
                                bfNegX = cbh.GenRandom(0, 1);
                                bfNegY = cbh.GenRandom(0, 1);
                                if (bfNegX == 0)
                                {
                                    gpuiBall.ballImg.GetPosition().SetX(gpuiBall.ballFreezeX + bfDiffX);
                                }
                                else
                                {
                                    gpuiBall.ballImg.GetPosition().SetX(gpuiBall.ballFreezeX - bfDiffX);
                                }

                                if (bfNegY == 0)
                                {
                                    gpuiBall.ballImg.GetPosition().SetY(gpuiBall.ballFreezeY + bfDiffY);
                                }
                                else
                                {
                                    gpuiBall.ballImg.GetPosition().SetY(gpuiBall.ballFreezeY - bfDiffY);
                                }

                            }
                            else if (gpuiBall.ballFreezeTime >= 2)
                            {

                                // Between 2 and 3 seconds the shake is 2 to 4 units on each axis,
                                // not scaled.
                                bfDiffX = cbh.GenRandom(2, 4);
                                bfDiffY = cbh.GenRandom(2, 4);
                                bfNegX = cbh.GenRandom(0, 1);
                                bfNegY = cbh.GenRandom(0, 1);
                                if (bfNegX == 0)
                                {
                                    gpuiBall.ballImg.GetPosition().SetX(gpuiBall.ballFreezeX + bfDiffX);
                                }
                                else
                                {
                                    gpuiBall.ballImg.GetPosition().SetX(gpuiBall.ballFreezeX - bfDiffX);
                                }

                                if (bfNegY == 0)
                                {
                                    gpuiBall.ballImg.GetPosition().SetY(gpuiBall.ballFreezeY + bfDiffY);
                                }
                                else
                                {
                                    gpuiBall.ballImg.GetPosition().SetY(gpuiBall.ballFreezeY - bfDiffY);
                                }

                            }
                            else if (gpuiBall.ballFreezeTime >= 1)
                            {

                                // Between 1 and 2 seconds the shake is 1 to 2 units; under one
                                // second the frozen ball does not move.
                                bfDiffX = cbh.GenRandom(1, 2);
                                bfDiffY = cbh.GenRandom(1, 2);
                                bfNegX = cbh.GenRandom(0, 1);
                                bfNegY = cbh.GenRandom(0, 1);
                                if (bfNegX == 0)
                                {
                                    gpuiBall.ballImg.GetPosition().SetX(gpuiBall.ballFreezeX + bfDiffX);
                                }
                                else
                                {
                                    gpuiBall.ballImg.GetPosition().SetX(gpuiBall.ballFreezeX - bfDiffX);
                                }

                                if (bfNegY == 0)
                                {
                                    gpuiBall.ballImg.GetPosition().SetY(gpuiBall.ballFreezeY + bfDiffY);
                                }
                                else
                                {
                                    gpuiBall.ballImg.GetPosition().SetY(gpuiBall.ballFreezeY - bfDiffY);
                                }
                            }
                        }
                    }
                    else if (gpuiBall.ballSelected && !inGamePause)
                    {
                        // A selected ball that is not frozen is handed to the selection handlers;
                        // in the two-player modes both players' handlers run for each such ball.
                        if (gameType == GameType.onePlayer)
                        {
                            HandleSelectedBallP1();
                        }
                        else if (gameType == GameType.twoPlayer5 || gameType == GameType.twoPlayer10)
                        {
                            HandleSelectedBallP1();
                            HandleSelectedBallP2();
                        }
                    }
                }

                // Outside twoPlayer5 and twoPlayer10, the level ends once topGoalsMade reaches the
                // level's goalsMadeTarget. A quick game fires its own event; otherwise the next
                // level starts if there is one, or else the win screen shows. Example: with 5
                // levels, finishing index 3 moves to 4, and finishing index 4 shows the win
                // screen, since 5 is not below 5.
                if (gameType != GameType.twoPlayer5 && gameType != GameType.twoPlayer10 && topGoalsMade >= currentLevelSpecs.goalsMadeTarget)
                {
                    if (quickGame)
                    {
                        mainMenuQuickGame.Fire();
                    }
                    else
                    {
                        if (currentLevel + 1 < gl.levels.Length)
                        {
                            // savedLevel only ever rises, so replaying an earlier level does not
                            // lower the saved progress.
                            if (currentLevel + 1 > savedLevel)
                            {
                                savedLevel = currentLevel + 1;
                                SetSavedLevel(savedLevel, tripleBallUnlocked, false);
                            }

                            currentLevel += 1;
                            mainMenuOnePlayer.Fire();
                            // Returning stops the rest of this frame once the next level is fired.
                            return;
                        }
                        else
                        {
                            onePlayerWinShow.Fire();
                            return;
                        }
                    }

                }

                // The thrower turns a fixed step each frame. Waiting new balls are set to the
                // thrower's angle plus 90 degrees per index plus 90, so index 0 sits at +90, 1 at
                // +180, 2 at +270 and 3 at +360, spread evenly around it. The values are in
                // radians.
                ballThrowerImg.SetRotation(ballThrowerImg.GetRotation() + BALL_THROWER_ROTATION);

                if (newBallOn && newBallsReady)
                {
                    for (gpui = 0; gpui < newBallsArray.Count; gpui++)
                    {

                        gpuiBall = (Ball)newBallsArray[gpui];
                        gpuiBall.ballImg.SetRotation(ballThrowerImg.GetRotation() + NINTY_DEG_IN_RAD * gpui + NINTY_DEG_IN_RAD);
                    }
                }

                // The clock is sampled once every targetFrameRateFract frames rather than every
                // frame. gameTotalTime is whole seconds since gameStartTime, found by integer
                // division of ticks.
                if (frameCount >= targetFrameRateFract)
                {
                    frameCount = 0;

                    currentTime = DateTime.Now.Ticks;
                    gameTotalTime = (currentTime - gameStartTime) / 10000L / 1000L;
                    // secondHasPassed is true only on the sample where the whole-second count has
                    // moved on. If several seconds pass between samples, they still raise the flag
                    // only once.
                    if (gameTotalTime - gameTotalTimeLast >= 1)
                    {
                        gameTotalTimeLast = gameTotalTime;
                        secondHasPassed = true;
                    }
                    else
                    {
                        secondHasPassed = false;
                    }

                    // Once the remaining time goes below zero the game ends: the two-player win
                    // screen in twoPlayer5 and twoPlayer10, otherwise game over. Zero itself is
                    // still played.
                    gameLeftTime = gameLiveTime - gameTotalTime;
                    if (gameLeftTime < 0)
                    {
                        if (gameType == GameType.twoPlayer5 || gameType == GameType.twoPlayer10)
                        {
                            twoPlayerWinShow.Fire();
                            return;
                        }
                        else
                        {
                            gameOverShow.Fire();
                            return;
                        }
                    }

                }

                // The time text is refreshed on every unpaused frame, even between clock samples.
                SetGameTime();

                // The work below runs at most once per second of game time.
                if (secondHasPassed)
                {
                    secondHasPassed = false;

                    // goalSwitchTimeCount counts seconds toward the next goal switch.
                    goalSwitchTimeCount += 1;

                    // Once the remaining time is at or under WARNING_TIME, a beep sounds on every
                    // third second. If WARNING_TIME were 10, the beeps would come at 9, 6, 3 and
                    // 0.
                    if (gameLeftTime <= WARNING_TIME && gameLeftTime % 3 == 0 && soundOn)
                    {
                        cbh.PlayBeep();
                    }

                    // Once a second, new balls move outward from the thrower. Their drawing origin
                    // is shifted by newBallDistPerSec, which, with their rotation, draws them
                    // farther from the thrower's center.
                    if (newBallOn && newBallsReady)
                    {
                        for (gpui = 0; gpui < newBallsArray.Count; gpui++)
                        {
                            gpuiBall = (Ball)newBallsArray[gpui];
                            gpuiBall.ballImg.GetOrigin().SetX(gpuiBall.ballImg.GetOrigin().GetXFloat() - newBallDistPerSec);
                            // nbTranX is how far the origin has moved from the ball's own center;
                            // when it reaches NEW_BALL_DIST plus half a ball, the ball is
                            // launched.
                            nbTranX = Math.Abs(BALL_HALF_WIDTH - gpuiBall.ballImg.GetOrigin().GetX());
                            if (nbTranX >= NEW_BALL_DIST + BALL_HALF_WIDTH)
                            {
                                // The launch point lies at radius nbTranX plus half a ball from
                                // the board center, along the ball's drawn rotation. Screen Y
                                // grows down, so the position uses +sin, and the direction is the
                                // negated angle in degrees so that the movement step's -sin also
                                // points outward. Example: a rotation of 90 degrees puts the ball
                                // straight below the center, and a direction of -90 makes the
                                // movement step add to Y, moving it down.
                                nbRadius = nbTranX + BALL_HALF_WIDTH;
                                nbAngle = gpuiBall.ballImg.GetRotation();
                                nbSin = (float)(nbRadius * (Math.Sin(nbAngle)));
                                nbCos = (float)(nbRadius * (Math.Cos(nbAngle)));
                                nbPosX = (GAME_LEFT + WIDTH / 2) + nbCos;
                                nbPosY = (GAME_TOP + HEIGHT / 2) + nbSin;
                                
                                gpuiBall.ballDirection = cbh.NormalizeAngle(-cbh.rad2deg(nbAngle));
                                // The ball is reset for free play: level speed, clockwise spin,
                                // zero rotation, and its origin back at the ball's center, so from
                                // now on its position is its center.
                                gpuiBall.ballSpeed = currentLevelSpecs.ballSpeed;
                                gpuiBall.ballRotation = BallRotation.cw;
                                gpuiBall.ballImg.SetRotation(0);
                                gpuiBall.ballImg.SetOrigin(new MmgVector2(BALL_ORIG_HALF_WIDTH, BALL_ORIG_HALF_HEIGHT));
                                gpuiBall.ballImg.SetPosition(new MmgVector2(nbPosX, nbPosY));
                                // It joins both active lists and leaves both new-ball lists. gpui
                                // is stepped back because the next waiting ball has shifted into
                                // this index.
                                activeBallsArray.Add(gpuiBall);
                                activeBalls.Add(gpuiBall.ballImg);
                                newBallsArray.RemoveAt(gpui);
                                gpui--;
                                newBalls.Remove(gpuiBall.ballImg);
                            }
                        }
                    }
                    // This check runs every second; once every waiting ball has launched, a new
                    // set is prepared and newBallOn is set.
                    if (newBallsArray.Count == 0)
                    {
                        newBallOn = true;
                        PrepNewBalls();
                    }

                    // When the count reaches the level's goalSwitchTime, the board is prepared
                    // again. The count restarts at 1, so later switches come goalSwitchTime - 1
                    // seconds apart; with a goalSwitchTime of 10, that is 9 seconds.
                    if (goalSwitchTimeCount >= currentLevelSpecs.goalSwitchTime)
                    {
                        goalSwitchTimeCount = 1;
                        PrepBoardThread();
                    }
                }
            }
        }

        /// <summary>
        /// Turns gameLeftTime into the clock text. Above 60 seconds it shows minutes and
        /// zero-padded seconds, so 125 becomes 2:05 and 61 becomes 1:01. At 60 or less it shows
        /// plain seconds, padding a single character with a leading 0, so 7 shows as 07 and 60 as
        /// 60.
        /// </summary>
        private void SetGameTime()
        {
            timeTmpStr = "" + gameLeftTime;
            timeTmp = (Int32)gameLeftTime;
            if (timeTmp > 60)
            {
                if (timeTmp % 60 < 10)
                {
                    timeTmpStr = "" + (timeTmp / 60) + ":0" + (timeTmp % 60);
                }
                else
                {
                    timeTmpStr = "" + (timeTmp / 60) + ":" + (timeTmp % 60);

                }
            }
            // The padding tests string length, so a two-character value such as -1 is shown as it
            // is.
            if (timeTmpStr.Length > 1)
            {
                gameTimeText.SetText(timeTmpStr);
            }
            else
            {
                gameTimeText.SetText("0" + timeTmpStr);
            }
        }

        /// <summary>
        /// Shows both two-player scores padded to three digits: 7 shows as 007, 42 as 042 and 123
        /// as 123. topGoalsMade goes to the player-one label and bottomGoalsMade to the player-two
        /// label.
        /// </summary>
        private void SetGoalsMadeTwoPlayer()
        {
            if (topGoalsMade < 10)
            {
                gameP1GoalsMade.SetText("00" + topGoalsMade);
            }
            else if (topGoalsMade >= 10 && topGoalsMade < 100)
            {
                gameP1GoalsMade.SetText("0" + topGoalsMade);
            }
            else
            {
                gameP1GoalsMade.SetText("" + topGoalsMade);
            }

            if (bottomGoalsMade < 10)
            {
                gameP2GoalsMade.SetText("00" + bottomGoalsMade);
            }
            else if (bottomGoalsMade >= 10 && bottomGoalsMade < 100)
            {
                gameP2GoalsMade.SetText("0" + bottomGoalsMade);
            }
            else
            {
                gameP2GoalsMade.SetText("" + bottomGoalsMade);
            }
        }

        /// <summary>
        /// Shows the one-player score against the level target, padding scores under 10 to two
        /// digits, so 5 with a target of 20 shows as 05 / 20.
        /// </summary>
        private void SetGoalsMadeOnePlayer()
        {
            if (topGoalsMade < 10)
            {
                gameP1GoalsMade.SetText("0" + topGoalsMade + " / " + currentLevelSpecs.goalsMadeTarget);
            }
            else
            {
                gameP1GoalsMade.SetText("" + topGoalsMade + " / " + currentLevelSpecs.goalsMadeTarget);
            }
        }

        /// <summary>
        /// Called from the ball loop with gpuiBall already set. It acts only when that ball is
        /// player one's left ball, a right ball is held and the two overlap; then they either both
        /// burst or merge into one secondary color.
        /// </summary>
        private void HandleSelectedBallP1()
        {
            if (gpuiBall.Equals(leftBallP1))
            {
                if (rightBallP1 != null)
                {
                    // SquareCheck compares the left ball's position, with half its width, against
                    // the right ball's position and full size.
                    if (SquareCheck(gpuiBall.ballImg.GetPosition().GetX(), gpuiBall.ballImg.GetPosition().GetY(), BALL_HALF_WIDTH, rightBallP1.ballImg.GetPosition().GetX(), rightBallP1.ballImg.GetPosition().GetY(), BALL_WIDTH, BALL_HEIGHT))
                    {
                        // Two balls of the same color, or a pair where either is already secondary
                        // or special, cannot mix: both burst and the error sound plays.
                        if (
                            rightBallP1.ballColor == leftBallP1.ballColor ||
                            rightBallP1.ballType == BallType.secondary ||
                            leftBallP1.ballType == BallType.secondary ||
                            rightBallP1.ballType == BallType.special ||
                            leftBallP1.ballType == BallType.special)
                        {
                            // Both balls are released and marked as thrown by PlayerIndex.Four
                            // before they burst.
                            rightButtonP1 = false;
                            leftBallP1.ballSelected = false;
                            leftBallP1.ballFrozen = false;
                            rightBallP1.ballSelected = false;
                            rightBallP1.ballFrozen = false;
                            leftBallP1.thrownBy = PlayerIndex.Four;
                            rightBallP1.thrownBy = PlayerIndex.Four;
                            
                            // After bursting, the right-ball reference and player one's freeze
                            // marker are cleared.
                            BallExplode(leftBallP1);
                            BallExplode(rightBallP1);
                            rightBallP1 = null;
                            gamePlayScreen.RemoveObj(freezeP1);

                            if (soundOn)
                            {
                                cbh.PlayError();
                            }
                        }
                        else if (rightBallP1.ballColor == BallColor.blue)
                        {
                            // Blue onto a primary left ball: the right ball is removed and the
                            // left one changes color, red to purple and yellow to green. The left
                            // ball then counts as thrown by player one, so in two-player modes the
                            // left-edge goal refuses it.
                            gamePlayScreen.RemoveObj(freezeP1);
                            activeBalls.Remove(rightBallP1.ballImg);
                            activeBallsArray.Remove(rightBallP1);
                            // The right ball is removed from the list being looped over in
                            // GamePlayUpdate, so the shared index is stepped back. When the removed
                            // ball sat after the current index, the left ball is visited again,
                            // which does nothing once rightBallP1 is cleared below.
                            gpui -= 1;
                            if (leftBallP1.ballColor == BallColor.red)
                            {
                                // Only the texture, color, type and thrower change; the left ball
                                // keeps its position and selection state.
                                leftBallP1.ballImg.SetTexture2D(purpleBall.GetTexture2D());
                                leftBallP1.ballColor = BallColor.purple;
                                leftBallP1.ballType = BallType.secondary;
                                leftBallP1.thrownBy = playerOneIdx;
                            }
                            else if (leftBallP1.ballColor == BallColor.yellow)
                            {
                                leftBallP1.ballImg.SetTexture2D(greenBall.GetTexture2D());
                                leftBallP1.ballColor = BallColor.green;
                                leftBallP1.ballType = BallType.secondary;
                                leftBallP1.thrownBy = playerOneIdx;
                            }

                        }
                        else if (rightBallP1.ballColor == BallColor.red)
                        {
                            // Red onto the left ball: blue becomes purple and yellow becomes
                            // orange.
                            gamePlayScreen.RemoveObj(freezeP1);
                            activeBalls.Remove(rightBallP1.ballImg);
                            activeBallsArray.Remove(rightBallP1);
                            gpui -= 1;
                            if (leftBallP1.ballColor == BallColor.blue)
                            {
                                leftBallP1.ballImg.SetTexture2D(purpleBall.GetTexture2D());
                                leftBallP1.ballColor = BallColor.purple;
                                leftBallP1.ballType = BallType.secondary;
                                leftBallP1.thrownBy = playerOneIdx;
                            }
                            else if (leftBallP1.ballColor == BallColor.yellow)
                            {
                                leftBallP1.ballImg.SetTexture2D(orangeBall.GetTexture2D());
                                leftBallP1.ballColor = BallColor.orange;
                                leftBallP1.ballType = BallType.secondary;
                                leftBallP1.thrownBy = playerOneIdx;
                            }

                        }
                        else if (rightBallP1.ballColor == BallColor.yellow)
                        {
                            // Yellow onto the left ball: blue becomes green and red becomes
                            // orange; the debug lines trace which mix happened.
                            MmgDebug.wr("Yellow to...");
                            gamePlayScreen.RemoveObj(freezeP1);
                            activeBalls.Remove(rightBallP1.ballImg);
                            activeBallsArray.Remove(rightBallP1);
                            gpui -= 1;
                            if (leftBallP1.ballColor == BallColor.blue)
                            {
                                MmgDebug.wr("...blue");
                                leftBallP1.ballImg.SetTexture2D(greenBall.GetTexture2D());
                                leftBallP1.ballColor = BallColor.green;
                                leftBallP1.ballType = BallType.secondary;
                                leftBallP1.thrownBy = playerOneIdx;

                            }
                            else if (leftBallP1.ballColor == BallColor.red)
                            {
                                MmgDebug.wr("...red");
                                leftBallP1.ballImg.SetTexture2D(orangeBall.GetTexture2D());
                                leftBallP1.ballColor = BallColor.orange;
                                leftBallP1.ballType = BallType.secondary;
                                leftBallP1.thrownBy = playerOneIdx;
                            }

                        }
                        // The right ball has burst or gone into the left one: player one holds no
                        // frozen ball any more.
                        rightBallP1 = null;
                    }
                }
            }
        }

    }
}
