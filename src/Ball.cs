using System;
using System.Collections.Generic;
using MmgGameApi.MmgBase;
using Microsoft.Xna.Framework;

/// <summary>
/// The Ball class defines the data associated with each Ball that can be on-screen
/// </summary>
namespace ColorBallXna {
    /// <summary>
    /// All of the state for one on-screen ball: how it moves, its selection, freeze, double-tap
    /// timing, and which player threw it.
    /// </summary>
    public class Ball {
        public MmgBmp ballImg;						// The drawable image associated with the ball. It contains all sorts of details like current position, transformations, etc.
        public BallType ballType;					// The BallType of this Ball
        public BallSpeed ballSpeed;					// The BallSpeed of this Ball
        public BallColor ballColor;				// The BallColor of this Ball
        /// <summary>
        /// Angle in degrees.
        /// </summary>
        public double ballDirection;				// The movement angle of the ball e.g. 0-180 degrees it moves up/down, 180-360 degrees it moves down/up
        public BallRotation ballRotation;			// The ball doesn't physically spin, but graphically we need this info because of a half-circle difference in which direction the ball graphic has to rotate
        public bool ballSelected;					// Whether or not this ball is currently "selected", i.e. was tapped on last time the screen was contacted
        public List<Object> ballLinkedTo;			// If this ball is currently hitting a goal the other balls could be following, capture that list of balls here
        public int ballLastX;						// The last X position of the ball
        public int ballLastY;						// The last Y position of the ball
        public int ballLastCount;					// How many "collision" loops has the ball taken up (i.e. it can't move because it's hitting something else)
        public double ballSpeedMod;				// Used for collision checking to fix the speed of the previous collided ball
        public int ballFreezeX;					// Spot the ball was frozen at (for near ball checking and does it continue to be frozen)
        public int ballFreezeY;					// Spot the ball was frozen at (for near ball checking and does it continue to be frozen)
        public long ballFreezeStartTime;			// How long the ball has been frozen - start time
        public long ballFreezeCurrentTime;			// How long the ball has been frozen - current time
        public float ballFreezeTime;				// How long the ball has been frozen - compute time, i.e. current time - start time, compared with the preset game level freeze time
        public bool ballFrozen;					// Is the ball frozen
        public PlayerIndex thrownBy;				// What Player launched the ball (for MP game play only)
        public int quadrant;						// What quadrant - used for special thrower balls only
        public long ballTapTime1;					// What time did the user last tap on this ball - used with ballTapTime2 for double-tap computing
        public long ballTapTime2;					// What time did the user last tap on this ball - used with ballTapTime1 for double-tap computing
        public long ballTapTimeD;					// How long (in milliseconds) between tap1 and tap2 did the double tap take to complete
        public MmgBmp freeze;						// The frozen effect bitmap

        /// <summary>
        /// Every field except the ones passed in starts at zero or false, with no links and no
        /// thrower.
        /// </summary>
        public Ball( MmgBmp bi, BallType bt, BallSpeed bs, BallColor bc, double bd, BallRotation br, bool bSel ) {
            ballImg = bi;
            ballType = bt;
            ballSpeed = bs;
            ballColor = bc;
            ballDirection = bd;
            ballRotation = br;
            ballSelected = bSel;
            ballLinkedTo = null;
            ballLastX = 0;
            ballLastY = 0;
            ballLastCount = 0;
            ballSpeedMod = 0;
						ballFreezeX = 0;
						ballFreezeY = 0;
						ballFreezeStartTime = 0;
						ballFreezeCurrentTime = 0;
						ballFreezeTime = 0;
						ballFrozen = false;
            // PlayerIndex.Four is used as the "no thrower" marker.
            thrownBy = PlayerIndex.Four;
        }

        /// <summary>
        /// A slow, clockwise, primary red ball with no image; ballImg must be set before the ball
        /// is drawn.
        /// </summary>
        public Ball() {
            ballImg = null;
            ballType = BallType.primary;
            ballSpeed = BallSpeed.slow;
            ballColor = BallColor.red;
            ballDirection = 0;
            ballRotation = BallRotation.cw;
            ballSelected = false;
            ballLinkedTo = null;
            ballLastX = 0;
            ballLastY = 0;
            ballLastCount = 0;
            ballSpeedMod = 0;
						ballFreezeX = 0;
						ballFreezeY = 0;
						ballFreezeStartTime = 0;
						ballFreezeCurrentTime = 0;
						ballFreezeTime = 0;
						ballFrozen = false;
            thrownBy = PlayerIndex.Four;
        }
    }
}
