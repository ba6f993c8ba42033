/*
 * Declares the state of an XNA game class and the few members that set it up and scale it. Most of
 * the file is fields: per-level ball caps, gamepad acceleration tuning, paired event and category
 * IDs for each screen, loaded bitmaps and sounds, and per-frame scratch values for input, cursors,
 * goals and collisions. The constructor creates the graphics device manager, sets the content
 * root, builds one event handler delegate and adds the gamer services component. The three
 * ScaleValue overloads multiply a value by the X factor of globalScale, with an extra factor on
 * small screens when half scaling is switched on. GetGlobalScale puts that same factor into a
 * vector.
 */
#region Using Statements
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media; 
using Microsoft.Xna.Framework.Storage;
using MmgGameApi.MmgBase;
#endregion

namespace ColorBallXna
{
    /// <summary>
    /// This is the main type for your game
    /// </summary>
    public partial class ColorBall : Microsoft.Xna.Framework.Game
    {

        #region Game Type Enum
        /// <summary>
        /// Player one starts on keyboard control; playerTwoControl has no initializer, so it holds
        /// the default value of GameControls.
        /// </summary>
        private GameControls playerOneControl = GameControls.keyboard;
        private GameControls playerTwoControl;

        private ProcessInput playerOneGameInputMethod;

        /// <summary>
        /// Player one, player two and the player one menu index all start as PlayerIndex.Four.
        /// </summary>
        public PlayerIndex playerOneIdx = PlayerIndex.Four;
        public PlayerIndex playerTwoIdx = PlayerIndex.Four;
        private PlayerIndex playerOneMenuIdx = PlayerIndex.Four;

        private ProcessInput playerTwoGameInputMethod;


        #endregion

        #region Game Goal Rules

        #region Game Balls

        #region Ball Limits per level
        /// <summary>
        /// Per-level caps for the four special ball kinds: one death ball, three one-star balls,
        /// two two-star balls and one three-star ball.
        /// </summary>
        private const int MAX_DEATH_BALL_COUNT= 1;
        private const int MAX_ONE_STAR_BALL_COUNT = 3;
        private const int MAX_TWO_STAR_BALL_COUNT = 2;
        private const int MAX_THREE_STAR_BALL_COUNT = 1;
        #endregion

        private const float BALL_THROWER_ROTATION = -0.0175f;
        private const float ROTATION_MULTIPLIER = 0.0873f;
        private const int BALL_GOAL_MIN_SPEED = 2;

        #endregion

        #region Unknown
        private string playerOneScreenName = "";

        

        /// <summary>
        /// MAX_BALLS, TIME_HANDICAP, BALL_THROW_SPEED_MOD and WARNING_TIME are plain integer
        /// limits; any change here changes every use of them at once.
        /// </summary>
        private const int MAX_BALLS = 20;
        private const int TIME_HANDICAP = 10;
        private const int BALL_THROW_SPEED_MOD = 4;
        /// <summary>
        /// 1.5707 is pi/2 cut off at four decimals, so it is slightly less than a true right angle
        /// in radians.
        /// </summary>
        private const float NINTY_DEG_IN_RAD = 1.5707f;

        private const int WARNING_TIME = 10;

        #endregion

        /// <summary>
        /// The two ball modifier constants have the same value, 0.025, but they are separate names
        /// and can be changed apart.
        /// </summary>
        private const int CURSOR_POS_COUNT = 10;
        private const float BALL_MOD_DAMPENER = 0.025f;
        private const float BALL_MOD_FLOOR = 0.025f;

        #region GamePad Accelleration consts

        /// <summary>
        /// Gamepad acceleration tuning: a 120 ms step, a maximum of 3.0 for the directional pad,
        /// 2.0 for the stick, a minimum of 0.5 and a dampening factor of 0.8.
        /// </summary>
        private const float GAME_PAD_DIR_ACCELL_MS = 120.0f;
        private const float GAME_PAD_DIR_MAX_ACCELL = 3.0f;
        private const float GAME_PAD_STICK_MAX_ACCELL = 2.0f;
        private const float GAME_PAD_DIR_MIN_ACCELL = 0.5f;
        private const float GAME_PAD_DAMPENING = 0.8f;

        #endregion

        /// <summary>
        /// Event IDs run from -100 to -129 and category IDs from -1 to -16, with each value used
        /// once, so every screen's events can be told apart by number; a new event needs values
        /// outside both ranges.
        /// </summary>
        private const int RESOURCE_LOADED_EVENT_ID = -100;
        private const int RESOURCE_LOAD_COMPLETE_EVENT_ID = -101;
        private const int RESOURCE_LOADED_EVENT_CAT_ID = -1;

        private const int MAIN_MENU_QUICK_GAME_EVENT_ID = -102;
        private const int MAIN_MENU_ONE_PLAYER_EVENT_ID = -103;
        private const int MAIN_MENU_TWO_PLAYER_EVENT_ID = -104;
        private const int MAIN_MENU_HELP_EVENT_ID = -105;
        private const int MAIN_MENU_EVENT_CAT_ID = -2;

        private const int HELP_SCREEN_RIGHT_EVENT_ID = -106;
        private const int HELP_SCREEN_LEFT_EVENT_ID = -107;
        private const int HELP_SCREEN_EVENT_CAT_ID = -3;
        /// <summary>
        /// HELP_MAX is 4, the limit for helpIndex.
        /// </summary>
        private const int HELP_MAX = 4;

        private const int TWO_PLAYER_5_MINUTE_EVENT_ID = -108;
        private const int TWO_PLAYER_10_MINUTE_EVENT_ID = -109;
        private const int TWO_PLAYER_EVENT_CAT_ID = -4;

        private const int GAME_DETAILS_START_EVENT_ID = -110;
        private const int GAME_DETAILS_LEFT_EVENT_ID = -111;
        private const int GAME_DETAILS_RIGHT_EVENT_ID = -112;
        private const int GAME_DETAILS_EVENT_CAT_ID = -5;

        private const int GAME_START_EVENT_ID = -113;
        private const int GAME_START_EVENT_CAT_ID = -6;

        private const int GAME_OVER_CLEAR_EVENT_ID = -114;
        private const int GAME_OVER_SHOW_EVENT_ID = -115;
        private const int GAME_OVER_EVENT_CAT_ID = -7;

        private const int ARE_YOU_SURE_YES_EVENT_ID = -116;
        private const int ARE_YOU_SURE_NO_EVENT_ID = -117;
        private const int ARE_YOU_SURE_EVENT_CAT_ID = -8;

        private const int ONE_PLAYER_WIN_REPLAY_EVENT_ID = -118;
        private const int ONE_PLAYER_WIN_SHOW_EVENT_ID = -119;
        private const int ONE_PLAYER_WIN_EVENT_CAT_ID = -9;

        private const int TWO_PLAYER_WIN_REPLAY_EVENT_ID = -120;
        private const int TWO_PLAYER_WIN_SHOW_EVENT_ID = -121;
        private const int TWO_PLAYER_WIN_EVENT_CAT_ID = -10;


        private const int ARE_YOU_SURE_EG_YES_EVENT_ID = -122;
        private const int ARE_YOU_SURE_EG_NO_EVENT_ID = -123;
        private const int SHOW_ARE_YOU_SURE_EG_EVENT_ID = -124;
        private const int ARE_YOU_SURE_EG_EVENT_CAT_ID = -11;

        private const int STORAGE_LOAD_DONE_EVENT_ID = -125;
        private const int STORAGE_LOAD_DONE_CAT_ID = -12;

        private const int STORAGE_SAVE_DONE_EVENT_ID = -126;
        private const int STORAGE_SAVE_DONE_CAT_ID = -13;

        private const int SPLASH_SCREEN_DONE_EVENT_ID = -127;
        private const int SPLASH_SCREEN_DONE_CAT_ID = -14;

        private const int START_SCREEN_DONE_EVENT_ID = -128;
        private const int START_SCREEN_DONE_CAT_ID = -15;

        private const int CONTROLLER_SCREEN_DONE_EVENT_ID = -129;
        private const int CONTROLLER_SCREEN_DONE_CAT_ID = -16;

        /// <summary>
        /// frameTime below is 1000 / 32 in long integer division, which gives 31 ms rather than
        /// 31.25.
        /// </summary>
        private const long FPS = 32L;
        /// <summary>
        /// RESOURCE_LOADED_MAX is 127, the upper bound for resourcesLoadedCount.
        /// </summary>
        private const int RESOURCE_LOADED_MAX = 127;

        /// <summary>
        /// Shorter alias for SpriteEffects.None, so draw calls need not spell out the full enum
        /// path.
        /// </summary>
        private const Microsoft.Xna.Framework.Graphics.SpriteEffects SPRITE_FX_NONE = Microsoft.Xna.Framework.Graphics.SpriteEffects.None;

        #region MMG Users Controls
        /// <summary>
        /// loadingTmp and loadingTmpInt are scratch values kept as fields rather than locals.
        /// </summary>
        private float loadingTmp;
        private int loadingTmpInt;
        private long frameTime = 1000L / FPS;
        /// <summary>
        /// targetFrameRateFract starts at 4.
        /// </summary>
        private int targetFrameRateFract = 4;

        /// <summary>
        /// Counts of the four special ball kinds, matching the MAX_*_BALL_COUNT caps above.
        /// </summary>
        private int deathBallCount;
        private int oneStarCount;
        private int twoStarCount;
        private int threeStarCount;

        /// <summary>
        /// Music and sound effects both start on, and currentTrack starts at -1.
        /// </summary>
        private bool musicOn = true;
        private int currentTrack = -1;
        private bool soundOn = true;
        private int fontHeight = 12;

        #region Key States

        /// <summary>
        /// Scratch copies of the player one and player two left button state.
        /// </summary>
        private bool tmpLeftButtonP1;
        private bool tmpLeftButtonP2;

        

        /// <summary>
        /// The eight directions each have three parallel fields: a pressed flag, a long time stamp
        /// in the same unit as the frame times, and a float acceleration that starts at 0.
        /// </summary>
        private bool kpadDownLeft = false;
        private bool kpadDown = false;
        private bool kpadDownRight = false;

        private bool kpadUpLeft = false;
        private bool kpadUp = false;
        private bool kpadUpRight = false;

        private bool kpadLeft = false;
        private bool kpadRight = false;

        private long kpadDownLeftTime;
        private long kpadDownTime;
        private long kpadDownRightTime;

        private long kpadUpLeftTime;
        private long kpadUpTime;
        private long kpadUpRightTime;

        private long kpadLeftTime;
        private long kpadRightTime;

        private float kpadDownLeftAccell = 0;
        private float kpadDownAccell = 0;
        private float kpadDownRightAccell = 0;

        private float kpadUpLeftAccell = 0;
        private float kpadUpAccell = 0;
        private float kpadUpRightAccell = 0;

        private float kpadLeftAccell = 0;
        private float kpadRightAccell = 0;

        /// <summary>
        /// Left and right button flags for each player; all four start false.
        /// </summary>
        private bool leftButtonP1 = false;
        private bool rightButtonP1 = false;
        private bool leftButtonP2 = false;
        private bool rightButtonP2 = false;

        #endregion
        #region Game Bitmaps

        MmgBmp loadingBarBlueFill;
        MmgBmp loadingBarGreenFill;
        MmgBmp loadingBarGreen;
        MmgBmp loadingBarBlue;

        MmgBmp twentyYardLineTop;
        MmgBmp twentyYardLineBottom;

        MmgBmp fullScreenOffImg;
        MmgBmp fullScreenOnImg;

        MmgBmp home;

        MmgBmp hud1p;
        MmgBmp hud2p;

        MmgBmp levelTextImg;
        MmgBmp timeTextImg;

        MmgBmp musicOffImg;
        MmgBmp musicOnImg;

        MmgBmp soundFxOnImg;
        MmgBmp soundFxOffImg;

        MmgBmp pause;
        MmgBmp play;

        MmgBmp playerOneTextImg;
        MmgBmp playerTwoTextImg;

        MmgBmp cursor;

        MmgBmp gameCursorP1;
        MmgBmp gameCursorP2;

        MmgFont playerOneInputText;
        MmgFont playerTwoInputText;

        /// <summary>
        /// spriteBatch, the root container and the pen are shared by all screens.
        /// </summary>
        SpriteBatch spriteBatch;
        MmgContainer root;
        MmgPen pen;

        /// <summary>
        /// Built once in the constructor, so the same delegate instance is passed wherever a
        /// handler is needed.
        /// </summary>
        MmgEvent.MmgEventHandler eventHandler;

        /// <summary>
        /// currentGameScreen refers to one of the MmgGameScreen fields declared below.
        /// </summary>
        MmgGameScreen currentGameScreen;



        

        MmgBmp helpScreenAbout;
        MmgBmp helpScreenCombos;

        MmgBmp helpScreenComp3;
        MmgBmp helpScreenComp2;
        MmgBmp helpScreenComp1;

        MmgBmp helpScreenKeybrd3;
        MmgBmp helpScreenKeybrd2;
        MmgBmp helpScreenKeybrd1;

        MmgBmp helpScreenXbox3;
        MmgBmp helpScreenXbox2;
        MmgBmp helpScreenXbox1;

        MmgBmp helpScreenPhone3;
        MmgBmp helpScreenPhone2;
        MmgBmp helpScreenPhone1;

        MmgBmp arrowLeft;
        MmgBmp arrowLeftDis;
        MmgBmp arrowRight;
        MmgBmp arrowRightDis;

        MmgBmp gameResults;
        
        MmgBmp deathBall;
        MmgBmp star1Ball;
        MmgBmp star2Ball;
        MmgBmp star3Ball;

        MmgBmp mainMenu;

        MmgBmp levelStart;
        MmgBmp levelEnd;

        MmgBmp ruSure;

        MmgBmp twoPlayer;

        MmgBmp loading;

        MmgBmp redBall;
        MmgBmp blueBall;
        MmgBmp yellowBall;
        MmgBmp purpleBall;
        MmgBmp orangeBall;
        MmgBmp greenBall;

        MmgBmp redGoalTopEasy;
        MmgBmp redGoalBottomEasy;
        MmgBmp redGoalTopMed;
        MmgBmp redGoalBottomMed;
        MmgBmp redGoalTopHard;
        MmgBmp redGoalBottomHard;

        MmgBmp blueGoalTopEasy;
        MmgBmp blueGoalBottomEasy;
        MmgBmp blueGoalTopMed;
        MmgBmp blueGoalBottomMed;
        MmgBmp blueGoalTopHard;
        MmgBmp blueGoalBottomHard;

        MmgBmp yellowGoalTopEasy;
        MmgBmp yellowGoalBottomEasy;
        MmgBmp yellowGoalTopMed;
        MmgBmp yellowGoalBottomMed;
        MmgBmp yellowGoalTopHard;
        MmgBmp yellowGoalBottomHard;

        MmgBmp purpleGoalTopEasy;
        MmgBmp purpleGoalBottomEasy;
        MmgBmp purpleGoalTopMed;
        MmgBmp purpleGoalBottomMed;
        MmgBmp purpleGoalTopHard;
        MmgBmp purpleGoalBottomHard;

        MmgBmp orangeGoalTopEasy;
        MmgBmp orangeGoalBottomEasy;
        MmgBmp orangeGoalTopMed;
        MmgBmp orangeGoalBottomMed;
        MmgBmp orangeGoalTopHard;
        MmgBmp orangeGoalBottomHard;
        
        MmgBmp greenGoalTopEasy;
        MmgBmp greenGoalBottomEasy;
        MmgBmp greenGoalTopMed;
        MmgBmp greenGoalBottomMed;
        MmgBmp greenGoalTopHard;
        MmgBmp greenGoalBottomHard;
        
        MmgBmp plainGoalTop;
        MmgBmp plainGoalBottom;
        
        MmgBmp btRed;
        MmgBmp btBlue;
        MmgBmp btYellow;
        MmgBmp btPurple;
        MmgBmp btOrange;
        MmgBmp btGreen;
        MmgBmp btPlain;

        MmgBmp bgroundMenu;

        MmgBmp bground;

        MmgBmp crossHairP1;
        MmgBmp crossHairP2;

        MmgBmp freezeP1;
        MmgBmp freezeP2;

        MmgSound beep1;
        MmgSound drop1;
        MmgSound error1;
        MmgSound pop1;
        MmgSound warp1;

        /// <summary>
        /// Song is the XNA media type; menu and game play each have their own track.
        /// </summary>
        Song menuSong;
        Song gameSong;

        /// <summary>
        /// inGamePause is separate from gamePause, declared further down.
        /// </summary>
        bool inGamePause;

        SpriteFont arialBold;
        SpriteFont arialRegular;


        #endregion

        #region Splash Screen

        MmgGameScreen splashScreen;

        MmgBmp mmgLogo;
        MmgSound splashSound;

        /// <summary>
        /// These completion events are public, unlike most of the screen events in this class.
        /// </summary>
        public MmgEvent storageLoadComplete;
        public MmgEvent storageSaveComplete;

        public MmgEvent splashScreenComplete;

        #endregion

        #region Start Screen

        MmgGameScreen startScreen;

        MmgBmp startScreenHeader;
        MmgBmp startScreenTxt;

        public MmgEvent startScreenComplete;

        #region Start Button Oscilator

        /// <summary>
        /// startOsc is the pulse used by the start screen; cursorOsc below is a second MmgPulse.
        /// </summary>
        MmgPulse startOsc;

        #endregion

        #endregion

        #region Controller Screen
        MmgBmp controllerScreenHeader;
        MmgBmp controllerScreenFooter;
        MmgBmp controllerScreenP1Ready;
        MmgBmp controllerScreenP2Ready;
        MmgBmp controllerScreenP2Waiting;

        MmgGameScreen controllerScreen;

        public MmgEvent controllerScreenComplete;

        /// <summary>
        /// playerOneSet and playerTwoSet belong to the controller screen state.
        /// </summary>
        bool playerOneSet;
        bool playerTwoSet;

        #endregion
        #region Gamer Services
        /// <summary>
        /// playerOneGamer holds a SignedInGamer from XNA gamer services, which needs the
        /// GamerServicesComponent added in the constructor.
        /// </summary>
        public bool processing;
        public SignedInGamer playerOneGamer;

        /// <summary>
        /// tenMinuteGame and fiveMinuteGame match the two timed choices on the two-player screen.
        /// </summary>
        bool tenMinuteGame;
        bool fiveMinuteGame;

        bool signInDone;
        #endregion

        #region Resourece Loader Screen

        MmgGameScreen loadingScreen;

        MmgFont resourceLoadedMsg;
        MmgEvent resourceLoaded;

        MmgEvent resourceLoadComplete;

        /// <summary>
        /// killLoad and loadDone are loader flags; both start false.
        /// </summary>
        bool killLoad;
        bool loadDone;


        #endregion

        #region Main Menu Screen

        MmgGameScreen mainMenuScreen;

        MmgEvent mainMenuQuickGame;
        MmgEvent mainMenuOnePlayer;
        MmgEvent mainMenuTwoPlayer;
        MmgEvent mainMenuHelp;

        MmgFont unlockText;

        #endregion

        #region Help Screen

        MmgGameScreen helpScreen;
        MmgEvent helpScreenRight;
        MmgEvent helpScreenLeft;

        /// <summary>
        /// helpIndex is the current help page, bounded by HELP_MAX.
        /// </summary>
        int helpIndex;

        #endregion

        #region Two Player Selecton Screen

        MmgGameScreen twoPlayerSelScreen;
        MmgEvent fiveMinGame;
        MmgEvent tenMinGame;

        #endregion

        #region Game Details Selection Screen

        MmgGameScreen gameDetailsScreen;
        MmgEvent startLevel;
        MmgEvent gameDetailsScreenLeft;
        MmgEvent gameDetailsScreenRight;

        #endregion

        #region Game Play Screen
        MmgGameScreen gamePlayScreen;

        #region GameStats
        MmgContainer gameStatsGroup;
        #endregion
        #region Game Start Screen

        MmgEvent startGame;

        #endregion

        #endregion

        #region Game Winner Screens
        MmgGameScreen gameOverScreen;
        MmgEvent clearLevels;
        MmgEvent gameOverShow;

        MmgGameScreen areYouSureScreen;

        MmgEvent areYouSureYes;
        MmgEvent areYouSureNo;

        MmgGameScreen onePlayerWinScreen;
        MmgEvent onePlayerWinReplay;
        MmgEvent onePlayerWinShow;

        MmgGameScreen twoPlayerWinScreen;
        MmgEvent twoPlayerWinReplay;
        MmgEvent twoPlayerWinShow;

        MmgGameScreen areYouSureScreenEG;

        MmgEvent areYouSureYesEG;
        MmgEvent areYouSureNoEG;
        MmgEvent showAreYouSureEG;
        #endregion
        #region Game Pausing
        MmgBmp pauseBanner;
        MmgBmp win1;
        MmgBmp win2;
        #endregion

        #endregion


        private GraphicsDeviceManager graphics;
        /// <summary>
        /// currentLevel starts at -1 and savedLevel at 0, so the two differ until one is assigned.
        /// </summary>
        private int currentLevel = -1;

        

        //Collusion Data

        //Current x and y data of cursor
        private int cursorP1X;
        private int cursorP1Y;

        /// <summary>
        /// Player two's cursor position, mirroring player one's fields above.
        /// </summary>
        private int cursorP2X;
        private int cursorP2Y;

        //Last x and y data of cursor
        private int lastCursorP1X;
        private int lastCursorP1Y;

        /// <summary>
        /// Player two's previous cursor position.
        /// </summary>
        private int lastCursorP2X;
        private int lastCursorP2Y;

        
        //Number of count to determine last x and y
        private int cursorPosP1Count;
        /// <summary>
        /// cursorPosP2Count is player two's counter, matching cursorPosP1Count.
        /// </summary>
        private int cursorPosP2Count;

        //Angle calc consts
        //-- Adjecent
        //-- Opposite
        //-- Hypotonuse
        //-- Degrees

        private double cursorP1Adj;
        private double cursorP1Opp;
        private double cursorP1Hyp;
        private double cursorP1Deg;

        /// <summary>
        /// Player two's angle values, of the same kinds as player one's.
        /// </summary>
        private double cursorP2Adj;
        private double cursorP2Opp;
        private double cursorP2Hyp;
        private double cursorP2Deg;

        /// <summary>
        /// cursorOsc is a second MmgPulse, apart from startOsc.
        /// </summary>
        private MmgPulse cursorOsc;
        

        /// <summary>
        /// pauseMusicStatus sits beside savedLevel; both start at their type defaults.
        /// </summary>
        private int savedLevel;
        private bool pauseMusicStatus;

        #endregion

        /// <summary>
        /// GameLevelSpecs and ColorBallHelper instances used during play.
        /// </summary>
        GameLevelSpecs currentLevelSpecs;
        GameLevel gl;
        ColorBallHelper cbh;

        MmgFont gameTimeText;
        MmgFont gameP1GoalsMade;
        MmgFont gameP2GoalsMade;
        MmgFont gameLevelText;

        public bool loadSavedLevelDone;


        #region Game Balls

        GameType gameType;

        /// <summary>
        /// The ball lists are List&lt;object&gt;, so each element must be cast back before use.
        /// </summary>
        List<object> activeBallsArray;
        MmgContainer activeBalls;
        
        #endregion



        /// <summary>
        /// Frame timing values are long, in the same unit as frameTime.
        /// </summary>
        private long frameStartTime;
        private long frameStopTime;
        private long frameSleepTime;
        
        #region Game Logic
        private long currentTime;



        private int resourcesLoadedCount;
        private bool gamePause;
        private bool gameStart;

        /// <summary>
        /// frameCount and gameLiveTime are int counters, while the game times below are long.
        /// </summary>
        private int frameCount;

        private int gameLiveTime;
        
        /// <summary>
        /// Goals made at the top and at the bottom are counted separately.
        /// </summary>
        private int topGoalsMade;
        private int bottomGoalsMade;

        private long gameLeftTime;
        private long gameStartTime;
        private long gameTotalTime;
        private long gameTotalTimeLast;

        private bool secondHasPassed;

        /// <summary>
        /// Scratch fields shared by the game logic rather than declared as locals in each method.
        /// </summary>
        private int gpui;
        private Ball gpuiBall;
        private bool hit;
        private double angle;

        /// <summary>
        /// Positions are kept as doubles.
        /// </summary>
        private double newY;
        private double newX;
        private double posY;
        private double posX;

        /// <summary>
        /// Each goal has its own off flag, mode, ball type, color and bitmap, in top and bottom
        /// pairs.
        /// </summary>
        private bool topGoalOff;
        private bool bottomGoalOff;

        private GoalMode topGoalMode;
        private GoalMode bottomGoalMode;

        private BallType goalTopType;
        private BallType goalBottomType;

        private BallColor goalTopColor;
        private BallColor goalBottomColor;

        private MmgBmp topGoal;
        private MmgBmp bottomGoal;

        /// <summary>
        /// ballThrowerImg and gamePlayForeground are single fields shared by both goals.
        /// </summary>
        private MmgBmp ballThrowerImg;

        private MmgContainer gamePlayForeground;


        #region New Ball Properites

        /// <summary>
        /// New ball timing and range fields; newBallOn and newBallsReady both start false.
        /// </summary>
        private long newBallTime;

        private int newBallMin;
        private int newBallMax;

        private bool newBallOn;
        private bool newBallsReady;

        private MmgContainer newBalls;
        /// <summary>
        /// newBallsArray is a List&lt;object&gt; like activeBallsArray, with newBalls as its
        /// container.
        /// </summary>
        private List<object> newBallsArray;

        private float newBallDistPerSec;

        private int timeTmp;
        private string timeTmpStr;


        private int goalSwitchTimeCount;

        #region NewBallPulse

        /// <summary>
        /// Radius, angle, cosine, sine and position values for the new ball pulse, kept as fields.
        /// </summary>
        private int nbTranX;
        private int nbRadius;
        private float nbAngle;
        private float nbCos;
        private float nbSin;
        private float nbPosX;
        private float nbPosY;
        #endregion

        #endregion

        #region Balls Hit Control

        /// <summary>
        /// Left and right ball slots for each player.
        /// </summary>
        private Ball leftBallP1;
        private Ball rightBallP1;

        private Ball leftBallP2;
        private Ball rightBallP2;

        #endregion

        #region CalcCollision

        /// <summary>
        /// Integer scratch values for collision math.
        /// </summary>
        private int bfDiffX;
        private int bfDiffY;
        private int bfNegX;
        private int bfNegY;

        private Ball ccTmpBall;

        private int quadX;
        private int quadY;

        #endregion
        /// <summary>
        /// quickGame and the scratch copies of each player's back and start buttons.
        /// </summary>
        private bool quickGame;
        private bool tmpBackButtonP1;
        private bool tmpStartButtonP1;
        private bool tmpBackButtonP2;
        private bool tmpStartButtonP2;

        #endregion
        
        
        #region Fullscreen Control

        /// <summary>
        /// These fields have constant-style names but are mutable; TOGGLE_HALF_SCALE starts false,
        /// so ScaleValue uses the plain scale factor until it is set to true.
        /// </summary>
        private bool TOGGLE_HALF_SCALE = false;//toggle for intervention on 480p on only
        private bool HALF_SCALE_ON = false; //half scale indicator
        private int TMP_GAME_LEFT;
        private int TMP_GAME_TOP;
        private bool DIM_480P = false;
        /// <summary>
        /// fullScreenOn and tripleBallUnlocked both start false.
        /// </summary>
        private bool fullScreenOn;
        private bool tripleBallUnlocked;




        #endregion

        /// <summary>
        /// Assigns cApp, creates the graphics device manager, points Content at the "Content"
        /// folder so asset names resolve relative to it, builds the event handler delegate, hides
        /// the mouse and adds gamer services. XNA expects the GraphicsDeviceManager to be created
        /// in the constructor, before Initialize runs.
        /// </summary>
        public ColorBall()
        {
            cApp = this;
            graphics = new GraphicsDeviceManager(this);
            Content.RootDirectory = "Content";
            // Wraps EventHandler in a delegate once, so that same instance is the one passed to
            // events.
            eventHandler = new MmgEvent.MmgEventHandler(EventHandler);
            IsMouseVisible = false;
            loadSavedLevelDone = false;
            // Gamer services work only when this component is in Components, where the game
            // updates it every frame.
            Components.Add(new GamerServicesComponent(this));
        }

        #region Scalar Wrappers

        /// <summary>
        /// Returns f times the X factor of globalScale. On a small screen with half scaling on,
        /// that factor is raised by 1.15 at 480p and by 1.325 otherwise. For example, with a factor
        /// of 0.5 and half scaling on at a size other than 480p, 100 gives 100 * 0.6625 = 66.25.
        /// </summary>
        private float ScaleValue(float f)
        {
            if (SMALL_SCREEN && TOGGLE_HALF_SCALE)
            {
                if (DIM_480P)
                {
                    return f * (globalScale.GetXFloat() * 1.15F);
                }
                else
                {
                    return f * (globalScale.GetXFloat() * 1.325F);
                }
            }
            else
            {
                return f * globalScale.GetXFloat();
            }

        }

        /// <summary>
        /// Same rule as the float overload; the factor is worked out in float and then widened to
        /// double, so it carries only float precision.
        /// </summary>
        private double ScaleValue(double d)
        {
            if (SMALL_SCREEN && TOGGLE_HALF_SCALE)
            {
                if (DIM_480P)
                {
                    return d * (globalScale.GetXFloat() * 1.15F);
                }
                else
                {
                    return d * (globalScale.GetXFloat() * 1.325F);
                }
            }
            else
            {
                return d * globalScale.GetXFloat();
            }

        }

        /// <summary>
        /// Same factor as the float overload, but the cast truncates toward zero: 7 * 0.5 gives 3,
        /// and -7 * 0.5 gives -3. The Y factor is never used, so vertical values scale by X as
        /// well.
        /// </summary>
        private int ScaleValue(int i)
        {
            if (SMALL_SCREEN && TOGGLE_HALF_SCALE)
            {
                if (DIM_480P)
                {
                    return (int)(i * (globalScale.GetXFloat() * 1.15F));
                }
                else
                {
                    return (int)(i * (globalScale.GetXFloat() * 1.325F));
                }
            }
            else
            {
                return (int)(i * globalScale.GetXFloat());
            }

        }

        /// <summary>
        /// The scale the bitmaps are built with: the factor ScaleValue multiplies by, on both axes.
        /// A new vector each call, so a bitmap can change its own scaling.
        /// </summary>
        private MmgVector2 GetGlobalScale()
        {
            // Passing 1.0 makes ScaleValue return the bare factor, including the small-screen
            // boost.
            float s = ScaleValue(1.0f);
            return new MmgVector2(s, s);
        }

        #endregion
    }
}
