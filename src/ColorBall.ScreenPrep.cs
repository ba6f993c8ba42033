/*
 * Builds the contents of several game screens and runs a threaded shutdown for the ColorBall game.
 * Each Prep method clears its target screen and then adds fonts and bitmaps. Positions come from
 * an anchor object's position (levelStart, gameResults or ruSure) plus offsets passed through
 * ScaleValue. All of this work sits between HalfScaleOn and HalfScaleOff calls. The level details
 * screen reads the entry at currentLevel in gl.levels. The two-player screen compares topGoalsMade
 * with bottomGoalsMade to choose icons and a result line. Closing runs on a new thread that raises
 * the pause and kill-load flags and waits for loadDone before calling Exit.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using MmgGameApi.MmgBase;
using System.Threading;

namespace ColorBallXna
{
    public partial class ColorBall : Microsoft.Xna.Framework.Game
    {
        /// <summary>
        /// Sets gamePause and killLoad before it starts waiting. The loop then polls loadDone every
        /// 50 ms, so Exit is only called once loadDone has become true. If loadDone is already
        /// true, Exit runs at once.
        /// </summary>
        void SafeExit()
        {
            MmgDebug.wr("Safe Exit");
            MmgDebug.wr("Game Paused:" + gamePause + " Kill Load: " + killLoad);
            gamePause = true;
            killLoad = true;
            while (!loadDone)
            {
                Thread.Sleep(50);
            }
            Exit();
        }

        /// <summary>
        /// Runs SafeExit on a new thread and returns straight away, so the calling thread is not
        /// held by SafeExit's polling wait.
        /// </summary>
        void CloseGame()
        {
            ThreadStart threadDelegate = new ThreadStart(SafeExit);
            Thread newThread = new Thread(threadDelegate);
            newThread.Start();
        }

        /// <summary>
        /// Only forwards to the base Game implementation and adds no exit handling of its own.
        /// </summary>
        protected override void OnExiting(object sender, EventArgs args)
        {
           
            base.OnExiting(sender, args);
        }

        /// <summary>
        /// Fills gameDetailsScreen for the current level. When showLevelNum is true it adds the
        /// level's description and the arrow controls; when false it adds fixed quick-game text and
        /// hides the arrows. The settings and skills sections are filled from
        /// gl.levels[currentLevel] in both modes.
        /// </summary>
        void PrepGameDetailsScreen(bool showLevelNum)
        {
            HalfScaleOn();
            MmgDebug.wr("PrepGameDetailsScreen: " + currentLevel);
            // Clamps currentLevel into the range 0 to Length - 1 before any array access. For
            // example, with 10 levels a currentLevel of 12 becomes 9 and -3 becomes 0.
            if (currentLevel >= gl.levels.Length)
            {
                currentLevel = gl.levels.Length - 1;
            }
            else if (currentLevel < 0)
            {
                currentLevel = 0;
            }

            string[] sArray = null;
            MmgFont f = null;
            // Every element below is placed relative to levelStart's position. xin is the left
            // inset, yin is the top of the current section, and yinc is the height of one text
            // row.
            int startX = levelStart.GetPosition().GetX();
            int startY = levelStart.GetPosition().GetY();            
            int xin = ScaleValue(70);
            int yin = ScaleValue(175);
            int x = 0;
            int y = 0;
            int yinc = ScaleValue(27);

            // Clears the screen first so that calling this again, for example after the level
            // changes, does not stack new objects on top of old ones.
            gameDetailsScreen.ClearObjs();

            if (showLevelNum)
            {
                // The four arrow objects are added only in level mode. Which one of each
                // enabled/disabled pair shows is decided near the end of this method.
                gameDetailsScreen.AddObj(arrowLeft);
                gameDetailsScreen.AddObj(arrowLeftDis);
                gameDetailsScreen.AddObj(arrowRight);
                gameDetailsScreen.AddObj(arrowRightDis);
            }

            string s = "";

            if (showLevelNum)
            {
                s = "LEVEL " + (currentLevel + 1) + " DESCRIPTION";
                x = startX + xin;
                y = startY + yin;
                f = new MmgFont(arialBold, s, new MmgVector2(x, y), new MmgColor(new Color(0, 186, 255)));
                // Section headings are passed to CenterHor, while the body lines below keep the
                // left x of startX + xin.
                MmgHelper.CenterHor(f);
                gameDetailsScreen.AddObj(f);
                // The description is split on '^', and each piece becomes its own row. Piece i
                // sits at yin + yinc * (i + 1), so the first piece is one row below the heading.
                // For example, "A^B" gives two rows at yinc and 2 * yinc.
                sArray = gl.levels[currentLevel].desc.Split('^');

                for (int i = 0; i < sArray.Length; i++)
                {
                    if (sArray[i] != null)
                    {
                        x = startX + xin;
                        y = startY + yin + (yinc * (i + 1));
                        f = new MmgFont(arialRegular, sArray[i], new MmgVector2(x, y), MmgColor.GetWhite());

                        gameDetailsScreen.AddObj(f);
                    }

                }
            }
            else
            {
                // Quick game mode shows a fixed two-row message in place of a level description,
                // using the same row spacing.
                s = "QUICK GAME";
                x = startX + xin;
                y = startY + yin;
                f = new MmgFont(arialBold, s, new MmgVector2(x, y), new MmgColor(new Color(0, 186, 255)));
                MmgHelper.CenterHor(f);
                gameDetailsScreen.AddObj(f);
                s = "Ooooh, I know just the challenge for you... Good Luck! Oh, by the";
                x = startX + xin;
                y = startY + yin + yinc;
                f = new MmgFont(arialRegular, s, new MmgVector2(x, y), MmgColor.GetWhite());
                gameDetailsScreen.AddObj(f);
                s = "way, your epidermis is showing...tisk tisk.";
                x = startX + xin;
                y = startY + yin + (yinc * 2);
                f = new MmgFont(arialRegular, s, new MmgVector2(x, y), MmgColor.GetWhite());
                gameDetailsScreen.AddObj(f);
            }

            // Moves yin down to the settings section. Its heading is built the same way in both
            // modes.
            yin = ScaleValue(315);

            if (showLevelNum)
            {
                s = "SETTINGS";
                x = startX + xin;
                y = startY + yin;
                f = new MmgFont(arialBold, s, new MmgVector2(x, y), new MmgColor(new Color(0, 186, 255)));
                MmgHelper.CenterHor(f);
                gameDetailsScreen.AddObj(f);
            }
            else
            {
                s = "SETTINGS";
                x = startX + xin;
                y = startY + yin;
                f = new MmgFont(arialBold, s, new MmgVector2(x, y), new MmgColor(new Color(0, 186, 255)));
                MmgHelper.CenterHor(f);
                gameDetailsScreen.AddObj(f);
            }

            // The settings form a grid of label/value pairs in two rows, at yin + yinc and yin + 2
            // * yinc. Labels sit at x offsets 0, 280 and 480, and values at 75, 355 and 638. Row
            // one holds Goals, Time and Goals Needed; row two holds Balls, Speed and Difficulty.
            s = "Goals:";
            x = startX + xin;
            y = startY + yin + yinc;
            f = new MmgFont(arialBold, s, new MmgVector2(x, y), MmgColor.GetWhite());
            gameDetailsScreen.AddObj(f);

            // Maps the level's goalType to display text. Any value other than primary, secondary
            // or both shows "Uh Oh Unknown".
            if (gl.levels[currentLevel].goalType == BallType.primary)
            {
                s = "Primary Colors";
            }
            else if (gl.levels[currentLevel].goalType == BallType.secondary)
            {
                s = "Secondary Colors";
            }
            else if (gl.levels[currentLevel].goalType == BallType.both)
            {
                s = "All Colors";
            }
            else
            {
                s = "Uh Oh Unknown";
            }

            x = startX + xin + ScaleValue(75);
            y = startY + yin + yinc;
            f = new MmgFont(arialRegular, s, new MmgVector2(x, y), MmgColor.GetWhite());
            gameDetailsScreen.AddObj(f);
            s = "Time:";
            x = startX + xin + ScaleValue(280);
            y = startY + yin + yinc;
            f = new MmgFont(arialBold, s, new MmgVector2(x, y), MmgColor.GetWhite());
            gameDetailsScreen.AddObj(f);
            // The time shown is the level's levelTime plus TIME_HANDICAP. For example, a levelTime
            // of 60 is shown as "70s".
            s = (gl.levels[currentLevel].levelTime + TIME_HANDICAP) + "s";
            x = startX + xin + ScaleValue(355);
            y = startY + yin + yinc;
            f = new MmgFont(arialRegular, s, new MmgVector2(x, y), MmgColor.GetWhite());

            gameDetailsScreen.AddObj(f);
            s = "Goals Needed:";
            x = startX + xin + ScaleValue(480);
            y = startY + yin + yinc;
            f = new MmgFont(arialBold, s, new MmgVector2(x, y), MmgColor.GetWhite());
            gameDetailsScreen.AddObj(f);
            // goalsMadeTarget is turned into a string by concatenating it with an empty string.
            s = (gl.levels[currentLevel].goalsMadeTarget) + "";
            x = startX + xin + ScaleValue(638);
            y = startY + yin + yinc;
            f = new MmgFont(arialRegular, s, new MmgVector2(x, y), MmgColor.GetWhite());
            gameDetailsScreen.AddObj(f);
            s = "Balls:";
            x = startX + xin;
            y = startY + yin + (yinc * 2);
            f = new MmgFont(arialBold, s, new MmgVector2(x, y), MmgColor.GetWhite());
            gameDetailsScreen.AddObj(f);

            // Uses the same text mapping as goalType, applied to the level's ballType.
            if (gl.levels[currentLevel].ballType == BallType.primary)
            {
                s = "Primary Colors";
            }
            else if (gl.levels[currentLevel].ballType == BallType.secondary)
            {
                s = "Secondary Colors";
            }
            else if (gl.levels[currentLevel].ballType == BallType.both)
            {
                s = "All Colors";
            }
            else
            {
                s = "Uh Oh Unknown";
            }

            x = startX + xin + ScaleValue(75);
            y = startY + yin + (yinc * 2);
            f = new MmgFont(arialRegular, s, new MmgVector2(x, y), MmgColor.GetWhite());
            gameDetailsScreen.AddObj(f);
            s = "Speed:";
            x = startX + xin + ScaleValue(280);
            y = startY + yin + (yinc * 2);
            f = new MmgFont(arialBold, s, new MmgVector2(x, y), MmgColor.GetWhite());
            gameDetailsScreen.AddObj(f);

            // Maps ballSpeed to display text, with the same fallback for unmatched values.
            if (gl.levels[currentLevel].ballSpeed == BallSpeed.slow)
            {
                s = "Slow";
            }
            else if (gl.levels[currentLevel].ballSpeed == BallSpeed.medium)
            {
                s = "Medium";
            }
            else if (gl.levels[currentLevel].ballSpeed == BallSpeed.fast)
            {
                s = "Fast";
            }
            else
            {
                s = "Uh Oh Unknown";
            }

            x = startX + xin + ScaleValue(355);
            y = startY + yin + (yinc * 2);
            f = new MmgFont(arialRegular, s, new MmgVector2(x, y), MmgColor.GetWhite());
            gameDetailsScreen.AddObj(f);
            s = "Difficulty:";
            x = startX + xin + ScaleValue(480);
            y = startY + yin + (yinc * 2);
            f = new MmgFont(arialBold, s, new MmgVector2(x, y), MmgColor.GetWhite());
            gameDetailsScreen.AddObj(f);

            // The Difficulty value is taken from the level's topGoalMode only.
            if (gl.levels[currentLevel].topGoalMode == GoalMode.easy)
            {
                s = "Easy";
            }
            else if (gl.levels[currentLevel].topGoalMode == GoalMode.med)
            {
                s = "Medium";
            }
            else if (gl.levels[currentLevel].topGoalMode == GoalMode.hard)
            {
                s = "Hard";
            }
            else
            {
                s = "Uh Oh Unknown";
            }

            x = startX + xin + ScaleValue(638);
            y = startY + yin + (yinc * 2);
            f = new MmgFont(arialRegular, s, new MmgVector2(x, y), MmgColor.GetWhite());
            gameDetailsScreen.AddObj(f);
            // Moves yin down to the skills section.
            yin = ScaleValue(425);

            if (showLevelNum)
            {
                s = "SKILLS NEEDED";
                x = startX + xin;
                y = startY + yin;
                f = new MmgFont(arialBold, s, new MmgVector2(x, y), new MmgColor(new Color(0, 186, 255)));
                MmgHelper.CenterHor(f);
                gameDetailsScreen.AddObj(f);
            }
            else
            {
                s = "SKILLS NEEDED";
                x = startX + xin;
                y = startY + yin;
                f = new MmgFont(arialBold, s, new MmgVector2(x, y), new MmgColor(new Color(0, 186, 255)));
                MmgHelper.CenterHor(f);
                gameDetailsScreen.AddObj(f);
            }

            // Each skill value adds words cumulatively across the columns at x offsets 0, 280 and
            // 480. s shows Shooting; sc adds Combining; scs adds Separating as well. Any other
            // skill value leaves this row empty under the heading.
            if (gl.levels[currentLevel].skill == Skill.s)
            {
                s = "Shooting";
                x = startX + xin;
                y = startY + yin + yinc;
                f = new MmgFont(arialRegular, s, new MmgVector2(x, y), MmgColor.GetWhite());
                gameDetailsScreen.AddObj(f);
            }
            else if (gl.levels[currentLevel].skill == Skill.sc)
            {
                s = "Shooting";
                x = startX + xin;
                y = startY + yin + yinc;
                f = new MmgFont(arialRegular, s, new MmgVector2(x, y), MmgColor.GetWhite());
                gameDetailsScreen.AddObj(f);
                s = "Combining";
                x = startX + xin + ScaleValue(280);
                y = startY + yin + yinc;
                f = new MmgFont(arialRegular, s, new MmgVector2(x, y), MmgColor.GetWhite());
                gameDetailsScreen.AddObj(f);
            }
            else if (gl.levels[currentLevel].skill == Skill.scs)
            {
                s = "Shooting";
                x = startX + xin;
                y = startY + yin + yinc;
                f = new MmgFont(arialRegular, s, new MmgVector2(x, y), MmgColor.GetWhite());
                gameDetailsScreen.AddObj(f);
                s = "Combining";
                x = startX + xin + ScaleValue(280);
                y = startY + yin + yinc;
                f = new MmgFont(arialRegular, s, new MmgVector2(x, y), MmgColor.GetWhite());
                gameDetailsScreen.AddObj(f);
                s = "Separating";
                x = startX + xin + ScaleValue(480);
                y = startY + yin + yinc;
                f = new MmgFont(arialRegular, s, new MmgVector2(x, y), MmgColor.GetWhite());
                gameDetailsScreen.AddObj(f);
            }

            // Within each arrow pair, exactly one object is made visible. With savedLevel at 0,
            // both disabled arrows show; otherwise both enabled arrows show. The choice depends on
            // savedLevel, not on currentLevel.
            if (showLevelNum)
            {

                if (savedLevel == 0)
                {
                    arrowLeft.SetIsVisible(false);
                    arrowLeftDis.SetIsVisible(true);
                }
                else
                {
                    arrowLeft.SetIsVisible(true);
                    arrowLeftDis.SetIsVisible(false);
                }

                if (savedLevel == 0)
                {
                    arrowRight.SetIsVisible(false);
                    arrowRightDis.SetIsVisible(true);
                }
                else
                {
                    arrowRight.SetIsVisible(true);
                    arrowRightDis.SetIsVisible(false);
                }

                // Every case aligns the arrows to the bottom corners. On a small screen that is
                // not 480p, the x positions are then overwritten to pin the arrows to the exact
                // edges: 0 on the left, and WIN_WIDTH minus the arrow's width on the right.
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
            }
            else
            {
                // In quick game mode all four arrows are hidden. They were not added to the screen
                // during this call either.
                arrowRight.SetIsVisible(false);
                arrowRightDis.SetIsVisible(false);
                arrowLeft.SetIsVisible(false);
                arrowLeftDis.SetIsVisible(false);
            }

            // Pairs with the HalfScaleOn at the top; every ScaleValue call in this method runs
            // between the two.
            HalfScaleOff();
        }

        /// <summary>
        /// Shows win1 the first time it runs while tripleBallUnlocked is false, and win2 after
        /// that. startX, startY, xin and yin are only written to the debug log.
        /// </summary>
        void PrepOnePlayerWinScreen()
        {
            HalfScaleOn();
            int startX = gameResults.GetPosition().GetX();
            int startY = gameResults.GetPosition().GetY() + BALL_HEIGHT;
            int xin = ScaleValue(70);
            int yin = ScaleValue(175);

            MmgDebug.wr("StartX: " + startX + ", " + xin);
            MmgDebug.wr("StartY: " + startY + ", " + yin);
            onePlayerWinScreen.ClearObjs();

            if (!tripleBallUnlocked)
            {
                tripleBallUnlocked = true;
                // The unlock flag is set in memory and saved at once, together with the current
                // savedLevel. As a result, a second call takes the win2 branch.
                SetSavedLevel(savedLevel, tripleBallUnlocked, true);
                MmgHelper.CenterHorAndVert(win1);
                onePlayerWinScreen.AddObj(win1);
            }
            else
            {
                MmgHelper.CenterHorAndVert(win2);
                onePlayerWinScreen.AddObj(win2);
            }

            HalfScaleOff();
        }

        /// <summary>
        /// Builds the confirmation for leaving the current game. The text is created at the unit
        /// vector, moved to ruSure's position offset by BALL_HEIGHT, xin and yin, and then centered
        /// horizontally.
        /// </summary>
        void PrepAreYouSureScreenEG()
        {
            HalfScaleOn();
            int startX = ruSure.GetPosition().GetX();
            int startY = ruSure.GetPosition().GetY() + BALL_HEIGHT;
            int xin = ScaleValue(70);
            int yin = ScaleValue(120);

            MmgDebug.wr("StartX: " + startX + ", " + xin);
            MmgDebug.wr("StartY: " + startY + ", " + yin);
            MmgFont f = null;
            areYouSureScreenEG.ClearObjs();
            f = new MmgFont(arialBold, "Are you sure you want to exit your current game?", MmgVector2.GetUnitVec(), MmgColor.GetWhite());
            f.SetPosition(new MmgVector2(startX + xin, startY + yin));
            MmgHelper.CenterHor(f);
            areYouSureScreenEG.AddObj(f);
            HalfScaleOff();
        }
        /// <summary>
        /// Uses the same layout as PrepAreYouSureScreenEG on areYouSureScreen, with text asking
        /// about clearing all saved data.
        /// </summary>
        void PrepAreYouSureScreen()
        {
            HalfScaleOn();
            int startX = ruSure.GetPosition().GetX();
            int startY = ruSure.GetPosition().GetY() + BALL_HEIGHT;
            int xin = ScaleValue(70);
            int yin = ScaleValue(120);

            MmgDebug.wr("StartX: " + startX + ", " + xin);
            MmgDebug.wr("StartY: " + startY + ", " + yin);
            MmgFont f = null;
            areYouSureScreen.ClearObjs();
            f = new MmgFont(arialBold, "Are you sure you want to clear all your saved data?", MmgVector2.GetUnitVec(), MmgColor.GetWhite());
            f.SetPosition(new MmgVector2(startX + xin, startY + yin));
            MmgHelper.CenterHor(f);
            areYouSureScreen.AddObj(f);
            HalfScaleOff();
        }

        /// <summary>
        /// Builds two score rows, each followed by a ball icon, and then a result line. For each
        /// player the icon is star3Ball if they scored more, deathBall if they scored fewer, and
        /// star1Ball on a tie. Positions are set on a clone rather than on the shared source
        /// bitmap.
        /// </summary>
        void PrepTwoPlayerWinScreen()
        {
            HalfScaleOn();
            int startX = gameResults.GetPosition().GetX();
            int startY = gameResults.GetPosition().GetY();
            int xin = ScaleValue(70);
            int yin = ScaleValue(205);
            MmgFont f = null;
            MmgBmp ball = null;
            twoPlayerWinScreen.ClearObjs();
            f = new MmgFont(arialBold, "Player One: " + topGoalsMade + " Goal(s)", MmgVector2.GetUnitVec(), MmgColor.GetWhite());
            // Centers the text together with two ball widths of space. For example, with WIN_WIDTH
            // 800, text width 200 and BALL_WIDTH 50, x = (800 - 200 - 100) / 2 = 250. The text
            // then ends at 450, and the ball is placed at 400 + 100 = 500.
            f.SetPosition(new MmgVector2(((WIN_WIDTH - f.GetWidth()) - BALL_WIDTH - BALL_WIDTH) / 2, startY + yin));
            twoPlayerWinScreen.AddObj(f);

            if (topGoalsMade > bottomGoalsMade)
            {
                ball = (MmgBmp)star3Ball.Clone();
            }
            else if (topGoalsMade < bottomGoalsMade)
            {
                ball = (MmgBmp)deathBall.Clone();
            }
            else
            {
                ball = (MmgBmp)star1Ball.Clone();
            }

            ball.GetPosition().SetX(((WIN_WIDTH / 2) + (BALL_WIDTH + BALL_WIDTH)));
            // Places the ball half its height above the text's y, shifted down by a scaled 13, so
            // that it lines up with the text row.
            ball.GetPosition().SetY(f.GetPosition().GetY() - BALL_HALF_HEIGHT + ScaleValue(13));
            twoPlayerWinScreen.AddObj(ball);
            // The second player's row sits at a scaled 300, below the first row at 205.
            yin = ScaleValue(300);
            f = new MmgFont(arialBold, "Player Two: " + bottomGoalsMade + " Goal(s)", MmgVector2.GetUnitVec(), MmgColor.GetWhite());
            f.SetPosition(new MmgVector2(((WIN_WIDTH - f.GetWidth()) - BALL_WIDTH - BALL_WIDTH) / 2, startY + yin));
            twoPlayerWinScreen.AddObj(f);

            if (bottomGoalsMade > topGoalsMade)
            {
                ball = (MmgBmp)star3Ball.Clone();
            }
            else if (bottomGoalsMade < topGoalsMade)
            {
                ball = (MmgBmp)deathBall.Clone();
            }
            else
            {
                ball = (MmgBmp)star1Ball.Clone();
            }

            ball.GetPosition().SetX(((WIN_WIDTH / 2) + (BALL_WIDTH + BALL_WIDTH)));
            ball.GetPosition().SetY(f.GetPosition().GetY() - BALL_HALF_HEIGHT + ScaleValue(13));
            twoPlayerWinScreen.AddObj(ball);
            // The result line sits at a scaled 390.
            yin = ScaleValue(390);

            // For any two goal counts, one of the three comparisons matches, so f is always
            // replaced with the result text before it is positioned.
            if (topGoalsMade > bottomGoalsMade)
            {
                f = new MmgFont(arialBold, "Player One Wins!!", MmgVector2.GetUnitVec(), MmgColor.GetWhite());
            }
            else if (bottomGoalsMade > topGoalsMade)
            {
                f = new MmgFont(arialBold, "Player Two Wins!!", MmgVector2.GetUnitVec(), MmgColor.GetWhite());
            }
            else if (bottomGoalsMade == topGoalsMade)
            {
                f = new MmgFont(arialBold, "It's a tie! Time for a tie breaker.", MmgVector2.GetUnitVec(), MmgColor.GetWhite());
            }

            f.SetPosition(new MmgVector2(startX + xin, startY + yin));
            MmgHelper.CenterHor(f);
            twoPlayerWinScreen.AddObj(f);
            // Pairs with the HalfScaleOn at the top of this method.
            HalfScaleOff();
        }
    }
}
