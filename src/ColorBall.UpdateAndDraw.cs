using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Storage;
using MmgGameApi.MmgBase;

namespace ColorBallXna
{
    public partial class ColorBall : Game
    {
        /// <summary>
        /// Static handle to the running game so DataStore's storage callbacks can reach back into
        /// it; null until the game sets it.
        /// </summary>
        public static ColorBall cApp = null;

        // Sizing/Positioning
        private static bool SMALL_SCREEN = false;
        /// <summary>
        /// Every size below is read from this scale once, when the type is first initialized, so
        /// changing it later does not resize anything already computed.
        /// </summary>
        private static MmgVector2 globalScale = new MmgVector2(1, 1);
        private static int WIN_WIDTH = 0;							// Window Width
        private static int WIN_HEIGHT = 0;						// Window Height
        /// <summary>
        /// With a scale of 1 the game area stays at the base 1024 by 768; each base size below is
        /// multiplied by the X scale and cut to an int.
        /// </summary>
        private static int WIDTH = (int)(1024 * globalScale.GetXFloat());							// Game Area Width
        private static int HEIGHT = (int)(768 * globalScale.GetXFloat());							// Game Area Height
        /// <summary>
        /// The window size is still 0 when this runs, so with the base sizes this comes out to (0 -
        /// 1024) / 2 = -512 unless it is worked out again later.
        /// </summary>
        private static int GAME_LEFT = (WIN_WIDTH - WIDTH) / 2;							// Left of Game Area
        private static int GAME_TOP = (WIN_HEIGHT - HEIGHT) / 2;						// Top of Game Area
        private static int FILL_OFFSET_X = (int)(18 * globalScale.GetXFloat());						// Offset of the gameplay area that is selectable
        private static int FILL_OFFSET_Y = (int)(14 * globalScale.GetXFloat());						// Offset of the gameplay area that is selectable
        private static int FILL_SIZE = (int)(498 * globalScale.GetXFloat());							// gameplay area that is selectable
        private static int GRID_LARGE_SQUARE = (int)(128 * globalScale.GetXFloat());						// Size of each quadrant
        private static int GOAL_WIDTH = (int)(103 * globalScale.GetXFloat());							// How big each Goal is
        private static int BALL_PADDING = (int)(80 * globalScale.GetXFloat());						// From the edge of screen/goal how far should a new ball show up
        private static int BALL_WIDTH = (int)(75 * globalScale.GetXFloat());							// Width of each ball
        private static int BALL_HEIGHT = (int)(75 * globalScale.GetXFloat());							// Height of each ball
        /// <summary>
        /// Kept unscaled on purpose, as raw pixel half-sizes of the ball image; the scaled
        /// half-sizes follow just below.
        /// </summary>
        private static int BALL_ORIG_HALF_WIDTH = 38;							// When scaling the image values get way off, so just hardcode based on test...
        private static int BALL_ORIG_HALF_HEIGHT = 38;
        private static int BALL_HALF_WIDTH = (int)(38 * globalScale.GetXFloat());						// Half the width of the height and width (for distance calulcations)
        private static int BALL_HALF_HEIGHT = (int)(38 * globalScale.GetXFloat());
        private static int BALL_COLL_PADDING = (int)(15 * globalScale.GetXFloat());						// Padding used to determine if two (or more but generally two) balls are close enough to each other to count as collision
        private static int SCREEN_OFFSET_X = (int)(150 * globalScale.GetXFloat());						// Space from the edge of the grid to the edge of the screen (on the left and right)
        private static int SCREEN_OFFSET_Y = (int)(10 * globalScale.GetXFloat());						// Space from the top of the screen to the top of the grid (the fill area and the area for buttons, etc.)
        private static int NEW_BALL_DIST = (int)(66 * globalScale.GetXFloat());						// When a new ball is released this is how far it should be from the top or bottom goal
                                                          // GAME_PAD_DIR_MOVE - How far one press of the direction pad moves a ball
        private static int GAME_PAD_DIR_MOVE = (int)(12 * globalScale.GetXFloat());						// This is only used if the ball is directly above or below another ball. This value is then used to move it to not touch the other ball.
        /// <summary>
        /// With a scale of 1 balls that touch are pushed 10 pixels apart.
        /// </summary>
        private static int BALL_SPEED_ADJUST = (int)(10 * globalScale.GetXFloat());						// Padding used if a ball it touching/very close to another ball. This pushes them apart by the amount
                                                        // Sets timers
        private static int SPLASH_SCREEN_TIME = 4000;                       // How long shoud it take to transition from the splash screen to the start screen 4000 = 4 seconds

        /// <summary>
        /// Signature shared by the per-screen input handlers.
        /// </summary>
        private delegate void ProcessInput();

        /// <summary>
        /// Handles player two's selected left ball touching the right ball. A bad pair, meaning two
        /// of the same colour or either one not primary, blows up both balls. Two different
        /// primaries merge into the left ball as a secondary, and the right ball is removed.
        /// </summary>
        private void HandleSelectedBallP2() {
			if ( gpuiBall.Equals( leftBallP2 ) && rightBallP2 != null ) {
				// Only the left ball's half-width is passed as the buffer, so the check is not
				// symmetric between the two balls.
				if ( SquareCheck( gpuiBall.ballImg.GetPosition().GetX(), gpuiBall.ballImg.GetPosition().GetY(), BALL_HALF_WIDTH, rightBallP2.ballImg.GetPosition().GetX(), rightBallP2.ballImg.GetPosition().GetY(), BALL_WIDTH, BALL_HEIGHT ) ) {
					// Any pair containing a secondary or special ball counts as bad even when the
					// colours differ, so only two different primaries can ever mix.
					if ( rightBallP2.ballColor == leftBallP2.ballColor || rightBallP2.ballType == BallType.secondary || leftBallP2.ballType == BallType.secondary || rightBallP2.ballType == BallType.special || leftBallP2.ballType == BallType.special ) {
                        rightButtonP2 = false;
						leftBallP2.ballSelected = false;
						leftBallP2.ballFrozen = false;
						rightBallP2.ballSelected = false;
						rightBallP2.ballFrozen = false;
						// PlayerIndex.Four means "no thrower", the same value the Ball
						// constructors start with, so neither exploding ball is credited to a
						// player.
						leftBallP2.thrownBy = PlayerIndex.Four;
						rightBallP2.thrownBy = PlayerIndex.Four;
						// Major Penalty - You can't mix two primaries or what you are throwing is a secondary or special (non-primary just can't be thrown together at all!), "explode" balls
						BallExplode( leftBallP2 );
						BallExplode( rightBallP2 );
						// Only the right ball reference is dropped here; the left one is left set.
						rightBallP2 = null;
                        gamePlayScreen.RemoveObj(freezeP2);
						if ( soundOn ) {
							cbh.PlayError();     // Play the error sound (Make sure the Sound FX are actually on first)
						}
					}
					else if ( rightBallP2.ballColor == BallColor.blue ) {
                        gamePlayScreen.RemoveObj(freezeP2);
						// The right ball must leave both the image list and the ball list, or it
						// would still be drawn or still be moved. The gpui counter is lowered to
						// match.
						activeBalls.Remove( rightBallP2.ballImg );
						activeBallsArray.Remove( rightBallP2 );
						gpui = gpui - 1;
						// Blue plus red gives purple, and blue plus yellow gives green. A blue
						// left ball matches neither branch and is left as it is, but the right
						// ball is still removed.
						if ( leftBallP2.ballColor == BallColor.red ) {
							leftBallP2.ballImg.SetTexture2D( purpleBall.GetTexture2D() );
							leftBallP2.ballColor = BallColor.purple;
							leftBallP2.ballType = BallType.secondary;
							// Credits the new secondary to player two so it scores for them.
							leftBallP2.thrownBy = playerTwoIdx;
						}
						else if ( leftBallP2.ballColor == BallColor.yellow ) {
							leftBallP2.ballImg.SetTexture2D( greenBall.GetTexture2D() );
							leftBallP2.ballColor = BallColor.green;
							leftBallP2.ballType = BallType.secondary;
							leftBallP2.thrownBy = playerTwoIdx;
						}
					}
					else if ( rightBallP2.ballColor == BallColor.red ) {
                        gamePlayScreen.RemoveObj(freezeP2);
						activeBalls.Remove( rightBallP2.ballImg );
						activeBallsArray.Remove( rightBallP2 );
						gpui = gpui - 1;
						if ( leftBallP2.ballColor == BallColor.blue ) {
							leftBallP2.ballImg.SetTexture2D( purpleBall.GetTexture2D() );
							leftBallP2.ballColor = BallColor.purple;
							leftBallP2.ballType = BallType.secondary;
							leftBallP2.thrownBy = playerTwoIdx;
						}
						else if ( leftBallP2.ballColor == BallColor.yellow ) {
							leftBallP2.ballImg.SetTexture2D( orangeBall.GetTexture2D() );
							leftBallP2.ballColor = BallColor.orange;
							leftBallP2.ballType = BallType.secondary;
							leftBallP2.thrownBy = playerTwoIdx;
						}
					}
					else if ( rightBallP2.ballColor == BallColor.yellow ) {
                        gamePlayScreen.RemoveObj(freezeP2);
						activeBalls.Remove( rightBallP2.ballImg );
						activeBallsArray.Remove( rightBallP2 );
						gpui = gpui - 1;
						if ( leftBallP2.ballColor == BallColor.blue ) {
							leftBallP2.ballImg.SetTexture2D( greenBall.GetTexture2D() );
							leftBallP2.ballColor = BallColor.green;
							leftBallP2.ballType = BallType.secondary;
							leftBallP2.thrownBy = playerTwoIdx;
						}
						else if ( leftBallP2.ballColor == BallColor.red ) {
							leftBallP2.ballImg.SetTexture2D( orangeBall.GetTexture2D() );
							leftBallP2.ballColor = BallColor.orange;
							leftBallP2.ballType = BallType.secondary;
							leftBallP2.thrownBy = playerTwoIdx;
						}
					}
					// Burst or mixed in, the right ball is no longer player two's frozen ball.
					rightBallP2 = null;
				}
			}
		}

        /// <summary>
        /// Skipped completely while paused, so the frame timer, the screen update and the sign-in
        /// check all stop.
        /// </summary>
        protected override void Update(GameTime gameTime) {
            if ( gamePause ) {
                return;
            }
						// Frame start is stamped here and read in Draw to work out how long to
						// sleep.
						frameStartTime = System.DateTime.Now.Ticks;

            if ( currentGameScreen != null ) {
                currentGameScreen.Update( gameTime );
            }

            // Waits until the Guide is closed before checking player one's sign-in. A sign-out or
            // a change of gamertag clears the loaded level and fires the start-screen event, which
            // resets the game.
            if ( playerOneSet && !Guide.IsVisible) {
                if ( Gamer.SignedInGamers[playerOneIdx] == null ) {
                    playerOneSet = false;
                    loadSavedLevelDone = false;
                    startScreenComplete.Fire();
                }
                else {
                    // Gamertags are compared trimmed and lower-cased, so a change only in letter
                    // case is not treated as a new player.
                    if ( !Gamer.SignedInGamers[playerOneIdx].Gamertag.Trim().ToLower().Equals( playerOneScreenName ) ) {
                        playerOneScreenName = Gamer.SignedInGamers[playerOneIdx].Gamertag.Trim().ToLower();
                        loadSavedLevelDone = false;
                        startScreenComplete.Fire();
                    }
                }
            }

            base.Update( gameTime );
        }

        protected override void Draw( GameTime gameTime ) {
            if ( gamePause ) {
                return;
            }
            GraphicsDevice.Clear( Color.Black );

            spriteBatch.Begin();

            root.MmgDraw( pen );

            spriteBatch.End();
            base.Draw( gameTime );

            frameStopTime = System.DateTime.Now.Ticks;

            // DateTime ticks are 100 ns each, so dividing by 10000 gives milliseconds. For
            // example, with a frame time of 16 and 5 ms of work, the thread sleeps 11 ms.
            frameSleepTime = frameTime - ( ( frameStopTime - frameStartTime ) / 10000 );	// about 16 milliseconds
            if ( frameSleepTime > 0 ) {
                Thread.Sleep( (int) frameSleepTime );	// Let the CPU do something else besides spinning its wheels
            }
        }

    }
}
