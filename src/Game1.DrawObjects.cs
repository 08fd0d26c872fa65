/*
 * Draws and animates the game's on-screen objects through the shared mSpriteBatch: zappers,
 * message boxes, the default menu window, effects and bugs. UpdateZapper advances each zapper's
 * frame from elapsed time, and drawZapper uses that frame to pick a slice of the zapper sprite
 * strip. DrawMsgBox and DrawDefaultWindow each open and close their own batch. drawZapper,
 * DrawEffect and DrawBug only issue Draw calls, so they must run while a batch is already open.
 * DrawMsgBox calls DrawBug, and DrawBug draws the bug's effect before the bug itself.
 */
#region Using Statements
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
#endregion

namespace BugZapper {
	/// <summary>
	/// This is the main type for your game
	/// </summary>
	public partial class Game1 : Microsoft.Xna.Framework.Game {

		/// <summary>
		/// Picks frame animationFrame from a horizontal strip whose frames are TextureSource.X wide
		/// and TextureSource.Y tall; with 32-pixel frames, frame 2 starts at x 64. The frame is
		/// stretched to TextureSize at Position, and every zapper uses the activeZapper texture.
		/// </summary>
		void drawZapper(Zapper zapper)  {
			Rectangle rectTarget, rectAnimSrc;

			rectAnimSrc = new Rectangle((int)(zapper.animationFrame * zapper.TextureSource.X), 0, (int)zapper.TextureSource.X, (int)zapper.TextureSource.Y);
			rectTarget = new Rectangle((int)zapper.Position.X, (int)zapper.Position.Y, (int)zapper.TextureSize.X, (int)zapper.TextureSize.Y);
			mSpriteBatch.Draw(activeZapper, rectTarget, rectAnimSrc, Color.White);
		}

		/// <summary>
		/// Adds elapsed milliseconds to each zapper's counter, with fractions dropped by the int
		/// cast. Once the counter passes animationSpeed it resets to zero and the frame advances,
		/// wrapping to 0 on reaching Frames. With speed 100 and 16 ms updates, the seventh update
		/// gives 112, so the frame advances.
		/// </summary>
		void UpdateZapper(GameTime gameTime) {
			foreach (Zapper zapper in zapperList) {
				zapper.animationCount += (int)gameTime.ElapsedGameTime.TotalMilliseconds;
				if (zapper.animationCount > zapper.animationSpeed) {
					zapper.animationCount = 0;
					zapper.animationFrame++;
					if (zapper.animationFrame == zapper.Frames)
						zapper.animationFrame = 0;
				}
			}
		}

		void DrawMsgBox() {
			mSpriteBatch.Begin();

			// Text inset from the box's top-left corner is 40% of textureX, scaled separately on
			// each axis. yInputBuffer then moves down by one row for each text line.
			int xInputBuffer = (int)(textureX * .40f * scale);
			int yInputBuffer = (int)(textureX * .40f * Yscale);
			// Row spacing is 65% of a SmallMenuFont line height; multiples of it also place the
			// sample power bars and the button icons.
			int intBufferLength = (int)(.65f * SmallMenuFont.MeasureString("X").Y);//buffer length between y text items

			//shade back screen
			if (ShowMsgBoxOverlay) mSpriteBatch.Draw(pixel, rectScreen, new Rectangle(0, 0, 1, 1), new Color(0, 0, 0, 225));

			//title box
			mSpriteBatch.Draw(menu, rectTitleMsgBox, new Rectangle(0, 0, rectTitleMsgBox.Width, rectTitleMsgBox.Height), Color.White);
			// A translucent black layer darkens the menu texture in the title box, and the border
			// that follows has a fully transparent fill.
			mSpriteBatch.Draw(pixel, rectTitleMsgBox, new Rectangle(0, 0, 1, 1), new Color(0, 0, 0, 85));
			drawWindow(rectTitleMsgBox, new Color(0, 0, 0, 0), menuBorderSize, Color.Black);
			// The title is centred on rectMsgBox rather than on the title box and sits one
			// MenuFont line height above the top of rectMsgBox.
			DrawShadowString(mSpriteBatch, MenuFont, strMsgBoxTitle, new Vector2(rectMsgBox.X + rectMsgBox.Width / 2 - MenuFont.MeasureString(strMsgBoxTitle).X / 2, rectMsgBox.Y - MenuFont.MeasureString("X").Y), menuTitleColor);

			//main box
			mSpriteBatch.Draw(menu, rectMsgBox, new Rectangle(0, 0, rectMsgBox.Width, rectMsgBox.Height), Color.White);
			drawWindow(rectMsgBox, new Color(0, 0, 0, 0), menuBorderSize, Color.Black);
			// rectDialog is a gray, bordered frame that holds the character art drawn below.
			drawWindow(rectDialog, Color.Gray, menuBorderSize, Color.Black);

			// DrawBug only issues Draw calls, so it relies on the batch begun at the top of this
			// method.
			if (msgBug != null)
				DrawBug(msgBug);

			// Power-up and tutorial boxes show a sample power bar: a 125-wide MintCream window
			// with a 90-wide green window at the same origin over it, three quarters of a HUD line
			// tall. It sits on text row 8 or row 6.
			if (MessageBox == MSGBOX.POWERUP) {
				drawWindow(new Rectangle(rectMsgBox.X + textureX * 3 / 8, rectMsgBox.Y + intBufferLength * 8 + menuBorderSize, 125, (int)HUDFont.MeasureString("X").Y * 3 / 4), Color.MintCream, 2, Color.Black);
				drawWindow(new Rectangle(rectMsgBox.X + textureX * 3 / 8, rectMsgBox.Y + intBufferLength * 8 + menuBorderSize, 90, (int)HUDFont.MeasureString("X").Y * 3 / 4), Color.Green, 2, Color.Black);
				// The "P1" label is placed 4.5 scaled texture widths in, less 1.125 widths of
				// "XX", and raised 6 pixels to line up with the bar.
				DrawShadowString(mSpriteBatch, HUDFont, "P1", new Vector2(rectMsgBox.X + (int)(textureX * 4.5 * scale) - (int)(HUDFont.MeasureString("XX").X * 1.125f), rectMsgBox.Y + intBufferLength * 8 + menuBorderSize - 6), Color.Blue);
			} else if (MessageBox == MSGBOX.TUTORIAL13) {
				drawWindow(new Rectangle(rectMsgBox.X + textureX * 15 / 8, rectMsgBox.Y + intBufferLength * 6 + menuBorderSize, 125, (int)HUDFont.MeasureString("X").Y * 3 / 4), Color.MintCream, 2, Color.Black);
				drawWindow(new Rectangle(rectMsgBox.X + textureX * 15 / 8, rectMsgBox.Y + intBufferLength * 6 + menuBorderSize, 90, (int)HUDFont.MeasureString("X").Y * 3 / 4), Color.Green, 2, Color.Black);
				DrawShadowString(mSpriteBatch, HUDFont, "P1", new Vector2(rectMsgBox.X + textureX * 3 / 2 + (int)(textureX * 4.5 * scale) - (int)(HUDFont.MeasureString("XX").X * 1.125f), rectMsgBox.Y + intBufferLength * 6 + menuBorderSize - 6), Color.Blue);
			}

			//character art in msgbox
			if (!rectDialog.IsEmpty && bugList.Count > 0) {
				int intCharIndex = 0;//index of character in bugList to use in msgbox
				// Each side of the art is inset by one eighth of textureX inside the dialog frame.
				int intOffset = textureX / 8;

				if (MessageBox == MSGBOX.STORY1 || MessageBox == MSGBOX.STORY4 || MessageBox == MSGBOX.STORY7) {
					intCharIndex = 0;
					// Enemy art uses the bug's own source rectangle and is mirrored horizontally.
					mSpriteBatch.Draw(bugs, new Rectangle(rectDialog.X + intOffset, rectDialog.Y + intOffset, rectDialog.Width - intOffset * 2, rectDialog.Height - intOffset * 2), bugList[intCharIndex].TextureSource, Color.White, 0, new Vector2(0, 0), SpriteEffects.FlipHorizontally, 0);
				} else if (MessageBox == MSGBOX.STORY3) {
					intCharIndex = 1;
					mSpriteBatch.Draw(bugs, new Rectangle(rectDialog.X + intOffset, rectDialog.Y + intOffset, rectDialog.Width - intOffset * 2, rectDialog.Height - intOffset * 2), bugList[intCharIndex].TextureSource, Color.White, 0, new Vector2(0, 0), SpriteEffects.FlipHorizontally, 0);
				} else if (MessageBox == MSGBOX.STORY2 || MessageBox == MSGBOX.STORY5 || MessageBox == MSGBOX.STORY6 || MessageBox == MSGBOX.STORY8) {
					mSpriteBatch.Draw(hero, new Rectangle(rectDialog.X + intOffset, rectDialog.Y + intOffset, rectDialog.Width - intOffset * 2, rectDialog.Height - intOffset * 2), playerList[0].Bug.TextureBodySizeSrc, Color.White, 0, new Vector2(0, 0), SpriteEffects.None, 0);
				} else if (MessageBox == MSGBOX.ENDSTORY1 || MessageBox == MSGBOX.ENDSTORY2) {
					// The end-story art divides every part of the body source rectangle by the
					// bug's Scale. With Scale 2, (64,0,64,64) becomes (32,0,32,32).
					mSpriteBatch.Draw(hero, new Rectangle(rectDialog.X + intOffset, rectDialog.Y + intOffset, rectDialog.Width - intOffset * 2, rectDialog.Height - intOffset * 2), new Rectangle((int)(playerList[0].Bug.TextureBodySizeSrc.X / playerList[0].Bug.Scale), (int)(playerList[0].Bug.TextureBodySizeSrc.Y / playerList[0].Bug.Scale), (int)(playerList[0].Bug.TextureBodySizeSrc.Width / playerList[0].Bug.Scale), (int)(playerList[0].Bug.TextureBodySizeSrc.Height / playerList[0].Bug.Scale)), Color.White, 0, new Vector2(0, 0), SpriteEffects.None, 0);
				}
			}

			//text
			int intColorIndex = 0;
			foreach (String str in strMsgBoxText) {
				// Per-line colours come from cMsgBox only when it holds exactly one colour per
				// line; otherwise every line uses menuTextColor. intColorIndex keeps the two
				// arrays in step.
				if (cMsgBox != null && cMsgBox.Length == strMsgBoxText.Length)
					DrawShadowString(mSpriteBatch, SmallMenuFont, str, new Vector2(rectMsgBox.X + xInputBuffer, rectMsgBox.Y + yInputBuffer), cMsgBox[intColorIndex]);
				else
					DrawShadowString(mSpriteBatch, SmallMenuFont, str, new Vector2(rectMsgBox.X + xInputBuffer, rectMsgBox.Y + yInputBuffer), menuTextColor);
				yInputBuffer += intBufferLength;
				intColorIndex++;
			}

			// Button icons appear only after iMsgBoxInputDelay reaches zero, the same condition
			// that shows Continue.
			if (MessageBox == MSGBOX.TUTORIAL && iMsgBoxInputDelay == 0) {
				// The factor 67/65 stretches the row spacing a little so the icons line up with
				// the tutorial's two indented lines. Integer division is applied after the multiply.
				DrawXboxButton(new Vector2(rectMsgBox.X + xInputBuffer + textureX * 6 / 8, rectMsgBox.Y + intBufferLength * 5 * 67 / 65 + menuBorderSize), string.Empty, Buttons.A, false, false);
				DrawXboxButton(new Vector2(rectMsgBox.X + xInputBuffer + textureX * 6 / 8, rectMsgBox.Y + intBufferLength * 6 * 67 / 65 + menuBorderSize), string.Empty, Buttons.X, false, false);
			}

			if (MessageBox == MSGBOX.JOINED_GAME && iMsgBoxInputDelay == 0) {
				// On the join screen the fractional row factors 6.15 and 7.15 are multiplied in
				// double, and the result is truncated to int after the box's Y is added.
				DrawXboxButton(new Vector2(rectMsgBox.X + xInputBuffer + textureX * 6 / 8, (int)(rectMsgBox.Y + intBufferLength * 6.15) + menuBorderSize), string.Empty, Buttons.A, false, false);
				DrawXboxButton(new Vector2(rectMsgBox.X + xInputBuffer + textureX * 6 / 8, (int)(rectMsgBox.Y + intBufferLength * 7.15) + menuBorderSize), string.Empty, Buttons.X, false, false);
			}

			//continue
			if (iMsgBoxInputDelay == 0 )
				DrawXboxButton(new Vector2(rectMsgBox.X + xInputBuffer, rectMsgBox.Y + rectMsgBox.Height - textureX), "Continue", Buttons.A, true, false);

			// Ending the batch submits every sprite queued since Begin at the top of this method.
			mSpriteBatch.End();
		}

		//draw black shadow below string
		void DrawShadowString(SpriteBatch sb, SpriteFont font, String str, Vector2 position, Color color) {
			// The black copy is offset two pixels right and down and queued first, so the coloured
			// text is drawn over it.
			sb.DrawString(font, str, new Vector2(position.X + 2, position.Y + 2), Color.Black);
			sb.DrawString(font, str, position, color);
		}

		void DrawEffect(Effect effect) {

			// The frame is sliced from TextureSource as it stands now. The cloud row swap below
			// changes TextureSource only after this point, so the new row first shows on the
			// following call.
			Rectangle rectAnimSrc = new Rectangle(effect.TextureSource.Width * effect.animationFrame, effect.TextureSource.Y, effect.TextureSource.Width, effect.TextureSource.Height);

			// A text effect with less than 150 AliveTime uses AliveTime as its alpha, so a value
			// of 75 draws at about 29% opacity. Otherwise it uses its own colour unchanged.
			if (effect.Text != string.Empty && effect.effectType == EFFECT.TEXT) {
				if (effect.AliveTime < 150)
					DrawShadowString(mSpriteBatch, effect.Font, effect.Text, effect.Position, new Color(effect.Color.R, effect.Color.G, effect.Color.B, effect.AliveTime));
				else
					DrawShadowString(mSpriteBatch, effect.Font, effect.Text, effect.Position, effect.Color);
			} else {
				if (effect.effectType == EFFECT.CLOUD) {
					// Clouds switch between the source rows at textureX*20 and textureX*22,
					// depending on whether AliveTime divided by 200 is odd.
					if (effect.AliveTime / 200 % 2 == 1) {
						effect.TextureSource = new Rectangle(0, textureX * 20, textureX * 2, textureX * 2);
					} else {
						effect.TextureSource = new Rectangle(0, textureX * 22, textureX * 2, textureX * 2);
					}
				}
				// The sprite is stretched to TextureSize, tinted with the effect's colour and
				// flipped by its SpriteFX.
				mSpriteBatch.Draw(effects, new Rectangle((int)effect.Position.X, (int)effect.Position.Y, (int)effect.TextureSize.X, (int)effect.TextureSize.Y), rectAnimSrc, effect.Color, 0, new Vector2(0, 0), effect.SpriteFX, 0);

			}
		}

		/// <summary>
		/// Chooses a title and which buttons to show from gamemode, then draws the dimmed
		/// background, the bordered window, the title box and the buttons inside one batch.
		/// </summary>
		public void DrawDefaultWindow() {//used for most interface diplay, though not for MessageBox
			int intButtonBuffer = menuBorderSize * 2; //buffer zone for buttons
			bool bBack = false, bContinue = false; //flags for left and right step buttons
			string strBack = "Back", strContinue = "Continue";
			string winTitle = string.Empty;

			// The title box covers the middle half of the screen width, starting 7.5% down and 10%
			// of the height tall; a 1280x720 screen gives (320,54,640,72).
			Rectangle rectWinTitle = new Rectangle((int)(rectScreen.Width * .25f), (int)(rectScreen.Height * .075f), (int)(rectScreen.Width * .5f), (int)(rectScreen.Height * .1f));

			//Window Title
			if (gamemode == GAMEMODES.OPTIONS) winTitle = "Options";
			if (gamemode == GAMEMODES.LEVELDONE) {
				// The round fails only when more than iDeadBugLimit bugs died; reaching the limit
				// exactly still counts as complete.
				if (iBugsDied > iDeadBugLimit)
					winTitle = "Round " + iLevel + " Failed!";
				else
					winTitle = "Round " + iLevel + " Complete!";
			} else if (gamemode == GAMEMODES.HELP) {
				winTitle = "Help / Controls";
			} else if (gamemode == GAMEMODES.CREDITS) {
				winTitle = "Credits";
			} else if (gamemode == GAMEMODES.MESSAGE) {
				winTitle = "Message";
			} else if (gamemode == GAMEMODES.SURVIVAL) {
				winTitle = "Challenges";
			} else if (gamemode == GAMEMODES.JOINGAME) {
				winTitle = "Press Start to Join";
			} else if (gamemode == GAMEMODES.UPGRADES) {
				winTitle = "Upgrades";
			} else if (gamemode == GAMEMODES.PREGAME) {
				winTitle = "Choose your Special";
			}

			mSpriteBatch.Begin();
			//background			
			mSpriteBatch.Draw(activeBackground, rectScreen, Color.White);
			if (activeForeground != null)
				mSpriteBatch.Draw(activeForeground, rectScreen, Color.White);
			// An alpha-155 black layer dims the background and foreground behind the menu.
			mSpriteBatch.Draw(pixel, rectScreen, new Rectangle(0, 0, 1, 1), new Color(0, 0, 0, 155));//shade background
			mSpriteBatch.Draw(menu_bugs, rectDefaultWin, Color.White);
			// textureX/10 is integer division, done before scale is applied.
			drawWindow(rectDefaultWin, new Color(0, 0, 0, 0), (int)(textureX / 10 * scale), Color.Black);

			//title box
			mSpriteBatch.Draw(menu, rectWinTitle, new Rectangle(0, 0, rectWinTitle.Width, rectWinTitle.Height), new Color(255, 255, 255, 255));
			drawWindow(rectWinTitle, new Color(0, 0, 0, 0), menuThickBorderSize, Color.Black);

			DrawShadowString(mSpriteBatch, LargeFont, winTitle,
				new Vector2(rectWinTitle.X + rectWinTitle.Width / 2 - LargeFont.MeasureString(winTitle).X / 2,
					rectWinTitle.Y + rectWinTitle.Height / 2 - LargeFont.MeasureString(winTitle).Y / 2),
				menuTitleColor);

			// Help, credits, challenges, options and pre-game screens show both buttons. Any mode
			// not handled in this chain shows neither.
			if (gamemode == GAMEMODES.HELP || gamemode == GAMEMODES.CREDITS || gamemode == GAMEMODES.SURVIVAL || gamemode == GAMEMODES.OPTIONS || gamemode == GAMEMODES.PREGAME) {
				bContinue = true;
				bBack = true;
			} else if (gamemode == GAMEMODES.LEVELDONE) {
				bContinue = true;
				bBack = false;
				// Continue stays hidden while any player is still in the VICTORY animation.
				foreach (Player player in playerList)
					if (player.Bug.animation == ANIMATION.VICTORY)
						bContinue = false;
			} else if (gamemode == GAMEMODES.UPGRADES) {
				bContinue = true;
				strBack = "Cancel";
				strContinue = "Done";
				// Cancel is offered only when there is more than one player.
				if (playerList.Count > 1)
					bBack = true;
				else
					bBack = false;
			}

			//continue button
			if (bContinue) {
				// Continue is anchored at the window's bottom-right corner, inset by twice the
				// border size.
				Vector2 vectorContinue = new Vector2(rectDefaultWin.X + rectDefaultWin.Width - intButtonBuffer, rectDefaultWin.Y + rectDefaultWin.Height - intButtonBuffer);
				DrawXboxButton(vectorContinue, strContinue, Buttons.A, false, false);
			}

			//back button
			if (bBack) {
				// The Back position moves right by the width of its own label, so "Cancel" is
				// placed further right than "Back".
				Vector2 vectorBack = new Vector2(rectDefaultWin.X + SmallMenuFont.MeasureString(strBack).X + textureX * scale + intButtonBuffer * 4, rectDefaultWin.Y + rectDefaultWin.Height - intButtonBuffer);
				DrawXboxButton(vectorBack, strBack, Buttons.B, false, false);
			}

			mSpriteBatch.End();
		}
						

		public void DrawBug(Bug bug) {
			//check to see if effect should be drawn
			if (bug.Effect != null) {
				// The effect is queued before the bug, so the bug is drawn over it.
				DrawEffect(bug.Effect);
			}
						
			//primary bug item animation
			Texture2D texture;
			// shadowColor tints dead bugs, and effectColor tints stunned ones.
			Color shadowColor = new Color(65, 65, 65, 105);
			Color effectColor = new Color(130, 100, 130, 235);
						
			if (bug.IsPlayer)
				texture = hero;
			else
				texture = bugs;

			//dead bugs are drawn upside down in shadow color
			if (bug.animation == ANIMATION.DEAD) {
				// Moving right or facing right keeps the art unflipped. Dead bugs are always
				// flipped vertically, and also horizontally when facing left.
				if (bug.Speed.X > 0 || bug.Direction == DIRECTION.RIGHT)
					mSpriteBatch.Draw(texture, new Rectangle((int)bug.Position.X, (int)bug.Position.Y, (int)bug.TextureSize.X, (int)bug.TextureSize.Y), bug.TextureSource, shadowColor, bug.Rotation, bug.DrawOrigin, SpriteEffects.FlipVertically, 0);
				else
					mSpriteBatch.Draw(texture, new Rectangle((int)bug.Position.X, (int)bug.Position.Y, (int)bug.TextureSize.X, (int)bug.TextureSize.Y), bug.TextureSource, shadowColor, bug.Rotation, bug.DrawOrigin, SpriteEffects.FlipVertically | SpriteEffects.FlipHorizontally, 0);
			} else {
				
				//draw single frame for sequencing
				Rectangle rectAnimSrc = new Rectangle(bug.TextureSource.Width * bug.animationFrame, bug.TextureSource.Y, bug.TextureSource.Width, bug.TextureSource.Height);
				// On background06 during play, the tint's RGB is cut to one fifth while alpha is
				// kept, so 200 becomes 40.
				Color colorItem = bug.Color;

				if (activeBackground == background06 && gamemode == GAMEMODES.GAME)
					colorItem = new Color(colorItem.R / 5, colorItem.G / 5, colorItem.B / 5, (int)colorItem.A);

				//check for zapped animation
				if (bug.animation == ANIMATION.ZAPPED) {
					// Zapped, hit and stunned frames sit two frame widths further along the strip;
					// with width 32 and frame 1 the source x is 96. Zapped bugs get a new random
					// colour on every draw, at alpha 205.
					rectAnimSrc = new Rectangle(bug.TextureSource.Width * bug.animationFrame + 2 * bug.TextureSource.Width, bug.TextureSource.Y, bug.TextureSource.Width, bug.TextureSource.Height);
					colorItem = new Color((int)(randomizer.NextDouble() * 255), (int)(randomizer.NextDouble() * 255), (int)(randomizer.NextDouble() * 255), 205);
				} else if (bug.animation == ANIMATION.BUG_HIT) {
					rectAnimSrc = new Rectangle(bug.TextureSource.Width * bug.animationFrame + 2 * bug.TextureSource.Width, bug.TextureSource.Y, bug.TextureSource.Width, bug.TextureSource.Height);
					colorItem = new Color(230, 100, 100, 205);
				} else if (bug.animation == ANIMATION.STUNNED) {
					rectAnimSrc = new Rectangle(bug.TextureSource.Width * bug.animationFrame + 2 * bug.TextureSource.Width, bug.TextureSource.Y, bug.TextureSource.Width, bug.TextureSource.Height);
					colorItem = effectColor;
				}
				// For players, the source row is replaced by animation type, and SpecialFrame
				// picks a pair of frames: x is width times (animationFrame plus twice
				// SpecialFrame). The sequenced animations move down two textureX rows per
				// animationSequence, so VICTORY with sequence 1 reads row textureX*10.
				if (bug.IsPlayer) {//shows hero in special cases
					if (bug.animation == ANIMATION.PUNCH) {
						rectAnimSrc = new Rectangle(bug.TextureSource.Width * bug.animationFrame + bug.SpecialFrame * bug.TextureSource.Width * 2, textureX * 2, bug.TextureSource.Width, bug.TextureSource.Height);
					} else if (bug.animation == ANIMATION.THROWING) {
						rectAnimSrc = new Rectangle(bug.TextureSource.Width * bug.animationFrame + bug.SpecialFrame * bug.TextureSource.Width * 2, textureX * 4, bug.TextureSource.Width, bug.TextureSource.Height);
					} else if (bug.animation == ANIMATION.HERO_HIT || bug.animation == ANIMATION.ZAPPED) {
						rectAnimSrc = new Rectangle(bug.TextureSource.Width * bug.animationFrame + bug.SpecialFrame * bug.TextureSource.Width * 2, textureX * 6, bug.TextureSource.Width, bug.TextureSource.Height);
					} else if (bug.animation == ANIMATION.VICTORY) {
						rectAnimSrc = new Rectangle(bug.TextureSource.Width * bug.animationFrame + bug.SpecialFrame * bug.TextureSource.Width * 2, textureX * (8 + bug.animationSequence * 2), bug.TextureSource.Width, bug.TextureSource.Height);
					} else if (bug.animation == ANIMATION.STANDARD_BLINK) {
						// Blinking stores SpecialFrame 1 on the bug itself, so the value persists
						// into later draws.
						bug.SpecialFrame = 1;
						rectAnimSrc = new Rectangle(bug.TextureSource.Width * bug.animationFrame + bug.SpecialFrame * bug.TextureSource.Width * 2, bug.TextureSource.Y, bug.TextureSource.Width, bug.TextureSource.Height);
					} else if (bug.animation == ANIMATION.SHOOT_GAS || bug.animation == ANIMATION.SHOOT_PELLET) {
						rectAnimSrc = new Rectangle(bug.TextureSource.Width * bug.animationFrame + bug.SpecialFrame * bug.TextureSource.Width * 2, textureX * (14 + bug.animationSequence * 2), bug.TextureSource.Width, bug.TextureSource.Height);
					} else if (bug.animation == ANIMATION.BUG_BLAST) {
						rectAnimSrc = new Rectangle(bug.TextureSource.Width * bug.animationFrame + bug.SpecialFrame * bug.TextureSource.Width * 2, textureX * (16 + bug.animationSequence * 2), bug.TextureSource.Width, bug.TextureSource.Height);
					} else if (bug.animation == ANIMATION.DASH_PUNCH) {
						rectAnimSrc = new Rectangle(bug.TextureSource.Width * bug.animationFrame + bug.SpecialFrame * bug.TextureSource.Width * 2, textureX * (18 + bug.animationSequence * 2), bug.TextureSource.Width, bug.TextureSource.Height);
					}
				}

				//draw frame facing the direction of movement
				if (bug.Speed.X > 0 || bug.Direction == DIRECTION.RIGHT)
					mSpriteBatch.Draw(texture, new Rectangle((int)bug.Position.X, (int)bug.Position.Y, (int)bug.TextureSize.X, (int)bug.TextureSize.Y), rectAnimSrc, colorItem, bug.Rotation, bug.DrawOrigin, SpriteEffects.None, 0);
				else
					mSpriteBatch.Draw(texture, new Rectangle((int)bug.Position.X, (int)bug.Position.Y, (int)bug.TextureSize.X, (int)bug.TextureSize.Y), rectAnimSrc, colorItem, bug.Rotation, bug.DrawOrigin, SpriteEffects.FlipHorizontally, 0);
			}
		
		}
	}

}
