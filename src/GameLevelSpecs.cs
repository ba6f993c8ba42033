/// <summary>
/// Each level in the game has some general details that are consistent across the entire level
/// Rather than have a lot of variables in some file like GameMain etc. that get set via some function we can
/// simple set up the Game Level Specifications, and then these settings can be used generally across the game
/// This makes it really easy to tweak and adjust the settings of the levels.
/// </summary>
namespace ColorBallXna {
    /// <summary>
    /// The fixed settings for one level. They only hold values; nothing here checks ranges such as
    /// min being no greater than max.
    /// </summary>
    public class GameLevelSpecs {
        public int levelTime;					// The length of the each "Game" they get to play at this level (in seconds)
        public int startBallsMin;				// The minimum number of starting balls to show on the screen when they first go into the "Game" area
        public int startBallsMax;				// The maximum number of starting balls to show on the screen when they first go into the "Game" area
        public BallType ballType;				// What do these balls need to be able to go into?
        public BallType goalType;				// What is the initial goal setting?
        public BallType newBallType;			// As they play the game what sort of new balls are shown?
        public BallSpeed ballSpeed;			// How fast are these balls moving from the top/bottom of the screen to/from the goals
        public long ballCreationTime;			// How often (in milliseconds) should new balls be added to the screen
        public int ballCreationCountMin;		// The mimimum number of balls to create every ballCreationTime (1-15)
        public int ballCreationCountMax;		// The maximum number of balls to create every ballCreationTime (1-15) e.g. Max 1 Min 0 means that at each ballCreationTime interval 0 or 1 balls will appear on the Screen
        public int goalSwitchTime;				// How often (in seconds) should the goals change?
        public int goalsMadeTarget;			// Give these units something to work towards, as soon as this many goals are made on a specific level then the next level starts
        public int maxBalls;					// How many balls are allowed on the screen at any one time
        public bool allowDeadGoals;			// Can a Goal be in a mode where no ball will enter?
        public bool topGoalOff;				// Is the top goal "off" (i.e. it doesn't allow any balls in at all!)
        public bool bottomGoalOff;				// Is the bottom goal "off" (i.e. it doesn't allow any balls in at all!)
        public GoalMode topGoalMode;			// What is the starting mode of the top Goal
        public GoalMode bottomGoalMode;		// What is the starting mode of the bottom Goal
        public string desc;					// What is the level description (used for the instructions display and also graphical information)
        public Skill skill;					// What Skill level is this 

        /// <summary>
        /// Note that the last two parameters are in the order skill, then description, which is the
        /// reverse of the fields.
        /// </summary>
        public GameLevelSpecs( int LevelTime, int StartBallsMin, int StartBallsMax, BallType bt, BallType GoalType, BallType NewBallType, BallSpeed bs, long BallCreationTime, int BallCreationCountMin, int BallCreationCountMax, int GoalSwitchTime, int GoalsMadeTarget, int MaxBalls, bool AllowDeadGoals, bool TopGoalOff, bool BottomGoalOff, GoalMode TopGoalMode, GoalMode BottomGoalMode, Skill sk, string Desc ) {
            levelTime = LevelTime;
            startBallsMin = StartBallsMin;
            startBallsMax = StartBallsMax;
            ballType = bt;
            goalType = GoalType;
            newBallType = NewBallType;
            ballSpeed = bs;
            ballCreationTime = BallCreationTime;
            ballCreationCountMin = BallCreationCountMin;
            ballCreationCountMax = BallCreationCountMax;
            goalSwitchTime = GoalSwitchTime;
            goalsMadeTarget = GoalsMadeTarget;
            maxBalls = MaxBalls;
            allowDeadGoals = AllowDeadGoals;
            topGoalOff = TopGoalOff;
            bottomGoalOff = BottomGoalOff;
            topGoalMode = TopGoalMode;
            bottomGoalMode = BottomGoalMode;
            desc = Desc;
            skill = sk;
        }

        /// <summary>
        /// Leaves every field at its default, with null speed and null description.
        /// </summary>
        public GameLevelSpecs() {
        }
    }
}
