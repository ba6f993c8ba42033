/*
 * Drives the game's screen flow and progress state from incoming MmgEvents. EventHandler branches
 * on the event id to set gameType, switch music between menuSong (track 0) and gameSong (track 1),
 * and, in most branches, clear root and rebuild it with a background, one screen and a cursor
 * before making that screen current. Saved progress moves through ProcessSavedLevel, which clamps
 * loaded values into range, and SetSavedLevel, which can persist them through DataStore. The
 * StartNew methods reset play state and hand the level to PrepBalls, and PrepBoardThread runs
 * PrepBoard on a separate thread.
 */
namespace ColorBallXna {
    using System;
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Audio;
    using Microsoft.Xna.Framework.Content;
    using Microsoft.Xna.Framework.GamerServices;
    using Microsoft.Xna.Framework.Graphics;
    using Microsoft.Xna.Framework.Input;
    using Microsoft.Xna.Framework.Media;
    using Microsoft.Xna.Framework.Storage;
    using MmgGameApi.MmgBase;
    
    public partial class ColorBall : Game {
        
        /// <summary>
        /// Only the first branch whose constant matches e.GetEventId() runs, and ids with no branch
        /// do nothing beyond the next two lines. Both left-button flags are cleared before any
        /// branch, so whatever screen is shown next starts with them false.
        /// </summary>
        private void EventHandler(MmgEvent e) {
            leftButtonP1 = false;
            tmpLeftButtonP1 = false;
            if ((e.GetEventId() == ColorBall.SPLASH_SCREEN_DONE_EVENT_ID)) {
                gameType = GameType.loading;
                this.ShowLoadingScreen();
            }
            else if ((e.GetEventId() == ColorBall.START_SCREEN_DONE_EVENT_ID)) {
                gameType = GameType.startScreen;
                // The menu song is restarted only when music is on and the menu track is not
                // already playing, so re-entering the start screen does not restart a song that is
                // already looping.
                if ((this.musicOn && (this.currentTrack != 0))) {
                    MediaPlayer.Stop();
                    this.currentTrack = 0;
                    MediaPlayer.Play(this.menuSong);
                    MediaPlayer.IsRepeating = true;
                }
                this.ShowStartScreen();
            }
            else if ((e.GetEventId() == ColorBall.STORAGE_SAVE_DONE_EVENT_ID)) {
                MmgDebug.wr("Data saved!!");
                // When processing is set at the moment the save completes, the game exits and the
                // handler returns at once. Otherwise the save completion only logs.
                if (this.processing) {
                    this.SafeExit();
                    return;
                }
            }
            else if ((e.GetEventId() == ColorBall.CONTROLLER_SCREEN_DONE_EVENT_ID)) {
                // Nothing happens unless playerTwoSet is true. When it is, the level is fixed at
                // 116 and tenMinuteGame picks the 10-minute start, otherwise the 5-minute one.
                if (this.playerTwoSet) {
                    this.currentLevel = 116;
                    if (this.tenMinuteGame) {
                        this.StartNewTwoPlayer10Game(this.currentLevel);
                    }
                    else {
                        this.StartNewTwoPlayer5Game(this.currentLevel);
                    }
                }
            }
            else if ((e.GetEventId() == ColorBall.STORAGE_LOAD_DONE_EVENT_ID)) {
                // Storage loading does no screen work itself and moves on by firing
                // resourceLoadComplete.
                this.resourceLoadComplete.Fire();
            }
            else if ((e.GetEventId() == ColorBall.RESOURCE_LOADED_EVENT_ID)) {
                // The count advances even while loadingBarGreenFill is still null, so progress
                // made before the bar exists still counts once it appears.
                this.resourcesLoadedCount = (this.resourcesLoadedCount + 1);
                if ((this.loadingBarGreenFill != null)) {
                    this.HalfScaleOn();
                    // loadingTmpInt is a whole percentage, e.g. 5 of 20 loaded gives 25.
                    // loadingTmp is the same ratio as a fraction, 0.25.
                    this.loadingTmpInt = (int)(this.resourcesLoadedCount / (double)RESOURCE_LOADED_MAX * 100);
                    this.loadingTmp = this.resourcesLoadedCount / (float)RESOURCE_LOADED_MAX;
                    // The fraction becomes an X scale: fraction times FILL_SIZE over the bar's
                    // unscaled width, plus 0.1. For example, if FILL_SIZE were twice the width,
                    // 0.25 gives 0.6. The added 0.1 keeps the scale from reaching zero at a count
                    // of zero.
                    this.loadingTmp = (((this.loadingTmp * ColorBall.FILL_SIZE) 
                                / this.loadingBarGreenFill.GetUnscaledWidth()) 
                                + 0.1f);
                    this.loadingBarGreenFill.GetScaling().SetX(this.loadingTmp);
                    this.HalfScaleOff();
                }
            }
            else if ((e.GetEventId() == ColorBall.RESOURCE_LOAD_COMPLETE_EVENT_ID)) {
                // Once loading ends, the main menu is assembled, and the event is first passed to
                // MainMenuCheckInput.
                this.MainMenuCheckInput(e);
                // The loaded level is written back only when a storage device is selected. With no
                // device, savedLevel still holds whatever ProcessSavedLevel set.
                if ((DataStore.selectedDevice != null)) {
                    this.SetSavedLevel(this.savedLevel, this.tripleBallUnlocked, true);
                }
                if ((this.musicOn && (this.currentTrack != 0))) {
                    MediaPlayer.Stop();
                    this.currentTrack = 0;
                    MediaPlayer.Play(this.menuSong);
                    MediaPlayer.IsRepeating = true;
                }
                this.HalfScaleOff();
                // The blue bar shows unlocked progress as (savedLevel + 1) / levels.Length. For
                // example, savedLevel 9 with 40 levels gives 0.25, and the text reads "10 / 40
                // levels unlocked".
                this.loadingTmp = (this.savedLevel + 1) / (float)this.gl.levels.Length;
                this.loadingTmp = (((this.loadingTmp * ColorBall.FILL_SIZE) 
                            / this.loadingBarBlueFill.GetUnscaledWidth()) 
                            + 0.1f);
                MmgDebug.wr(("Percentage Complete: " 
                                + (this.loadingTmp + "")));
                this.loadingBarBlueFill.GetScaling().SetX(this.loadingTmp);
                // The text is centred first, but its Y is then overwritten to sit just under the
                // blue bar, so only the horizontal centring remains.
                MmgHelper.CenterHorAndVert(this.unlockText);
                this.unlockText.SetText((((this.savedLevel + 1) 
                                + (" / " 
                                + (this.gl.levels.Length + " levels unlocked")))));
                this.unlockText.GetPosition().SetY((this.loadingBarBlue.GetPosition().GetY() + this.loadingBarBlue.GetHeight()));
                // Both cursor coordinates use integer division of the summed constants, so any odd
                // total rounds down.
                this.cursorP1X = ((ColorBall.GAME_LEFT + ColorBall.WIDTH)
                            / 2);
                this.cursorP1Y = ((ColorBall.GAME_TOP + ColorBall.HEIGHT)
                            / 2);
                // The same clear-then-add order (background, screen, cursor) repeats in most
                // branches below, followed by setting gameType and then the current screen.
                this.root.Clear();
                this.root.Add(this.bgroundMenu);
                MmgHelper.CenterHorAndVert(this.bgroundMenu);
                this.root.Add(this.mainMenuScreen);
                this.root.Add(this.cursor);
                gameType = GameType.mainMenu;
                this.SetCurrentGameScreen(this.mainMenuScreen);
            }
            else if ((e.GetEventId() == ColorBall.MAIN_MENU_HELP_EVENT_ID)) {
                // Help always opens on page 0, regardless of the page last viewed.
                this.helpIndex = 0;
                this.PrepHelpScreen();
                this.root.Clear();
                this.root.Add(this.bgroundMenu);
                MmgHelper.CenterHorAndVert(this.bgroundMenu);
                this.root.Add(this.helpScreen);
                this.root.Add(this.cursor);
                gameType = GameType.help;
                this.SetCurrentGameScreen(this.helpScreen);
            }
            else if ((e.GetEventId() == ColorBall.MAIN_MENU_TWO_PLAYER_EVENT_ID)) {
                this.quickGame = false;
                this.root.Clear();
                this.root.Add(this.bgroundMenu);
                MmgHelper.CenterHorAndVert(this.bgroundMenu);
                this.root.Add(this.twoPlayerSelScreen);
                this.root.Add(this.cursor);
                gameType = GameType.twoPlayer;
                this.SetCurrentGameScreen(this.twoPlayerSelScreen);
            }
            else if ((e.GetEventId() == ColorBall.MAIN_MENU_ONE_PLAYER_EVENT_ID)) {
                this.quickGame = false;
                this.root.Clear();
                this.root.Add(this.bgroundMenu);
                MmgHelper.CenterHorAndVert(this.bgroundMenu);
                this.root.Add(this.gameDetailsScreen);
                this.root.Add(this.cursor);
                // currentLevel is kept within 0..savedLevel. A value of -1, or any level beyond
                // the saved one, becomes savedLevel (e.g. -1 with savedLevel 3 gives 3). The
                // second check then catches a negative savedLevel.
                if (((this.currentLevel == -1) 
                            || (this.currentLevel > this.savedLevel))) {
                    this.currentLevel = this.savedLevel;
                }
                if ((this.currentLevel < 0)) {
                    this.currentLevel = 0;
                }
                // The one-player path passes true here, and the quick-game branch passes false.
                this.PrepGameDetailsScreen(true);
                gameType = GameType.levelStart;
                this.SetCurrentGameScreen(this.gameDetailsScreen);
            }
            else if ((e.GetEventId() == ColorBall.TWO_PLAYER_5_MINUTE_EVENT_ID)) {
                // playerTwoSet is cleared so the controller-screen-done branch starts nothing
                // until it is set again. The five- and ten-minute flags are set as an exclusive
                // pair.
                this.playerTwoSet = false;
                this.fiveMinuteGame = true;
                this.tenMinuteGame = false;
                this.root.Clear();
                this.root.Add(this.bgroundMenu);
                MmgHelper.CenterHorAndVert(this.bgroundMenu);
                this.root.Add(this.controllerScreen);
                this.root.Add(this.cursor);
                this.PrepControllerScreen();
                gameType = GameType.controllerScreen;
                this.SetCurrentGameScreen(this.controllerScreen);
            }
            else if ((e.GetEventId() == ColorBall.TWO_PLAYER_10_MINUTE_EVENT_ID)) {
                this.playerTwoSet = false;
                this.fiveMinuteGame = false;
                this.tenMinuteGame = true;
                this.root.Clear();
                this.root.Add(this.bgroundMenu);
                MmgHelper.CenterHorAndVert(this.bgroundMenu);
                this.root.Add(this.controllerScreen);
                this.root.Add(this.cursor);
                this.PrepControllerScreen();
                gameType = GameType.controllerScreen;
                this.SetCurrentGameScreen(this.controllerScreen);
            }
            else if ((e.GetEventId() == ColorBall.MAIN_MENU_QUICK_GAME_EVENT_ID)) {
                this.quickGame = true;
                this.root.Clear();
                this.root.Add(this.bgroundMenu);
                MmgHelper.CenterHorAndVert(this.bgroundMenu);
                this.root.Add(this.gameDetailsScreen);
                this.root.Add(this.cursor);
                // Quick game picks a random index from 0 to the last level and ignores savedLevel,
                // so locked levels can come up. gameType quickGame tells this apart from the
                // one-player details screen.
                this.currentLevel = this.cbh.GenRandom(0, (this.gl.levels.Length - 1));
                this.PrepGameDetailsScreen(false);
                gameType = GameType.quickGame;
                this.SetCurrentGameScreen(this.gameDetailsScreen);
            }
            else if ((e.GetEventId() == ColorBall.HELP_SCREEN_RIGHT_EVENT_ID)) {
                // helpIndex stops at HELP_MAX. At the limit the page is still re-prepared with the
                // same index.
                if (this.helpIndex + 1 <= HELP_MAX) {
                    this.helpIndex = (this.helpIndex + 1);
                }
                this.PrepHelpScreen();
            }
            else if ((e.GetEventId() == ColorBall.GAME_DETAILS_START_EVENT_ID)) {
                // Play starts on whatever level the details screen currently shows.
                this.StartNewOnePlayerGame(this.currentLevel);
            }
            else if ((e.GetEventId() == ColorBall.HELP_SCREEN_LEFT_EVENT_ID)) {
                // helpIndex stops at 0 going left, with the same re-prepare at the limit.
                if (((this.helpIndex - 1) 
                            >= 0)) {
                    this.helpIndex = (this.helpIndex - 1);
                }
                this.PrepHelpScreen();
            }
            else if ((e.GetEventId() == ColorBall.GAME_START_EVENT_ID)) {
                // Gameplay uses bground instead of bgroundMenu, and the stats group is added
                // before any game cursor.
                this.root.Clear();
                this.root.Add(this.bground);
                MmgHelper.CenterHorAndVert(this.bground);
                this.root.Add(this.gamePlayScreen);
                this.root.Add(this.gameStatsGroup);
                // Cursors are placed a quarter width either side of the play area's middle. For
                // example, GAME_LEFT 0 and WIDTH 800 put P1 at 200 and P2 at 600, both at half
                // window height. Any other gameType gets no game cursor.
                if ((gameType == GameType.onePlayer)) {
                    this.root.Add(this.gameCursorP1);
                    this.cursorP1X = (((ColorBall.GAME_LEFT + (ColorBall.WIDTH / 2))
                                - (ColorBall.WIDTH / 4)));
                    this.cursorP1Y = (ColorBall.WIN_HEIGHT / 2);
                }
                else if (((gameType == GameType.twoPlayer5) 
                            || (gameType == GameType.twoPlayer10))) {
                    this.root.Add(this.gameCursorP1);
                    this.root.Add(this.gameCursorP2);
                    this.cursorP2X = ((ColorBall.GAME_LEFT + (ColorBall.WIDTH / 2))
                                + (ColorBall.WIDTH / 4));
                    this.cursorP2Y = (ColorBall.WIN_HEIGHT / 2);
                    this.cursorP1X = (((ColorBall.GAME_LEFT + (ColorBall.WIDTH / 2))
                                - (ColorBall.WIDTH / 4)));
                    this.cursorP1Y = (ColorBall.WIN_HEIGHT / 2);
                }
                // gameType is left as set by the StartNew method, and the screen goes through
                // SetCurrentInGameScreen rather than SetCurrentGameScreen.
                this.SetCurrentInGameScreen(this.gamePlayScreen);
            }
            else if ((e.GetEventId() == ColorBall.GAME_OVER_SHOW_EVENT_ID)) {
                this.root.Clear();
                this.root.Add(this.bgroundMenu);
                MmgHelper.CenterHorAndVert(this.bgroundMenu);
                this.root.Add(this.gameOverScreen);
                this.root.Add(this.cursor);
                gameType = GameType.levelEnd;
                this.SetCurrentGameScreen(this.gameOverScreen);
            }
            else if ((e.GetEventId() == ColorBall.GAME_DETAILS_LEFT_EVENT_ID)) {
                // Left wraps around. From level 0 it jumps to savedLevel, e.g. 0 becomes 4 when
                // savedLevel is 4. With savedLevel 0 it stays at 0. gameType is not changed here.
                if (((this.currentLevel - 1) 
                            >= 0)) {
                    this.currentLevel = (this.currentLevel - 1);
                }
                else {
                    if ((this.savedLevel != 0)) {
                        this.currentLevel = this.savedLevel;
                    }
                }
                this.root.Clear();
                this.root.Add(this.bgroundMenu);
                MmgHelper.CenterHorAndVert(this.bgroundMenu);
                this.root.Add(this.gameDetailsScreen);
                this.root.Add(this.cursor);
                this.PrepGameDetailsScreen(true);
                this.SetCurrentGameScreen(this.gameDetailsScreen);
            }
            else if ((e.GetEventId() == ColorBall.GAME_DETAILS_RIGHT_EVENT_ID)) {
                // Right wraps the other way. Past savedLevel it returns to 0, e.g. 4 becomes 0
                // when savedLevel is 4. With savedLevel 0 nothing changes.
                if (((this.currentLevel + 1) 
                            <= this.savedLevel)) {
                    this.currentLevel = (this.currentLevel + 1);
                }
                else {
                    if ((this.savedLevel != 0)) {
                        this.currentLevel = 0;
                    }
                }
                this.root.Clear();
                this.root.Add(this.bgroundMenu);
                MmgHelper.CenterHorAndVert(this.bgroundMenu);
                this.root.Add(this.gameDetailsScreen);
                this.root.Add(this.cursor);
                this.PrepGameDetailsScreen(true);
                this.SetCurrentGameScreen(this.gameDetailsScreen);
            }
            else if ((e.GetEventId() == ColorBall.GAME_OVER_CLEAR_EVENT_ID)) {
                this.root.Clear();
                this.root.Add(this.bgroundMenu);
                MmgHelper.CenterHorAndVert(this.bgroundMenu);
                this.root.Add(this.areYouSureScreen);
                this.root.Add(this.cursor);
                this.PrepAreYouSureScreen();
                gameType = GameType.areYouSureClearSaves;
                this.SetCurrentGameScreen(this.areYouSureScreen);
            }
            else if ((e.GetEventId() == ColorBall.ARE_YOU_SURE_NO_EVENT_ID)) {
                // Declining returns to the game-over screen but leaves gameType as
                // areYouSureClearSaves.
                this.root.Clear();
                this.root.Add(this.bgroundMenu);
                MmgHelper.CenterHorAndVert(this.bgroundMenu);
                this.root.Add(this.gameOverScreen);
                this.root.Add(this.cursor);
                this.SetCurrentGameScreen(this.gameOverScreen);
            }
            else if ((e.GetEventId() == ColorBall.ARE_YOU_SURE_YES_EVENT_ID)) {
                // Confirming resets both levels to 0 in memory only (write is false) and keeps
                // tripleBallUnlocked. Firing mainMenuOnePlayer then rebuilds the details screen
                // through that branch's clamping.
                this.currentLevel = 0;
                this.SetSavedLevel(0, this.tripleBallUnlocked, false);
                this.mainMenuOnePlayer.Fire();
            }
            else if ((e.GetEventId() == ColorBall.ONE_PLAYER_WIN_SHOW_EVENT_ID)) {
                this.root.Clear();
                this.root.Add(this.bgroundMenu);
                MmgHelper.CenterHorAndVert(this.bgroundMenu);
                this.root.Add(this.onePlayerWinScreen);
                this.root.Add(this.cursor);
                this.PrepOnePlayerWinScreen();
                gameType = GameType.onePlayerWin;
                this.SetCurrentGameScreen(this.onePlayerWinScreen);
            }
            else if ((e.GetEventId() == ColorBall.TWO_PLAYER_WIN_SHOW_EVENT_ID)) {
                this.root.Clear();
                this.root.Add(this.bgroundMenu);
                MmgHelper.CenterHorAndVert(this.bgroundMenu);
                this.root.Add(this.twoPlayerWinScreen);
                this.root.Add(this.cursor);
                this.PrepTwoPlayerWinScreen();
                gameType = GameType.twoPlayerWin;
                this.SetCurrentGameScreen(this.twoPlayerWinScreen);
            }
            else if ((e.GetEventId() == ColorBall.SHOW_ARE_YOU_SURE_EG_EVENT_ID)) {
                // Pause is switched on only when it is off, so toggling never unpauses a game that
                // was already paused.
                if ((this.inGamePause == false)) {
                    this.ToggleInGamePause();
                }
                this.root.Clear();
                this.root.Add(this.bgroundMenu);
                MmgHelper.CenterHorAndVert(this.bgroundMenu);
                this.root.Add(this.areYouSureScreenEG);
                this.root.Add(this.cursor);
                this.PrepAreYouSureScreenEG();
                // The play mode is stored in an EG variant so the NO branch can restore it. A
                // gameType outside these three is left unchanged.
                if ((gameType == GameType.onePlayer)) {
                    gameType = GameType.areYouSureOnePlayerEG;
                }
                else if ((gameType == GameType.twoPlayer5)) {
                    gameType = GameType.areYouSureTwoPlayer5EG;
                }
                else if ((gameType == GameType.twoPlayer10)) {
                    gameType = GameType.areYouSureTwoPlayer10EG;
                }
                this.SetCurrentGameScreen(this.areYouSureScreenEG);
            }
            else if ((e.GetEventId() == ColorBall.ARE_YOU_SURE_EG_NO_EVENT_ID)) {
                // This reverses the mapping above. The toggle here is unconditional and relies on
                // the show branch having left the game paused. Firing startGame then rebuilds the
                // gameplay screen.
                if ((gameType == GameType.areYouSureOnePlayerEG)) {
                    gameType = GameType.onePlayer;
                }
                else if ((gameType == GameType.areYouSureTwoPlayer5EG)) {
                    gameType = GameType.twoPlayer5;
                }
                else if ((gameType == GameType.areYouSureTwoPlayer10EG)) {
                    gameType = GameType.twoPlayer10;
                }
                this.ToggleInGamePause();
                this.UpdateHudButtons();
                this.startGame.Fire();
            }
        }
        
        /// <summary>
        /// savedLevel is always updated, but tb is only passed to storage and never assigned to
        /// tripleBallUnlocked. When writing, the current currentLevel is saved alongside it.
        /// </summary>
        private void SetSavedLevel(int lv, bool tb, bool write) {
            this.savedLevel = lv;
            if (write) {
                DataStore.SaveData(this.savedLevel, tb, this.currentLevel);
            }
            MmgDebug.wr("SetSavedLevel: " 
                            + (this.savedLevel + (", " + (tb + ""))));
        }
        
        /// <summary>
        /// A guest never touches storage. ProcessSavedLevel gets three zeros, which give savedLevel
        /// 0, no triple ball and currentLevel 0, and the load-complete event is fired straight away
        /// through the static cApp.
        /// </summary>
        private void LoadSavedLevel() {
            if ((this.playerOneGamer.IsGuest == false)) {
                DataStore.LoadData();
            }
            else {
                ColorBall.cApp.ProcessSavedLevel(new int[3]);
                ColorBall.cApp.storageLoadComplete.Fire();
            }
        }
        
        /// <summary>
        /// saveData must hold at least three entries: saved level, a triple-ball flag where only 1
        /// means true, and current level. savedLevel is clamped to 0..levels.Length-1 and
        /// currentLevel to 0..savedLevel. For example, {50, 1, 60} with 40 levels gives 39, true,
        /// 39. A null array resets all three values.
        /// </summary>
        public void ProcessSavedLevel(int[] saveData) {
            if ((saveData != null)) {
                this.savedLevel = saveData[0];
                if ((this.savedLevel < 0)) {
                    this.savedLevel = 0;
                }
                else {
                    if ((this.savedLevel >= this.gl.levels.Length)) {
                        this.savedLevel = (this.gl.levels.Length - 1);
                    }
                }
                if ((saveData[1] == 1)) {
                    this.tripleBallUnlocked = true;
                }
                else {
                    this.tripleBallUnlocked = false;
                }
                this.currentLevel = saveData[2];
                if ((this.currentLevel < 0)) {
                    this.currentLevel = 0;
                }
                else {
                    if ((this.currentLevel > this.savedLevel)) {
                        this.currentLevel = this.savedLevel;
                    }
                }
            }
            else {
                this.savedLevel = 0;
                this.tripleBallUnlocked = false;
                this.currentLevel = 0;
            }
            MmgDebug.wr((("LoadSavedLevel: " 
                            + (this.savedLevel + (", " + (this.tripleBallUnlocked + ("," + this.currentLevel))))) + ""));
            // loadSavedLevelDone is set on both the null and non-null paths.
            this.loadSavedLevelDone = true;
        }
        
        /// <summary>
        /// The three StartNew methods differ only in the gameType they set. Each switches to
        /// gameSong only when it is not already track 1, clears gameStart and the pause, and leaves
        /// board setup to PrepBalls.
        /// </summary>
        private void StartNewOnePlayerGame(int lv) {
            MmgDebug.wr(("StartNewOnePlayerGame: " + (lv + "")));
            if ((this.musicOn && (this.currentTrack != 1))) {
                MediaPlayer.Stop();
                this.currentTrack = 1;
                MediaPlayer.Play(this.gameSong);
                MediaPlayer.IsRepeating = true;
            }
            this.gameStart = false;
            gameType = GameType.onePlayer;
            inGamePause = false;
            this.PrepBalls(lv);
        }
        
        private void StartNewTwoPlayer10Game(int lv) {
            MmgDebug.wr(("StartNewTwoPlayer10Game: " + (lv + "")));
            if ((this.musicOn && (this.currentTrack != 1))) {
                MediaPlayer.Stop();
                this.currentTrack = 1;
                MediaPlayer.Play(this.gameSong);
                MediaPlayer.IsRepeating = true;
            }
            this.gameStart = false;
            gameType = GameType.twoPlayer10;
            inGamePause = false;
            this.PrepBalls(lv);
        }
        
        private void StartNewTwoPlayer5Game(int lv) {
            MmgDebug.wr(("StartNewTwoPlayer5Game: " + (lv + "")));
            if ((this.musicOn && (this.currentTrack != 1))) {
                MediaPlayer.Stop();
                this.currentTrack = 1;
                MediaPlayer.Play(this.gameSong);
                MediaPlayer.IsRepeating = true;
            }
            this.gameStart = false;
            gameType = GameType.twoPlayer5;
            inGamePause = false;
            this.PrepBalls(lv);
        }
        
        /// <summary>
        /// The thread is started but never joined, so this returns while PrepBoard may still be
        /// running.
        /// </summary>
        public void PrepBoardThread() {
            System.Threading.ThreadStart ts = new System.Threading.ThreadStart(this.PrepBoard);
            System.Threading.Thread boardThread = new System.Threading.Thread(ts);
            boardThread.Start();
        }
    }
}
