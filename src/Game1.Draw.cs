/*
 * Renders one frame of the game by branching on the current gamemode and drawing that screen's
 * layers into mSpriteBatch between Begin and End. For most modes the default window is drawn
 * first, then the screen's own content. Gameplay screens paint in a fixed back-to-front order:
 * background, poles, zappers, nail, bugs, players, effects, foreground, HUD. Several screens read
 * and overwrite shared fields while drawing, such as fMainBackgroundScale, strWinHeadings,
 * strWinDetails and the players' bug positions. A message box, when on, is drawn after every mode
 * so it sits on top.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace BugZapper
{
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        /// <summary>
        /// Called once per frame. Exactly one of the gamemode branches below runs, except that the
        /// default-window pass and the message-box pass can run alongside it. Because
        /// SpriteBatch.Begin() with no arguments uses deferred sorting, sprites appear in call
        /// order, so the order of the draws in each branch decides what covers what.
        /// </summary>
        protected override void Draw(GameTime gameTime)
        {
            // Wipes the previous frame. Any screen that draws nothing over part of the viewport
            // shows black there.
            GraphicsDevice.Clear(Color.Black);

            #region Draw the whole thing
            // These modes share the default window frame, drawn before their mode branch runs so
            // their text and buttons land inside or on top of it. INTRO, MENU, GAME, INTROSTORY
            // and ENDSTORY are not in the list and draw full-screen scenes instead.
            if (gamemode == Game1.GAMEMODES.SURVIVAL
                || gamemode == Game1.GAMEMODES.OPTIONS
                || gamemode == Game1.GAMEMODES.LEVELDONE
                || gamemode == Game1.GAMEMODES.HELP
                || gamemode == Game1.GAMEMODES.CREDITS
                || gamemode == Game1.GAMEMODES.MESSAGE
                || gamemode == Game1.GAMEMODES.JOINGAME
                || gamemode == Game1.GAMEMODES.UPGRADES
                || gamemode == Game1.GAMEMODES.PREGAME)
            {
                DrawDefaultWindow();
            }

            //draw scrolling logo
            if (gamemode == Game1.GAMEMODES.INTRO)
            {
                #region Draw the Intro Page
                // Scale is a local magnifier for the title logo, separate from the scale field
                // that also enters the size below.
                float Scale = 1.75f;
                Rectangle recLogoSrc = new Rectangle(0, 0, 900, 200);
                Rectangle destRec = new Rectangle(0, 0, GraphicsDevice.Viewport.Width, GraphicsDevice.Viewport.Height);
                 // Centres the 900x200 logo source after multiplying it by both Scale and scale.
                 // The half-width uses integer division before the float multiply. With scale 1
                 // and a 1280-wide viewport: width = 900*1.75 = 1575, and X = 640 -
                 // (int)(450*1.75) = 640 - 787 = -147. The logo is wider than that screen and
                 // overhangs both sides.
                 Rectangle logoDestRect = new Rectangle(GraphicsDevice.Viewport.Width / 2 - (int)((recLogoSrc.Width / 2 * scale) * Scale), GraphicsDevice.Viewport.Height / 2 - (int)((recLogoSrc.Height / 2 * scale) * Scale), (int)((recLogoSrc.Width * Scale) * scale), (int)((recLogoSrc.Height * Scale) * scale));
                Rectangle recSrcSeltelioLogo = new Rectangle(0, 0, 664, 313);

                // fMainBackgroundScale acts as a splash timer here. It advances by .0005 on every
                // Draw call, not by elapsed time. Starting from 0, it takes 200 Draw calls to pass
                // .1, after which the title screen replaces the splash logo.
                if (fMainBackgroundScale < .1) //while the background scale is under 'x' keep showing seltelio for 'n' amount of time
                { //draw the seltelio logo instead of intro
                    mSpriteBatch.Begin();

                    //use full screen width to get half of it (origin is the middle)
                    destRec = new Rectangle((int)(rectScreen.Width * .25), (int)(rectScreen.Height * .25), (int)(rectScreen.Width * .5), (int)(rectScreen.Height * .5));
                    mSpriteBatch.Draw(seltelio_logo, destRec, recSrcSeltelioLogo, Color.White);

                    mSpriteBatch.End();

                    fMainBackgroundScale += .0005f;
                }
                else
                {
                    // Jumping to 1 keeps the splash check false on later frames, so the splash
                    // does not reappear unless something sets the value back under .1.
                    fMainBackgroundScale = 1;

                            #region Play icon on  title screen
                            // The title scene is only drawn until start is pressed. After that
                            // this branch draws nothing for INTRO.
                            if (bStartPressed == false)
                            {
                                mSpriteBatch.Begin();

                                mSpriteBatch.Draw(activeBackground, rectScreen, Color.White);
                                
                                // Bugs are drawn between the background and the foreground, so the
                                // foreground layer can overlap them.
                                foreach (Bug detailBug in bugList)
                                {
                                    DrawBug(detailBug);
                                }

                                if (activeForeground != null)
                                    mSpriteBatch.Draw(this.activeForeground, rectScreen, Color.White);
                                // Stretches the single pixel over the whole screen in black at
                                // alpha 155. This dims everything drawn so far, so the logo and
                                // start button drawn next stand out.
                                mSpriteBatch.Draw(pixel, rectScreen, new Rectangle(0, 0, 1, 1), new Color(0, 0, 0, 155));

                                mSpriteBatch.Draw(bugzapper_title, logoDestRect, recLogoSrc, Color.White);

                                // Builds the start button around the measured menu text. The width
                                // is 5/4 of the text width and X is offset by 5/8 of it, which
                                // centres the box horizontally. The height is half the text width,
                                // and the box is centred vertically on 75% of the screen height.
                                // Example: text 200 wide on a 1280x720 screen gives (515, 540 -
                                // lineHeight/2, 250, 100).
                                Rectangle butStart = new Rectangle((int)(rectScreen.Width / 2 - (MenuFont.MeasureString(strMenuStart).X * 5 / 8)), (int)((rectScreen.Height * 0.75f) - (MenuFont.MeasureString("X").Y / 2)), (int)(MenuFont.MeasureString(strMenuStart).X * 5 / 4), (int)(MenuFont.MeasureString(strMenuStart).X / 2));
                                drawWindow(butStart, menuBoxColor, menuThickBorderSize, Color.Black);
                                DrawShadowString(
                                    mSpriteBatch,
                                    MenuFont,
                                    strMenuStart,
                                    new Vector2((int)(butStart.X + butStart.Width / 2 - MenuFont.MeasureString(strMenuStart).X / 2), (int)(butStart.Y + butStart.Height / 2 - MenuFont.MeasureString(strMenuStart).Y / 2) - menuBorderSize),
                                    cStart);
                                mSpriteBatch.End();
                            }
                            #endregion
                }
                #endregion
            }
            else if (gamemode == Game1.GAMEMODES.MENU) //draw player selection

            {
                #region Draw the Main Menu
                // Filled in below from the viewport centre and passed to DrawMenu, which lays the
                // menu out from it.
                Vector2 v2HeaderPosition = new Vector2(0, 0);

                mSpriteBatch.Begin();

                if(activeBackground == background10) //if we're using the ring puller 
                    mSpriteBatch.Draw(activeBackground, rectScreen, Color.DarkSlateGray); //so we can see where we are 
                else
                    mSpriteBatch.Draw(activeBackground, rectScreen, Color.White);
                
                if (activePole != null) //draw the pole we're pinned to
                {
                    mSpriteBatch.Draw(this.activePole, PolePosition, Color.White);
                    // The second pole is drawn only when both of its coordinates are non-zero. A
                    // position with X or Y equal to 0 counts as not placed.
                    if ((PolePosition2.X != 0) && (PolePosition2.Y != 0)) //draw a second pole if player 2's is placed
                    {
                        mSpriteBatch.Draw(this.activePole, PolePosition2, Color.White);
                    }
                }
                foreach (Zapper zapper in zapperList)
                {
                    drawZapper(zapper);
                }

                #region Draw nails
                // The nail is anchored to the first zapper, so it needs at least one zapper. Only
                // background07 and background01 get a nail, each with its own pixel offset; every
                // other background gets none. The nail's size is 48x45 scaled by scale and Yscale.
                if (zapperList.Count > 0)
                {
                    if (activeBackground == background07)
                        mSpriteBatch.Draw(nail,
                            new Rectangle((int)zapperList[0].Position.X + textureX + 18, (int)zapperList[0].Position.Y - 21, (int)(48 * scale), (int)(45 * Yscale)),
                            Color.White
                            );
                    else if (activeBackground == background01)
                        mSpriteBatch.Draw(nail,
                            new Rectangle((int)zapperList[0].Position.X + textureX - 18, (int)zapperList[0].Position.Y - 20, (int)(48 * scale), (int)(45 * Yscale)),
                            Color.White
                            );
                }
                #endregion

                // Example with textureX 64 and scale and Yscale both 1: X = W/2 - 288 and Y = H/2
                // - 432.
                v2HeaderPosition.X = GraphicsDevice.Viewport.Width / 2 - (int)(textureX * 4.5 * scale);
                v2HeaderPosition.Y = GraphicsDevice.Viewport.Height / 2 - (int)(textureX * 6.75 * Yscale);

                #region DRAW BUGZ
                foreach (Bug detailBug in bugList)
                {
                    DrawBug(detailBug);
                }

                // Players are drawn after the ordinary bugs so they appear on top. Each player's
                // shadow is drawn before its bug so it sits underneath.
                foreach (Player player in playerList)
                {
                    DrawShadow(player);
                    DrawBug(player.Bug);
                }
                #endregion

                foreach (Effect e in effectList)
                {
                    DrawEffect(e);
                }

                // The foreground is drawn after bugs and effects, so it covers anything that
                // passes behind it.
                if (activeForeground != null)
                    mSpriteBatch.Draw(this.activeForeground, rectScreen, Color.White);

                // The HUD is drawn only while bIsGameOn is true. The menu is drawn after it, so
                // the menu covers the HUD.
                if (bIsGameOn == true) DrawHUD();

                DrawMenu(v2HeaderPosition,gameTime);

                mSpriteBatch.End();
                #endregion
            }

            else if (gamemode == Game1.GAMEMODES.GAME)
            {
                #region DRAW GAME
                mSpriteBatch.Begin();

                if (activeBackground == background10) //if we're using the ring puller 
                    mSpriteBatch.Draw(activeBackground, rectScreen, Color.DarkSlateGray); //so we can see where we are 
                else
                    mSpriteBatch.Draw(activeBackground, rectScreen, Color.White);

                if (activePole != null) //draw the pole we're pinned to
                {
                    mSpriteBatch.Draw(this.activePole, PolePosition, Color.White);
                    if ((PolePosition2.X != 0) && (PolePosition2.Y != 0)) //draw a second pole if player 2's is placed
                    {
                        mSpriteBatch.Draw(this.activePole, PolePosition2, Color.White);
                    }
                }

                #region draw zappers
                foreach (Zapper zapper in zapperList)
                {
                    drawZapper(zapper);
                }
                if (zapperList.Count > 0)
                {
                    if (activeBackground == background07)
                        mSpriteBatch.Draw(nail, new Rectangle((int)zapperList[0].Position.X + textureX + 18, (int)zapperList[0].Position.Y - 21, (int)(48 * scale), (int)(45 * Yscale)),
                            Color.White);
                    else if (activeBackground == background01)
                        mSpriteBatch.Draw(nail, new Rectangle((int)zapperList[0].Position.X + textureX - 18, (int)zapperList[0].Position.Y - 20, (int)(48 * scale), (int)(45 * Yscale)),
                            Color.White);
                }
                #endregion

                #region draw bugs
                foreach (Bug detailBug in bugList)
                {
                    DrawBug(detailBug);
                    // Bugs with a single hit point get no health bar, and neither does any bug in
                    // its DEAD animation.
                    if (detailBug.OriginalHitPoints > 1 && detailBug.animation != ANIMATION.DEAD)//draw HP's above bug
                        DrawBugHPBar(detailBug);
                }
                foreach (Player player in playerList)
                {
                    DrawShadow(player);
                    DrawBug(player.Bug);
                }
                #endregion

                foreach (Effect e in effectList)
                {
                    DrawEffect(e);
                }

                if (activeForeground != null)
                    mSpriteBatch.Draw(this.activeForeground, rectScreen, Color.White);

                DrawHUD();
                // The keyboard is polled directly during drawing, so the debug overlay shows only
                // on frames where D is held down.
                if (Keyboard.GetState().IsKeyDown(Keys.D))
                    DrawDebug();
                mSpriteBatch.End();
                #endregion
            }

            else if (gamemode == Game1.GAMEMODES.HELP)
            {
                #region Draw Controls Picture
                Rectangle recSource = new Rectangle(0, 0, 768, 768);
                // Scales the 768-square picture by scale horizontally and Yscale vertically, then
                // centres it horizontally. Vertically it uses height/2.2 instead of height/2, so
                // it sits lower than centred. With Yscale 1, the top lands at H/2 - 349 rather
                // than H/2 - 384.
                Rectangle controldest = new Rectangle(rectScreen.Width / 2 - (int)((recSource.Width / 2f) * scale), rectScreen.Height / 2 - (int)((recSource.Height / 2.2) * Yscale), (int)(recSource.Width * scale), (int)(recSource.Height * Yscale));

                mSpriteBatch.Begin();
                mSpriteBatch.Draw(controls, controldest, recSource, Color.White);
                mSpriteBatch.End();
                #endregion
            }
            else if (gamemode == Game1.GAMEMODES.CREDITS)
            {
                #region Draw the credits screen
                // Credits and options share this two-column layout. Headings start at 6 textureX
                // across and 3 down; each details row sits 5.5 textureX to the right of its
                // heading. With textureX 64 and scale 1, the columns are at X 384 and 736.
                Vector2 v2HeaderPosition = new Vector2((int)(textureX * 6 * scale),
                    (int)(textureX * 3 * Yscale));
                // Rows are packed at 85% of the font's line spacing. Heading i and detail i share
                // a row because both loops reset iCount to 0.
                int iLineSpace = (int)(MenuFont.LineSpacing * 0.85);
                int iCount = 0;

                mSpriteBatch.Begin();
                //HEADINGS
                foreach (string s in strWinHeadings)
                {
                    DrawShadowString(mSpriteBatch, MenuFont, s, new Vector2(v2HeaderPosition.X,
                        v2HeaderPosition.Y + (iCount * iLineSpace)), menuTitleColor);
                    iCount++;
                }

                // Resetting the counter lines the first detail up with the first heading.
                iCount = 0;

                //DETAILS
                foreach (string s in strWinDetails)
                {
                    DrawShadowString(mSpriteBatch, MenuFont, s, new Vector2(v2HeaderPosition.X + (int)(textureX * 5.5 * scale),
                        v2HeaderPosition.Y + (iCount * iLineSpace)), menuTextColor);
                    iCount++;
                }
                mSpriteBatch.End();
                #endregion
            }
            else if (gamemode == Game1.GAMEMODES.OPTIONS)
            {
                #region Draw the options screen
                Vector2 v2HeaderPosition = new Vector2((int)(textureX * 6 * scale),
                    (int)(textureX * 3 * Yscale));
                int iLineSpace = (int)(MenuFont.LineSpacing * 0.85);
                int iCount = 0;

                mSpriteBatch.Begin();
                //HEADINGS
                foreach (string s in strWinHeadings)
                {
                    if ((iCount / 2) == iMenuSelection - 1)
                        DrawShadowString(mSpriteBatch, MenuFont, s, new Vector2(v2HeaderPosition.X,
                        v2HeaderPosition.Y + (iCount * iLineSpace)), Color.Red);
                    else
                        DrawShadowString(mSpriteBatch, MenuFont, s, new Vector2(v2HeaderPosition.X,
                        v2HeaderPosition.Y + (iCount * iLineSpace)), menuTitleColor);
                    iCount++;
                }

                iCount = 0;

                //DETAILS
                foreach (string s in strWinDetails)
                {
                    DrawShadowString(mSpriteBatch, MenuFont, s, new Vector2(v2HeaderPosition.X + (int)(textureX * 5.5 * scale),
                        v2HeaderPosition.Y + (iCount * iLineSpace)), menuXboxBtnTextColor);
                    iCount++;
                }

                // Shows the D-pad prompt centred along the bottom edge of the default window.
                DrawXboxButton(new Vector2(rectDefaultWin.X + rectDefaultWin.Width / 2 + textureX / 2, rectDefaultWin.Y + rectDefaultWin.Height - textureX / 2), "SELECT", Buttons.DPadUp, false, false);
                mSpriteBatch.End();
                #endregion
            }
            else if (gamemode == Game1.GAMEMODES.LEVELDONE)
            {
                #region Draw the level completion screen
                Vector2 v2HeaderPosition = new Vector2((int)(textureX * 6 * scale),
                    (int)(textureX * 6 * Yscale));
                int iCount = 0;
                // Rows are spaced at 65% of SmallMenuFontLine, tighter than the options screen.
                int iLineSpace = (int)(SmallMenuFontLine * 0.65);
                float fLineFactor1 = 3.375f;
                float fLineFactor2 = 7.25f;
                // With one or two players, the columns start further right (7.0 textureX) and are
                // spaced wider (4.5 textureX). With three or more, they are tighter so all fit.
                // Player k's column centre is X + textureX*fLineFactor2*scale +
                // textureX*fLineFactor1*scale*k. With two players, textureX 64, scale 1 and X 384,
                // the centres are 832 and 1120.
                if (playerList.Count < 3)
                {
                    fLineFactor1 = 4.5f;
                    fLineFactor2 = 7.0f;
                }

                mSpriteBatch.Begin();
                //HEADINGS
                // Options and Credits share strWinHeadings, so the headings are set on every draw.
                strWinHeadings = new string[]{"Bugs Saved:",
                "Combo'd Bugs:", "Score:",
                    "Upgrade Points:", "  Earned", "  Total"};
                // Six heading rows are drawn. Every player's details array also has six entries,
                // so each value lines up with its heading.
                foreach (string s in strWinHeadings)
                {
                    DrawShadowString(mSpriteBatch, SmallMenuFont, s, new Vector2(v2HeaderPosition.X - textureX / 2,
                        v2HeaderPosition.Y + (iCount * iLineSpace)), menuTitleColor);
                    iCount++;
                }
                int iPlayerCount = 0;

                //PLAYERS
                foreach (Player player in playerList)
                {
                    strWinDetails = new string[6];
                    strWinDetails[0] = player.BugsSaved.ToString();
                    strWinDetails[1] = player.BugCombo.ToString();
                    strWinDetails[2] = player.Score.ToString();
                    // Left empty so the value rows skip the "Upgrade Points:" heading, which
                    // labels the Earned and Total rows below it.
                    strWinDetails[3] = string.Empty;
                    strWinDetails[4] = "+" + player.UpgradePointsThisRd;
                    strWinDetails[5] = player.UpgradePoints.ToString();

                    // Subtracting the body rectangle's X offset and half its width puts the centre
                    // of the bug's body on the column centre. The bug sits modey*2 above the
                    // table. This overwrites the player's bug position on every frame this screen
                    // is shown.
                    player.Bug.Position = new Vector2(v2HeaderPosition.X + (int)(textureX * fLineFactor2 * scale) + (int)(textureX * fLineFactor1 * scale * iPlayerCount) - player.Bug.TextureBodySize.X - player.Bug.TextureBodySize.Width / 2,
                        v2HeaderPosition.Y - modey * 2 - player.Bug.TextureBodySize.Height / 2);
                    DrawShadow(player);
                    DrawBug(player.Bug);

                    iCount = 0;

                    //DETAILS
                    foreach (string s in strWinDetails)
                    {
                        Color textColor = menuTextColor;

                        //show most bugs saved
                        if (SavedMostBugs(player) && (iCount == 0 || iCount == 4))
                            textColor = Color.Green;
                        //show upgrade points (last 2)
                        else if (iCount >= strWinDetails.Length - 2)
                            textColor = Color.Goldenrod;

                        // Subtracting half the measured width centres each value on its player's
                        // column.
                        DrawShadowString(mSpriteBatch, SmallMenuFont, s, new Vector2(v2HeaderPosition.X + (int)(textureX * fLineFactor2 * scale) + (int)(textureX * fLineFactor1 * scale * iPlayerCount)
                            - SmallMenuFont.MeasureString(s).X / 2f,//center of the column
                        v2HeaderPosition.Y + (iCount * iLineSpace)), textColor);
                        iCount++;
                    }
                    iPlayerCount++;
                }

                string s1, s2, s3, s4;
                s1 = "Bugs: " + iBugs;
                s2 = "Dead Bugs: " + iBugsDied;
                s3 = "Dead Limit: " + iDeadBugLimit;
                // Previews the dead bug limit the next round will use; a failed round replays the
                // same level.
                s4 = "Next Limit: " + GetDeadBugLimit(iBugsDied > iDeadBugLimit ? iLevel : iLevel + 1);

                // Example with a dead limit of 10: 11 deaths shows red, 10 shows orange, 9 or
                // fewer shows green.
                Color clrBugDeadCount = Color.Green;
                if (iBugsDied > iDeadBugLimit)
                    clrBugDeadCount = Color.Red;
                else if (iBugsDied == iDeadBugLimit)
                    clrBugDeadCount = Color.Orange;


                // The summary starts at row 8, leaving two blank rows below the six-row table.
                DrawShadowString(mSpriteBatch, SmallMenuFont, s1, new Vector2(
                        v2HeaderPosition.X,
                        v2HeaderPosition.Y + (8 * iLineSpace))
                        , menuTextColor);
                DrawShadowString(mSpriteBatch, SmallMenuFont, s2, new Vector2(
                        v2HeaderPosition.X,
                        v2HeaderPosition.Y + (9 * iLineSpace))
                        , clrBugDeadCount);
                DrawShadowString(mSpriteBatch, SmallMenuFont, s3, new Vector2(
                        v2HeaderPosition.X,
                        v2HeaderPosition.Y + (10 * iLineSpace))
                        , Color.Orange);
                DrawShadowString(mSpriteBatch, SmallMenuFont, s4, new Vector2(
                        v2HeaderPosition.X,
                        v2HeaderPosition.Y + (11 * iLineSpace))
                        , menuTextColor);
                mSpriteBatch.End();
                #endregion
            }
            else if (gamemode == Game1.GAMEMODES.UPGRADES)
            {
                #region Draw the Upgrades screen
                Vector2 v2HeaderPosition = new Vector2((int)(textureX * 4.5 * scale),
                    (int)(textureX * 5.75 * Yscale));
                int iCount = 0;
                int iLine = 1;
                float fLineFactor1 = 4.95f;
                float fLineFactor2 = 5.15f;
                // Starts at the maximum number of player panels and is cut to 2 below when fewer
                // than three players are present.
                int iPlayerMax = iMaxWindowsPlayers;

                SpriteFont fMenu = MenuFont;
                SpriteFont fMenuTitle = HUDFont;
                SpriteFont fMenuWords = TinyFont;
                SpriteFont fMenuDescription = DescriptionFont;

                int iLineSpace = (int)(fMenuTitle.LineSpacing * 0.55);
                int iLineSpaceText = (int)(fMenuWords.LineSpacing * 0.6);
                int iLineSpaceDesc = (int)(fMenuDescription.LineSpacing * 0.8);
                // textureX is divided by 16 before scaling, as an integer. For example, 64 gives 4
                // pixels at scale 1. Most margins on this screen are multiples of this unit.
                int iSmallPart = (int)((textureX / 16) * scale);

                Color clrWindow = new Color(25, 0, 0, 10);
                Color clrShadow = new Color(0, 0, 0, 50);
                Color clrBuy = new Color(85, 85, 85, 180);
                // Items in the first four list positions use clrTitle1 and later items use
                // clrTitle2. Both keep the alpha of menuTitleColor.
                Color clrTitle1 = new Color(0, 250, 44, (int)menuTitleColor.A);
                Color clrTitle2 = new Color(0, 255, (int)menuTitleColor.B, (int)menuTitleColor.A);

                // Two-player layout: only two panels, spaced wider, and shifted right by one
                // scaled textureX.
                if (playerList.Count < 3)
                {
                    iPlayerMax = 2;
                    fLineFactor1 = 8.95f;
                    fLineFactor2 = 9.55f;
                    v2HeaderPosition = new Vector2(v2HeaderPosition.X + textureX * scale, v2HeaderPosition.Y);
                }
                mSpriteBatch.Begin();
                // padding.X is the width of a panel and padding.Y is the height of one upgrade row
                // (title plus subtitle spacing). A panel's height is padding.Y times
                // iUpgradeMenuNumberDisplayed.
                Vector2 padding = new Vector2((int)(textureX * fLineFactor1 * scale + iSmallPart * 2), iLineSpace + iLineSpaceText);

                #region Draw specific menu window
                // This loops over panel slots, not players, so every slot gets an empty backing
                // window even when fewer players have joined.
                for (int j = 0; j < iPlayerMax; j++)
                {
                    Vector2 v2 = new Vector2(v2HeaderPosition.X + textureX / 3 * scale + (int)(textureX * fLineFactor2 * scale * j), v2HeaderPosition.Y);
                    Rectangle rect = new Rectangle((int)v2.X - iSmallPart * 3, (int)v2.Y + iSmallPart * 4 + (iLineSpace + iLineSpaceText + iSmallPart),
                        (int)padding.X, (int)padding.Y * iUpgradeMenuNumberDisplayed);
                    drawWindow(rect, clrShadow, iSmallPart / 2, Color.Black);
                }
                #endregion

                foreach (Player player in playerList)
                {
                    Vector2 v2 = new Vector2(v2HeaderPosition.X + textureX / 3 * scale + (int)(textureX * fLineFactor2 * scale * iCount), v2HeaderPosition.Y);
                    // This rectangle sits one iSmallPart higher than the backing window. It places
                    // the scroll arrows, the description text and the Ready panel for this player.
                    Rectangle rect = new Rectangle((int)v2.X - iSmallPart * 3, (int)v2.Y + iSmallPart * 3 + (iLineSpace + iLineSpaceText + iSmallPart),
                        (int)padding.X, (int)padding.Y * iUpgradeMenuNumberDisplayed);
                    // Centres the player's bug body 2.25 textureX into the column, above the
                    // panel.
                    player.Bug.Position = new Vector2(v2.X + (int)(textureX * 2.25 * scale) - (player.Bug.TextureBodySize.X + player.Bug.TextureBodySize.Width / 2), v2.Y - (int)(textureX * 1.7 * Yscale) - player.Bug.TextureBodySize.Height / 2);

                    #region Draw player's bug
                    DrawShadow(player);
                    DrawBug(player.Bug);
                    #endregion
                    //Update player list
                    UpdateUpgradeMenuForPlayer(player);

                    #region Draw upgrade points
                    DrawShadowString(mSpriteBatch, fMenuWords, "Upgrade ", v2, Color.Goldenrod);
                    DrawShadowString(mSpriteBatch, fMenuWords, "Points ", v2 + new Vector2(0, iLineSpaceText), Color.Goldenrod);
                    // The number is placed after the width of "Upgrade" measured in the title
                    // font, and raised by half a title line so the larger font lines up with the
                    // two smaller label lines.
                    DrawShadowString(mSpriteBatch, fMenu, player.UpgradePoints.ToString(), v2 + new Vector2(fMenuTitle.MeasureString("Upgrade").X, -iLineSpace / 2), Color.Goldenrod);

                    // A MenuSelection of 0 shows the Ready panel instead of the upgrade list.
                    if (player.MenuSelection > 0)
                    {
                        // The up arrow means items are scrolled off the top. The down arrow means
                        // items remain below the window. Example: 10 items with 4 shown and offset
                        // 6 covers items 7 to 10, so only the up arrow appears.
                        if (player.MenuOffset > 0)
                            DrawEffect(new Effect(EFFECT.UI_ARROW, new Vector2(rect.X + rect.Width - textureX / 2 * scale, rect.Y - textureX / 2 * scale),
                            new Vector2(0, 0), string.Empty, 1, Color.White, 0, SpriteEffects.None));

                        //Draw down arrow
                        if (player.MenuOffset + iUpgradeMenuNumberDisplayed < UpgradeMenuList.Count)
                            DrawEffect(new Effect(EFFECT.UI_ARROW, new Vector2(rect.X + rect.Width - textureX / 2 * scale, rect.Y + rect.Height - textureX / 16 * scale),
                            new Vector2(0, 0), string.Empty, 1, Color.White, 0, SpriteEffects.FlipVertically));

                        int iPadding = iLineSpace + iLineSpaceText + iSmallPart;
                        iLine = 1;
                        #region Draw other upgrades
                        foreach (UpgradeMenu item in UpgradeMenuList)
                        {
                            // iLine is 1-based over the whole list. Only items with offset < iLine
                            // <= offset + displayed are drawn. With offset 2 and 4 shown, that is
                            // items 3 to 6.
                            if (iLine > player.MenuOffset && iLine <= player.MenuOffset+iUpgradeMenuNumberDisplayed)
                            {
                                Vector2 v2Offset = new Vector2(v2.X, v2.Y + iPadding);

                                #region Draw Selection
                                // MenuSelection counts from 1 inside the visible window. The
                                // selected list index is therefore MenuOffset + MenuSelection - 1,
                                // the same index used for the button lookups below.
                                if (iLine - player.MenuOffset == player.MenuSelection)
                                {

                                    //Draw description
                                    for (int i = 0; i < item.Description.Length; i++)
                                        DrawShadowString(mSpriteBatch, fMenuDescription, item.Description[i], new Vector2(v2Offset.X - iSmallPart * 2, (int)(rect.Y + (padding.Y * iUpgradeMenuNumberDisplayed) + iLineSpaceText * 0.5f + i * iLineSpaceDesc)), menuTitleColor);

                                    #region Draw button
                                    string sWord = string.Empty;
                                    // The control hint goes below the panel, three description
                                    // lines past the end of the item's description.
                                    Vector2 v2Offset2 = new Vector2(v2Offset.X + textureX * 4 / 5 * scale + iSmallPart * 4,
                                        (int)(rect.Y + (padding.Y * iUpgradeMenuNumberDisplayed) + iLineSpaceText * 0.25f + (item.Description.Length + 3) * iLineSpaceDesc));
                                    // Only these six titles get a control hint. For any other
                                    // selected item, no button is drawn.
                                    if (UpgradeMenuList[player.MenuOffset + player.MenuSelection - 1].Title == umenuSize)
                                    {
                                        sWord = "Punch:";
                                        v2Offset2.X += SmallMenuFont.MeasureString(sWord).X;
                                        DrawXboxButton(v2Offset2, sWord, Buttons.A, false, false);
                                    }
                                    else if (UpgradeMenuList[player.MenuOffset + player.MenuSelection - 1].Title == umenuThrow)
                                    {
                                        sWord = "Throw:";
                                        v2Offset2.X += SmallMenuFont.MeasureString(sWord).X;
                                        DrawXboxButton(v2Offset2, sWord, Buttons.X, false, false);
                                    }
                                    else if (UpgradeMenuList[player.MenuOffset + player.MenuSelection - 1].Title == umenuStunGas)
                                    {
                                        sWord = "Gas:";
                                        v2Offset2.X += SmallMenuFont.MeasureString(sWord).X;
                                        DrawXboxButton(v2Offset2, sWord, Buttons.RightTrigger, false, false);
                                    }
                                    else if (UpgradeMenuList[player.MenuOffset + player.MenuSelection - 1].Title == umenuDashPunch)
                                    {
                                        sWord = "Dash:";
                                        v2Offset2.X += SmallMenuFont.MeasureString(sWord).X;
                                        DrawXboxButton(v2Offset2, sWord, Buttons.Y, false, false);
                                    }
                                    else if (UpgradeMenuList[player.MenuOffset + player.MenuSelection - 1].Title == umenuPellet)
                                    {
                                        sWord = "Pellet:";
                                        v2Offset2.X += SmallMenuFont.MeasureString(sWord).X;
                                        // The stick icon is raised by textureX/8 relative to the
                                        // other hints.
                                        v2Offset2.Y -= textureX / 8;
                                        DrawXboxButton(v2Offset2, sWord, Buttons.RightStick, false, false);
                                    }
                                    else if (UpgradeMenuList[player.MenuOffset + player.MenuSelection - 1].Title == umenuBlast)
                                    {
                                        sWord = "Blast:";
                                        v2Offset2.X += SmallMenuFont.MeasureString(sWord).X;
                                        DrawXboxButton(v2Offset2, sWord, Buttons.B, false, false);
                                    }

                                    #endregion

                                }
                                #endregion

                                //Draw Shadow foundation
                                if (item.Cost <= player.UpgradePoints)
                                    drawWindow(new Rectangle((int)v2Offset.X - iSmallPart * 3, (int)v2Offset.Y + iSmallPart * 4, (int)padding.X, (int)padding.Y)
                                        , new Color(0, 0, 0, 50), iSmallPart / 2, Color.Black);

                                #region Draw curser
                                if (iLine - player.MenuOffset == player.MenuSelection)
                                {
                                    // The buy prompt needs the cost to be under 999 and within the
                                    // player's points. In the two-player layout it shows the word
                                    // BUY and the X button; otherwise it shows the button alone.
                                    if (item.Cost < 999 && item.Cost <= player.UpgradePoints)
                                    {
                                        if (playerList.Count < 3)
                                        {
                                            DrawShadowString(mSpriteBatch, fMenuTitle, "BUY",
                                                new Vector2(v2Offset.X + padding.X - iSmallPart * 8 - fMenu.MeasureString(item.Cost + "BUY").X - textureX / 4 - textureX * .68f * scale, v2Offset.Y + iSmallPart * 2)
                                                , menuXboxBtnTextColor);

                                            DrawXboxButton(new Vector2(v2Offset.X + padding.X - iSmallPart * 3 - fMenu.MeasureString(item.Cost.ToString()).X - textureX / 2, v2Offset.Y + iLineSpace + textureX * .65f * scale),
                                                string.Empty, Buttons.X, false, false);

                                        }
                                        else
                                        {
                                            DrawXboxButton(new Vector2(v2Offset.X + padding.X - iSmallPart * 3 - fMenu.MeasureString(item.Cost.ToString()).X + textureX / 8, v2Offset.Y + iLineSpace + textureX * .65f * scale),
                                            string.Empty, Buttons.X, false, false);
                                        }
                                       
                                    }
                                }
                                #endregion

                                // iLine counts through the whole list, not the visible rows, so an
                                // item keeps its title colour while the list scrolls.
                                if (iLine > 4) DrawShadowString(mSpriteBatch, fMenuTitle, item.Title, new Vector2(v2Offset.X, v2Offset.Y - iSmallPart), clrTitle2);
                                else DrawShadowString(mSpriteBatch, fMenuTitle, item.Title, new Vector2(v2Offset.X, v2Offset.Y - iSmallPart), clrTitle1);

                                DrawShadowString(mSpriteBatch, fMenuWords, item.Subtitle, new Vector2(v2Offset.X, v2Offset.Y + iLineSpace), menuTextColor);


                                // Items costing 500 or more show no cost figure.
                                if (item.Cost < 500)
                                {
                                    string s = item.Cost.ToString();
                                    DrawShadowString(mSpriteBatch, fMenu, s, new Vector2(v2Offset.X + padding.X - iSmallPart * 5 - fMenu.MeasureString(s).X, v2Offset.Y - iSmallPart * 2), Color.Goldenrod);
                                }
                                //Not affordable
                                if (item.Cost > player.UpgradePoints)
                                    drawWindow(new Rectangle((int)v2Offset.X - iSmallPart * 3, (int)v2Offset.Y + iSmallPart * 4, (int)padding.X, (int)padding.Y)
                                    , clrBuy, iSmallPart, Color.Black);


                                //Cursed
                                if (iLine - player.MenuOffset == player.MenuSelection)
                                {
                                    // The selection frame is drawn last for the row, so its wheat
                                    // border sits over the backing, the text and any unaffordable
                                    // overlay.
                                    drawWindow(new Rectangle((int)v2Offset.X - iSmallPart * 3, (int)v2Offset.Y + iSmallPart * 4, (int)padding.X, (int)padding.Y)
                                    , clrWindow, iSmallPart, Color.Wheat);
                                }

                                // Only visible items advance the row offset, so the first visible
                                // item always starts at the top of the panel.
                                iPadding += (int)padding.Y;
                            }
                            // Incremented for every item, visible or not, so the window test above
                            // stays tied to list positions.
                            iLine += 1;
                        }
                        #endregion
                    }
                    else
                    {
                        drawWindow(rect, clrShadow, iSmallPart / 2, Color.Black);
                        DrawShadowString(mSpriteBatch, fMenuTitle, "Ready!", new Vector2(rect.X + rect.Width / 2 - fMenuTitle.MeasureString("Ready!").X / 2f, rect.Y + rect.Height / 2 - fMenuTitle.MeasureString("Ready!").Y), menuTitleColor);
                    }
                    #endregion
                    iCount++;
                }
                // A shared Buy hint is placed at the bottom of the default window, right of centre
                // by one textureX plus a small part.
                Vector2 v2Sel = new Vector2(rectDefaultWin.X + rectDefaultWin.Width / 2 - SmallMenuFont.MeasureString("Buy").X / 2f + (textureX * scale + iSmallPart), rectDefaultWin.Y + rectDefaultWin.Height - iSmallPart);
                DrawXboxButton(v2Sel, "Buy", Buttons.X, false, false);
                mSpriteBatch.End();
                #endregion
            }
            else if (gamemode == Game1.GAMEMODES.JOINGAME)
            {
                #region Draw the join game screen
                // Margin for the button row along the window bottom.
                int iMargin = menuThickBorderSize * 2;

                // The three prompts sit along the bottom edge. Join is shifted right by its label
                // width plus margins, Cancel sits right of the window's centre, and Play sits at
                // the right edge minus the margin.
                Vector2 v2HeaderPosition1 = new Vector2(rectDefaultWin.X + SmallMenuFont.MeasureString("Join Game").X + textureX * scale + iMargin * 4,
                    (int)(rectDefaultWin.Y + rectDefaultWin.Height - iMargin));
                Vector2 v2HeaderPosition2 = new Vector2(rectDefaultWin.X + rectDefaultWin.Width / 2 + SmallMenuFont.MeasureString("Cancel").X,
                    (int)(rectDefaultWin.Y + rectDefaultWin.Height - iMargin));
                Vector2 v2HeaderPosition3 = new Vector2(rectDefaultWin.X + rectDefaultWin.Width - iMargin,
                    (int)(rectDefaultWin.Y + rectDefaultWin.Height - iMargin));

                mSpriteBatch.Begin();
                #region JOIN screen -display player bugs living on the shelf  (these are shadowed)

                // These bugs are drawn before the players, so joined players' bugs appear in front
                // of them.
                foreach (Bug detailBug in shadowedList)
                {
                    DrawBug(detailBug);
                }

                foreach (Player detailPlayer in playerList)
                {
                    DrawShadow(detailPlayer);
                    DrawBug(detailPlayer.Bug);

                    String strPlayer = detailPlayer.Name;
                    // Centres the player's name under the bug's body, half a text height below the
                    // body's bottom edge.
                    Vector2 recPlayerTxt = new Vector2(detailPlayer.Bug.Position.X + detailPlayer.Bug.TextureBodySize.X + detailPlayer.Bug.TextureBodySize.Width / 2 - (SmallMenuFont.MeasureString(strPlayer).X / 2),
                                                           detailPlayer.Bug.Position.Y + detailPlayer.Bug.TextureBodySize.Y + detailPlayer.Bug.TextureBodySize.Height + (SmallMenuFont.MeasureString(strPlayer).Y / 2));

                    // Plain DrawString is used here, so names have no shadow, unlike the other
                    // text on this screen.
                    mSpriteBatch.DrawString(SmallMenuFont, strPlayer, recPlayerTxt, menuTextColor);
                }
                #endregion

                DrawXboxButton(v2HeaderPosition1, "Join Game", Buttons.Start, false, false); //Join Game
                DrawXboxButton(v2HeaderPosition2, "Cancel", Buttons.B, false, false); //Back to main menu
                DrawXboxButton(v2HeaderPosition3, "Play!", Buttons.A, false, false); //Start playing

                //Select Difficulty
                Vector2 recNameTxt = new Vector2(v2HeaderPosition1.X, rectDefaultWin.Y + MenuFont.MeasureString("X").Y);
                // The difficulty value is drawn in red just past the measured width of
                // "DIFFICULTY: ". The label itself comes from the DPadUp button prompt drawn next.
                DrawShadowString(mSpriteBatch, MenuFont, gameOptions.gameDifficulty.ToString(), new Vector2(recNameTxt.X + MenuFont.MeasureString("DIFFICULTY: ").X, recNameTxt.Y),
                    Color.Red);
                DrawXboxButton(new Vector2(recNameTxt.X + MenuFont.MeasureString("DIFFICULTY:").X - textureX / 4, recNameTxt.Y + (int)(MenuFont.MeasureString("X:").Y * 0.75f)),
                                                            "Difficulty:", Buttons.DPadUp, false, false);

                // The + and - markers use fixed screen coordinates, not positions derived from
                // rectDefaultWin or the scale factors.
                DrawShadowString(mSpriteBatch, SmallMenuFont, "+", new Vector2(630, 130), Color.Gray);
                DrawShadowString(mSpriteBatch, SmallMenuFont, "-", new Vector2(590, 130), Color.Gray);
                mSpriteBatch.End();
                #endregion
            }

            else if (gamemode == Game1.GAMEMODES.INTROSTORY)
            {
                #region Draw the background and Player1
                mSpriteBatch.Begin();

                // During story steps 6 to 8, the full background and foreground fill the screen.
                // At every other step, a 640x360 region of the background starting at (267, 333),
                // sized by scale on both axes, is stretched over the screen to show a close-up.
                if (iStoryCount >= 6 && iStoryCount <= 8)//BUG FLOATING
                {
                    mSpriteBatch.Draw(this.activeBackground, rectScreen, Color.White);
                    if (activeForeground != null)
                        mSpriteBatch.Draw(this.activeForeground, rectScreen, Color.White);
                }
                else
                    mSpriteBatch.Draw(this.activeBackground, rectScreen, new Rectangle(267, 333, (int)(640 * scale), (int)(360 * scale)), Color.White);

                //Electrical zappers attacked the player
                foreach (Zapper zapper in zapperList)
                {
                    drawZapper(zapper);
                }
                // The nail reuses the first zapper's position and the background01 offsets from
                // the gameplay screen, so these steps expect at least one zapper.
                if (iStoryCount >= 6 && iStoryCount <= 8)
                {
                    if (activeBackground == background01)
                        mSpriteBatch.Draw(nail,
                            new Rectangle((int)zapperList[0].Position.X + textureX - 18, (int)zapperList[0].Position.Y - 20, (int)(48 * scale), (int)(45 * Yscale)),
                            Color.White
                            );
                }
                foreach (Bug detailBug in bugList)
                {
                    DrawBug(detailBug);
                }
                // The first player's bug is drawn last so it sits over the story bugs. The list
                // must hold at least one player.
                DrawBug(playerList[0].Bug);

                // The skip prompt is positioned inside the title-safe rectangle. At step 0 it sits
                // at the safe area's bottom; at steps 1 to 5 it sits one text line below its top;
                // from step 6 onward no skip prompt is shown.
                Rectangle tileRect = Utils.GetTileSafeRect(graphics);
                if (iStoryCount == 0)
                {
                    DrawXboxButton(new Vector2(rectScreen.Width / 2, tileRect.Y + tileRect.Height), "Skip Intro", Buttons.Y, false, true);
                }
                else if(iStoryCount < 6)
                {
                    DrawXboxButton(new Vector2(rectScreen.Width / 2, tileRect.Y + SmallMenuFont.MeasureString("X").Y), "Skip Intro", Buttons.Y, false, true);
                }
                mSpriteBatch.End();
                #endregion
            }
            else if (gamemode == Game1.GAMEMODES.ENDSTORY)
            {
                #region Draw the background and Player1
                mSpriteBatch.Begin();

                //darken the background for the scrolling effect
                if (iStoryCount == (int)StoryEvent.ESCAPE)
                    mSpriteBatch.Draw(this.activeBackground, rectScreen, new Color(20 + (int)(randomizer.NextDouble() * 70) + 1, 50 + (int)(randomizer.NextDouble() * 70) + 1, 50 + (int)(randomizer.NextDouble() * 70) + 1, 255));
                else
                    mSpriteBatch.Draw(this.activeBackground, rectScreen, Color.DarkSlateGray);

                if (activePole != null) //draw the pole we're pinned to
                {
                    mSpriteBatch.Draw(this.activePole, PolePosition, Color.White);
                    if ((PolePosition2.X != 0) && (PolePosition2.Y != 0)) //draw a second pole if player 2's is placed
                    {
                        mSpriteBatch.Draw(this.activePole, PolePosition2, Color.White);
                    }
                }

                //Electrical zappers attacked the player
                foreach (Zapper zapper in zapperList)
                {
                    drawZapper(zapper);
                }
                foreach (Bug detailBug in bugList)
                {
                    DrawBug(detailBug);
                }

                foreach (Effect e in effectList)
                {
                    DrawEffect(e);
                }
                DrawBug(playerList[0].Bug);

                if (activeForeground != null)
                    mSpriteBatch.Draw(this.activeForeground, rectScreen, Color.White);

                // During the RIM to RIM_DONE steps, the effects are drawn a second time after the
                // foreground, so they also appear over it. The range test depends on RIM's value
                // not exceeding RIM_DONE's in StoryEvent.
                if (iStoryCount >= (int)StoryEvent.RIM && iStoryCount <= (int)StoryEvent.RIM_DONE)
                {
                    foreach (Effect e in effectList)
                    {
                        DrawEffect(e);
                    }
                }
                else if (iStoryCount == (int)StoryEvent.LIGHT_CHASE)
                {
                    DrawXboxButton(new Vector2(rectDefaultWin.X + rectDefaultWin.Width / 2 + textureX / 2
                        , rectDefaultWin.Y + rectDefaultWin.Height - textureX / 2), "Continue", Buttons.A, false, false);
                }

                mSpriteBatch.End();
                #endregion
            }
            #endregion

            // Drawn after every mode's content, so an open message box covers whatever screen is
            // active.
            if (IsMsgBoxOn)
            {
                DrawMsgBox();
            }

            // Lets the framework draw its registered drawable components after the screen content
            // above.
            base.Draw(gameTime);
        }
    }
}
