/*
 * Builds the play field for one round of the ColorBall game, as part of the ColorBall class.
 * PrepBalls loads the level's specs, resets the clock and counters, and scatters the starting
 * balls. It then calls PrepBoard, which picks the two goal colours and their images and lays out
 * the goals, corner markers, thrower, centre skull and HUD. Last, PrepNewBalls loads the thrower's
 * first set, with NewBall making the ordinary balls. The order matters: PrepBoard reads
 * currentLevelSpecs, and PrepNewBalls reads the rotation of the thrower image that PrepBoard has
 * just assigned.
 */
using System;
using System.Linq;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

using MmgGameApi.MmgBase;

namespace ColorBallXna
{
    public partial class ColorBall : Microsoft.Xna.Framework.Game
    {
        /// <summary>
        /// Rebuilds the gameplay foreground from scratch for the current level and game type. It
        /// sets the goals' on/off state and difficulty, picks the goal colours, maps each colour
        /// and mode to a goal bitmap, and then adds the goals, corner markers, thrower, skull and
        /// HUD in drawing order. It ends by filling in the text values and playing the drop sound
        /// if either goal colour changed.
        /// </summary>
        public void PrepBoard()
        {
            // Both scaling helpers are switched off first, so the board positions below are
            // computed without the half scale and offset that the HUD block later turns on.
            HalfScaleOff();
            HalfOffsetOff();

            // The foreground is emptied on every call, so each element added below appears once
            // per round rather than piling up across rounds.
            gamePlayForeground.Clear();

            // The previous colours are kept only for the comparison at the end of the method,
            // which decides whether to play the drop sound.
            BallColor oldTopColor = goalTopColor;
            BallColor oldBottomColor = goalBottomColor;

            MmgHelper.CenterHorAndVert(bground);

            // In one-player games the twenty-yard lines are taken off the screen if an earlier
            // two-player round left them there. Goal on/off state and difficulty then come
            // straight from the level specs.
            if (gameType == GameType.onePlayer)
            {
                MmgDebug.wr("PrepBoard onePlayer");
                if (gamePlayScreen.GetObjects().GetContainer().Contains(twentyYardLineTop))
                    gamePlayScreen.RemoveObj(twentyYardLineTop);
                if (gamePlayScreen.GetObjects().GetContainer().Contains(twentyYardLineBottom))
                    gamePlayScreen.RemoveObj(twentyYardLineBottom);

                topGoalOff = currentLevelSpecs.topGoalOff;
                bottomGoalOff = currentLevelSpecs.bottomGoalOff;
                topGoalMode = currentLevelSpecs.topGoalMode;
                bottomGoalMode = currentLevelSpecs.bottomGoalMode;
            }
            else if (gameType == GameType.twoPlayer5 || gameType == GameType.twoPlayer10)
            {
                // The Contains check keeps a repeated two-player round from adding the same line
                // object to the screen twice.
                if (!gamePlayScreen.GetObjects().GetContainer().Contains(twentyYardLineTop))
                    gamePlayScreen.AddObj(twentyYardLineTop);
                twentyYardLineTop.GetPosition().SetY(GAME_TOP + ScaleValue(3));
                twentyYardLineTop.GetPosition().SetX(GAME_LEFT + (WIDTH / 2) + (WIDTH / 4) - twentyYardLineTop.GetWidth() / 2);

                if (!gamePlayScreen.GetObjects().GetContainer().Contains(twentyYardLineBottom))
                    gamePlayScreen.AddObj(twentyYardLineBottom);
                twentyYardLineBottom.GetPosition().SetY(GAME_TOP + ScaleValue(3));
                twentyYardLineBottom.GetPosition().SetX(GAME_LEFT + (WIDTH / 2) - (WIDTH / 4) - twentyYardLineTop.GetWidth() / 2);

                // Two-player games ignore the level's goal settings: both goals are on, both are
                // medium, and dead goals are turned off on the level specs object itself.
                topGoalOff = false;
                bottomGoalOff = false;
                topGoalMode = GoalMode.med;
                bottomGoalMode = GoalMode.med;
                currentLevelSpecs.allowDeadGoals = false;
            }

            MmgDebug.wr("GoalTopMode: " + topGoalMode + ", " + currentLevelSpecs.topGoalMode);
            MmgDebug.wr("GoalBottomMode: " + bottomGoalMode + ", " + currentLevelSpecs.bottomGoalMode);

            // Secondary-colour goals. The postfix ++ gives the bottom goal the random colour and
            // then moves the top goal to the next enum value, so the two start out one value
            // apart.
            if (currentLevelSpecs.goalType == BallType.secondary)
            {
                goalTopType = BallType.secondary;
                goalBottomType = BallType.secondary;
                goalTopColor = cbh.GenRandomBallColor(goalTopType);
                goalBottomColor = goalTopColor++;

                // When dead goals are not allowed, an empty top goal is reset to orange and then
                // stepped forward until it no longer matches the bottom colour. This covers a goal
                // switched off here, or one left empty by the increment.
                if (topGoalOff)
                    goalTopColor = BallColor.empty;
                if (!currentLevelSpecs.allowDeadGoals && 
                    goalTopColor == BallColor.empty)
                {
                    goalTopColor = BallColor.orange;
                    while (goalTopColor == goalBottomColor)
                        goalTopColor = goalTopColor + 1;
                }

                // The bottom goal gets the same treatment, compared against the top colour as it
                // stands after the step above, so the two goals never end up sharing a colour.
                if (bottomGoalOff)
                    goalBottomColor = BallColor.empty;
                if (!currentLevelSpecs.allowDeadGoals &&
                    goalBottomColor == BallColor.empty)
                {
                    goalBottomColor = BallColor.orange;
                    while (goalBottomColor == goalTopColor)
                        goalBottomColor = goalBottomColor + 1;
                }
            }
            else if (currentLevelSpecs.goalType == BallType.primary)
            {
                // Primary-colour goals mirror the secondary case. The postfix -- gives the bottom
                // goal the random colour and moves the top goal one enum value back, and none
                // plays the part that empty plays above.
                goalTopType = BallType.primary;
                goalBottomType = BallType.primary;
                goalTopColor = cbh.GenRandomBallColor(goalTopType);
                goalBottomColor = goalTopColor--;

                if (topGoalOff)
                {
                    MmgDebug.wr("PrepBoard: top goal color empty PRIMARY");
                    goalTopColor = BallColor.none;
                }
                // A none top goal is reset to yellow and stepped backward until it differs from
                // the bottom colour. The while loop only runs more than once if yellow is already
                // taken.
                if (!currentLevelSpecs.allowDeadGoals && 
                    goalTopColor == BallColor.none)
                {
                    goalTopColor = BallColor.yellow;
                    while (goalTopColor == goalBottomColor)
                        goalTopColor = goalTopColor - 1;
                }

                if (bottomGoalOff)
                    goalBottomColor = BallColor.none;
                if (!currentLevelSpecs.allowDeadGoals &&
                    goalBottomColor == BallColor.none)
                {
                    goalBottomColor = BallColor.yellow;
                    while (goalBottomColor == goalTopColor)
                        goalBottomColor = goalBottomColor - 1;
                }
            }
            else if (currentLevelSpecs.goalType == BallType.both)
            {
                // Mixed levels choose primary or secondary goals for the whole round, then run the
                // same colour rules as the matching branch above. Only results 0 and 1 are
                // handled; any other value leaves the goal types and colours from before.
                int rand = cbh.GenRandom(0, 1);
                if (rand == 0)
                {
                    goalTopType = BallType.primary;
                    goalBottomType = BallType.primary;
                    goalTopColor = cbh.GenRandomBallColor(goalTopType);
                    goalBottomColor = goalTopColor--;

                    if (topGoalOff)
                        goalTopColor = BallColor.none;
                    if (!currentLevelSpecs.allowDeadGoals && 
                        goalTopColor == BallColor.none)
                    {
                        goalTopColor = BallColor.yellow;
                        while (goalTopColor == goalBottomColor)
                            goalTopColor = goalTopColor - 1;
                    }


                    if (bottomGoalOff)
                        goalBottomColor = BallColor.none;
                    if (!currentLevelSpecs.allowDeadGoals &&
                        goalBottomColor == BallColor.none)
                    {
                        goalBottomColor = BallColor.yellow;
                        while (goalBottomColor == goalTopColor)
                            goalBottomColor = goalBottomColor - 1;
                    }
                }
                else if (rand == 1)
                {
                    goalTopType = BallType.secondary;
                    goalBottomType = BallType.secondary;
                    goalTopColor = cbh.GenRandomBallColor(goalTopType);
                    goalBottomColor = goalTopColor++;

                    if (topGoalOff)
                        goalTopColor = BallColor.empty;
                    if (!currentLevelSpecs.allowDeadGoals && 
                        goalTopColor == BallColor.empty)
                    {
                        goalTopColor = BallColor.orange;
                        while (goalTopColor == goalBottomColor)
                            goalTopColor = goalTopColor + 1;
                    }


                    if (bottomGoalOff)
                        goalBottomColor = BallColor.empty;
                    if (!currentLevelSpecs.allowDeadGoals &&
                        goalBottomColor == BallColor.empty)
                    {
                        goalBottomColor = BallColor.orange;
                        while (goalBottomColor == goalTopColor)
                            goalBottomColor = goalBottomColor + 1;
                    }
                }
            }

            // From here each goal colour is mapped to a bitmap: one of the six colours together
            // with easy, med or hard picks that colour's image, and every other combination falls
            // back to the plain image.
            MmgDebug.wr("GoalTopColor: " + goalTopColor + " GoalTopMode: " + topGoalMode);
            MmgDebug.wr("GoalBottomColor: " + goalBottomColor + " GoalBottomMode: " + bottomGoalMode);

            //set top goal image, default plain
            if (goalTopColor == BallColor.red)
            {
                if (topGoalMode == GoalMode.easy)
                    topGoal = redGoalTopEasy;
                else if (topGoalMode == GoalMode.med)
                    topGoal = redGoalTopMed;
                else if (topGoalMode == GoalMode.hard)
                    topGoal = redGoalTopHard;
                else
                {
                        // A known colour with a mode other than easy, med or hard still gets the
                        // plain top goal. The corner-marker step later tests for the plain image,
                        // so no markers are drawn for this goal.
                        MmgDebug.wr("PrepBoard: plain goal top 1");
                    topGoal = plainGoalTop;
                }
            }
            else if (goalTopColor == BallColor.blue)
            {
                if (topGoalMode == GoalMode.easy)
                    topGoal = blueGoalTopEasy;
                else if (topGoalMode == GoalMode.med)
                    topGoal = blueGoalTopMed;
                else if (topGoalMode == GoalMode.hard)
                    topGoal = blueGoalTopHard;
                else
                {
                        MmgDebug.wr("PrepBoard: plain goal top 2");
                    topGoal = plainGoalTop;
                }
            }
            else if (goalTopColor == BallColor.yellow)
            {
                if (topGoalMode == GoalMode.easy)
                    topGoal = yellowGoalTopEasy;
                else if (topGoalMode == GoalMode.med)
                    topGoal = yellowGoalTopMed;
                else if (topGoalMode == GoalMode.hard)
                    topGoal = yellowGoalTopHard;
                else
                {
                        MmgDebug.wr("PrepBoard: plain goal top 3");
                    topGoal = plainGoalTop;
                }
            }
            else if (goalTopColor == BallColor.orange)
            {
                if (topGoalMode == GoalMode.easy)
                    topGoal = orangeGoalTopEasy;
                else if (topGoalMode == GoalMode.med)
                    topGoal = orangeGoalTopMed;
                else if (topGoalMode == GoalMode.hard)
                    topGoal = orangeGoalTopHard;
                else
                {
                        MmgDebug.wr("PrepBoard: plain goal top 4");
                    topGoal = plainGoalTop;
                }
            }
            else if (goalTopColor == BallColor.purple)
            {
                if (topGoalMode == GoalMode.easy)
                    topGoal = purpleGoalTopEasy;
                else if (topGoalMode == GoalMode.med)
                    topGoal = purpleGoalTopMed;
                else if (topGoalMode == GoalMode.hard)
                    topGoal = purpleGoalTopHard;
                else
                {
                        MmgDebug.wr("PrepBoard: plain goal top 5");
                    topGoal = plainGoalTop;
                }
            }
            else if (goalTopColor == BallColor.green)
            {
                if (topGoalMode == GoalMode.easy)
                    topGoal = greenGoalTopEasy;
                else if (topGoalMode == GoalMode.med)
                    topGoal = greenGoalTopMed;
                else if (topGoalMode == GoalMode.hard)
                    topGoal = greenGoalTopHard;
                else
                {
                        MmgDebug.wr("PrepBoard: plain goal top 6");
                    topGoal = plainGoalTop;
                }
            }
            else
            {
                    // Empty, none and any other non-goal colour reach this branch, which is how a
                    // switched-off or dead top goal ends up drawn plain.
                    MmgDebug.wr("PrepBoard: plain goal top 7");
                topGoal = plainGoalTop;
            }

            //set ball thrower auto orig to center and pos to center
            ballThrowerImg = btPlain;
            // Setting the origin to the image's centre lets the thrower turn about its middle. Its
            // rotation is later read by PrepNewBalls to aim each new ball.
            ballThrowerImg.SetOrigin(new MmgVector2(ballThrowerImg.GetUnscaledWidth() / 2, ballThrowerImg.GetUnscaledHeight() / 2));
            ballThrowerImg.SetPosition(new MmgVector2(GAME_LEFT + (WIDTH / 2), GAME_TOP + (HEIGHT / 2)));

            //add foreground images to make sure they go over the big green box but shows behind grid lines
            MmgHelper.LeftHorAndTop(topGoal);
            // Items go into the foreground in order: goal first, then thrower. The bottom goal,
            // markers, skull and HUD are added after them.
            gamePlayForeground.Add(topGoal);
            gamePlayForeground.Add(ballThrowerImg);
            gamePlayScreen.SetForeground(gamePlayForeground);


            // The bottom goal's image is chosen by the same colour-and-mode rules as the top goal,
            // with the plain bottom image as the fallback.
            if (goalBottomColor == BallColor.red)
            {
                if (bottomGoalMode == GoalMode.easy)
                    bottomGoal = redGoalBottomEasy;
                else if (bottomGoalMode == GoalMode.med)
                    bottomGoal = redGoalBottomMed;
                else if (bottomGoalMode == GoalMode.hard)
                    bottomGoal = redGoalBottomHard;
                else
                {
                        MmgDebug.wr("PrepBoard: plain goal bottom 1");
                    bottomGoal = plainGoalBottom;
                }
            }
            else if (goalBottomColor == BallColor.blue)
            {
                if (bottomGoalMode == GoalMode.easy)
                    bottomGoal = blueGoalBottomEasy;
                else if (bottomGoalMode == GoalMode.med)
                    bottomGoal = blueGoalBottomMed;
                else if (bottomGoalMode == GoalMode.hard)
                    bottomGoal = blueGoalBottomHard;
                else
                {
                        MmgDebug.wr("PrepBoard: plain goal bottom 2");
                    bottomGoal = plainGoalBottom;
                }
            }
            else if (goalBottomColor == BallColor.yellow)
            {
                if (bottomGoalMode == GoalMode.easy)
                    bottomGoal = yellowGoalBottomEasy;
                else if (bottomGoalMode == GoalMode.med)
                    bottomGoal = yellowGoalBottomMed;
                else if (bottomGoalMode == GoalMode.hard)
                    bottomGoal = yellowGoalBottomHard;
                else
                {
                        MmgDebug.wr("PrepBoard: plain goal bottom 3");
                    bottomGoal = plainGoalBottom;
                }
            }
            else if (goalBottomColor == BallColor.orange)
            {
                if (bottomGoalMode == GoalMode.easy)
                    bottomGoal = orangeGoalBottomEasy;
                else if (bottomGoalMode == GoalMode.med)
                    bottomGoal = orangeGoalBottomMed;
                else if (bottomGoalMode == GoalMode.hard)
                    bottomGoal = orangeGoalBottomHard;
                else
                {
                        MmgDebug.wr("PrepBoard: plain goal bottom 4");
                    bottomGoal = plainGoalBottom;
                }
            }
            else if (goalBottomColor == BallColor.purple)
            {
                if (bottomGoalMode == GoalMode.easy)
                    bottomGoal = purpleGoalBottomEasy;
                else if (bottomGoalMode == GoalMode.med)
                    bottomGoal = purpleGoalBottomMed;
                else if (bottomGoalMode == GoalMode.hard)
                    bottomGoal = purpleGoalBottomHard;
                else
                {
                        MmgDebug.wr("PrepBoard: plain goal bottom 5");
                    bottomGoal = plainGoalBottom;
                }
            }
            else if (goalBottomColor == BallColor.green)
            {
                if (bottomGoalMode == GoalMode.easy)
                    bottomGoal = greenGoalBottomEasy;
                else if (bottomGoalMode == GoalMode.med)
                    bottomGoal = greenGoalBottomMed;
                else if (bottomGoalMode == GoalMode.hard)
                    bottomGoal = greenGoalBottomHard;
                else
                {
                        MmgDebug.wr("PrepBoard: plain goal bottom 6");
                    bottomGoal = plainGoalBottom;
                }
            }
            else
            {
                    MmgDebug.wr("PrepBoard: plain goal bottom 7");
                bottomGoal = plainGoalBottom;
            }
            // The top goal is aligned to the left edge by LeftHorAndTop, and the bottom goal is
            // set flush with the right edge: X = GAME_LEFT + WIDTH - its width, at GAME_TOP.
            bottomGoal.SetPosition(new MmgVector2(GAME_LEFT + WIDTH - bottomGoal.GetWidth(), GAME_TOP));
            gamePlayForeground.Add(bottomGoal);
            gamePlayScreen.SetForeground(gamePlayForeground);

            //add corner boxes
            MmgBmp ball = null;
            MmgBmp ballEtc = null;

            //bottom right corner
            // Corner balls are shown only for a coloured goal. A plain goal, meaning off or
            // unmatched, gets no markers.
            if (bottomGoal != plainGoalBottom)
            {
                // Each marker is a clone of the colour's ball bitmap, so changing its position
                // leaves the shared bitmap alone. Two clones are needed because the goal gets one
                // marker near each end of the side.
                if (goalBottomColor == BallColor.red)
                {
                    ball = (MmgBmp)redBall.Clone();
                    ballEtc = (MmgBmp)redBall.Clone();
                }
                else if (goalBottomColor == BallColor.blue)
                {
                    ball = (MmgBmp)blueBall.Clone();
                    ballEtc = (MmgBmp)blueBall.Clone();
                }
                else if (goalBottomColor == BallColor.yellow)
                {
                    ball = (MmgBmp)yellowBall.Clone();
                    ballEtc = (MmgBmp)yellowBall.Clone();
                }
                else if (goalBottomColor == BallColor.orange)
                {
                    ball = (MmgBmp)orangeBall.Clone();
                    ballEtc = (MmgBmp)orangeBall.Clone();
                }
                else if (goalBottomColor == BallColor.purple)
                {
                    ball = (MmgBmp)purpleBall.Clone();
                    ballEtc = (MmgBmp)purpleBall.Clone();
                }
                else if (goalBottomColor == BallColor.green)
                {
                    ball = (MmgBmp)greenBall.Clone();
                    ballEtc = (MmgBmp)greenBall.Clone();
                }

                if (ball != null)
                {
                    // Markers sit on the right edge, GRID_LARGE_SQUARE in from the top and from
                    // the bottom, offset by half a ball so they straddle those points.
                    ball.SetPosition(new MmgVector2(GAME_LEFT + WIDTH - BALL_HALF_WIDTH, GAME_TOP + GRID_LARGE_SQUARE - BALL_HALF_HEIGHT));
                    gamePlayForeground.Add(ball);
                }
                if (ballEtc != null)
                {
                    ballEtc.SetPosition(new MmgVector2(GAME_LEFT + WIDTH - BALL_HALF_WIDTH, GAME_TOP + HEIGHT - GRID_LARGE_SQUARE - BALL_HALF_HEIGHT));
                    gamePlayForeground.Add(ballEtc);
                }
            }

            //top left corner
            if (topGoal != plainGoalTop)
            {
                // The variables are cleared because they still hold the bottom goal's clones.
                // Without this, a top colour that matches no branch would add those clones to the
                // foreground a second time.
                ball = null;
                ballEtc = null;
                if (goalTopColor == BallColor.red)
                {
                    ball = (MmgBmp)redBall.Clone();
                    ballEtc = (MmgBmp)redBall.Clone();
                }
                else if (goalTopColor == BallColor.blue)
                {
                    ball = (MmgBmp)blueBall.Clone();
                    ballEtc = (MmgBmp)blueBall.Clone();
                }
                else if (goalTopColor == BallColor.yellow)
                {
                    ball = (MmgBmp)yellowBall.Clone();
                    ballEtc = (MmgBmp)yellowBall.Clone();
                }
                else if (goalTopColor == BallColor.orange)
                {
                    ball = (MmgBmp)orangeBall.Clone();
                    ballEtc = (MmgBmp)orangeBall.Clone();
                }
                else if (goalTopColor == BallColor.purple)
                {
                    ball = (MmgBmp)purpleBall.Clone();
                    ballEtc = (MmgBmp)purpleBall.Clone();
                }
                else if (goalTopColor == BallColor.green)
                {
                    ball = (MmgBmp)greenBall.Clone();
                    ballEtc = (MmgBmp)greenBall.Clone();
                }

                if (ball != null)
                {
                    // The top goal's markers mirror the bottom ones, on the left edge at GAME_LEFT
                    // minus half a ball width.
                    ball.SetPosition(new MmgVector2(GAME_LEFT - BALL_HALF_WIDTH, GAME_TOP + GRID_LARGE_SQUARE - BALL_HALF_HEIGHT));
                    gamePlayForeground.Add(ball);
                }
                if (ballEtc != null)
                {
                    ballEtc.SetPosition(new MmgVector2(GAME_LEFT - BALL_HALF_WIDTH, GAME_TOP + HEIGHT - GRID_LARGE_SQUARE - BALL_HALF_HEIGHT));
                    gamePlayForeground.Add(ballEtc);
                }
            }

            //death ball to middle
            MmgBmp deathBallTemp = (MmgBmp)deathBall.Clone();
            // A fresh skull clone is centred on the field with a centre origin, at the same spot
            // as the thrower.
            deathBallTemp.SetOrigin(new MmgVector2(BALL_ORIG_HALF_WIDTH, BALL_ORIG_HALF_HEIGHT));
            deathBallTemp.SetPosition(new MmgVector2(GAME_LEFT + (WIDTH / 2), GAME_TOP + (HEIGHT / 2)));
            gamePlayForeground.Add(deathBallTemp);



            //add hud images, each positioned relative to hud1p
            if (gameType == GameType.onePlayer)
            {
                // Half scaling is on only while the HUD is laid out. Every HUD item is placed by
                // scaled offsets from hud1p's position after it is centred at the top.
                HalfScaleOn();

                //add 1 player hud image
                gamePlayForeground.Add(hud1p);
                MmgHelper.CenterHorAndTop(hud1p);

                //add 1 player text and pos
                gamePlayForeground.Add(playerOneTextImg);
                playerOneTextImg.GetPosition().SetX(hud1p.GetPosition().GetX() + (ScaleValue(10)));
                playerOneTextImg.GetPosition().SetY(hud1p.GetPosition().GetY() + (ScaleValue(8)));

                gamePlayForeground.Add(timeTextImg);
                timeTextImg.GetPosition().SetX(hud1p.GetPosition().GetX() + (ScaleValue(195)));
                timeTextImg.GetPosition().SetY(hud1p.GetPosition().GetY() + (ScaleValue(8)));

                gamePlayForeground.Add(levelTextImg);
                levelTextImg.GetPosition().SetX(hud1p.GetPosition().GetX() + (ScaleValue(314)));
                levelTextImg.GetPosition().SetY(hud1p.GetPosition().GetY() + (ScaleValue(8)));

                // Pause and play share one spot, and so do each pair of sound and music on/off
                // images. Their visibility, set after this block, decides which of each pair
                // shows.
                gamePlayForeground.Add(pause);
                pause.GetPosition().SetX(hud1p.GetPosition().GetX() + (ScaleValue(450)));
                pause.GetPosition().SetY(hud1p.GetPosition().GetY() + (ScaleValue(10)));

                gamePlayForeground.Add(play);
                play.GetPosition().SetX(hud1p.GetPosition().GetX() + (ScaleValue(450)));
                play.GetPosition().SetY(hud1p.GetPosition().GetY() + (ScaleValue(10)));

                gamePlayForeground.Add(soundFxOffImg);
                soundFxOffImg.GetPosition().SetX(hud1p.GetPosition().GetX() + (ScaleValue(490)));
                soundFxOffImg.GetPosition().SetY(hud1p.GetPosition().GetY() + (ScaleValue(10)));

                gamePlayForeground.Add(soundFxOnImg);
                soundFxOnImg.GetPosition().SetX(hud1p.GetPosition().GetX() + (ScaleValue(490)));
                soundFxOnImg.GetPosition().SetY(hud1p.GetPosition().GetY() + (ScaleValue(10)));

                gamePlayForeground.Add(musicOffImg);
                musicOffImg.GetPosition().SetX(hud1p.GetPosition().GetX() + (ScaleValue(535)));
                musicOffImg.GetPosition().SetY(hud1p.GetPosition().GetY() + (ScaleValue(10)));

                gamePlayForeground.Add(musicOnImg);
                musicOnImg.GetPosition().SetX(hud1p.GetPosition().GetX() + (ScaleValue(535)));
                musicOnImg.GetPosition().SetY(hud1p.GetPosition().GetY() + (ScaleValue(10)));

                gamePlayForeground.Add(home);
                home.GetPosition().SetX(hud1p.GetPosition().GetX() + (ScaleValue(580)));
                home.GetPosition().SetY(hud1p.GetPosition().GetY() + (ScaleValue(10)));

                HalfScaleOff();
            }
            else if (gameType == GameType.twoPlayer5 || gameType == GameType.twoPlayer10)
            {
                // Two-player games reuse the hud1p image. The second player's label replaces the
                // level label, and the buttons and time move to other offsets.
                HalfScaleOn();

                //add hud image
                gamePlayForeground.Add(hud1p);
                MmgHelper.CenterHorAndTop(hud1p);

                //add players texts and pos
                gamePlayForeground.Add(playerOneTextImg);
                playerOneTextImg.GetPosition().SetX(hud1p.GetPosition().GetX() + (ScaleValue(10)));
                playerOneTextImg.GetPosition().SetY(hud1p.GetPosition().GetY() + (ScaleValue(8)));

                gamePlayForeground.Add(playerTwoTextImg);
                playerTwoTextImg.GetPosition().SetX(hud1p.GetPosition().GetX() + (ScaleValue(162)));
                playerTwoTextImg.GetPosition().SetY(hud1p.GetPosition().GetY() + (ScaleValue(8)));

                gamePlayForeground.Add(timeTextImg);
                timeTextImg.GetPosition().SetX(hud1p.GetPosition().GetX() + (ScaleValue(490)));
                timeTextImg.GetPosition().SetY(hud1p.GetPosition().GetY() + (ScaleValue(8)));

                gamePlayForeground.Add(pause);
                pause.GetPosition().SetX(hud1p.GetPosition().GetX() + (ScaleValue(325)));
                pause.GetPosition().SetY(hud1p.GetPosition().GetY() + (ScaleValue(10)));

                gamePlayForeground.Add(play);
                play.GetPosition().SetX(hud1p.GetPosition().GetX() + (ScaleValue(325)));
                play.GetPosition().SetY(hud1p.GetPosition().GetY() + (ScaleValue(10)));

                gamePlayForeground.Add(soundFxOffImg);
                soundFxOffImg.GetPosition().SetX(hud1p.GetPosition().GetX() + (ScaleValue(365)));
                soundFxOffImg.GetPosition().SetY(hud1p.GetPosition().GetY() + (ScaleValue(10)));

                gamePlayForeground.Add(soundFxOnImg);
                soundFxOnImg.GetPosition().SetX(hud1p.GetPosition().GetX() + (ScaleValue(365)));
                soundFxOnImg.GetPosition().SetY(hud1p.GetPosition().GetY() + (ScaleValue(10)));

                gamePlayForeground.Add(musicOffImg);
                musicOffImg.GetPosition().SetX(hud1p.GetPosition().GetX() + (ScaleValue(405)));
                musicOffImg.GetPosition().SetY(hud1p.GetPosition().GetY() + (ScaleValue(10)));

                gamePlayForeground.Add(musicOnImg);
                musicOnImg.GetPosition().SetX(hud1p.GetPosition().GetX() + (ScaleValue(405)));
                musicOnImg.GetPosition().SetY(hud1p.GetPosition().GetY() + (ScaleValue(10)));

                gamePlayForeground.Add(home);
                home.GetPosition().SetX(hud1p.GetPosition().GetX() + (ScaleValue(445)));
                home.GetPosition().SetY(hud1p.GetPosition().GetY() + (ScaleValue(10)));

                HalfScaleOff();
            }
            // Play starts hidden, so the pause button is the one that shows at the start of a
            // round. UpdateHudButtons then sets the visibility of the remaining toggle images.
            play.SetIsVisible(false);
            UpdateHudButtons();



            //add timer text value, add goals text value
            if (gameType == GameType.onePlayer)
            {
                MmgDebug.wr("++++++++ Found font height: " + fontHeight);

                // The strings passed here are only placeholders to size the text. SetGameTime and
                // the goals-made setters at the end of this branch write the real values.
                gameP1GoalsMade = new MmgFont(arialBold, "00 / 12", MmgVector2.GetOriginVec(), MmgColor.GetWhite());
                gamePlayForeground.Add(gameP1GoalsMade);
                // Each value sits 3 scaled units to the right of its label, at a Y of GAME_TOP
                // plus the scaled font height, with half scaling now off.
                float x = playerOneTextImg.GetPosition().GetX() + playerOneTextImg.GetWidth() + ScaleValue(3);
                float y = GAME_TOP + ScaleValue(fontHeight);
                gameP1GoalsMade.SetPosition(new MmgVector2(x, y));

                gameTimeText = new MmgFont(arialBold, "000", MmgVector2.GetOriginVec(), MmgColor.GetWhite());
                gamePlayForeground.Add(gameTimeText);
                x = timeTextImg.GetPosition().GetX() + timeTextImg.GetWidth() + ScaleValue(3);
                y = GAME_TOP + ScaleValue(fontHeight);
                gameTimeText.SetPosition(new MmgVector2(x, y));

                gameLevelText = new MmgFont(arialBold, "000", MmgVector2.GetOriginVec(), MmgColor.GetWhite());
                gamePlayForeground.Add(gameLevelText);
                x = levelTextImg.GetPosition().GetX() + levelTextImg.GetWidth() + ScaleValue(3);
                y = GAME_TOP + ScaleValue(fontHeight);
                gameLevelText.SetPosition(new MmgVector2(x, y));

                // The level shown is one-based and padded to three digits. For example,
                // currentLevel 0 gives 001, 9 gives 010, and 99 gives 100.
                if (currentLevel + 1 < 10)
                    gameLevelText.SetText("00" + (currentLevel + 1));
                else if (currentLevel + 1 >= 10 && currentLevel + 1 < 100)
                    gameLevelText.SetText("0" + (currentLevel + 1));
                else
                    gameLevelText.SetText("" + (currentLevel + 1));

                SetGameTime();
                SetGoalsMadeOnePlayer();
            }
            else if (gameType == GameType.twoPlayer5 || gameType == GameType.twoPlayer10)
            {
                // Two-player rounds show both players' goal counts and the clock, with each count
                // sitting to the right of its player's label.
                gameP1GoalsMade = new MmgFont(arialBold, "000", MmgVector2.GetOriginVec(), MmgColor.GetWhite());
                gamePlayForeground.Add(gameP1GoalsMade);
                float x = playerOneTextImg.GetPosition().GetX() + playerOneTextImg.GetWidth() + ScaleValue(3);
                float y = GAME_TOP + ScaleValue(fontHeight);
                gameP1GoalsMade.SetPosition(new MmgVector2(x, y));

                gameP2GoalsMade = new MmgFont(arialBold, "000", MmgVector2.GetOriginVec(), MmgColor.GetWhite());
                gamePlayForeground.Add(gameP2GoalsMade);
                x = playerTwoTextImg.GetPosition().GetX() + playerTwoTextImg.GetWidth() + ScaleValue(3);
                y = GAME_TOP + ScaleValue(fontHeight);
                gameP2GoalsMade.SetPosition(new MmgVector2(x, y));

                gameTimeText = new MmgFont(arialBold, "000", MmgVector2.GetOriginVec(), MmgColor.GetWhite());
                gamePlayForeground.Add(gameTimeText);
                x = timeTextImg.GetPosition().GetX() + timeTextImg.GetWidth() + ScaleValue(3);
                y = GAME_TOP + ScaleValue(fontHeight);
                gameTimeText.SetPosition(new MmgVector2(x, y));

                gameLevelText = new MmgFont(arialBold, "XXX", MmgVector2.GetOriginVec(), MmgColor.GetWhite());
                x = hud1p.GetPosition().GetX() + ScaleValue(707);
                y = hud1p.GetPosition().GetY() + ScaleValue(8);
                gameLevelText.SetPosition(new MmgVector2(x, y));

                SetGameTime();
                SetGoalsMadeTwoPlayer();
            }

            // The drop sound plays only when a goal colour differs from the previous round's and
            // sound is on.
            if (oldTopColor != goalTopColor || oldBottomColor != goalBottomColor)
            {
                if (soundOn)
                    cbh.PlayDrop();
            }
        }

        /// <summary>
        /// Sets a round up for level lv and starts it: the level's specs, the clock (the level's
        /// time plus TIME_HANDICAP, or five or ten minutes for two players), the scores and the
        /// bonus-ball counters, the balls on the field, the board and the first set in the
        /// thrower.
        /// </summary>
        private void PrepBalls(int lv)
        {
            // The specs must be loaded before PrepBoard and PrepNewBalls run, since both read from
            // currentLevelSpecs.
            currentLevelSpecs = gl.levels[lv];

            // Two-player clocks are fixed, at 5*60=300 or 10*60=600 seconds, whatever the level
            // says. For one player, a levelTime of 90 with a TIME_HANDICAP of 10 would give 100.
            if (gameType == GameType.twoPlayer5)
                gameLiveTime = 5 * 60;
            else if (gameType == GameType.twoPlayer10)
                gameLiveTime = 10 * 60;
            else
                gameLiveTime = currentLevelSpecs.levelTime + TIME_HANDICAP;
            // The start is recorded in DateTime ticks, which are 100-nanosecond units. The elapsed
            // and remaining time values are reset so the clock counts down from gameLiveTime.
            gameStartTime = DateTime.Now.Ticks;
            gameTotalTime = 0;
            gameTotalTimeLast = 0;
            gameLeftTime = gameLiveTime;
            secondHasPassed = false;
            frameCount = 0;
            goalSwitchTimeCount = 1;

            // The star and skull counters are reset here, so their MAX_*_COUNT caps apply per
            // round, not per game.
            topGoalsMade = 0;
            bottomGoalsMade = 0;
            deathBallCount = 0;
            oneStarCount = 0;
            twoStarCount = 0;
            threeStarCount = 0;

            // Player-held balls, the freeze images and the pause banner from any earlier round are
            // cleared, so none of them carry into the new one.
            leftBallP1 = null;
            rightBallP1 = null;
            leftBallP2 = null;
            rightBallP2 = null;
            gamePlayScreen.RemoveObj(freezeP1);
            gamePlayScreen.RemoveObj(freezeP2);
            gameStatsGroup.Remove(pauseBanner);

            // Balls start anywhere on the field, BALL_PADDING clear of the goals and the walls.
            activeBalls.Clear();
            activeBallsArray.Clear();
            // The start count is a random draw capped by maxBalls. For example, a draw of 12 with
            // maxBalls 10 starts 10 balls.
            int count = Math.Min(cbh.GenRandom(currentLevelSpecs.startBallsMin, currentLevelSpecs.startBallsMax), currentLevelSpecs.maxBalls);
            for (int i = 0; i < count; i++)
            {
                Ball b = NewBall(currentLevelSpecs.ballType);
                // Each ball gets a random heading of 0 to 359. Each is also stored in two places:
                // the Ball in activeBallsArray and its image in the activeBalls draw group, kept
                // in step with each other.
                b.ballDirection = cbh.GenRandom(0, 359);
                b.ballImg.SetPosition(new MmgVector2(
                    cbh.GenRandom(GAME_LEFT + GOAL_WIDTH + BALL_PADDING, GAME_LEFT + WIDTH - GOAL_WIDTH - BALL_PADDING),
                    cbh.GenRandom(GAME_TOP + BALL_PADDING, GAME_TOP + HEIGHT - BALL_PADDING)));
                activeBallsArray.Add(b);
                activeBalls.Add(b.ballImg);
            }
            // The ball groups are kept and cleared between rounds, and the Contains checks stop
            // them from being added to the screen a second time.
            if (!gamePlayScreen.GetObjects().GetContainer().Contains(activeBalls))
                gamePlayScreen.AddObj(activeBalls);
            if (!gamePlayScreen.GetObjects().GetContainer().Contains(newBalls))
                gamePlayScreen.AddObj(newBalls);

            // PrepBoard must run before PrepNewBalls, because it assigns ballThrowerImg, whose
            // rotation aims the new set.
            PrepBoard();

            // A set leaves the thrower every ballCreationTime seconds: its balls move out by
            // newBallDistPerSec each second until they are NEW_BALL_DIST clear of the centre.
            newBallMin = currentLevelSpecs.ballCreationCountMin;
            newBallMax = currentLevelSpecs.ballCreationCountMax;
            // This is the distance a set travels divided by the creation time. For example, a
            // total distance of 90 over 4 seconds gives 22.5 per second; the float cast keeps the
            // division fractional.
            newBallDistPerSec = (float)(NEW_BALL_DIST + BALL_HALF_WIDTH) / currentLevelSpecs.ballCreationTime;
            newBallOn = true;
            PrepNewBalls();

            // The start event is fired only after the board and the first set are ready, and then
            // the gameStart flag is set.
            startGame.Fire();
            gameStart = true;
        }

        /// <summary>
        /// Fills the thrower's four places, a quarter turn apart, with the next set: the level's
        /// creation count of its new ball type, as many as maxBalls leaves room for. Now and then
        /// a star ball, or in two-player games a skull, takes a place while its MAX_*_COUNT cap
        /// allows.
        /// </summary>
        private void PrepNewBalls()
        {
            // newBallsReady is false while the set is being rebuilt, and goes true only once both
            // lists are refilled.
            newBallsReady = false;
            newBalls.Clear();
            newBallsArray.Clear();
            // The count is the random creation count, capped at 4 places and at the room left
            // under maxBalls. For example, a draw of 3 with maxBalls 10 and 8 active gives 2; with
            // 10 or more active the loop does not run.
            int count = Math.Min(Math.Min(cbh.GenRandom(newBallMin, newBallMax), 4), currentLevelSpecs.maxBalls - activeBallsArray.Count);
            for (int i = 0; i < count; i++)
            {
                Ball b;
                // Special values 0 to 3 each pick one bonus ball, with 0 (the skull) only in
                // two-player games. A capped bonus, or any other value, falls through to an
                // ordinary ball of the level's new type.
                int special = cbh.GenRandom(0, 24);
                if (special == 0 && deathBallCount < MAX_DEATH_BALL_COUNT && (gameType == GameType.twoPlayer5 || gameType == GameType.twoPlayer10))
                {
                    b = new Ball((MmgBmp)deathBall.Clone(), BallType.special, currentLevelSpecs.ballSpeed, BallColor.skull, 0, BallRotation.cw, false);
                    deathBallCount++;
                }
                else if (special == 1 && oneStarCount < MAX_ONE_STAR_BALL_COUNT)
                {
                    b = new Ball((MmgBmp)star1Ball.Clone(), BallType.special, currentLevelSpecs.ballSpeed, BallColor.star1, 0, BallRotation.cw, false);
                    oneStarCount++;
                }
                else if (special == 2 && twoStarCount < MAX_TWO_STAR_BALL_COUNT)
                {
                    b = new Ball((MmgBmp)star2Ball.Clone(), BallType.special, currentLevelSpecs.ballSpeed, BallColor.star2, 0, BallRotation.cw, false);
                    twoStarCount++;
                }
                else if (special == 3 && threeStarCount < MAX_THREE_STAR_BALL_COUNT)
                {
                    b = new Ball((MmgBmp)star3Ball.Clone(), BallType.special, currentLevelSpecs.ballSpeed, BallColor.star3, 0, BallRotation.cw, false);
                    threeStarCount++;
                }
                else
                {
                    b = NewBall(currentLevelSpecs.newBallType);
                }
                // The centre origin is set again because the bonus balls come straight from clones
                // without one; NewBall has already set it on ordinary balls.
                b.ballImg.SetOrigin(new MmgVector2(BALL_ORIG_HALF_WIDTH, BALL_ORIG_HALF_HEIGHT));
                b.ballImg.SetPosition(new MmgVector2(GAME_LEFT + (WIDTH / 2), GAME_TOP + (HEIGHT / 2)));
                // Place i is turned (i+1) quarter turns from the thrower: i=0 is +90°, i=1 is
                // +180°, i=2 is +270°, and i=3 is +360°, which lines up with the thrower itself.
                b.ballImg.SetRotation(ballThrowerImg.GetRotation() + NINTY_DEG_IN_RAD * i + NINTY_DEG_IN_RAD);
                newBallsArray.Add(b);
                newBalls.Add(b.ballImg);
            }
            // The set is marked ready only after every ball is in both lists.
            newBallsReady = true;
        }

        /// <summary>
        /// A ball of a random colour of the given type, at the level's speed, centred on its
        /// position.
        /// </summary>
        private Ball NewBall(BallType type)
        {
            // The colour is drawn for the requested type and then mapped to a bitmap. Any colour
            // other than the five tested falls back to purple.
            BallColor c = cbh.GenRandomBallColor(type);
            MmgBmp img;
            if (c == BallColor.red)
                img = redBall;
            else if (c == BallColor.blue)
                img = blueBall;
            else if (c == BallColor.yellow)
                img = yellowBall;
            else if (c == BallColor.orange)
                img = orangeBall;
            else if (c == BallColor.green)
                img = greenBall;
            else
                img = purpleBall;
            // Each ball gets its own clone, so moving or rotating one ball leaves the shared
            // template and the other balls unchanged.
            img = (MmgBmp)img.Clone();
            img.SetOrigin(new MmgVector2(BALL_ORIG_HALF_WIDTH, BALL_ORIG_HALF_HEIGHT));
            // The ball's type comes from its colour, not from the argument: red, blue and yellow
            // are primary, and every other colour is secondary.
            return new Ball(img, c == BallColor.red || c == BallColor.blue || c == BallColor.yellow ? BallType.primary : BallType.secondary,
                currentLevelSpecs.ballSpeed, c, 0, BallRotation.cw, false);
        }


    }
}
