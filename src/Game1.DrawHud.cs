/*
 * Draws the in-game HUD, the debug overlays, player highlights, bug health bars, controller button
 * prompts and the main menu, all through the shared mSpriteBatch, and tracks which keys were newly
 * pressed. Every Draw call here needs a SpriteBatch that the caller has already begun, and
 * DrawMenu ends and restarts that batch partway through. drawWindow is the common building block:
 * a one-pixel texture stretched into a filled box, with corner sprites on its border.
 * UpdateKeyboard keeps the previous frame's pressed keys in pressedKeys, so it has to run once per
 * update to report keys pressed since the last call.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;


namespace BugZapper
{
    /// <summary>
    /// This is the main type for your game
    /// </summary>
    public partial class Game1 : Game
    {
        /// <summary>
        /// Lays out one HUD row per player, stepping down the tile-safe rectangle by TextHeight *
        /// 1.2 for each row. Only the first row (iY == 0) also gets the shared time, bug-count,
        /// dead-count and limit panels. For its first seconds it also queues the round title
        /// effects and draws player names under their bugs.
        /// </summary>
        public void DrawHUD()
        {
            SpriteFont font = HUDFont;
            Rectangle rectHUD = Utils.GetTileSafeRect(graphics);
            // Row height and vertical padding are taken from the height of a single "X" glyph, so
            // the layout scales with HUDFont: 85% of that height for the boxes and 7.5% for the
            // offset.
            int TextHeight = (int)((font.MeasureString("X").Y * 0.85f) );
            int OffsetY = (int)(font.MeasureString("X").Y * 0.075f);
            int iY = 0;
            int BorderSize = 2;
            Color ArrowColor = menuXboxBtnTextColor;
            if (!(tsElapsedTime.TotalSeconds >= 3))
            {
                // The Count < 3 guard stops the title from being queued again on later frames. One
                // pass adds 11 effects, which lifts the count past the guard while they are alive.
                if (tsElapsedTime.TotalSeconds < 2 && effectList.Count<3)
                {
                    // Ten copies of the title text, each shifted 2 pixels further down (0 to 18
                    // pixels), are queued behind the white text. Because they are added first,
                    // they sit earlier in effectList.
                    for (int iBlur = 0; iBlur < 10; iBlur++)
                    {
                       
                            Effect eShadow = new Effect(EFFECT.TEXT, new Vector2(rectScreen.Width / 2 - HugeFont.MeasureString("Round " + iLevel.ToString()).X / 2, rectScreen.Height / 2 - textureX), new Vector2(0, 0), "Round " + iLevel.ToString(), 3000, new Color(Color.Black, 0), 0, 0);
                            eShadow.Font = HugeFont;
                            eShadow.Position = new Vector2(eShadow.Position.X, eShadow.Position.Y + 2 * iBlur);
                            effectList.Add(eShadow);

                    }

                    Effect eText = new Effect(EFFECT.TEXT, new Vector2(rectScreen.Width / 2 - HugeFont.MeasureString("Round " + iLevel.ToString()).X / 2, rectScreen.Height / 2 - textureX), new Vector2(0, 0), "Round " + iLevel.ToString(), 3000, Color.White, 0, 0);
                    eText.Font = HugeFont;
                    effectList.Add(eText);

                }
            }

            // The round label is right-aligned 4 pixels inside the safe area and raised one glyph
            // height above it. The alpha of 5 makes the label nearly transparent.
            DrawShadowString(mSpriteBatch, HUDFont, "Round " + iLevel.ToString(), new Vector2((int)(rectHUD.X + rectHUD.Width - 4 - HUDFont.MeasureString("Round " + iLevel.ToString()).X), (int)(rectHUD.Y - HUDFont.MeasureString("X").Y)), new Color(250,250,250,5));

            DrawShadowString(mSpriteBatch, HUDFont, gameOptions.gameDifficulty.ToString(), new Vector2(rectHUD.X, (int)(rectHUD.Y - HUDFont.MeasureString("X").Y)), Color.White);



            // Milliseconds runs 0 to 999, so dividing by 350 gives 0, 1 or 2. The prompt therefore
            // shows only during 350 to 699 ms of each second, a blink, and only while there is
            // room for another player. It is placed on the row the next player would take.
            if(tsElapsedTime.TotalSeconds < 7 && (tsMapTime.Milliseconds / 350) % 2 == 1 && playerList.Count<iMaxWindowsPlayers)
            DrawShadowString(mSpriteBatch, font, "Press Start to Join", new Vector2(rectHUD.X, rectHUD.Y + (int)(TextHeight * 1.2*playerList.Count) - BorderSize), ArrowColor);

            foreach (Player player in playerList)
            {

                // PlayerX is the base width unit. The player box is 1.1 units wide, the right-hand
                // panels are 1.5 units wide, and the time and limit values start 0.85 units into
                // those panels.
                int PlayerX = (int)(textureX * 4.2 * scale);
                Vector2 vPlaya = new Vector2(rectHUD.X, rectHUD.Y + iY);
                Rectangle drawbg = new Rectangle((int)vPlaya.X, (int)vPlaya.Y + OffsetY, (int)(PlayerX * 1.1f), TextHeight);
                // The two right-hand panels are right-aligned to the safe area's edge.
                // drawDeadLimit sits TextHeight * 1.1 below drawBugsTime.
                Rectangle drawBugsTime = new Rectangle((int)vPlaya.X + rectHUD.Width - (int)(PlayerX * 1.5), (int)vPlaya.Y + OffsetY, (int)(PlayerX * 1.5), TextHeight);
                Rectangle drawDeadLimit = new Rectangle((int)vPlaya.X + rectHUD.Width - (int)(PlayerX * 1.5), (int)vPlaya.Y + (int)(TextHeight * 1.1) + OffsetY, (int)(PlayerX * 1.5), TextHeight);
                Vector2 vScore = new Vector2(rectHUD.X + (int)(font.MeasureString("0").X / 2), rectHUD.Y + iY - BorderSize);
                Vector2 vSpecial = new Vector2(vPlaya.X + PlayerX * 0.4f, vPlaya.Y + OffsetY);
                Vector2 vPlayer = new Vector2(drawbg.X + drawbg.Width - (int)(font.MeasureString("XX").X * 1.125f), vPlaya.Y - BorderSize);
                Vector2 vBugs = new Vector2(drawBugsTime.X - BorderSize * 2, vPlaya.Y - BorderSize);
                Vector2 vDead = new Vector2(drawDeadLimit.X - BorderSize * 2, vPlaya.Y + (int)(TextHeight * 1.1) - BorderSize);
                Vector2 vLimit = new Vector2(drawDeadLimit.X + (int)(PlayerX * 0.85), vPlaya.Y + (int)(TextHeight * 1.1) - BorderSize);
                Vector2 vTime = new Vector2(drawBugsTime.X + (int)(PlayerX * 0.85), vPlaya.Y - BorderSize);
                Color textColor = Color.White;
                Color backC = new Color(20, 20, 20, 135);

                drawWindow(drawbg, backC, 2, Color.Black);

                if (iY == 0)
                {
                    drawWindow(drawBugsTime, backC, 2, Color.Black);
                    drawWindow(drawDeadLimit, backC, 2, Color.Black);


                }

                DrawShadowString(mSpriteBatch, font, player.BugsSaved.ToString(), vScore, textColor);
                DrawShadowString(mSpriteBatch, font, "P" + (player.PlayerNumber + 1).ToString(), vPlayer, player.Color);
                // The special meter draws the full-capacity bar first and the current-value bar
                // over it, both scaled by 1/40 and by scale. The current value reads as green over
                // a mint-coloured track, a quarter of the row height shorter and centered
                // vertically.
                drawWindow(new Rectangle((int)vSpecial.X, (int)(vSpecial.Y + TextHeight / 8), (int)(player.SpecialMaxValue / 40 * scale), TextHeight * 3 / 4), Color.MintCream, 2, Color.Black);
                drawWindow(new Rectangle((int)vSpecial.X, (int)(vSpecial.Y + TextHeight / 8), (int)(player.SpecialValue / 40 * scale), TextHeight * 3 / 4), Color.Green, 2, Color.Black);


                // The match-wide stats are drawn once, inside the first player's row, rather than
                // once per player.
                if (iY == 0)
                {
                    // Draws Time on screen
                    if (tsMapTime.Equals(TimeSpan.FromSeconds(0)))
                        DrawShadowString(mSpriteBatch, font, "Time" + Utils.TimeToString(tsMapTime), vTime, Color.Red);
                    else
                        DrawShadowString(mSpriteBatch, font, "Time" + Utils.TimeToString(tsMapTime), vTime, textColor);


                    // Draws the bugs counting up
                    DrawShadowString(mSpriteBatch, font, " Bugs: " + iBugs.ToString(), vBugs, textColor);
                    // The limit colour changes as deaths climb. With a limit of 10, deaths 0 to 7
                    // give white text, 8 or 9 (40 >= 40) give orange, exactly 10 gives orange with
                    // "!!", and 11 or more give red. A limit of 0 with 0 deaths takes the "!!"
                    // branch.
                    DrawShadowString(mSpriteBatch, font, " Dead: " + iBugsDied.ToString(), vDead, Color.Red);


                    if (iBugsDied * 5 >= iDeadBugLimit * 4 && iBugsDied < iDeadBugLimit)
                        DrawShadowString(mSpriteBatch, font, "Limit:" + iDeadBugLimit.ToString(), vLimit, Color.Orange);
                    else if (iBugsDied == iDeadBugLimit)
                        DrawShadowString(mSpriteBatch, font, "Limit:" + iDeadBugLimit.ToString() + "!!", vLimit, Color.Orange);
                    else if (iBugsDied > iDeadBugLimit)
                        DrawShadowString(mSpriteBatch, font, "Limit:" + iDeadBugLimit.ToString(), vLimit, Color.Red);
                    else

                        DrawShadowString(mSpriteBatch, font, "Limit:" + iDeadBugLimit.ToString(), vLimit, textColor);


                }
                // Advances to the next player's row. The first row test above depends on iY still
                // being 0 only for the first player.
                iY += (int)(TextHeight * 1.2);

                //Draws Player's name underneath the bug during startup.
                if (tsElapsedTime.TotalSeconds < 2)
                    DrawShadowString(mSpriteBatch, font, player.Name, new Vector2(player.Bug.Position.X + player.Bug.TextureSize.X / 2 - font.MeasureString(player.Name).X / 2, player.Bug.Position.Y + player.Bug.TextureSize.Y), menuXboxBtnTextColor);

            }

        }

        /// <summary>
        /// Draws diagnostic overlays: the safe-area outline, per-player speed, held and animation
        /// text, map counts, and the collision boxes of every bug, zapper and effect. Its boxes use
        /// low-alpha fills with 1-pixel black borders so the game stays visible underneath.
        /// </summary>
        public void DrawDebug()
        {
            // A fully transparent fill with a 1-pixel border leaves just the outline of the
            // tile-safe area.
            drawWindow(Utils.GetTileSafeRect(graphics), new Color(0, 0, 0, 0), 1, Color.Black);


            int iIndex = 0;

            foreach (Player p in playerList)
            {


                // Each player gets a column offset by textureX * 3.375 * scale times its index.
                // Its three lines stack upward from the bottom of the safe area, one glyph height
                // apart.
                mSpriteBatch.DrawString(SmallMenuFont, "Speed: " + p.Bug.Speed.X + "," + p.Bug.Speed.Y, new Vector2(Utils.GetTileSafeRect(graphics).X + (int)(textureX * 3.375 * scale * iIndex), Utils.GetTileSafeRect(graphics).Y + Utils.GetTileSafeRect(graphics).Height - SmallMenuFont.MeasureString("X").Y), Color.Cornsilk);
                mSpriteBatch.DrawString(SmallMenuFont, "Held: " + p.BugsHeld.ToString(), new Vector2(Utils.GetTileSafeRect(graphics).X + (int)(textureX * 3.375 * scale * iIndex), Utils.GetTileSafeRect(graphics).Y + Utils.GetTileSafeRect(graphics).Height - SmallMenuFont.MeasureString("X").Y * 2), Color.Cornsilk);
                mSpriteBatch.DrawString(SmallMenuFont, "Anim: " + p.Bug.animation.ToString(), new Vector2(Utils.GetTileSafeRect(graphics).X + (int)(textureX * 3.375 * scale * iIndex), Utils.GetTileSafeRect(graphics).Y + Utils.GetTileSafeRect(graphics).Height - SmallMenuFont.MeasureString("X").Y * 3), Color.Cornsilk);

                iIndex++;

                //Bug hitboxes    
                foreach (Rectangle boxes in p.Bug.CollisionBox)
                    drawWindow(boxes, new Color(30, 30, 30, 80), 1, Color.Black);

            }

            mSpriteBatch.DrawString(SmallMenuFont, "Bugs: " + bugList.Count.ToString() + " Res: " + rectScreen.Width.ToString() + "," + rectScreen.Height.ToString() + " RD: " + iLevel.ToString(), new Vector2(Utils.GetTileSafeRect(graphics).X, Utils.GetTileSafeRect(graphics).Y + Utils.GetTileSafeRect(graphics).Height + (int)(SmallMenuFont.MeasureString("X").Y / 2)), Color.Cornsilk);

            //Draws bugs Box colliders
            foreach (Bug bug in bugList)
            {
                foreach (Rectangle boxes in bug.CollisionBox)
                    drawWindow(boxes, new Color(30, 30, 30, 80), 1, Color.Black);

                // A 4x4 box centered on the bug's Target point marks where the bug is heading.
                drawWindow(new Rectangle((int)(bug.Target.X - 2), (int)(bug.Target.Y - 2), 4, 4), new Color(0, 0, 30, 6), 1, Color.Black);

            }

            //Draws scope for zapper
            foreach (Zapper zapper in zapperList)
                drawWindow(zapper.CollisionBox, new Color(10, 10, 10, 120), 1, Color.Black);

            //Draws effect collison boxes
            foreach (Effect e in effectList)
                drawWindow(e.CollisionBox, new Color(10, 10, 10, 50), 1, Color.Black);


        }

        /// <summary>
        /// Highlights a player's bug in the player's colour. It draws a flat bar under the bug
        /// body, then draws the bug again 1 pixel down and right in the player's colour.
        /// </summary>
        public void DrawShadow(Player player)
        {

            //Draws the shadow of the bug
            Rectangle shadow = new Rectangle((int)(player.Bug.Position.X + player.Bug.TextureBodySize.X + player.Bug.TextureBodySize.Width / 4), (int)(player.Bug.Position.Y + player.Bug.TextureBodySize.Y + player.Bug.TextureBodySize.Height), player.Bug.TextureBodySize.Width / 2, textureX / 12);
            // A border width of 0 makes drawWindow draw only the fill, so the bar is a solid block
            // half the body width, centered under the body.
            drawWindow(shadow, player.Color, 0, Color.White);

            //Temporarily transfers bug to the drawing player, draws player, re-adds bug animation
            Color tempColor = player.Bug.Color;
            // Color and Position are saved because DrawBug reads them from the bug itself. They
            // are restored afterwards so the offset and tint do not leak into the bug's normal
            // drawing or later updates.
            Vector2 tempPos = player.Bug.Position;
            player.Bug.Color = player.Color;
            player.Bug.Position = new Vector2(player.Bug.Position.X + 1, player.Bug.Position.Y + 1);
            DrawBug(player.Bug);
            player.Bug.Color = tempColor;
            player.Bug.Position = tempPos;

        }
        /// <summary>
        /// Draws one cell per original hit point in a row centered under the bug body. Cells below
        /// the current HitPoints are green and the rest red.
        /// </summary>
        public void DrawBugHPBar(Bug bug)
        {
            //Draws a red bar under the bug that is scaled + and -
            int iWidth = textureX / 8;
            // Cells start square at textureX / 8 with a 1-pixel gap. The loop halves the width and
            // drops the gap while the row would exceed twice the body width. With textureX 96,
            // cells go 12 to 6 to 3 and then stop, because width 3 fails the >= 4 test.
            int iHeight = textureX / 8;
            int borderSize = 1;

            //if Hp is over 16 make bars smaller so it fits
            while (bug.TextureBodySize.X + bug.TextureBodySize.Width / 4 + bug.OriginalHitPoints * (iWidth + borderSize) > bug.TextureBodySize.Width * 2 && iWidth >= 4)
            {
                iWidth /= 2;
                borderSize = 0;
            }

            Rectangle rectCell = new Rectangle(0, 0, 0, 0);
            //Centers bar on bug.
            int OffsetX = (int)(bug.Position.X + bug.TextureBodySize.Width / 2 - (iWidth + borderSize) * bug.OriginalHitPoints / 2);

            // The row is centered on the body. With 4 hit points and 13-pixel cells, the row is 52
            // pixels wide and starts at Position.X + Width/2 - 26.
            for (int i = 0; i < bug.OriginalHitPoints; i++)
            {
                rectCell = new Rectangle(OffsetX + i * (iWidth + borderSize), (int)(bug.Position.Y + bug.TextureBodySize.Y + bug.TextureBodySize.Height), iWidth, iHeight);
                drawWindow(rectCell, Color.Red, borderSize, Color.Black);
                // Every cell is painted red first, then painted over in green when that hit point
                // remains. With HitPoints 2 of 4, cells 0 and 1 are green and cells 2 and 3 are
                // red.
                if (bug.HitPoints >= i+1)
                    drawWindow(rectCell, Color.Green, borderSize, Color.Black);
            }
        }

        /// <summary>
        /// Same as the full overload, with the button icon drawn untinted (white).
        /// </summary>
        public void DrawXboxButton(Vector2 vPos, string Text, Buttons btn, bool bMsgBoxBtn, bool bBorder)
        {
            DrawXboxButton(vPos, Text, btn, bMsgBoxBtn, bBorder, Color.White);
        }

        /// <summary>
        /// Draws a controller button icon with its label to the left and an optional backing
        /// window. The icon's bottom-right corner sits borderSize pixels up and left of vPos, or of
        /// the message box's bottom-right corner when bMsgBoxBtn is set.
        /// </summary>
        public void DrawXboxButton(Vector2 vPos, string Text, Buttons btn, bool bMsgBoxBtn, bool bBorder, Color btnColor)
        {
            SpriteFont font = SmallMenuFont;
            float factor = (0.67f*scale);
            int borderSize = menuThickBorderSize * 2;
            Rectangle SourceRect = new Rectangle(0, 0, 1, 1);
       
            // The icon is a square textureX * 0.67 * scale pixels on a side. Subtracting its size
            // places it up and to the left of the anchor point.
            Rectangle rect = new Rectangle((int)(vPos.X - (textureX * factor) - borderSize), (int)(vPos.Y - (textureX * factor) - borderSize), (int)(textureX * factor), (int)(textureX * factor));
            if(bMsgBoxBtn)
                rect = new Rectangle((int)(rectMsgBox.X + rectMsgBox.Width - (textureX * factor) - borderSize), (int)(rectMsgBox.Y + rectMsgBox.Height - (textureX * factor) - borderSize), (int)(textureX * factor), (int)(textureX * factor));
            // The backing window is sized from this unresized icon and the text width, so the
            // per-button enlargements below do not grow it.
            Rectangle WindowSize = new Rectangle((int)(rect.X - font.MeasureString(Text).X - rect.Width), (int)(rect.Y - rect.Height*0.5), (int)(font.MeasureString(Text).X + rect.Width*2.5), rect.Height*2);

            // Each listed button selects its own region of the xboxController sheet. A button not
            // listed keeps the 1x1 source rectangle.
            if (btn == Buttons.B)
                SourceRect = new Rectangle(1038, 55, 78, 78);
            else if (btn == Buttons.A)
                SourceRect = new Rectangle(878, 55, 78, 78);
            else if (btn == Buttons.X)
                SourceRect = new Rectangle(798, 55, 78, 78);
            else if (btn == Buttons.Y)
                SourceRect = new Rectangle(958, 55, 78, 78);
            else if (btn == Buttons.Start)
            {
                // Start is drawn 1.4 times larger and moved up by 20% of its height. The text
                // below is centered on this adjusted rectangle.
                SourceRect = new Rectangle(712, 44, 84, 78);
                rect.Y -= (int)(rect.Height*0.2);
                rect.Height = (int)(rect.Height * 1.4);
                rect.Width = (int)(rect.Width*1.4);
            }
            else if (btn == Buttons.Back)
                SourceRect = new Rectangle(497, 44, 84, 78);
            else if (btn == Buttons.RightTrigger)
            {
                // The trigger region is twice as tall as it is wide, so only the height is
                // doubled. The extra height extends downward from the anchor.
                SourceRect = new Rectangle(1336, 20, 84, 160);
                rect.Height = rect.Height * 2;
            }
            else if (btn == Buttons.RightStick)
            {
                SourceRect = new Rectangle(340, 20, 152, 162);
                rect.Width = rect.Width * 2;
                rect.Height = rect.Height * 2;
            }
            else if (btn == Buttons.DPadUp)
            {
                SourceRect = new Rectangle(154, 1, 184, 184);
                rect.Width = rect.Width * 2;
                rect.Height = rect.Height * 2;
            }

            // Draw order matters within the batch: window first, then the label, then the icon, so
            // each is layered over the previous one.
            if (bBorder)
                drawWindow(WindowSize, menuColor, menuBorderSize, Color.Black);

            // The label is right-aligned against the icon's left edge and vertically centered on
            // the icon.
            if (Text != String.Empty)
                DrawShadowString(mSpriteBatch, font, Text, new Vector2(rect.X - font.MeasureString(Text).X - borderSize, rect.Y + rect.Height / 2 - font.MeasureString(Text).Y / 2), menuXboxBtnTextColor);

            mSpriteBatch.Draw(xboxController, rect, SourceRect, btnColor);
            
        }
        /// <summary>
        /// Draws the main menu: a dimming overlay, the bug art panel, the title and one line per
        /// menuList entry. iMenuSelection is 1-based, so entry i is highlighted when the selection
        /// equals i + 1.
        /// </summary>
        public void DrawMenu(Vector2 vMenu, GameTime gameTime)
        {

            int menuIndex = 0;

            // The panel is textureX * 9.3 wide and 12.65 tall in scaled units. The title is
            // centered horizontally on the viewport and sits a third of textureX below the panel
            // top.
            Rectangle rMainMenu = new Rectangle((int)vMenu.X, (int)vMenu.Y, (int)(textureX * 9.3 * scale), (int)(textureX * 12.65 * Yscale));
            Rectangle rMainMenuSource = new Rectangle(0, 0, 900, 200);
            Rectangle rectDest = new Rectangle(GraphicsDevice.Viewport.Width / 2 - (int)(rMainMenuSource.Width / 2 * scale), (int)vMenu.Y + (int)(textureX / 3 * Yscale), (int)(rMainMenuSource.Width * scale), (int)(rMainMenuSource.Height * Yscale));
            int iMenuIndMult = (int)(textureX / 2 * scale);
            int textHeight = (int)MenuFont.MeasureString("X").Y;
            //Draws an alpha over screen and bugs at a certain point.
            mSpriteBatch.Draw(pixel, rectScreen, new Rectangle(0, 0, 1, 1), new Color(0, 0, 0, 155));


            // The source rectangle matches the destination size, so the art is sampled pixel for
            // pixel, starting textureX * 3 into the menu_bugs texture.
            mSpriteBatch.Draw(menu_bugs, rMainMenu, new Rectangle(textureX * 3, 0, rMainMenu.Width, rMainMenu.Height), Color.White);


            drawWindow(rMainMenu, new Color(0, 0, 0, 0), (int)(textureX / 10 * scale), Color.Black);
            vMenu.X = vMenu.X + (int)(textureX * 2.5 * scale);

            // Trial mode pushes the menu start further down, 0.8 of textureX instead of 0.4.
            if (!Guide.IsTrialMode)
                vMenu.Y = vMenu.Y + (int)(textureX * 0.4 * Yscale);
            else
                vMenu.Y = vMenu.Y + (int)(textureX * 0.8 * Yscale);

            // Ending and beginning again flushes every draw batched so far, so the title renders
            // after the overlay and panel. The new Begin uses default settings, which drops any
            // state the caller passed to its own Begin.
            mSpriteBatch.End();
            mSpriteBatch.Begin();
            mSpriteBatch.Draw(bugzapper_title, rectDest, rMainMenuSource, Color.White);

            foreach (string Menu in menuList)
            {

                int tempX = (int)(vMenu.X - iMenuIndMult);
                // Lines are centered on menuSizeOffset. With 4 entries and a 40-pixel text height,
                // they land at -80, -40, 0 and 40 relative to it.
                int tempY = menuSizeOffset + textHeight * menuIndex - (textHeight * menuList.Count / 2);
                
                // The selected entry is shifted right by iMenuOffset, drawn in the highlight
                // colour, and has menuBug drawn with it.
                if (iMenuSelection == menuIndex + 1)
                {
                    //Shadow for string
                    DrawShadowString(mSpriteBatch, MenuFont, Menu, new Vector2(tempX + iMenuOffset, tempY), menuTextHighlightColor);
                    
                    DrawBug(menuBug);
                }
                else
                {
                    DrawShadowString(mSpriteBatch, MenuFont, Menu, new Vector2(tempX, tempY), menuTextButtonColor);

                }

                menuIndex++;
            }
        }


        /// <summary>
        /// Fills rect with winColor and frames it with an iBorderWidth-thick border in borderColor.
        /// Corner sprites from menuCorner replace the square corners. A border width of 0 draws
        /// only the fill.
        /// </summary>
        private void drawWindow(Rectangle rect, Color winColor, int iBorderWidth, Color borderColor)
        {


            // The fill is inset by the border on every side. A 100x40 rect with border 2 gets a
            // fill at (X+2, Y+2) sized 96x36.
            Rectangle rectFilled = new Rectangle(rect.X + iBorderWidth, rect.Y + iBorderWidth , rect.Width - 2*iBorderWidth, rect.Height - 2*iBorderWidth);


            // The fill is drawn before the borders so the edges overlay it.
            mSpriteBatch.Draw(pixel, rectFilled, new Rectangle(0, 0, 1, 1), winColor);

            if (iBorderWidth > 0)
            {
                //Top border
                Rectangle rectTop = new Rectangle(rectFilled.X, rect.Y, rectFilled.Width, iBorderWidth);
                // Edge strips cover only the span between the corners. In the 100x40 example the
                // bottom strip starts at Y+38 and the right strip at X+98, each 2 pixels thick.
                Rectangle rectBottom = new Rectangle(rectFilled.X, rect.Y + rectFilled.Height + iBorderWidth, rectFilled.Width, iBorderWidth);
                Rectangle rectLeft = new Rectangle(rect.X, rect.Y + iBorderWidth, iBorderWidth, rectFilled.Height);
                Rectangle rectRight = new Rectangle(rect.X + iBorderWidth + rectFilled.Width, rect.Y + iBorderWidth, iBorderWidth, rectFilled.Height);

                mSpriteBatch.Draw(pixel, rectTop, new Rectangle(0, 0, 1, 1), borderColor);
                mSpriteBatch.Draw(pixel, rectBottom, new Rectangle(0, 0, 1, 1), borderColor);
                mSpriteBatch.Draw(pixel, rectLeft, new Rectangle(0, 0, 1, 1), borderColor);
                mSpriteBatch.Draw(pixel, rectRight, new Rectangle(0, 0, 1, 1), borderColor);


                //corners
                Rectangle rectSource = new Rectangle(0, 0, 64, 64);

                //top left
                Rectangle rectTL = new Rectangle(rect.X, rect.Y, iBorderWidth, iBorderWidth);
                //bottom left
                Rectangle rectBL = new Rectangle(rect.X, rect.Y + rectFilled.Height + iBorderWidth, iBorderWidth, iBorderWidth);
                //top right
                Rectangle rectTR = new Rectangle(rect.X + iBorderWidth + rectFilled.Width, rect.Y, iBorderWidth, iBorderWidth);
                //bottom right
                Rectangle rectBR = new Rectangle(rect.X + iBorderWidth + rectFilled.Width, rect.Y + rectFilled.Height + iBorderWidth, iBorderWidth, iBorderWidth);

                // Each corner uses a different 64x64 quadrant of menuCorner, tinted with the
                // border colour and scaled down to iBorderWidth square.
                mSpriteBatch.Draw(menuCorner, rectTL, rectSource, borderColor);
                rectSource = new Rectangle(0, 64, 64, 64);
                mSpriteBatch.Draw(menuCorner, rectBL, rectSource, borderColor);
                rectSource = new Rectangle(64, 0, 64, 64);
                mSpriteBatch.Draw(menuCorner, rectTR, rectSource, borderColor);
                rectSource = new Rectangle(64, 64, 64, 64);
                mSpriteBatch.Draw(menuCorner, rectBR, rectSource, borderColor);

            }
        }

       

        /// <summary>
        /// Fills key with the keys that are down now but were not down at the previous call, so a
        /// held key is reported only on the frame it goes down.
        /// </summary>
        public void UpdateKeyboard(GameTime gameTime)
        {
            KeyboardState keyState = Keyboard.GetState();
            Keys[] currentKeys = keyState.GetPressedKeys();
            // key is rebuilt from scratch each call, so it holds only this frame's new presses.
            key.Clear();

            // On the first call there is no previous state, so nothing is reported, even for keys
            // already held. Those keys count as pressed from then on.
            if (pressedKeys != null)
                foreach (Keys currentKey in currentKeys)
                {

                    bool foundKey = false;

                    foreach (Keys prevKey in pressedKeys)
                    {
                        if (currentKey == prevKey)
                        {
                            foundKey = true;
                            break;
                        }
                    }

                    // A key found in the previous array was already down, so it is skipped. Only
                    // fresh presses are added.
                    if (!foundKey)
                        key.Add(currentKey);
                }

            //update previous key state
            pressedKeys = currentKeys;
        }
    }

}
