/*
 * Adds helpers to the game class for timing a round, picking targets on zappers or the screen,
 * choosing music, building message boxes, and running the per-frame update. CheckMusic maps the
 * current game mode and level to a sound-bank cue name, then resumes, restarts or swaps the single
 * cue held in mSong. CreateMsgBox fills the message-box state: the active flag, message id, title,
 * text lines, optional per-line colours, layout rectangles, picture bug and input delay. Update
 * refreshes the audio engine and each player's display name, handles Escape, then runs keyboard
 * handling before the game update and the base update.
 */
#region Using Statements
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Audio;

#endregion

namespace BugZapper
{
    /// <summary>
    /// This is the main type for your game
    /// </summary>
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        /// <summary>
        /// Adds up the Delay of every LevelMove still in levelMoveStack and turns the total into
        /// whole seconds. For example, delays of 1500 and 2000 give 3500, then 3500 / 1000 = 3,
        /// plus 1 = 4. An empty stack gives 1, and a total of exactly 3000 gives 4.
        /// </summary>
        public int EstimateRoundTimeInSeconds()
        {
            // Keeps the running total as an int; the division by 1000 below treats each Delay as
            // milliseconds.
            int ms = 0;
            foreach (LevelMove lm in this.levelMoveStack)
            {
                ms += lm.Delay;
            }

            // Integer division drops the remainder, and adding 1 rounds any leftover part of a
            // second up.
            return ms / 1000 + 1;
        }

        /// <summary>
        /// Returns a point for something to aim at. Usually it is a random spot inside a random
        /// zapper, and otherwise one of four fixed quarter points of the screen.
        /// </summary>
        public Vector2 GetRandomZapperTarget()
        {
            float prob = 0.15f; // 15%
            // NextDouble is in [0, 1), so this branch runs about 85% of the time and the
            // fixed-point branch about 15%.
            if (Game1.randomizer.NextDouble() > prob)
            {
                // The index is computed before Count is checked. Because NextDouble is below 1, it
                // always falls in 0..Count-1 when the list is non-empty; with an empty list it is
                // 0 and unused.
                int iTarget = (int)(Game1.randomizer.NextDouble() * zapperList.Count);
                // The zapper point is Position plus the BoundingBox offset plus a random fraction
                // of the box size. For example, Position.X 100, box X 10 and Width 40 give an X in
                // [110, 150). With no zappers, the point is random within the middle half of the
                // screen, so X is in [Width/4, 3*Width/4).
                if (zapperList.Count > 0)
                    return new Vector2((float)(Game1.randomizer.NextDouble() * zapperList[iTarget].BoundingBox.Width + (zapperList[iTarget].Position.X + zapperList[iTarget].BoundingBox.X)), (float)(Game1.randomizer.NextDouble() * zapperList[iTarget].BoundingBox.Height + (zapperList[iTarget].Position.Y + zapperList[iTarget].BoundingBox.Y)));
                else
                    return new Vector2((int)((Game1.randomizer.NextDouble() * rectScreen.Width / 2) + (rectScreen.Width / 4)), (int)((Game1.randomizer.NextDouble() * rectScreen.Height / 2) + (rectScreen.Height / 4)));
            }
            else
                switch ((int)(Game1.randomizer.NextDouble() * 4) + 1)
                {
                    // (int)(NextDouble * 4) is 0..3, so the switch value is 1..4 and one of the
                    // four quarter points is always chosen. The default case is never reached by
                    // this expression.
                    case 1: return new Vector2(rectScreen.Width * 0.25f, rectScreen.Height * 0.25f);
                    case 2: return new Vector2(rectScreen.Width * 0.25f, rectScreen.Height * 0.75f);
                    case 3: return new Vector2(rectScreen.Width * 0.75f, rectScreen.Height * 0.75f);
                    case 4: return new Vector2(rectScreen.Width * 0.75f, rectScreen.Height * 0.25f);
                    default: return new Vector2(rectScreen.Width * 0.5f, rectScreen.Height * 0.5f);
                }
        }

        /// <summary>
        /// Gets the middle of the given zapper.
        /// </summary>
        public Vector2 GetMiddleZapperTarget(int iZapper)
        {
            // Adds half the bounding-box size to Position. Unlike GetRandomZapperTarget, it does
            // not add the box's own X and Y offset. iZapper must be a valid index into zapperList,
            // and integer halving truncates, so a Width of 41 adds 20.
            return new Vector2(zapperList[iZapper].Position.X + zapperList[iZapper].BoundingBox.Width / 2, zapperList[iZapper].Position.Y + zapperList[iZapper].BoundingBox.Height / 2);
        }

        /// <summary>
        /// bForceOff pauses the current cue instead of stopping it, so a later call that picks the
        /// same cue name can resume it. Turning music off in the options stops the cue outright.
        /// </summary>
        public void CheckMusic(bool bForceOff)
        {
            // Game modes that no branch below names leave this empty, and that empty name is what
            // gets passed to GetCue.
            string cueName = "";

            // Music is chosen only when it is enabled and not forced off. Every other case goes to
            // the pause or stop branch.
            if (gameOptions.musicEnabled && !bForceOff)
            {
                // Any exception from cue lookup or playback is swallowed by the empty catch. If
                // that happens, mSong keeps whatever cue it held before.
                try
                {
                    // Modes not listed here leave cueName empty. The title menu keeps the title song.
                    if (gamemode == GAMEMODES.INTRO || (gamemode == GAMEMODES.MENU && !bIsGameOn))
                        cueName = "intro";
                    else if (gamemode == GAMEMODES.INTROSTORY)
                        cueName = "story1";
                    else if (gamemode == GAMEMODES.ENDSTORY)
                        cueName = "intro";
                    else if (gamemode == GAMEMODES.GAME)
                    {
                        // Six game tracks cycle with the level number. For example, level 6 gives
                        // 6 % 6 = 0 (game2), level 7 gives 1 (game4), and level 11 gives 5
                        // (game16).
                        if ((iLevel % 6) == 0)
                            cueName = "game2";
                        else if ((iLevel % 6) == 1)
                            cueName = "game4";
                        else if ((iLevel % 6) == 2)
                            cueName = "game9";
                        else if ((iLevel % 6) == 3)
                            cueName = "game11";
                        else if ((iLevel % 6) == 4)
                            cueName = "game15";
                        else if ((iLevel % 6) == 5)
                            cueName = "game16";
                    }

                    // mSong is dereferenced without a null check, so it must already hold a cue
                    // before the first call. When it is not playing, a fresh cue is fetched even
                    // if the name matches, which replaces a cue that finished or was stopped.
                    if (!mSong.IsPlaying)
                    {
                        // GetCue hands back a new cue for the name. The old cue object is simply
                        // replaced in mSong.
                        mSong = soundBank.GetCue(cueName);
                        mSong.Play();
                    }
                    else
                    {
                        // we might be paused
                        if (mSong.IsPaused && cueName == mSong.Name)
                        {
                            // Resume happens only for a paused cue that is already the wanted
                            // song. A paused cue for a different song falls to the next branch and
                            // is replaced.
                            mSong.Resume();
                        }
                        else if (cueName != mSong.Name)
                        {
                            // we need a different song
                            if (mSong.IsPlaying)
                                mSong.Stop(AudioStopOptions.Immediate);

                            // The old cue is stopped before the swap so two songs do not overlap.
                            mSong = soundBank.GetCue(cueName);
                            mSong.Play();
                        }
                    }
                }
                catch (Exception) { }
            }
            else
            {
                // stop music
                if (bForceOff && mSong.IsPlaying)
                {
                    // Pausing, instead of stopping, keeps the cue alive for the Resume path above
                    // when the force-off ends.
                    mSong.Pause();
                }
                else if(mSong.IsPlaying)
                    mSong.Stop(AudioStopOptions.Immediate);
            }
        }

        /// <summary>
        /// Sets the shared message-box state for the given id. IsPopup decides whether the overlay
        /// is shown, whether the default layout is applied, and whether a random bug picture is
        /// created. Story and end-story ids then replace the layout with their own rectangles and
        /// clear the picture.
        /// </summary>
        public void CreateMsgBox(MSGBOX msg, bool IsPopup)
        {
            IsMsgBoxOn = true;
            MessageBox = msg;
            // Starts at 0 for every message. Some branches raise it: 100 for a join or a perfect
            // round, 200 for tips, and 1000 for a failed round.
            iMsgBoxInputDelay = 0;
            ShowMsgBoxOverlay = IsPopup;

            if (IsPopup)
            {
                // The bug placement below reads rectMsgBox, so this call has to come first in the
                // popup path.
                SetDefaultMsgBox();

                msgBug = Bug.GetNewRandomBug(new Vector2(rectMsgBox.X, rectMsgBox.Y), 1.0f);
                // Places the bug near the box's top-right. X is the right edge minus one
                // textureX*scale margin minus 1.5 bug widths; Y is the top plus 3.5 margins minus
                // one bug height. With an X of 100, a Width of 600, a margin of 16, a bug 32 wide
                // and scale 1, X is 700 - 16 - 48 = 636.
                msgBug.Position = new Vector2((rectMsgBox.X + rectMsgBox.Width) - (Game1.textureX * Game1.scale) - (int)(msgBug.TextureSize.X * 1.5 * Game1.scale), rectMsgBox.Y + (int)((Game1.textureX * Game1.scale) * 3.5) - (msgBug.TextureSize.Y * Game1.scale));
            }
            // An empty array means no per-line colours. Branches that set colours supply one entry
            // per text line: 7 for POWERUP and REPEAT_LEVEL, 9 for SAVED_ALL_BUGS.
            cMsgBox = new Color[0];

            if (msg == MSGBOX.TUTORIAL)
            {
                strMsgBoxTitle = "Game On!";
                // The dead-bug limit for the current level is built into the last line when the
                // box is created, so it matches iLevel at that moment.
                strMsgBoxText = new string[] { "Save the bugs from the Zapper!",
                "",
                "",
                "    to punch bugs.",
                "    to hold & throw bugs.",
                "",
                "",
                "Don't let more than " + this.GetDeadBugLimit(iLevel).ToString() + " bugs Die!" };
            }
            else if (msg == MSGBOX.TUTORIAL7)
            {
                strMsgBoxTitle = "Throw Big Weak Bugs!";
                strMsgBoxText = new string[] { "You can throw big bugs that",
                "are weak!",
                "",
                "If you have throw",
                "level 2, you can",
                "throw any bug with 2 HP",
                "or less!",
                "",
                "Throw big weak bugs with",
                "this trick!" };
            }
            else if (msg == MSGBOX.TUTORIAL13)
            {
                strMsgBoxTitle = "Combos give you Power!";
                strMsgBoxText = new string[] { "Get as many bug combos as you",
                "can!",
                "",
                "This will recharge your",
                "green 'special' power",
                "bar:", "",
                "More gas, dash, pellet, and blasts",
                "for you!" };
            }
            else if (msg == MSGBOX.DISABLED)
            {
                strMsgBoxTitle = "DISABLED";
                strMsgBoxText = new string[] { "This part of the game is",
                "not finished yet.",
                "",
                "Sorry!" };
            }
            else if (msg == MSGBOX.DISC_CONTROLLER)
            {
                strMsgBoxTitle = "DISCONNECTED CONTROLLER";
                strMsgBoxText = new string[] { "An active player's controller",
                "has been disconnected.",
                "",
                "",
                "Please reconnect the controller",
                "before trying to resume play.",
                "",
                "Thank you." };
            }
            else if (msg == MSGBOX.TRIAL_MODE_DONE)
            {
                strMsgBoxTitle = "TRIAL MODE OVER";
                strMsgBoxText = new string[] { "You've completed the trial mode",
                "for Bug Zapper!",
                "",
                "You should buy the full",
                "version of Bug Zapper",
                "from the main menu, under",
                "Unlock Game. It has 30 levels of",
                "Bug Zapping action!",
                "",
                "Go big or buzz home!" };
            }
            else if (msg == MSGBOX.NO_PRIVILEGES)
            {
                strMsgBoxTitle = "NO PRIVELEGES";
                strMsgBoxText = new string[] { "Sorry, your Xbox Live account",
                "does not have privileges to",
                "purchase Bug Zapper!",
                "",
                "",
                "Please login to an account",
                "that can Unlock the Game!",
                "",
                "Go big or buzz home!" };
            }
            else if (msg == MSGBOX.POWERUP)
            {
                strMsgBoxTitle = "POWERUP PURCHASED!";
                strMsgBoxText = new string[] { "Each powerup uses the power bar",
                "and has limited energy each",
                "round.",
                "",
                "Stun Gas, Dash Punch,",
                "Pellet Shot, & Bug Blast",
                "all drain your power bar:" };
                cMsgBox = new Color[] { menuTextColor, menuTextColor, menuTextColor, menuTextColor, new Color(0, 255, (int)menuTitleColor.B, (int)menuTitleColor.A), new Color(0, 255, (int)menuTitleColor.B, (int)menuTitleColor.A), menuTextColor };
            }
            else if (msg == MSGBOX.REPEAT_LEVEL)
            {
                // msgBug is used without a null check here. It must already hold a bug, which the
                // popup path guarantees but the story branches do not, since they set it to null.
                iMsgBoxInputDelay = 1000;
                strMsgBoxTitle = "Round Failed!";
                msgBug.animation = ANIMATION.DEAD;
                msgBug.InitializeRotation();

                // Adds up BugsSaved across all players for the summary line.
                int iBugsSaved = 0;
                foreach (Player p in playerList)
                    iBugsSaved += p.BugsSaved;

                strMsgBoxText = new string[] { "No more than " + this.GetDeadBugLimit(iLevel).ToString() + " bugs can die.",
				"",
				iBugs.ToString() + " bugs showed up.",
				iBugsDied.ToString() + " bugs died.",
				iBugsSaved.ToString() + " bugs saved.",
				"",
				"Please try again!" };
                cMsgBox = new Color[] { Color.Red, menuTextColor, menuTextColor, Color.Red, menuTextColor, menuTextColor, menuTextColor };
            }
            else if (msg == MSGBOX.JOINED_GAME)
            {
                iMsgBoxInputDelay = 100;
                strMsgBoxTitle = "New Player Joined";
                // playerList.Count is shown as the new player's number, so the count must already
                // include the player who joined.
                strMsgBoxText = new string[] { "A new player(" + playerList.Count.ToString() + ") has joined.",
                "",
                "Save the most bugs!",
                "",
                "    to punch bugs.",
                "    to hold & throw bugs.",
                "",
                "",
                "Don't let more than " + this.GetDeadBugLimit(iLevel).ToString() + " bugs Die!" };
            }
            else if (msg == MSGBOX.SAVED_ALL_BUGS)
            {
                // The bonus is 2 plus a third of the level, using integer division, and it is
                // halved again when more than two players are in the game. For example, level 7
                // gives 2 + 2 = 4, or 2 with three players; level 1 with three players gives 2 / 2
                // = 1. The value is only shown here.
                int iBonus = 2 + (iLevel / 3);
                if (playerList.Count > 2)
                    iBonus = iBonus / 2;

                iMsgBoxInputDelay = 100;
                strMsgBoxTitle = "You Saved Every Bug!";
                strMsgBoxText = new string[] { "You saved every bug this round!",
				"",
				"",
				"Bonus earned:",
				iBonus.ToString() + " Upgrade Points",
				"",
				"",
				"Try to save every bug next round",
				"too!" };
                cMsgBox = new Color[] { menuTextColor, menuTextColor, menuTextColor, menuTextColor, Color.Goldenrod, menuTextColor, menuTextColor, menuTextColor, menuTextColor };
            }
            else if (msg == MSGBOX.TIP_LEVEL2)
            {
                iMsgBoxInputDelay = 200;
                // This title is a fixed text, while the other tip titles build the round number
                // from iLevel.
                strMsgBoxTitle = "Round 2 Tip:";
                strMsgBoxText = new string[] { "Let one bug get Zapped so you can",
				"save two!",
				"",
				"Punch when bugs are ",
				"bunched together, and use",
				"throw when you can hit",
				"one from afar!",
				"",
				"Good luck!" };
            }
            else if (msg == MSGBOX.TIP_LEVEL5)
            {
                iMsgBoxInputDelay = 200;
                strMsgBoxTitle = "Round " + this.iLevel.ToString() + " Tip:";
                strMsgBoxText = new string[] { "The only chance you have is to",
				"throw, throw, throw!",
				"",
				"Try to stay towards the",
				"middle and you might ",
				"just save enough bugs!",
				"",
				"Good luck!" };
            }
            else if (msg == MSGBOX.TIP_LEVEL11)
            {
                iMsgBoxInputDelay = 200;
                strMsgBoxTitle = "Round " + this.iLevel.ToString() + " Tip:";
                strMsgBoxText = new string[] { "Use your upgrade points",
				"to buy a stronger throw!",
				"",
				"Once you can throw these",
				"bugs, things should get",
				"a whole lot easier.",
				"",
				"Good luck!" };
            }
            else if (msg == MSGBOX.TIP_LEVEL15)
            {
                iMsgBoxInputDelay = 200;
                strMsgBoxTitle = "Round " + this.iLevel.ToString() + " Tip:";
                strMsgBoxText = new string[] { "Time to buy Dash Punch?",
				"",
				"If you can't combo",
				"every bug with a",
				"perfect throw, it",
				"might be time to buy a powerup",
				"like dash punch or pellet shot.",
				"",
				"Good luck!" };
            }
            else if (msg == MSGBOX.STORY1 || msg == MSGBOX.STORY2|| msg == MSGBOX.STORY3 || msg == MSGBOX.STORY4|| msg == MSGBOX.STORY5 || msg == MSGBOX.STORY6|| msg == MSGBOX.STORY7 || msg == MSGBOX.STORY8)
            {
                // The story boxes have no title and no bug picture, and they use a fixed layout
                // covering half the screen width. The player name is written into some lines.
                string playerName = "Skeeter";
                msgBug = null; // no picture
                strMsgBoxTitle = String.Empty;
                // STORY6 sits higher, at 450*Yscale instead of 600*Yscale. The height uses scale
                // while the vertical position uses Yscale.
                if (msg == MSGBOX.STORY6)
                    rectMsgBox = new Rectangle((int)(this.rectScreen.Width * 0.1f), (int)(450f * Yscale), rectScreen.Width / 2, (int)(400f * scale));
                else
                    rectMsgBox = new Rectangle((int)(this.rectScreen.Width * 0.1f), (int)(600f * Yscale), rectScreen.Width / 2, (int)(400f * scale));
                // A zero-size title rectangle stands for having no title area in these boxes.
                rectTitleMsgBox = new Rectangle(0, 0, 0, 0);
                // The dialog square is 140*scale wide and 140*Yscale tall, inset 2 pixels from the
                // box's top-right corner. For example, a box at X 128 and width 640 with scale 1
                // gives an X of 128 + 640 - 140 - 2 = 626.
                rectDialog = new Rectangle((int)((rectMsgBox.X + rectMsgBox.Width) - (140f * scale) - 2), rectMsgBox.Y + 2, (int)(140f * scale), (int)(140f * Yscale));

                // Each story id picks its own text lines; the layout above is shared by all of
                // them.
                if (msg == MSGBOX.STORY1)
                {
                    MessageBox = MSGBOX.STORY1;
                    strMsgBoxText = new string[] { "Hey " + playerName + ", good to see you!"
                , ""
                , "What a nice day today."
                };
                }
                else if (msg == MSGBOX.STORY2)
                {
                    MessageBox = MSGBOX.STORY2;
                    strMsgBoxText = new string[] { "Hi Lisa!"
                , ""
                , "Hi Frank!"
                , ""
                , "Yeah, it's so nice out today it"
                , "stings!"
                };
                }
                else if (msg == MSGBOX.STORY3)
                {
                    MessageBox = MSGBOX.STORY3;
                    strMsgBoxText = new string[] { "Hey " + playerName + " man, what's up?"
                , ""
                , "Do you guys hear that humming?"
                , ""
                , "It's coming from up there, look at"
                , "that crazy light!"
                , ""
                , "Wow...I gotta see this!!"
                };
                }
                else if (msg == MSGBOX.STORY4)
                {
                    MessageBox = MSGBOX.STORY4;
                    strMsgBoxText = new string[] { "Frank!"
                , ""
                , "Don't go towards the light!"
                , ""
                , "Hey, that looks really..."
                , ""
                , "Amazing!!!"
                };
                }
                else if (msg == MSGBOX.STORY5)
                {
                    MessageBox = MSGBOX.STORY5;
                    strMsgBoxText = new string[] { "Lisa, WAIT!!"
                , ""
                , "Come back here!"
                };
                }
                else if (msg == MSGBOX.STORY6)
                {
                    MessageBox = MSGBOX.STORY6;
                    strMsgBoxText = new string[] { "FRANK!!!  NOOOOOOO!!!!!"
                , ""
                , "LISA, STOP!!!"
                , ""
                , "I'll save you!!"
                };
                }
                else if (msg == MSGBOX.STORY7)
                {
                    MessageBox = MSGBOX.STORY7;
                    strMsgBoxText = new string[] { "Thanks for saving me " + playerName + "!"
                , ""
                , "That Bug Zapper is so"
                , "hypnotizing..."
                , ""
                , "Uh oh " + playerName + ", more bugs are"
                , "coming!"
                };
                }
                else if (msg == MSGBOX.STORY8)
                {
                    MessageBox = MSGBOX.STORY8;
                    strMsgBoxText = new string[] { "Hmm, the Zapper doesn't "
                , "affect me at all."
                , ""
                , "I've got to save the other bugs!!"
                , ""
                , "Even if I have to punch & throw"
                , "them all to the ground!"
                };
                }
            }
            else if (msg == MSGBOX.ENDSTORY1 || msg == MSGBOX.ENDSTORY2)
            {
                // The end-story boxes clear the picture and title just as the story boxes do.
                msgBug = null; // no picture
                strMsgBoxTitle = String.Empty;
                // The width is the screen width divided by 2.1, slightly narrower than the story
                // boxes. For example, 1280 / 2.1 = 609.5, which truncates to 609.
                rectMsgBox = new Rectangle((int)(this.rectScreen.Width * 0.1f), (int)(600f * Yscale), (int)(rectScreen.Width / 2.1), (int)(400f * scale));
                rectTitleMsgBox = new Rectangle(0, 0, 0, 0);
                // Same dialog-square placement as the story boxes, recomputed against the narrower
                // box.
                rectDialog = new Rectangle((int)((rectMsgBox.X + rectMsgBox.Width) - (140f * scale) - 2), rectMsgBox.Y + 2, (int)(140f * scale), (int)(140f * Yscale));

                // Picks the text for whichever of the two end-story messages was asked for.
                if (msg == MSGBOX.ENDSTORY1)
                {
                    MessageBox = MSGBOX.ENDSTORY1;
                    strMsgBoxText = new string[] { "STOP!!!!!!!!!!!!!!!!!!!"
                , ""
                , "Stop flying towards the"
                , "zapper!"
                , ""
                , "I must finish this myself."
                , "This ends... now!"
                };
                }
                else if (msg == MSGBOX.ENDSTORY2)
                {
                    MessageBox = MSGBOX.ENDSTORY2;
                    strMsgBoxText = new string[] { "Wow, I can't believe that"
                , "worked!  VICTORY!!!"
                , ""
                , "Listen to me my bug brothers &"
                , "sisters. Go and exact your"
                , "vengeance upon the humans!"
                , ""
                , "To the picnic tables!!!"
                , ""
                };
                }
            }
        }

        /// <summary>
        /// Runs once per frame. Audio, player names and presence are refreshed before input and
        /// game logic, so those use this frame's names.
        /// </summary>
        protected override void Update(GameTime gameTime)
        {
            KeyboardState keyboardState = Keyboard.GetState();

            // The XACT audio engine expects one Update per frame to advance cue state, which
            // CheckMusic relies on through IsPlaying and IsPaused.
            this.audioEngine.Update();

            foreach (Player p in playerList)
            {
                // The gamer is looked up again every frame, so sign-in changes show up at once.
                // The lookup gives null when no profile is signed in on that controller index.
                p.gamer = Gamer.SignedInGamers[p.PlayerIndex];
                if (p.gamer != null && p.gamer.IsSignedInToLive)
                {
                    // For Live accounts, presence is set to show the current level number.
                    p.gamer.Presence.PresenceMode = GamerPresenceMode.Level;
                    p.gamer.Presence.PresenceValue = iLevel;
                    p.Name = p.gamer.Gamertag;
                }
                else if (p.gamer != null)
                {
                    // A local profile that is signed in but not on Live still supplies its
                    // gamertag as the name.
                    p.Name = p.gamer.Gamertag;
                }
                else
                    p.Name = "Player " + p.PlayerIndex.ToString();
            }

            // Escape on the keyboard exits the game, although the rest of this frame's update
            // still runs.
            if (keyboardState.IsKeyDown(Keys.Escape))
                this.Exit();

            // Keyboard handling comes before UpdateGame so that game logic sees this frame's key
            // input.
            UpdateKeyboard(gameTime);
            UpdateGame(gameTime);
            
            // base.Update runs last, after the game's own logic for the frame.
            base.Update(gameTime);
        }


    }
}
