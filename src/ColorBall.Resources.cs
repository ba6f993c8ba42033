using System.Collections.Generic;

#if WINDOWS_PHONE
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Net;
using Microsoft.Xna.Framework.Storage;
#else
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Storage;
#endif
using MmgGameApi.MmgBase;

namespace ColorBallXna
{
    public partial class ColorBall : Game
    {

        #region Load Resources

        private void LoadResources()
        {
            #region Accel Porting

            kpadDownLeftAccell = 1.0f;
            kpadDownRightAccell = 1.0f;
            kpadDownAccell = 1.0f;
            kpadUpLeftAccell = 1.0f;
            kpadUpRightAccell = 1.0f;
            kpadUpAccell = 1.0f;
            kpadLeftAccell = 1.0f;
            kpadRightAccell = 1.0f;

            #endregion

            #region Init Vars

            cursorP1X = ScaleValue(100);
            cursorP1Y = ScaleValue(100);
            gl = new GameLevel();
            cbh = new ColorBallHelper();
            activeBalls = new MmgContainer();
            activeBallsArray = new List<object>();
            newBalls = new MmgContainer();
            newBallsArray = new List<object>();

            #endregion


            #region Load pauseBanner Texture2D

            Texture2D tInd = base.Content.Load<Texture2D>("Images\\GameScreens\\pausebanner");
            HalfScaleOn();
            pauseBanner = new MmgBmp(tInd, MmgVector2.GetOriginVec(), MmgVector2.GetOriginVec(), GetGlobalScale(), 0, SpriteEffects.None);
            HalfScaleOff();
            resourceLoaded.Fire();

            #endregion

            #region Load win2 Texture2D

            tInd = base.Content.Load<Texture2D>("Images\\GameScreens\\win2");
            HalfScaleOn();
            win2 = new MmgBmp(tInd, MmgVector2.GetOriginVec(), MmgVector2.GetOriginVec(), GetGlobalScale(), 0, SpriteEffects.None);
            HalfScaleOff();
            resourceLoaded.Fire();

            #endregion

            #region Load win1 Texture2D

            tInd = base.Content.Load<Texture2D>("Images\\GameScreens\\win1");
            HalfScaleOn();
            win1 = new MmgBmp(tInd, MmgVector2.GetOriginVec(), MmgVector2.GetOriginVec(), GetGlobalScale(), 0, SpriteEffects.None);
            HalfScaleOff();
            resourceLoaded.Fire();

            #endregion

            #region Load loadingBarBlueFill Texture2D

            tInd = base.Content.Load<Texture2D>("Images\\LoadingBars\\Loading_Bar_Filling_Blue");
            loadingBarBlueFill = new MmgBmp(tInd, MmgVector2.GetOriginVec(), MmgVector2.GetOriginVec(), GetGlobalScale(), 0, SpriteEffects.None);
            resourceLoaded.Fire();

            #endregion

            #region Load loadingBarBlue Texture2D

            tInd = base.Content.Load<Texture2D>("Images\\LoadingBars\\Loading_Bar_Blue");
            loadingBarBlue = new MmgBmp(tInd, MmgVector2.GetOriginVec(), MmgVector2.GetOriginVec(), GetGlobalScale(), 0, SpriteEffects.None);
            resourceLoaded.Fire();

            #endregion

            #region Load bground Texture2D

            tInd = base.Content.Load<Texture2D>("Images\\Boards\\Board_Grid");
            bground = new MmgBmp(tInd, MmgVector2.GetOriginVec(), MmgVector2.GetOriginVec(), GetGlobalScale(), 0, SpriteEffects.None);
            resourceLoaded.Fire();

            #endregion

            #region Load twentyYardLineTop Texture2D

            tInd = base.Content.Load<Texture2D>("Images\\Hud\\Line_Full_Purple");
            twentyYardLineTop = new MmgBmp(tInd, MmgVector2.GetOriginVec(), MmgVector2.GetOriginVec(), GetGlobalScale(), 0, SpriteEffects.None);
            resourceLoaded.Fire();

            #endregion

            #region Load twentyYardLineBottom Texture2D

            tInd = base.Content.Load<Texture2D>("Images\\Hud\\Line_Full_Blue");
            twentyYardLineBottom = new MmgBmp(tInd, MmgVector2.GetOriginVec(), MmgVector2.GetOriginVec(), GetGlobalScale(), 0, SpriteEffects.None);
            resourceLoaded.Fire();

            #endregion

            #region Load fullScreenOffImg Texture2D

            tInd = base.Content.Load<Texture2D>("Images\\Hud\\fullscreenoff");
            HalfScaleOn();
            fullScreenOffImg = new MmgBmp(tInd, MmgVector2.GetOriginVec(), MmgVector2.GetOriginVec(), GetGlobalScale(), 0, SpriteEffects.None);
            HalfScaleOff();
            resourceLoaded.Fire();

            #endregion

            #region Load fullScreenOnImg Texture2D

            tInd = base.Content.Load<Texture2D>("Images\\Hud\\fullscreenon");
            HalfScaleOn();
            fullScreenOnImg = new MmgBmp(tInd, MmgVector2.GetOriginVec(), MmgVector2.GetOriginVec(), GetGlobalScale(), 0, SpriteEffects.None);
            HalfScaleOff();
            resourceLoaded.Fire();

            #endregion

            #region Load home Texture2D

            tInd = base.Content.Load<Texture2D>("Images\\Hud\\home");
            HalfScaleOn();
            home = new MmgBmp(tInd, MmgVector2.GetOriginVec(), MmgVector2.GetOriginVec(), GetGlobalScale(), 0, SpriteEffects.None);
            HalfScaleOff();
            resourceLoaded.Fire();

            #endregion

            #region Load hud1p Texture2D

            tInd = base.Content.Load<Texture2D>("Images\\Hud\\hud1p");
            HalfScaleOn();
            hud1p = new MmgBmp(tInd, MmgVector2.GetOriginVec(), MmgVector2.GetOriginVec(), GetGlobalScale(), 0, SpriteEffects.None);
            HalfScaleOff();
            resourceLoaded.Fire();

            #endregion

            #region Load hud2p Texture2D

            tInd = base.Content.Load<Texture2D>("Images\\Hud\\hud2p");
            HalfScaleOn();
            hud2p = new MmgBmp(tInd, MmgVector2.GetOriginVec(), MmgVector2.GetOriginVec(), GetGlobalScale(), 0, SpriteEffects.None);
            HalfScaleOff();
            resourceLoaded.Fire();

            #endregion

            #region Load levelTextImg Texture2D

            tInd = base.Content.Load<Texture2D>("Images\\Hud\\level_orange");
            HalfScaleOn();
            levelTextImg = new MmgBmp(tInd, MmgVector2.GetOriginVec(), MmgVector2.GetOriginVec(), GetGlobalScale(), 0, SpriteEffects.None);
            HalfScaleOff();
            resourceLoaded.Fire();

            #endregion

            #region Load musicOffImg Texture2D

            tInd = base.Content.Load<Texture2D>("Images\\Hud\\musicoff");
            HalfScaleOn();
            musicOffImg = new MmgBmp(tInd, MmgVector2.GetOriginVec(), MmgVector2.GetOriginVec(), GetGlobalScale(), 0, SpriteEffects.None);
            HalfScaleOff();
            resourceLoaded.Fire();

            #endregion

            #region Load musicOnImg Texture2D

            tInd = base.Content.Load<Texture2D>("Images\\Hud\\musicon");
            HalfScaleOn();
            musicOnImg = new MmgBmp(tInd, MmgVector2.GetOriginVec(), MmgVector2.GetOriginVec(), GetGlobalScale(), 0, SpriteEffects.None);
            HalfScaleOff();
            resourceLoaded.Fire();

            #endregion

            #region Load pause Texture2D

            tInd = base.Content.Load<Texture2D>("Images\\Hud\\pause");
            HalfScaleOn();
            pause = new MmgBmp(tInd, MmgVector2.GetOriginVec(), MmgVector2.GetOriginVec(), GetGlobalScale(), 0, SpriteEffects.None);
            HalfScaleOff();
            resourceLoaded.Fire();

            #endregion

            #region Load play Texture2D

            tInd = base.Content.Load<Texture2D>("Images\\Hud\\play");
            HalfScaleOn();
            play = new MmgBmp(tInd, MmgVector2.GetOriginVec(), MmgVector2.GetOriginVec(), GetGlobalScale(), 0, SpriteEffects.None);
            HalfScaleOff();
            resourceLoaded.Fire();

            #endregion

            #region Load soundFxOnImg Texture2D

            tInd = base.Content.Load<Texture2D>("Images\\Hud\\soundfxon");
            HalfScaleOn();
            soundFxOnImg = new MmgBmp(tInd, MmgVector2.GetOriginVec(), MmgVector2.GetOriginVec(), GetGlobalScale(), 0, SpriteEffects.None);
            HalfScaleOff();
            resourceLoaded.Fire();

            #endregion

            #region Load soundFxOffImg Texture2D

            tInd = base.Content.Load<Texture2D>("Images\\Hud\\soundfxoff");
            HalfScaleOn();
            soundFxOffImg = new MmgBmp(tInd, MmgVector2.GetOriginVec(), MmgVector2.GetOriginVec(), GetGlobalScale(), 0, SpriteEffects.None);
            HalfScaleOff();
            resourceLoaded.Fire();

            #endregion

            #region Load playerOneTextImg Texture2D

            tInd = base.Content.Load<Texture2D>("Images\\Hud\\player1_blue");
            HalfScaleOn();
            playerOneTextImg = new MmgBmp(tInd, MmgVector2.GetOriginVec(), MmgVector2.GetOriginVec(), GetGlobalScale(), 0, SpriteEffects.None);
            HalfScaleOff();
            resourceLoaded.Fire();

            #endregion

            #region Load playerTwoTextImg Texture2D

            tInd = base.Content.Load<Texture2D>("Images\\Hud\\player2_purple");
            HalfScaleOn();
            playerTwoTextImg = new MmgBmp(tInd, MmgVector2.GetOriginVec(), MmgVector2.GetOriginVec(), GetGlobalScale(), 0, SpriteEffects.None);
            HalfScaleOff();
            resourceLoaded.Fire();

            #endregion

            #region Load timeTextImg Texture2D

            tInd = base.Content.Load<Texture2D>("Images\\Hud\\time_red");
            HalfScaleOn();
            timeTextImg = new MmgBmp(tInd, MmgVector2.GetOriginVec(), MmgVector2.GetOriginVec(), GetGlobalScale(), 0, SpriteEffects.None);
            HalfScaleOff();
            resourceLoaded.Fire();

            #endregion

            #region Load btBlue Texture2D

            tInd = base.Content.Load<Texture2D>("Images\\BallThrowers\\BallThrower_Blue");
            btBlue = new MmgBmp(tInd, MmgVector2.GetOriginVec(), MmgVector2.GetOriginVec(), GetGlobalScale(), 0, SpriteEffects.None);
            resourceLoaded.Fire();

            #endregion

            #region Load btGreen Texture2D

            tInd = base.Content.Load<Texture2D>("Images\\BallThrowers\\BallThrower_Green");
            btGreen = new MmgBmp(tInd, MmgVector2.GetOriginVec(), MmgVector2.GetOriginVec(), GetGlobalScale(), 0, SpriteEffects.None);
            resourceLoaded.Fire();

            #endregion

            #region Load btOrange Texture2D

            tInd = base.Content.Load<Texture2D>("Images\\BallThrowers\\BallThrower_Orange");
            btOrange = new MmgBmp(tInd, MmgVector2.GetOriginVec(), MmgVector2.GetOriginVec(), GetGlobalScale(), 0, SpriteEffects.None);
            resourceLoaded.Fire();

            #endregion

            #region Load btPlain Texture2D

            tInd = base.Content.Load<Texture2D>("Images\\BallThrowers\\BallThrower_Plain");
            btPlain = new MmgBmp(tInd, MmgVector2.GetOriginVec(), MmgVector2.GetOriginVec(), GetGlobalScale(), 0, SpriteEffects.None);
            resourceLoaded.Fire();

            #endregion

            #region Load btPurple Texture2D

            tInd = base.Content.Load<Texture2D>("Images\\BallThrowers\\BallThrower_Purple");
            btPurple = new MmgBmp(tInd, MmgVector2.GetOriginVec(), MmgVector2.GetOriginVec(), GetGlobalScale(), 0, SpriteEffects.None);
            resourceLoaded.Fire();

            #endregion

            #region Load btRed Texture2D

            tInd = base.Content.Load<Texture2D>("Images\\BallThrowers\\BallThrower_Red");
            btRed = new MmgBmp(tInd, MmgVector2.GetOriginVec(), MmgVector2.GetOriginVec(), GetGlobalScale(), 0, SpriteEffects.None);
            resourceLoaded.Fire();

            #endregion

            #region Load btYellow Texture2D

            tInd = base.Content.Load<Texture2D>("Images\\BallThrowers\\BallThrower_Yellow");
            btYellow = new MmgBmp(tInd, MmgVector2.GetOriginVec(), MmgVector2.GetOriginVec(), GetGlobalScale(), 0, SpriteEffects.None);
            resourceLoaded.Fire();

            #endregion

            if (killLoad)
            {
                loadDone = true;
                return;
            }

            #region Load helpScreenAbout Texture2D

            tInd = base.Content.Load<Texture2D>("Images\\GameScreens\\Help_About");
            HalfScaleOn();
            helpScreenAbout = new MmgBmp(tInd, MmgVector2.GetOriginVec(), MmgVector2.GetOriginVec(), GetGlobalScale(), 0, SpriteEffects.None);
            HalfScaleOff();
            resourceLoaded.Fire();

            #endregion

            #region Load helpScreenCombos Texture2D

            tInd = base.Content.Load<Texture2D>("Images\\GameScreens\\Help_ColorCombo");
            HalfScaleOn();
            helpScreenCombos = new MmgBmp(tInd, MmgVector2.GetOriginVec(), MmgVector2.GetOriginVec(), GetGlobalScale(), 0, SpriteEffects.None);
            HalfScaleOff();
            resourceLoaded.Fire();

            #endregion

            #region Load helpScreenComp1 Texture2D

            tInd = base.Content.Load<Texture2D>("Images\\HelpScreenComp\\Help_Shooting");
            HalfScaleOn();
            helpScreenComp1 = new MmgBmp(tInd, MmgVector2.GetOriginVec(), MmgVector2.GetOriginVec(), GetGlobalScale(), 0, SpriteEffects.None);
            HalfScaleOff();
            resourceLoaded.Fire();

            #endregion

            #region Load helpScreenComp2 Texture2D

            tInd = base.Content.Load<Texture2D>("Images\\HelpScreenComp\\Help_Combining");
            HalfScaleOn();
            helpScreenComp2 = new MmgBmp(tInd, MmgVector2.GetOriginVec(), MmgVector2.GetOriginVec(), GetGlobalScale(), 0, SpriteEffects.None);
            HalfScaleOff();
            resourceLoaded.Fire();

            #endregion

            #region Load helpScreenComp3 Texture2D

            tInd = base.Content.Load<Texture2D>("Images\\HelpScreenComp\\Help_Separating");
            HalfScaleOn();
            helpScreenComp3 = new MmgBmp(tInd, MmgVector2.GetOriginVec(), MmgVector2.GetOriginVec(), GetGlobalScale(), 0, SpriteEffects.None);
            HalfScaleOff();
            resourceLoaded.Fire();

            #endregion

            #region Load helpScreenKeybrd1 Texture2D

            tInd = base.Content.Load<Texture2D>("Images\\HelpScreenKeybrd\\Help_Shooting");
            HalfScaleOn();
            helpScreenKeybrd1 = new MmgBmp(tInd, MmgVector2.GetOriginVec(), MmgVector2.GetOriginVec(), GetGlobalScale(), 0, SpriteEffects.None);
            HalfScaleOff();
            resourceLoaded.Fire();

            #endregion

            #region Load helpScreenKeybrd2 Texture2D

            tInd = base.Content.Load<Texture2D>("Images\\HelpScreenKeybrd\\Help_Combining");
            HalfScaleOn();
            helpScreenKeybrd2 = new MmgBmp(tInd, MmgVector2.GetOriginVec(), MmgVector2.GetOriginVec(), GetGlobalScale(), 0, SpriteEffects.None);
            HalfScaleOff();
            resourceLoaded.Fire();

            #endregion

            #region Load helpScreenKeybrd3 Texture2D

            tInd = base.Content.Load<Texture2D>("Images\\HelpScreenKeybrd\\Help_Separating");
            HalfScaleOn();
            helpScreenKeybrd3 = new MmgBmp(tInd, MmgVector2.GetOriginVec(), MmgVector2.GetOriginVec(), GetGlobalScale(), 0, SpriteEffects.None);
            HalfScaleOff();
            resourceLoaded.Fire();

            #endregion

            #region Load helpScreenXbox1 Texture2D

            tInd = base.Content.Load<Texture2D>("Images\\HelpScreenXbox\\Help_Shooting");
            HalfScaleOn();
            helpScreenXbox1 = new MmgBmp(tInd, MmgVector2.GetOriginVec(), MmgVector2.GetOriginVec(), GetGlobalScale(), 0, SpriteEffects.None);
            HalfScaleOff();
            resourceLoaded.Fire();

            #endregion

            #region Load helpScreenXbox2 Texture2D

            tInd = base.Content.Load<Texture2D>("Images\\HelpScreenXbox\\Help_Combining");
            HalfScaleOn();
            helpScreenXbox2 = new MmgBmp(tInd, MmgVector2.GetOriginVec(), MmgVector2.GetOriginVec(), GetGlobalScale(), 0, SpriteEffects.None);
            HalfScaleOff();
            resourceLoaded.Fire();

            #endregion

            #region Load helpScreenXbox3 Texture2D

            tInd = base.Content.Load<Texture2D>("Images\\HelpScreenXbox\\Help_Separating");
            HalfScaleOn();
            helpScreenXbox3 = new MmgBmp(tInd, MmgVector2.GetOriginVec(), MmgVector2.GetOriginVec(), GetGlobalScale(), 0, SpriteEffects.None);
            HalfScaleOff();
            resourceLoaded.Fire();

            #endregion

            #region Load helpScreenPhone1 Texture2D

            tInd = base.Content.Load<Texture2D>("Images\\HelpScreenPhone\\help1_pm");
            HalfScaleOn();
            helpScreenPhone1 = new MmgBmp(tInd, MmgVector2.GetOriginVec(), MmgVector2.GetOriginVec(), GetGlobalScale(), 0, SpriteEffects.None);
            HalfScaleOff();
            resourceLoaded.Fire();

            #endregion

            #region Load helpScreenPhone2 Texture2D

            tInd = base.Content.Load<Texture2D>("Images\\HelpScreenPhone\\help2_pm");
            HalfScaleOn();
            helpScreenPhone2 = new MmgBmp(tInd, MmgVector2.GetOriginVec(), MmgVector2.GetOriginVec(), GetGlobalScale(), 0, SpriteEffects.None);
            HalfScaleOff();
            resourceLoaded.Fire();

            #endregion

            #region Load helpScreenPhone3 Texture2D

            tInd = base.Content.Load<Texture2D>("Images\\HelpScreenPhone\\help4_pm");
            HalfScaleOn();
            helpScreenPhone3 = new MmgBmp(tInd, MmgVector2.GetOriginVec(), MmgVector2.GetOriginVec(), GetGlobalScale(), 0, SpriteEffects.None);
            HalfScaleOff();
            resourceLoaded.Fire();

            #endregion

            if (killLoad)
            {
                loadDone = true;
                return;
            }

            #region Load arrowLeft Texture2D

            tInd = base.Content.Load<Texture2D>("Images\\Arrows\\ArrowLeft");
            arrowLeft = new MmgBmp(tInd, MmgVector2.GetOriginVec(), MmgVector2.GetOriginVec(), GetGlobalScale(), 0, SpriteEffects.None);
            resourceLoaded.Fire();

            #endregion

            #region Load arrowLeftDis Texture2D

            tInd = base.Content.Load<Texture2D>("Images\\Arrows\\ArrowLeft_Inactive");
            arrowLeftDis = new MmgBmp(tInd, MmgVector2.GetOriginVec(), MmgVector2.GetOriginVec(), GetGlobalScale(), 0, SpriteEffects.None);
            resourceLoaded.Fire();

            #endregion

            #region Load arrowRight Texture2D

            tInd = base.Content.Load<Texture2D>("Images\\Arrows\\ArrowRight");
            arrowRight = new MmgBmp(tInd, MmgVector2.GetOriginVec(), MmgVector2.GetOriginVec(), GetGlobalScale(), 0, SpriteEffects.None);
            resourceLoaded.Fire();

            #endregion

            #region Load arrowRightDis Texture2D

            tInd = base.Content.Load<Texture2D>("Images\\Arrows\\ArrowRight_Inactive");
            arrowRightDis = new MmgBmp(tInd, MmgVector2.GetOriginVec(), MmgVector2.GetOriginVec(), GetGlobalScale(), 0, SpriteEffects.None);
            resourceLoaded.Fire();

            #endregion

            if (killLoad)
            {
                loadDone = true;
                return;
            }

            #region Load gameResults Texture2D

            tInd = base.Content.Load<Texture2D>("Images\\GameScreens\\GameResults");
            HalfScaleOn();
            gameResults = new MmgBmp(tInd, MmgVector2.GetOriginVec(), MmgVector2.GetOriginVec(), GetGlobalScale(), 0, SpriteEffects.None);
            HalfScaleOff();
            resourceLoaded.Fire();

            #endregion

            #region Load deathBall Texture2D

            tInd = base.Content.Load<Texture2D>("Images\\SpecialBalls\\Ball_Skull");
            deathBall = new MmgBmp(tInd, MmgVector2.GetOriginVec(), MmgVector2.GetOriginVec(), GetGlobalScale(), 0, SpriteEffects.None);
            resourceLoaded.Fire();

            #endregion

            #region Load star1Ball Texture2D

            tInd = base.Content.Load<Texture2D>("Images\\SpecialBalls\\Ball_1_Stars");
            star1Ball = new MmgBmp(tInd, MmgVector2.GetOriginVec(), MmgVector2.GetOriginVec(), GetGlobalScale(), 0, SpriteEffects.None);
            resourceLoaded.Fire();

            #endregion

            #region Load star2Ball Texture2D

            tInd = base.Content.Load<Texture2D>("Images\\SpecialBalls\\Ball_2_Stars");
            star2Ball = new MmgBmp(tInd, MmgVector2.GetOriginVec(), MmgVector2.GetOriginVec(), GetGlobalScale(), 0, SpriteEffects.None);
            resourceLoaded.Fire();

            #endregion

            #region Load star3Ball Texture2D

            tInd = base.Content.Load<Texture2D>("Images\\SpecialBalls\\Ball_3_Stars");
            star3Ball = new MmgBmp(tInd, MmgVector2.GetOriginVec(), MmgVector2.GetOriginVec(), GetGlobalScale(), 0, SpriteEffects.None);
            resourceLoaded.Fire();

            #endregion

            #region Load mainMenu Texture2D

            tInd = base.Content.Load<Texture2D>("Images\\GameScreens\\Menu");
            mainMenu = new MmgBmp(tInd, MmgVector2.GetOriginVec(), MmgVector2.GetOriginVec(), GetGlobalScale(), 0, SpriteEffects.None);
            resourceLoaded.Fire();

            #endregion

            #region Load levelStart Texture2D

            tInd = base.Content.Load<Texture2D>("Images\\GameScreens\\GameDetails");
            HalfScaleOn();
            levelStart = new MmgBmp(tInd, MmgVector2.GetOriginVec(), MmgVector2.GetOriginVec(), GetGlobalScale(), 0, SpriteEffects.None);
            HalfScaleOff();
            resourceLoaded.Fire();

            #endregion

            if (killLoad)
            {
                loadDone = true;
                return;
            }

            #region Load levelEnd Texture2D

            tInd = base.Content.Load<Texture2D>("Images\\GameScreens\\GameOver");
            HalfScaleOn();
            levelEnd = new MmgBmp(tInd, MmgVector2.GetOriginVec(), MmgVector2.GetOriginVec(), GetGlobalScale(), 0, SpriteEffects.None);
            HalfScaleOff();
            resourceLoaded.Fire();

            #endregion

            #region Load ruSure Texture2D

            tInd = base.Content.Load<Texture2D>("Images\\GameScreens\\ruSure");
            HalfScaleOn();
            ruSure = new MmgBmp(tInd, MmgVector2.GetOriginVec(), MmgVector2.GetOriginVec(), GetGlobalScale(), 0, SpriteEffects.None);
            HalfScaleOff();
            resourceLoaded.Fire();

            #endregion

            #region Load twoPlayer Texture2D

            tInd = base.Content.Load<Texture2D>("Images\\GameScreens\\twoPlayer");
            HalfScaleOn();
            twoPlayer = new MmgBmp(tInd, MmgVector2.GetOriginVec(), MmgVector2.GetOriginVec(), GetGlobalScale(), 0, SpriteEffects.None);
            HalfScaleOff();
            resourceLoaded.Fire();

            #endregion

            #region Load redBall Texture2D

            tInd = base.Content.Load<Texture2D>("Images\\Balls\\red");
            redBall = new MmgBmp(tInd, MmgVector2.GetOriginVec(), MmgVector2.GetOriginVec(), GetGlobalScale(), 0, SpriteEffects.None);
            resourceLoaded.Fire();
            #endregion

            #region init MmgBmp Cloned Objects

            cursor = ((MmgBmp)redBall.Clone());
            cursor.SetScaling(new MmgVector2(0.5f, 0.5f));
            cursor.SetOrigin(new MmgVector2((cursor.GetUnscaledWidth() / 2), (cursor.GetUnscaledHeight() / 2)));

            if (killLoad)
            {
                loadDone = true;
                return;
            }

            #region Load crossHairP1 Texture2D

            tInd = base.Content.Load<Texture2D>("Images\\Icons\\targetP1");
            crossHairP1 = new MmgBmp(tInd, MmgVector2.GetOriginVec(), MmgVector2.GetOriginVec(), GetGlobalScale(), 0, SpriteEffects.None);
            resourceLoaded.Fire();

            #endregion

            gameCursorP1 = ((MmgBmp)crossHairP1.Clone());
            gameCursorP1.SetOrigin(new MmgVector2((gameCursorP1.GetUnscaledWidth() / 2), (gameCursorP1.GetUnscaledHeight() / 2)));

            #region Load freezeP1 Texture2D

            tInd = base.Content.Load<Texture2D>("Images\\Icons\\freezep1");
            freezeP1 = new MmgBmp(tInd, MmgVector2.GetOriginVec(), MmgVector2.GetOriginVec(), GetGlobalScale(), 0, SpriteEffects.None);
            freezeP1.SetOrigin(new MmgVector2((freezeP1.GetUnscaledWidth() / 2), (freezeP1.GetUnscaledHeight() / 2)));
            resourceLoaded.Fire();

            #endregion

            #region Load crossHairP2 Texture2D

            tInd = base.Content.Load<Texture2D>("Images\\Icons\\targetp2");
            crossHairP2 = new MmgBmp(tInd, MmgVector2.GetOriginVec(), MmgVector2.GetOriginVec(), GetGlobalScale(), 0, SpriteEffects.None);
            resourceLoaded.Fire();

            #endregion

            gameCursorP2 = ((MmgBmp)crossHairP2.Clone());
            gameCursorP2.SetOrigin(new MmgVector2((gameCursorP2.GetUnscaledWidth() / 2), (gameCursorP2.GetUnscaledHeight() / 2)));

            #region Load freezeP2 Texture2D

            tInd = base.Content.Load<Texture2D>("Images\\Icons\\freezep2");
            freezeP2 = new MmgBmp(tInd, MmgVector2.GetOriginVec(), MmgVector2.GetOriginVec(), GetGlobalScale(), 0, SpriteEffects.None);
            freezeP2.SetOrigin(new MmgVector2((freezeP2.GetUnscaledWidth() / 2), (freezeP2.GetUnscaledHeight() / 2)));
            resourceLoaded.Fire();

            #endregion
            #region Load blueBall Texture2D

            tInd = base.Content.Load<Texture2D>("Images\\Balls\\blue");
            blueBall = new MmgBmp(tInd, MmgVector2.GetOriginVec(), MmgVector2.GetOriginVec(), GetGlobalScale(), 0, SpriteEffects.None);
            resourceLoaded.Fire();

            #endregion

            #region Load yellowBall Texture2D

            tInd = base.Content.Load<Texture2D>("Images\\Balls\\yellow");
            yellowBall = new MmgBmp(tInd, MmgVector2.GetOriginVec(), MmgVector2.GetOriginVec(), GetGlobalScale(), 0, SpriteEffects.None);
            resourceLoaded.Fire();

            #endregion

            #region Load purpleBall Texture2D

            tInd = base.Content.Load<Texture2D>("Images\\Balls\\purple");
            purpleBall = new MmgBmp(tInd, MmgVector2.GetOriginVec(), MmgVector2.GetOriginVec(), GetGlobalScale(), 0, SpriteEffects.None);
            resourceLoaded.Fire();

            #endregion

            #region Load orangeBall Texture2D

            tInd = base.Content.Load<Texture2D>("Images\\Balls\\orange");
            orangeBall = new MmgBmp(tInd, MmgVector2.GetOriginVec(), MmgVector2.GetOriginVec(), GetGlobalScale(), 0, SpriteEffects.None);
            resourceLoaded.Fire();

            #endregion


            if (killLoad)
            {
                loadDone = true;
                return;
            }

            #region Load greenBall Texture2D

            tInd = base.Content.Load<Texture2D>("Images\\Balls\\green");
            greenBall = new MmgBmp(tInd, MmgVector2.GetOriginVec(), MmgVector2.GetOriginVec(), GetGlobalScale(), 0, SpriteEffects.None);
            resourceLoaded.Fire();

            #endregion


            #region Load redGoalTopEasy Texture2D

            tInd = base.Content.Load<Texture2D>("Images\\GoalsTop\\Goalie_Red_Top");
            redGoalTopEasy = new MmgBmp(tInd, MmgVector2.GetOriginVec(), MmgVector2.GetOriginVec(), GetGlobalScale(), 0, SpriteEffects.None);
            resourceLoaded.Fire();

            #endregion

            #region Load redGoalBottomEasy Texture2D

            tInd = base.Content.Load<Texture2D>("Images\\GoalsBottom\\Goalie_Red");
            redGoalBottomEasy = new MmgBmp(tInd, MmgVector2.GetOriginVec(), MmgVector2.GetOriginVec(), GetGlobalScale(), 0, SpriteEffects.None);
            resourceLoaded.Fire();

            #endregion

            #region Load redGoalTopMed Texture2D

            tInd = base.Content.Load<Texture2D>("Images\\GoalsTop\\Goalie_Red_Medium_Top");
            redGoalTopMed = new MmgBmp(tInd, MmgVector2.GetOriginVec(), MmgVector2.GetOriginVec(), GetGlobalScale(), 0, SpriteEffects.None);
            resourceLoaded.Fire();

            #endregion

            if (killLoad)
            {
                loadDone = true;
                return;
            }

            #region Load redGoalBottomMed Texture2D

            tInd = base.Content.Load<Texture2D>("Images\\GoalsBottom\\Goalie_Red_Medium");
            redGoalBottomMed = new MmgBmp(tInd, MmgVector2.GetOriginVec(), MmgVector2.GetOriginVec(), GetGlobalScale(), 0, SpriteEffects.None);
            resourceLoaded.Fire();

            #endregion

            #region Load redGoalTopHard Texture2D

            tInd = base.Content.Load<Texture2D>("Images\\GoalsTop\\Goalie_Red_Small_Top");
            redGoalTopHard = new MmgBmp(tInd, MmgVector2.GetOriginVec(), MmgVector2.GetOriginVec(), GetGlobalScale(), 0, SpriteEffects.None);
            resourceLoaded.Fire();

            #endregion

            #region Load redGoalBottomHard Texture2D

            tInd = base.Content.Load<Texture2D>("Images\\GoalsBottom\\Goalie_Red_Small");
            redGoalBottomHard = new MmgBmp(tInd, MmgVector2.GetOriginVec(), MmgVector2.GetOriginVec(), GetGlobalScale(), 0, SpriteEffects.None);
            resourceLoaded.Fire();

            #endregion

            #region Load blueGoalTopEasy Texture2D

            tInd = base.Content.Load<Texture2D>("Images\\GoalsTop\\Goalie_Blue_Top");
            blueGoalTopEasy = new MmgBmp(tInd, MmgVector2.GetOriginVec(), MmgVector2.GetOriginVec(), GetGlobalScale(), 0, SpriteEffects.None);
            resourceLoaded.Fire();

            #endregion

            if (killLoad)
            {
                loadDone = true;
                return;
            }

            #region Load blueGoalBottomEasy Texture2D

            tInd = base.Content.Load<Texture2D>("Images\\GoalsBottom\\Goalie_Blue");
            blueGoalBottomEasy = new MmgBmp(tInd, MmgVector2.GetOriginVec(), MmgVector2.GetOriginVec(), GetGlobalScale(), 0, SpriteEffects.None);
            resourceLoaded.Fire();

            #endregion

            #region Load blueGoalTopMed Texture2D

            tInd = base.Content.Load<Texture2D>("Images\\GoalsTop\\Goalie_Blue_Medium_Top");
            blueGoalTopMed = new MmgBmp(tInd, MmgVector2.GetOriginVec(), MmgVector2.GetOriginVec(), GetGlobalScale(), 0, SpriteEffects.None);
            resourceLoaded.Fire();

            #endregion

            #region Load blueGoalBottomMed Texture2D

            tInd = base.Content.Load<Texture2D>("Images\\GoalsBottom\\Goalie_Blue_Medium");
            blueGoalBottomMed = new MmgBmp(tInd, MmgVector2.GetOriginVec(), MmgVector2.GetOriginVec(), GetGlobalScale(), 0, SpriteEffects.None);
            resourceLoaded.Fire();

            #endregion

            #region Load blueGoalTopHard Texture2D

            tInd = base.Content.Load<Texture2D>("Images\\GoalsTop\\Goalie_Blue_Small_Top");
            blueGoalTopHard = new MmgBmp(tInd, MmgVector2.GetOriginVec(), MmgVector2.GetOriginVec(), GetGlobalScale(), 0, SpriteEffects.None);
            resourceLoaded.Fire();

            #endregion

            if (killLoad)
            {
                loadDone = true;
                return;
            }

            #region Load blueGoalBottomHard Texture2D

            tInd = base.Content.Load<Texture2D>("Images\\GoalsBottom\\Goalie_Blue_Small");
            blueGoalBottomHard = new MmgBmp(tInd, MmgVector2.GetOriginVec(), MmgVector2.GetOriginVec(), GetGlobalScale(), 0, SpriteEffects.None);
            resourceLoaded.Fire();

            #endregion

            #region Load yellowGoalTopEasy Texture2D

            tInd = base.Content.Load<Texture2D>("Images\\GoalsTop\\Goalie_Yellow_Top");
            yellowGoalTopEasy = new MmgBmp(tInd, MmgVector2.GetOriginVec(), MmgVector2.GetOriginVec(), GetGlobalScale(), 0, SpriteEffects.None);
            resourceLoaded.Fire();

            #endregion

            #region Load yellowGoalBottomEasy Texture2D

            tInd = base.Content.Load<Texture2D>("Images\\GoalsBottom\\Goalie_Yellow");
            yellowGoalBottomEasy = new MmgBmp(tInd, MmgVector2.GetOriginVec(), MmgVector2.GetOriginVec(), GetGlobalScale(), 0, SpriteEffects.None);
            resourceLoaded.Fire();

            #endregion

            #region Load yellowGoalTopMed Texture2D

            tInd = base.Content.Load<Texture2D>("Images\\GoalsTop\\Goalie_Yellow_Medium_Top");
            yellowGoalTopMed = new MmgBmp(tInd, MmgVector2.GetOriginVec(), MmgVector2.GetOriginVec(), GetGlobalScale(), 0, SpriteEffects.None);
            resourceLoaded.Fire();

            #endregion

            if (killLoad)
            {
                loadDone = true;
                return;
            }

            #region Load yellowGoalBottomMed Texture2D

            tInd = base.Content.Load<Texture2D>("Images\\GoalsBottom\\Goalie_Yellow_Medium");
            yellowGoalBottomMed = new MmgBmp(tInd, MmgVector2.GetOriginVec(), MmgVector2.GetOriginVec(), GetGlobalScale(), 0, SpriteEffects.None);
            resourceLoaded.Fire();

            #endregion

            #region Load yellowGoalTopHard Texture2D

            tInd = base.Content.Load<Texture2D>("Images\\GoalsTop\\Goalie_Yellow_Small_Top");
            yellowGoalTopHard = new MmgBmp(tInd, MmgVector2.GetOriginVec(), MmgVector2.GetOriginVec(), GetGlobalScale(), 0, SpriteEffects.None);
            resourceLoaded.Fire();

            #endregion

            #region Load yellowGoalBottomHard Texture2D

            tInd = base.Content.Load<Texture2D>("Images\\GoalsBottom\\Goalie_Yellow_Small");
            yellowGoalBottomHard = new MmgBmp(tInd, MmgVector2.GetOriginVec(), MmgVector2.GetOriginVec(), GetGlobalScale(), 0, SpriteEffects.None);
            resourceLoaded.Fire();

            #endregion

            #region Load purpleGoalTopEasy Texture2D

            tInd = base.Content.Load<Texture2D>("Images\\GoalsTop\\Goalie_Purple_Top");
            purpleGoalTopEasy = new MmgBmp(tInd, MmgVector2.GetOriginVec(), MmgVector2.GetOriginVec(), GetGlobalScale(), 0, SpriteEffects.None);
            resourceLoaded.Fire();

            #endregion

            if (killLoad)
            {
                loadDone = true;
                return;
            }

            #region Load purpleGoalBottomEasy Texture2D

            tInd = base.Content.Load<Texture2D>("Images\\GoalsBottom\\Goalie_Purple");
            purpleGoalBottomEasy = new MmgBmp(tInd, MmgVector2.GetOriginVec(), MmgVector2.GetOriginVec(), GetGlobalScale(), 0, SpriteEffects.None);
            resourceLoaded.Fire();

            #endregion

            #region Load purpleGoalTopMed Texture2D

            tInd = base.Content.Load<Texture2D>("Images\\GoalsTop\\Goalie_Purple_Medium_Top");
            purpleGoalTopMed = new MmgBmp(tInd, MmgVector2.GetOriginVec(), MmgVector2.GetOriginVec(), GetGlobalScale(), 0, SpriteEffects.None);
            resourceLoaded.Fire();

            #endregion

            #region Load purpleGoalBottomMed Texture2D

            tInd = base.Content.Load<Texture2D>("Images\\GoalsBottom\\Goalie_Purple_Medium");
            purpleGoalBottomMed = new MmgBmp(tInd, MmgVector2.GetOriginVec(), MmgVector2.GetOriginVec(), GetGlobalScale(), 0, SpriteEffects.None);
            resourceLoaded.Fire();

            #endregion

            #region Load purpleGoalTopHard Texture2D

            tInd = base.Content.Load<Texture2D>("Images\\GoalsTop\\Goalie_Purple_Small_Top");
            purpleGoalTopHard = new MmgBmp(tInd, MmgVector2.GetOriginVec(), MmgVector2.GetOriginVec(), GetGlobalScale(), 0, SpriteEffects.None);
            resourceLoaded.Fire();

            #endregion

            if (killLoad)
            {
                loadDone = true;
                return;
            }

            #region Load purpleGoalBottomHard Texture2D

            tInd = base.Content.Load<Texture2D>("Images\\GoalsBottom\\Goalie_Purple_Small");
            purpleGoalBottomHard = new MmgBmp(tInd, MmgVector2.GetOriginVec(), MmgVector2.GetOriginVec(), GetGlobalScale(), 0, SpriteEffects.None);
            resourceLoaded.Fire();

            #endregion

            #region Load orangeGoalTopEasy Texture2D

            tInd = base.Content.Load<Texture2D>("Images\\GoalsTop\\Goalie_Orange_Top");
            orangeGoalTopEasy = new MmgBmp(tInd, MmgVector2.GetOriginVec(), MmgVector2.GetOriginVec(), GetGlobalScale(), 0, SpriteEffects.None);
            resourceLoaded.Fire();

            #endregion

            #region Load orangeGoalBottomEasy Texture2D

            tInd = base.Content.Load<Texture2D>("Images\\GoalsBottom\\Goalie_Orange");
            orangeGoalBottomEasy = new MmgBmp(tInd, MmgVector2.GetOriginVec(), MmgVector2.GetOriginVec(), GetGlobalScale(), 0, SpriteEffects.None);
            resourceLoaded.Fire();

            #endregion

            #region Load orangeGoalTopMed Texture2D

            tInd = base.Content.Load<Texture2D>("Images\\GoalsTop\\Goalie_Orange_Medium_Top");
            orangeGoalTopMed = new MmgBmp(tInd, MmgVector2.GetOriginVec(), MmgVector2.GetOriginVec(), GetGlobalScale(), 0, SpriteEffects.None);
            resourceLoaded.Fire();

            #endregion

            if (killLoad)
            {
                loadDone = true;
                return;
            }

            #region Load orangeGoalBottomMed Texture2D

            tInd = base.Content.Load<Texture2D>("Images\\GoalsBottom\\Goalie_Orange_Medium");
            orangeGoalBottomMed = new MmgBmp(tInd, MmgVector2.GetOriginVec(), MmgVector2.GetOriginVec(), GetGlobalScale(), 0, SpriteEffects.None);
            resourceLoaded.Fire();

            #endregion

            #region Load orangeGoalTopHard Texture2D

            tInd = base.Content.Load<Texture2D>("Images\\GoalsTop\\Goalie_Orange_Small_Top");
            orangeGoalTopHard = new MmgBmp(tInd, MmgVector2.GetOriginVec(), MmgVector2.GetOriginVec(), GetGlobalScale(), 0, SpriteEffects.None);
            resourceLoaded.Fire();

            #endregion

            #region Load orangeGoalBottomHard Texture2D

            tInd = base.Content.Load<Texture2D>("Images\\GoalsBottom\\Goalie_Orange_Small");
            orangeGoalBottomHard = new MmgBmp(tInd, MmgVector2.GetOriginVec(), MmgVector2.GetOriginVec(), GetGlobalScale(), 0, SpriteEffects.None);
            resourceLoaded.Fire();

            #endregion

            #region Load greenGoalTopEasy Texture2D

            tInd = base.Content.Load<Texture2D>("Images\\GoalsTop\\Goalie_Green_Top");
            greenGoalTopEasy = new MmgBmp(tInd, MmgVector2.GetOriginVec(), MmgVector2.GetOriginVec(), GetGlobalScale(), 0, SpriteEffects.None);
            resourceLoaded.Fire();

            #endregion

            if (killLoad)
            {
                loadDone = true;
                return;
            }

            #region Load greenGoalBottomEasy Texture2D

            tInd = base.Content.Load<Texture2D>("Images\\GoalsBottom\\Goalie_Green");
            greenGoalBottomEasy = new MmgBmp(tInd, MmgVector2.GetOriginVec(), MmgVector2.GetOriginVec(), GetGlobalScale(), 0, SpriteEffects.None);
            resourceLoaded.Fire();

            #endregion

            #region Load greenGoalTopMed Texture2D

            tInd = base.Content.Load<Texture2D>("Images\\GoalsTop\\Goalie_Green_Medium_Top");
            greenGoalTopMed = new MmgBmp(tInd, MmgVector2.GetOriginVec(), MmgVector2.GetOriginVec(), GetGlobalScale(), 0, SpriteEffects.None);
            resourceLoaded.Fire();

            #endregion

            #region Load greenGoalBottomMed Texture2D

            tInd = base.Content.Load<Texture2D>("Images\\GoalsBottom\\Goalie_Green_Medium");
            greenGoalBottomMed = new MmgBmp(tInd, MmgVector2.GetOriginVec(), MmgVector2.GetOriginVec(), GetGlobalScale(), 0, SpriteEffects.None);
            resourceLoaded.Fire();

            #endregion

            #region Load greenGoalTopHard Texture2D

            tInd = base.Content.Load<Texture2D>("Images\\GoalsTop\\Goalie_Green_Small_Top");
            greenGoalTopHard = new MmgBmp(tInd, MmgVector2.GetOriginVec(), MmgVector2.GetOriginVec(), GetGlobalScale(), 0, SpriteEffects.None);
            resourceLoaded.Fire();

            #endregion

            if (killLoad)
            {
                loadDone = true;
                return;
            }

            #region Load greenGoalBottomHard Texture2D

            tInd = base.Content.Load<Texture2D>("Images\\GoalsBottom\\Goalie_Green_Small");
            greenGoalBottomHard = new MmgBmp(tInd, MmgVector2.GetOriginVec(), MmgVector2.GetOriginVec(), GetGlobalScale(), 0, SpriteEffects.None);
            resourceLoaded.Fire();

            #endregion

            #region Load plainGoalTop Texture2D

            tInd = base.Content.Load<Texture2D>("Images\\GoalsTop\\Goalie_Plain_Top");
            plainGoalTop = new MmgBmp(tInd, MmgVector2.GetOriginVec(), MmgVector2.GetOriginVec(), GetGlobalScale(), 0, SpriteEffects.None);
            resourceLoaded.Fire();

            #endregion

            #region Load plainGoalBottom Texture2D

            tInd = base.Content.Load<Texture2D>("Images\\GoalsBottom\\Goalie_Plain");
            plainGoalBottom = new MmgBmp(tInd, MmgVector2.GetOriginVec(), MmgVector2.GetOriginVec(), GetGlobalScale(), 0, SpriteEffects.None);
            resourceLoaded.Fire();

            #endregion
            #endregion

            if (killLoad)
            {
                loadDone = true;
                return;
            }

            #region Load Songs

            menuSong = base.Content.Load<Song>("Sounds\\bground");
            resourceLoaded.Fire();
            gameSong = base.Content.Load<Song>("Sounds\\ingame");
            resourceLoaded.Fire();

            #endregion

            #region Load Sounds

            SoundEffect tSFX = base.Content.Load<SoundEffect>("Sounds\\beep");
            beep1 = new MmgSound(tSFX);
            cbh.beep = beep1;
            resourceLoaded.Fire();

            tSFX = base.Content.Load<SoundEffect>("Sounds\\warp");
            warp1 = new MmgSound(tSFX);
            cbh.warp = warp1;
            resourceLoaded.Fire();

            tSFX = base.Content.Load<SoundEffect>("Sounds\\drop");
            drop1 = new MmgSound(tSFX);
            cbh.drop = drop1;
            resourceLoaded.Fire();

            tSFX = base.Content.Load<SoundEffect>("Sounds\\pop");
            pop1 = new MmgSound(tSFX);
            cbh.pop = pop1;
            resourceLoaded.Fire();

            tSFX = base.Content.Load<SoundEffect>("Sounds\\error");
            error1 = new MmgSound(tSFX);
            cbh.error = error1;
            resourceLoaded.Fire();

            #endregion

            if (killLoad)
            {
                loadDone = true;
                return;
            }

            #region Create MainMenuScreen

            mainMenuScreen = new MmgGameScreen();
            mainMenuScreen.SetBackground(mainMenu);

            unlockText = new MmgFont(arialBold, (savedLevel + 1) + " / " + gl.levels.Length + " levels unlocked", MmgVector2.GetUnitVec(), MmgColor.GetWhite());
            MmgHelper.CenterHorAndBot(unlockText);


            MmgHelper.CenterHor(loadingBarBlue);
            loadingBarBlue.GetPosition().SetY(GAME_TOP + ScaleValue(650));

            loadingTmp = (savedLevel + 1) / gl.levels.Length;
            loadingTmp *= FILL_SIZE;
            loadingTmp /= loadingBarBlueFill.GetWidth();

            loadingBarBlueFill.GetScaling().SetX(loadingTmp);
            loadingBarBlueFill.GetPosition().SetY(loadingBarBlue.GetPosition().GetY() + FILL_OFFSET_Y);
            loadingBarBlueFill.GetPosition().SetX(loadingBarBlue.GetPosition().GetX() + FILL_OFFSET_X);

            unlockText.GetPosition().SetY(loadingBarBlue.GetPosition().GetY() + loadingBarBlue.GetHeight());

            #region Input Text

            playerOneInputText = new MmgFont(arialBold, "Player1: Mouse", MmgVector2.GetUnitVec(), MmgColor.GetWhite());
            MmgHelper.LeftHorAndTop(playerOneInputText);

            playerTwoInputText = new MmgFont(arialBold, "Player2: Keyboard", MmgVector2.GetUnitVec(), MmgColor.GetWhite());
            MmgHelper.RightHorAndTop(playerTwoInputText);

            #endregion

            mainMenuScreen.AddObj(unlockText);
            mainMenuScreen.AddObj(loadingBarBlueFill);
            mainMenuScreen.AddObj(loadingBarBlue);

            mainMenuScreen.SetFooter(null);
            mainMenuScreen.SetHeader(null);
            mainMenuScreen.SetLeftCursor(null);
            mainMenuScreen.SetRightCursor(null);
            mainMenuScreen.SetPosition(MmgVector2.GetOriginVec());

            mainMenuScreen.CenterObjects();

            mainMenuScreen.SetMessage(null);
            mainMenuScreen.SetMmgUpdateHandler(MainMenuUpdate);

            cursorOsc = new MmgPulse(1, 1000, .25F, cursor.GetScaling().CloneDouble());
            #endregion
            #region Create Events

            mainMenuQuickGame = new MmgEvent(eventHandler, "Main Menu Quick Game", MAIN_MENU_QUICK_GAME_EVENT_ID, MAIN_MENU_EVENT_CAT_ID, eventHandler, this);
            mainMenuOnePlayer = new MmgEvent(eventHandler, "Main Menu One Player", MAIN_MENU_ONE_PLAYER_EVENT_ID, MAIN_MENU_EVENT_CAT_ID, eventHandler, this);
            mainMenuTwoPlayer = new MmgEvent(eventHandler, "Main Menu Two Player", MAIN_MENU_TWO_PLAYER_EVENT_ID, MAIN_MENU_EVENT_CAT_ID, eventHandler, this);
            mainMenuHelp = new MmgEvent(eventHandler, "Main Menu Help", MAIN_MENU_HELP_EVENT_ID, MAIN_MENU_EVENT_CAT_ID, eventHandler, this);

            #endregion
            #region Create HelpScreen

            helpScreen = new MmgGameScreen();
            helpScreen.SetBackground(helpScreenXbox1);

            helpScreen.SetFooter(null);
            helpScreen.SetHeader(null);
            helpScreen.SetLeftCursor(null);
            helpScreen.SetRightCursor(null);
            helpScreen.SetPosition(MmgVector2.GetOriginVec());

            helpScreen.CenterObjects();

            helpScreen.SetMessage(null);
            helpScreen.AddObj(arrowLeft);
            helpScreen.AddObj(arrowLeftDis);
            helpScreen.AddObj(arrowRight);
            helpScreen.AddObj(arrowRightDis);
            helpIndex = 0;
            helpScreen.SetMmgUpdateHandler(HelpUpdate);

            PrepHelpScreen();
            #endregion
            #region Create Events

            helpScreenRight = new MmgEvent(eventHandler, "Help Menu Right", HELP_SCREEN_RIGHT_EVENT_ID, HELP_SCREEN_EVENT_CAT_ID, eventHandler, this);
            helpScreenLeft = new MmgEvent(eventHandler, "Help Menu Left", HELP_SCREEN_LEFT_EVENT_ID, HELP_SCREEN_EVENT_CAT_ID, eventHandler, this);

            #endregion
            #region Create TwoPlayerSelScreen

            twoPlayerSelScreen = new MmgGameScreen();
            twoPlayerSelScreen.SetBackground(twoPlayer);

            twoPlayerSelScreen.SetFooter(null);
            twoPlayerSelScreen.SetHeader(null);
            twoPlayerSelScreen.SetLeftCursor(null);
            twoPlayerSelScreen.SetRightCursor(null);
            twoPlayerSelScreen.SetPosition(MmgVector2.GetOriginVec());

            twoPlayerSelScreen.CenterObjects();

            twoPlayerSelScreen.SetMessage(null);
            twoPlayerSelScreen.SetMmgUpdateHandler(TwoPlayerUpdate);


            #endregion
            #region Create Events

            fiveMinGame = new MmgEvent(eventHandler, "Two Player 5 Min Game", TWO_PLAYER_5_MINUTE_EVENT_ID, TWO_PLAYER_EVENT_CAT_ID, eventHandler, this);
            tenMinGame = new MmgEvent(eventHandler, "Two Player 10 Min Game", TWO_PLAYER_10_MINUTE_EVENT_ID, TWO_PLAYER_EVENT_CAT_ID, eventHandler, this);

            #endregion
            #region Create GameDetailsScreen

            gameDetailsScreen = new MmgGameScreen();
            gameDetailsScreen.SetBackground(levelStart);

            gameDetailsScreen.SetFooter(null);
            gameDetailsScreen.SetHeader(null);
            gameDetailsScreen.SetLeftCursor(null);
            gameDetailsScreen.SetRightCursor(null);
            gameDetailsScreen.SetPosition(MmgVector2.GetOriginVec());

            gameDetailsScreen.CenterObjects();

            gameDetailsScreen.SetMessage(null);
            gameDetailsScreen.SetMmgUpdateHandler(GameDetailsUpdate);

            #endregion
            #region Create Events

            startLevel = new MmgEvent(eventHandler, "Start Level", GAME_DETAILS_START_EVENT_ID, GAME_DETAILS_EVENT_CAT_ID, eventHandler, this);
            gameDetailsScreenLeft = new MmgEvent(eventHandler, "Start Level Left", GAME_DETAILS_LEFT_EVENT_ID, GAME_DETAILS_EVENT_CAT_ID, eventHandler, this);
            gameDetailsScreenRight = new MmgEvent(eventHandler, "Start Level Right", GAME_DETAILS_RIGHT_EVENT_ID, GAME_DETAILS_EVENT_CAT_ID, eventHandler, this);

            #endregion
            #region Create GamePlayScreen

            gamePlayScreen = new MmgGameScreen();
            gamePlayScreen.SetBackground(null);

            gamePlayScreen.SetFooter(null);
            gamePlayScreen.SetHeader(null);
            gamePlayScreen.SetLeftCursor(null);
            gamePlayScreen.SetRightCursor(null);
            gamePlayScreen.SetPosition(MmgVector2.GetOriginVec());

            gamePlayScreen.CenterObjects();

            gamePlayScreen.SetMessage(null);
            gamePlayScreen.SetMmgUpdateHandler(GamePlayUpdate);

            #endregion
            #region Create Events

            startGame = new MmgEvent(eventHandler, "Start Game", GAME_START_EVENT_ID, GAME_START_EVENT_CAT_ID, eventHandler, this);

            #endregion
            #region Create GameOverScreen

            gameOverScreen = new MmgGameScreen();
            gameOverScreen.SetBackground(levelEnd);

            gameOverScreen.SetFooter(null);
            gameOverScreen.SetHeader(null);
            gameOverScreen.SetLeftCursor(null);
            gameOverScreen.SetRightCursor(null);
            gameOverScreen.SetPosition(MmgVector2.GetOriginVec());

            gameOverScreen.CenterObjects();

            gameOverScreen.SetMessage(null);
            gameOverScreen.SetMmgUpdateHandler(GameOverUpdate);

            #endregion
            #region Create Events

            clearLevels = new MmgEvent(eventHandler, "Clear Levels", GAME_OVER_CLEAR_EVENT_ID, GAME_OVER_EVENT_CAT_ID, eventHandler, this);
            gameOverShow = new MmgEvent(eventHandler, "Game Over Show", GAME_OVER_SHOW_EVENT_ID, GAME_OVER_EVENT_CAT_ID, eventHandler, this);

            #endregion
            #region Create AreYouSureScreen

            areYouSureScreen = new MmgGameScreen();
            areYouSureScreen.SetBackground(ruSure);

            areYouSureScreen.SetFooter(null);
            areYouSureScreen.SetHeader(null);
            areYouSureScreen.SetLeftCursor(null);
            areYouSureScreen.SetRightCursor(null);
            areYouSureScreen.SetPosition(MmgVector2.GetOriginVec());

            areYouSureScreen.CenterObjects();

            areYouSureScreen.SetMessage(null);
            areYouSureScreen.SetMmgUpdateHandler(AreYouSureUpdate);

            #endregion
            #region Create Events

            areYouSureYes = new MmgEvent(eventHandler, "Are You Sure Yes", ARE_YOU_SURE_YES_EVENT_ID, ARE_YOU_SURE_EVENT_CAT_ID, eventHandler, this);
            areYouSureNo = new MmgEvent(eventHandler, "Are You Sure No", ARE_YOU_SURE_NO_EVENT_ID, ARE_YOU_SURE_EVENT_CAT_ID, eventHandler, this);

            #endregion
            #region Create AreYouSureScreenEG

            areYouSureScreenEG = new MmgGameScreen();
            areYouSureScreenEG.SetBackground(ruSure);

            areYouSureScreenEG.SetFooter(null);
            areYouSureScreenEG.SetHeader(null);
            areYouSureScreenEG.SetLeftCursor(null);
            areYouSureScreenEG.SetRightCursor(null);
            areYouSureScreenEG.SetPosition(MmgVector2.GetOriginVec());

            areYouSureScreenEG.CenterObjects();

            areYouSureScreenEG.SetMessage(null);
            areYouSureScreenEG.SetMmgUpdateHandler(AreYouSureUpdateEG);

            #endregion
            #region Create Events

            areYouSureYesEG = new MmgEvent(eventHandler, "Are You Sure Yes EG", ARE_YOU_SURE_EG_YES_EVENT_ID, ARE_YOU_SURE_EG_EVENT_CAT_ID, eventHandler, this);
            areYouSureNoEG = new MmgEvent(eventHandler, "Are You Sure No EG", ARE_YOU_SURE_EG_NO_EVENT_ID, ARE_YOU_SURE_EG_EVENT_CAT_ID, eventHandler, this);
            showAreYouSureEG = new MmgEvent(eventHandler, "Show Are You Sure No EG", SHOW_ARE_YOU_SURE_EG_EVENT_ID, ARE_YOU_SURE_EG_EVENT_CAT_ID, eventHandler, this);

            #endregion
            #region Create OnePlayerWinScreen

            onePlayerWinScreen = new MmgGameScreen();
            onePlayerWinScreen.SetBackground(gameResults);
            onePlayerWinScreen.SetFooter(null);
            onePlayerWinScreen.SetHeader(null);
            onePlayerWinScreen.SetLeftCursor(null);
            onePlayerWinScreen.SetRightCursor(null);
            onePlayerWinScreen.SetPosition(MmgVector2.GetOriginVec());
            onePlayerWinScreen.CenterObjects();
            onePlayerWinScreen.SetMessage(null);
            onePlayerWinScreen.SetMmgUpdateHandler(OnePlayerWinUpdate);

            #endregion
            #region Create Events

            onePlayerWinReplay = new MmgEvent(eventHandler, "One Player Win Replay", ONE_PLAYER_WIN_REPLAY_EVENT_ID, ONE_PLAYER_WIN_EVENT_CAT_ID, eventHandler, this);
            onePlayerWinShow = new MmgEvent(eventHandler, "One Player Win Show", ONE_PLAYER_WIN_SHOW_EVENT_ID, ONE_PLAYER_WIN_EVENT_CAT_ID, eventHandler, this);

            #endregion
            #region Create TwoPlayerWinScreen

            twoPlayerWinScreen = new MmgGameScreen();
            twoPlayerWinScreen.SetBackground(gameResults);
            twoPlayerWinScreen.SetFooter(null);
            twoPlayerWinScreen.SetHeader(null);
            twoPlayerWinScreen.SetLeftCursor(null);
            twoPlayerWinScreen.SetRightCursor(null);
            twoPlayerWinScreen.SetPosition(MmgVector2.GetOriginVec());
            twoPlayerWinScreen.CenterObjects();
            twoPlayerWinScreen.SetMessage(null);
            twoPlayerWinScreen.SetMmgUpdateHandler(TwoPlayerWinUpdate);

            #endregion
            #region Create Events

            twoPlayerWinReplay = new MmgEvent(eventHandler, "Two Player Win Replay", TWO_PLAYER_WIN_REPLAY_EVENT_ID, TWO_PLAYER_WIN_EVENT_CAT_ID, eventHandler, this);
            twoPlayerWinShow = new MmgEvent(eventHandler, "Two Player Win Show", TWO_PLAYER_WIN_SHOW_EVENT_ID, TWO_PLAYER_WIN_EVENT_CAT_ID, eventHandler, this);

            #endregion
            #region Create ControllerScreen

            controllerScreen = new MmgGameScreen();
            controllerScreen.SetBackground(levelStart);
            controllerScreen.SetFooter(null);
            controllerScreen.SetHeader(null);
            controllerScreen.SetLeftCursor(null);
            controllerScreen.SetRightCursor(null);
            controllerScreen.SetPosition(MmgVector2.GetOriginVec());
            controllerScreen.CenterObjects();
            controllerScreen.SetMessage(null);
            controllerScreen.SetMmgUpdateHandler(ControllerScreenUpdate);

            #endregion
            #region Create Events

            controllerScreenComplete = new MmgEvent(eventHandler, "Controller Screen Complete", CONTROLLER_SCREEN_DONE_EVENT_ID, CONTROLLER_SCREEN_DONE_CAT_ID, eventHandler, this);

            #endregion
            #region Create Resources

            #region Load controllerScreenFooter Texture2D

            tInd = base.Content.Load<Texture2D>("Images\\Icons\\CantStartTillSignin");
            controllerScreenFooter = new MmgBmp(tInd, MmgVector2.GetOriginVec(), MmgVector2.GetOriginVec(), GetGlobalScale(), 0, SpriteEffects.None);
            resourceLoaded.Fire();

            #endregion

            #region Load controllerScreenHeader Texture2D

            tInd = base.Content.Load<Texture2D>("Images\\Icons\\PlayerSignIn");
            controllerScreenHeader = new MmgBmp(tInd, MmgVector2.GetOriginVec(), MmgVector2.GetOriginVec(), GetGlobalScale(), 0, SpriteEffects.None);
            resourceLoaded.Fire();

            #endregion

            #region Load controllerScreenP1Ready Texture2D

            tInd = base.Content.Load<Texture2D>("Images\\Icons\\Player1Ready");
            controllerScreenP1Ready = new MmgBmp(tInd, MmgVector2.GetOriginVec(), MmgVector2.GetOriginVec(), GetGlobalScale(), 0, SpriteEffects.None);
            resourceLoaded.Fire();

            #endregion

            #region Load controllerScreenP2Ready Texture2D

            tInd = base.Content.Load<Texture2D>("Images\\Icons\\Player2Ready");
            controllerScreenP2Ready = new MmgBmp(tInd, MmgVector2.GetOriginVec(), MmgVector2.GetOriginVec(), GetGlobalScale(), 0, SpriteEffects.None);
            resourceLoaded.Fire();

            #endregion

            #region Load controllerScreenP2Waiting Texture2D

            tInd = base.Content.Load<Texture2D>("Images\\Icons\\Player2PressAtoStart");
            controllerScreenP2Waiting = new MmgBmp(tInd, MmgVector2.GetOriginVec(), MmgVector2.GetOriginVec(), GetGlobalScale(), 0, SpriteEffects.None);
            resourceLoaded.Fire();

            #endregion

            #endregion

            gameStatsGroup = new MmgContainer();

            gamePlayForeground = new MmgContainer();

            startScreenComplete.Fire();

            MmgDebug.wr("Load complete!");

            loadDone = true;
        }

        #endregion
    }
}
