/*
 * Runs one frame of game logic. Each frame it checks for exit, ticks vibration timers and reads
 * every player's controls. It then reads the current mode from the top of gamemodeStack and hands
 * the frame to a single branch: the intro, the main menu, gameplay, the level-done screen, the
 * upgrade shop, the join screen, the two scripted stories, options, or a fallback that only goes
 * back. While a message box overlay is showing, that box takes all input and no mode branch runs.
 * Modes change through SetGamemode and SetPrevGamemode. Several branches return early, which skips
 * the base.Update call at the end.
 */
#region Using Statements
#pragma warning disable 1591

using System;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
#endregion

namespace BugZapper
{
    /// <summary>
    /// This is the main type for your game
    /// </summary>
    public partial class Game1 : Game
    {

        #region UpdateGame
        /// <summary>
        /// Called once per frame. Everything it does is driven by shared fields of Game1: the mode
        /// stack, playerList, bugList, effectList, the level counters and the story step in
        /// iStoryCount.
        /// </summary>
        public void UpdateGame(GameTime gameTime)
        {
            // The keyboard is read once here. Escape exits in every mode, and the same snapshot is
            // later passed to UpdateGameInput during gameplay.
            KeyboardState stateKey = Keyboard.GetState();

            // On the join screen Back leaves for the menu, so it quits neither there nor while the
            // same press is still held.
            if ((GamePad.GetState(PlayerIndex.One).Buttons.Back == ButtonState.Pressed &&
                gamemodeStack.Peek() != GAMEMODES.JOINGAME &&
                !playerList.Exists(p => p.PlayerIndex == PlayerIndex.One &&
                    p.lastGamePadState.Buttons.Back == ButtonState.Pressed)) ||
                stateKey.IsKeyDown(Keys.Escape))
                Exit();

            // The mode is captured once, before any branch runs. A SetGamemode call made later in
            // this frame therefore usually takes effect on the next frame's branch choice.
            gamemode = gamemodeStack.Peek();
            
            // Accumulates milliseconds across frames. In this method it is only read and reset by
            // the INTRO blink, so in other modes it simply keeps growing.
            dTimeElapsed += gameTime.ElapsedGameTime.TotalMilliseconds;

            // No players exist until the first Start press on the intro screen, so per-player
            // upkeep is skipped before then.
            if (bStartPressed)
            {
                foreach(Player cPlayer in playerList)
                {
                    // The rumble timer counts down by frame milliseconds. When it reaches zero or
                    // below, the pad's motors are switched off and the timer is pinned at 0, so
                    // SetVibration(0,0) is sent only once. For example, 40 ms left at 16 ms per
                    // frame stops after three frames.
                    if(cPlayer.VibrateTime > 0)
                    {
                        cPlayer.VibrateTime -= (int)gameTime.ElapsedGameTime.TotalMilliseconds;
                        if (cPlayer.VibrateTime <= 0)
                        {
                            GamePad.SetVibration(cPlayer.PlayerIndex, 0, 0);
                            cPlayer.VibrateTime = 0;
                        }

                    }
                    // Controls must be read before any branch below. Every xc.bPressed and
                    // xc.bPressing flag tested later in this frame comes from this call.
                    UpdateControls(gameTime, cPlayer);
                    if(gamemode == GAMEMODES.INTROSTORY ||
                        gamemode == GAMEMODES.UPGRADES ||
                        gamemode == GAMEMODES.GAME)
                    {
                        // Gives a standing bug a 1.5% chance per frame to blink. At 60 updates a
                        // second that averages about one blink every 67 frames, roughly 1.1
                        // seconds. It only applies while the player's bug is on screen in the
                        // story, the upgrades screen or gameplay.
                        if(randomizer.NextDouble() < 0.015f && cPlayer.Bug.animation == ANIMATION.STANDARD)
                        {
                            // Starts the blink from frame 0 with a countdown of 1; the animation
                            // code takes it from here.
                            cPlayer.Bug.animationCountdown = 1;
                            cPlayer.Bug.animation = ANIMATION.STANDARD_BLINK;
                            cPlayer.Bug.animationFrame = 0;
                            cPlayer.Bug.SpecialFrame = 1;
                        }
                    }
                }
            }

            // While the overlay is up, this block replaces every mode branch, so gameplay, timers
            // and menus are all frozen until the box closes.
            if (IsMsgBoxOn && ShowMsgBoxOverlay)
            {
                
                // Input is refused until the delay reaches exactly 0. A frame that takes it below
                // zero still refuses input, because the check below needs == 0. The next frame's
                // else branch then pins it to 0, so there is a one-frame lag after the countdown
                // ends.
                if (iMsgBoxInputDelay > 0)
                {
                    iMsgBoxInputDelay -= (int)gameTime.ElapsedGameTime.TotalMilliseconds;
                }
                else
                {
                    iMsgBoxInputDelay = 0;
                }
                
                if (MessageBox == MSGBOX.REPEAT_LEVEL)
                {
                    // Spins the bug on the repeat-level box by 2π/textureX radians per frame, so a
                    // full turn takes textureX frames. For example, 64 frames when textureX is 64.
                    // The angle is reset to 0 once it passes 2π.
                    msgBug.Rotation += (float)Math.PI / textureX * 2f;
                    if (msgBug.Rotation > (float)Math.PI * 2f)
                        msgBug.Rotation = 0;
                }
                
                foreach(Player cPlayer in playerList)
                {
                    // The first player in list order who presses A or Start closes the box. The
                    // break stops other players' presses from also being handled this frame.
                    if (iMsgBoxInputDelay == 0 &&
                        (cPlayer.xc.bPressedA ||
                        cPlayer.xc.bPressedStart))
                    {
                        soundBank.PlayCue("menuselect");
                        // IsMsgBoxOn is cleared before any follow-up box is created, so the state
                        // CreateMsgBox sets is not overwritten afterwards.
                        IsMsgBoxOn = false;
                        if (MessageBox == MSGBOX.REPEAT_LEVEL)
                        {
                            // After a failed level, levels 2, 5, 11 and 15 open a tip box right
                            // after the repeat box closes. Other levels just return to play.
                            if (iLevel == 2)
                                CreateMsgBox(MSGBOX.TIP_LEVEL2, true);
                            if (iLevel == 5)
                                CreateMsgBox(MSGBOX.TIP_LEVEL5, true);
                            if (iLevel == 11)
                                CreateMsgBox(MSGBOX.TIP_LEVEL11, true);
                            if (iLevel == 15)
                                CreateMsgBox(MSGBOX.TIP_LEVEL15, true);
                        }
                        break;
                    }
                }
            }
            else
            {
                if(gamemode == GAMEMODES.INTRO)
                {
                    // The intro keeps the scripted background move and its bugs running behind the
                    // title.
                    UpdateCurrentMove(gameTime);
                    CheckBugs(gameTime);
                    // Toggles the Start prompt between White and Silver every 750 ms, then resets
                    // the accumulator so the next toggle is another 750 ms away.
                    if (dTimeElapsed > 750)
                    {
                        if (cStart == Color.White)
                            cStart = Color.Silver;
                        else
                            cStart = Color.White;
                        dTimeElapsed = 0;
                    }
                    // Music begins only once the background zoom has reached full scale. A Start
                    // press forces the scale to 1, so it also triggers this check.
                    if (fMainBackgroundScale >= 1)
                        CheckMusic(false);

                    if (!bStartPressed)
                    {
                        // Scans every PlayerIndex value for a held Start button. The first pad
                        // found becomes the first player, and the scan stops at the break.
                        foreach (PlayerIndex pi in (PlayerIndex[])Enum.GetValues(typeof(PlayerIndex)))
                        {
                            
                            if (GamePad.GetState(pi).Buttons.Start == ButtonState.Pressed)
                            {
                                // Jumps the background zoom straight to its end. It also ensures
                                // the music check above passes while the menu is shown.
                                fMainBackgroundScale = 1;
                                CreateNewPlayer(pi);
                                // The pad that pressed Start is written onto playerList[0], the
                                // first player.
                                playerList[0].PlayerIndex = pi;
                                // bStartPressed is what enables the per-player upkeep at the top
                                // of this method from now on.
                                bStartPressed = true;
                                LoadMenu(true);
                                SetGamemode(GAMEMODES.MENU);
                                UpdateMenuBugPosition();
                                break;
                            }
                        }
                    }
                    
                }
                else if(gamemode == GAMEMODES.MENU)
                {
                    // Background bugs animate only when no game is in progress. When the menu is
                    // opened over a running game, that game's bugs stay frozen.
                    if(!bIsGameOn)
                    {
                        UpdateCurrentMove(gameTime);
                        CheckBugs(gameTime);
                    }
                    // Bounces the menu offset between roughly plus and minus iMenuOffsetMax. Once
                    // the offset passes the limit in the current direction, both the step and the
                    // limit change sign. For example, with step 1 and max 5 the offset climbs to
                    // 6, then falls to -6, then climbs again.
                    iMenuOffset += iMenuAddition;
                    if(iMenuAddition > 0)
                    {
                        if (iMenuOffset > iMenuOffsetMax)
                        {
                            iMenuAddition *= -1;
                            iMenuOffsetMax *= -1;
                        }
                    }
                    else
                    {
                        if (iMenuOffset < iMenuOffsetMax)
                        {
                            iMenuAddition *= -1;
                            iMenuOffsetMax *= -1;
                        }
                    }
                    
                    // The menu bug's frame advances each time more than animationSpeed
                    // milliseconds have built up, and wraps to 0 after the last frame. For
                    // example, with an animationSpeed of 100 and 16 ms frames, that is about one
                    // new frame every 7 updates.
                    menuBug.UpdateBugBob();
                    menuBug.animationCount += (int)gameTime.ElapsedGameTime.TotalMilliseconds;
                    if(menuBug.animationCount > menuBug.animationSpeed)
                    {
                        menuBug.animationCount = 0;
                        menuBug.animationFrame += 1;
                        if (menuBug.animationFrame == menuBug.Frames)
                            menuBug.animationFrame = 0;
                    }

                    // With a game in progress, only the player whose pad is PlayerInControlIndex
                    // may drive the menu. Otherwise every player's input is handled.
                    for (int i = playerList.Count - 1; i >= 0; i -= 1)
                    {
                        if ((bIsGameOn && playerList[i].PlayerIndex == PlayerInControlIndex) || !bIsGameOn)
                        {
                            if (playerList[i].xc.bPressedMenuUp)
                            {
                                soundBank.PlayCue("menumove");
                                // iMenuSelection is 1-based. Pressing up from the first entry
                                // wraps to menuList.Count, the last entry.
                                if (iMenuSelection > 1)
                                    iMenuSelection--;
                                else
                                {
                                    iMenuSelection = menuList.Count;
                                }
                                UpdateMenuBugPosition();
                                // Clearing the bob keeps the pointer bug from appearing offset
                                // from the newly selected line.
                                menuBug.PositionYBob = 0;
                            }
                            else if (playerList[i].xc.bPressedMenuDown)
                            {
                                soundBank.PlayCue("menumove");
                                // Pressing down from the last entry wraps to 1, the first entry.
                                if (iMenuSelection < menuList.Count)
                                    iMenuSelection++;
                                else
                                    iMenuSelection = 1;
                                UpdateMenuBugPosition();
                                menuBug.PositionYBob = 0;
                            }
                            else if (playerList[i].xc.bPressedMenuLeft)
                            {
                                // Left and right only turn the pointer bug around; they do not
                                // change the selection.
                                menuBug.Direction = DIRECTION.LEFT;
                            }
                            else if (playerList[i].xc.bPressedMenuRight)
                            {
                                menuBug.Direction = DIRECTION.RIGHT;
                            }

                            if (playerList[i].xc.bPressedA)
                            {
                                soundBank.PlayCue("menuselect");
                                // The selection is matched by the entry's text rather than its
                                // position, because the menu's contents vary. For example, a
                                // resume or unlock entry may or may not be present.
                                if (GetMenuString(iMenuSelection) == menuNewGame)
                                {
                                    // The players are reset below, so the old round can't be resumed.
                                    bIsGameOn = false;
                                    // Every joined player is moved to their join-screen spot,
                                    // faces right and has their stats reset. Earlier progress is
                                    // discarded even for players who stay in.
                                    foreach (Player cPlayer in playerList)
                                    {
                                        cPlayer.Bug.Position = GetJoinGamePosition(cPlayer.PlayerNumber);
                                        cPlayer.Bug.Direction = DIRECTION.RIGHT;
                                        cPlayer.Bug.ResetAnimation(true);
                                        cPlayer.ResetPlayerStats();
                                    }

                                    // Stops the current song immediately rather than letting it
                                    // fade.
                                    if (mSong.IsPlaying)
                                        mSong.Stop(AudioStopOptions.Immediate);
                                    if (gamemode != GAMEMODES.JOINGAME)
                                    {
                                        SetGamemode(GAMEMODES.JOINGAME);
                                    }
                                }
                                else if (GetMenuString(iMenuSelection) == menuResumeGame)
                                {
                                    // Returns to the mode beneath the menu, restarts music and
                                    // restarts the level clock. bIsGameTimeRunning gates the
                                    // countdown in the GAME branch.
                                    SetPrevGamemode();
                                    CheckMusic(false);
                                    bIsGameTimeRunning = true;
                                }
                                else if (GetMenuString(iMenuSelection) == menuChallenges)
                                {
                                    // SURVIVAL has no branch of its own in this method, so it is
                                    // handled by the fallback at the end, where A or B goes back.
                                    SetGamemode(GAMEMODES.SURVIVAL);
                                }
                                else if (GetMenuString(iMenuSelection) == menuUnlockGame)
                                {
                                    // Checks three cases in order. A signed-in profile with
                                    // purchase rights gets the Marketplace. A signed-in profile
                                    // without that right gets a message box. With no profile, a
                                    // one-pane, online-only sign-in prompt is shown, unless the
                                    // Guide is already on screen.
                                    if(playerList[i].gamer != null &&
                                        playerList[i].gamer.Privileges.AllowPurchaseContent)
                                    {
                                        Guide.ShowMarketplace(playerList[i].PlayerIndex);
                                        // After the Marketplace opens, the selection returns to
                                        // the first entry.
                                        iMenuSelection = 1;
                                        UpdateMenuBugPosition();
                                    }
                                    else if (playerList[i].gamer != null)
                                    {
                                        CreateMsgBox(MSGBOX.NO_PRIVILEGES, true);
                                    }
                                    else if (!Guide.IsVisible)
                                    {
                                        Guide.ShowSignIn(1, true);
                                    }
                                }
                                else if (GetMenuString(iMenuSelection) == menuOptions)
                                {
                                    // The current row is stored in iLastMenuSelection so the
                                    // OPTIONS branch can restore it on exit. Options starts on row
                                    // 1, the music row.
                                    LoadOptions();
                                    SetGamemode(GAMEMODES.OPTIONS);
                                    iLastMenuSelection = iMenuSelection;
                                    iMenuSelection = 1;
                                    CheckMusic(true);
                                }
                                else if (GetMenuString(iMenuSelection) == menuHelp)
                                {
                                    SetGamemode(GAMEMODES.HELP);
                                }
                                else if (GetMenuString(iMenuSelection) == menuCredits)
                                {
                                    // LoadCredits is called with false before the mode switch;
                                    // CREDITS is then served by the fallback branch below.
                                    LoadCredits(false);
                                    SetGamemode(GAMEMODES.CREDITS);
                                }
                                else if (GetMenuString(iMenuSelection) == menuExitGame)
                                {
                                    Exit();
                                }
                            }
                        }
                    }
                    // Runs after input on every menu frame with false. Entering the menu from
                    // elsewhere passes true instead.
                    LoadMenu(false);
                }
                else if (gamemode == GAMEMODES.GAME)
                {                    
                    // Lets a pad that is not yet playing join mid-level by pressing Start. If the
                    // first pad found holding Start already belongs to a player, the break ends
                    // the scan for this frame, so later pads cannot join on that frame.
                    foreach (PlayerIndex pi in (PlayerIndex[])Enum.GetValues(typeof(PlayerIndex)))
                    {                        
                        if (GamePad.GetState(pi).Buttons.Start== ButtonState.Pressed)
                        {
                            bool bJoined = false;
                            foreach(Player cP in playerList)
                            {
                                if (cP.PlayerIndex == pi)
                                {
                                    bJoined = true;
                                    break;
                                }
                            }
                            if (bJoined)
                                break;
                            // Once the new player is added, the dead-bug limit is recalculated
                            // from iLevel and a message box announces the join. The return ends
                            // the frame before any gameplay runs, and also skips base.Update.
                            CreateNewPlayer(pi);
                            iDeadBugLimit = GetDeadBugLimit(iLevel);
                            CreateMsgBox(MSGBOX.JOINED_GAME, true);
                            return;
                        }
                    }

                    // Advances the level's scripted sequence of bug waves, the currentMove and
                    // levelMoveStack checked just below.
                    UpdateCurrentMove(gameTime);

                    //Check if level is done
                    if(tsMapTime <= TimeSpan.FromSeconds(0) &&
                        bugList.Count == 0 &&
                        levelMoveStack.Count == 0 &&
                        currentMove == null ||
                        iBugsDied > iDeadBugLimit)
                    {
                        // Because && binds tighter than ||, the level ends on either of two
                        // conditions. The first is that time is up, no bugs remain and no moves
                        // are pending or active. The second is that more bugs died than
                        // iDeadBugLimit allows.
                        if(iBugsDied > iDeadBugLimit)
                        {
                            // Failure path. The player is offered a repeat of the level, but every
                            // player still earns some upgrade points.
                            bLevelEnding = true;
                            effectList.Clear();
                            CheckMusic(true);
                            PlayMyCue(ref mFail, "fail");
                            CreateMsgBox(MSGBOX.REPEAT_LEVEL, true);
                            foreach (Player cPlayer in playerList)
                            {
                                // Points this round are rebuilt from 0 as an optional bonus plus a
                                // base. For example, on level 7 the top saver gets a bonus of 1 +
                                // 7/6 = 2, and every player gets (3 + 7)/2 = 5, both with integer
                                // division. The top saver ends up with 7.
                                cPlayer.UpgradePointsThisRd = 0;
                                cPlayer.Bug.ResetAnimation(true);
                                //If they beat their high score upgrading is easier...
                                //It's a pity reward
                                if (SavedMostBugs(cPlayer))
                                    cPlayer.UpgradePointsThisRd += 1 + (iLevel / 6);

                                //Standard
                                cPlayer.UpgradePointsThisRd += (3 + iLevel) / 2;
                                
                                // The round's points are added to the running total that the
                                // upgrade shop spends.
                                cPlayer.UpgradePoints += cPlayer.UpgradePointsThisRd;
                            }
                        }
                        else if(!bLevelEnding && playerList[0].Bug.animation != ANIMATION.VICTORY)
                        {
                            //Continue level...
                            effectList.Clear();

                            //Check to see if game is done.
                            if (iLevel == 6 && Guide.IsTrialMode)
                            {
                                if (gamemode != GAMEMODES.MENU)
                                {
                                    bIsGameOn = false;
                                    ClearBugsZapperEtc();
                                    SetPrevGamemode();
                                    SetPrevGamemode();
                                    SetPrevGamemode();
                                    SetGamemode(GAMEMODES.MENU);
                                    CreateMsgBox(MSGBOX.TRIAL_MODE_DONE, true);
                                }
                            }
                            // Finishing level 30 builds the ending scene instead of the usual
                            // victory. It sets the background, foreground, zapper and pole, places
                            // the bug, and adds one zapper.
                            if (iLevel == 30)
                            {
                                if (gamemode != GAMEMODES.ENDSTORY)
                                {
                                    iStoryCount = 0;
                                    ClearBugsZapperEtc();
                                    SetGamemode(GAMEMODES.ENDSTORY);
                                    CheckMusic(false);
                                    activeBackground = background10;
                                    activeForeground = foreground10;
                                    activeZapper = zapper03;
                                    activePole = pole04;
                                    // Screen positions are written in base coordinates and
                                    // multiplied by scale and Yscale, so they follow the current
                                    // resolution.
                                    playerList[0].Bug.Position = new Vector2(1100 * scale,
                                        620 * Yscale);
                                    playerList[0].Bug.Direction = DIRECTION.RIGHT;
                                    playerList[0].Bug.animation = ANIMATION.STANDARD;

                                    Zapper cZap = new Zapper(new Vector2(815 * scale, 70 * Yscale),
                                        ZAPPERS.NORMAL3, Zapper.ZapperAnimationSpeed, 0);
                                    zapperList.Add(cZap);
                                    // The pole is centred under the zapper, less iPoleXOffset, and
                                    // its top sits half a textureX above the zapper's bottom edge.
                                    PolePosition = new Vector2(
                                        zapperList[0].Position.X + zapperList[0].TextureSize.X / 2f - iPoleXOffset,
                                        zapperList[0].Position.Y + zapperList[0].TextureSize.Y - textureX / 2);

                                    // Spawns 90 bugs in total: 30 from the bottom and 15 from each
                                    // of the left, right, upper-left and upper-right edges. All
                                    // are aimed at the middle of the first zapper, and each has
                                    // RetargetPct set to 0.
                                    for (int i = 0; i < 30; i++)
                                    {
                                        Bug cBug = Bug.GetNewRandomBug(BUGS.NONE, POSITIONS.BOTTOM,
                                        GetMiddleZapperTarget(0), 1);
                                        cBug.RetargetPct = 0;

                                        bugList.Add(cBug);
                                    }

                                    for (int i = 0; i < 15; i++)
                                    {
                                        Bug cBug = Bug.GetNewRandomBug(BUGS.NONE, POSITIONS.LEFT,
                                        GetMiddleZapperTarget(0), 1);
                                        cBug.RetargetPct = 0;

                                        bugList.Add(cBug);
                                    }

                                    for (int i = 0; i < 15; i++)
                                    {
                                        Bug cBug = Bug.GetNewRandomBug(BUGS.NONE, POSITIONS.RIGHT,
                                        GetMiddleZapperTarget(0), 1);
                                        cBug.RetargetPct = 0;

                                        bugList.Add(cBug);
                                    }

                                    for (int i = 0; i < 15; i++)
                                    {
                                        Bug cBug = Bug.GetNewRandomBug(BUGS.NONE, POSITIONS.UPPER_LEFT,
                                        GetMiddleZapperTarget(0), 1);
                                        cBug.RetargetPct = 0;

                                        bugList.Add(cBug);
                                    }

                                    for (int i = 0; i < 15; i++)
                                    {
                                        Bug cBug = Bug.GetNewRandomBug(BUGS.NONE, POSITIONS.UPPER_RIGHT,
                                        GetMiddleZapperTarget(0), 1);
                                        cBug.RetargetPct = 0;

                                        bugList.Add(cBug);
                                    }

                                    effectList.Clear();
                                    // The ENDSTORY branch waits at step 0 until effectList is
                                    // empty. This blank text effect, with a life value of 800,
                                    // therefore holds the opening beat before the story moves on.
                                    effectList.Add(new Effect(EFFECT.TEXT,
                                    new Vector2(0,
                                    0),
                                    new Vector2(0, 0), string.Empty, 800, Color.White, 0,
                                    SpriteEffects.None));
                                }
                            }
                            else
                            {
                                // Normal level completion: every player starts the VICTORY
                                // animation at speed 110, music stops and the victory cue plays.
                                // bLevelEnding is not set here, so the scoring below happens on a
                                // later frame when it is true.
                                foreach (Player cPlayer in playerList)
                                {
                                    cPlayer.Bug.ResetAnimation(true);
                                    cPlayer.Bug.animation = ANIMATION.VICTORY;
                                    cPlayer.Bug.animationSpeed = 110;
                                }
                                CheckMusic(true);
                                soundBank.PlayCue("victory");
                            }
                        }

                        // Success scoring runs only once bLevelEnding is true and the death limit
                        // was not exceeded. On the failure path, points were already given above.
                        if (bLevelEnding && iBugsDied <= iDeadBugLimit)
                        {
                            foreach(Player cPlayer in playerList)
                            {
                                cPlayer.UpgradePointsThisRd = 0;
                                if (iBugsDied == 0)
                                {
                                    // Saving every bug is worth 2 + iLevel/3, halved with integer
                                    // division when more than two players are in. For example, on
                                    // level 9 with three players this is (2 + 3)/2 = 2. The
                                    // message box and applause are inside the per-player loop, so
                                    // they are called once for each player.
                                    int iSavedAll = 2 + iLevel / 3;
                                    if (playerList.Count > 2)
                                        iSavedAll /= 2;
                                    cPlayer.UpgradePointsThisRd += iSavedAll;

                                    CreateMsgBox(MSGBOX.SAVED_ALL_BUGS, true);
                                    soundBank.PlayCue("applause");
                                }
                                if (SavedMostBugs(cPlayer))
                                {
                                    // For example, on level 9 with three players, the top saver
                                    // gets 3 + 9/3 = 6 extra, and every player gets a base of 5 +
                                    // 9 = 14. So a top saver who also lost no bugs earns 2 + 6 +
                                    // 14 = 22.
                                    cPlayer.UpgradePointsThisRd += playerList.Count + (iLevel / 3);
                                }
                                cPlayer.UpgradePointsThisRd += 5 + iLevel;

                                cPlayer.UpgradePoints += cPlayer.UpgradePointsThisRd;
                            }
                        }

                        if (bLevelEnding)
                        {
                            // Both outcomes lead to the level-done screen. After a failure, the
                            // repeat-level message box is shown over it.
                            SetGamemode(GAMEMODES.LEVELDONE);

                            foreach (Player cPlayer in playerList)
                            {
                                // Score is the dead-bug limit times the bugs this player saved,
                                // minus bugs lost, plus twice the combo. For example, with a limit
                                // of 5, 10 saved, 2 died and a combo of 3, the score gains 50 - 2
                                // + 6 = 54.
                                cPlayer.Score += iDeadBugLimit * cPlayer.BugsSaved -
                                    iBugsDied + cPlayer.BugCombo * 2;
                            }
                            // Ends the frame right after the mode change; player clamping and
                            // base.Update are skipped.
                            return;
                        }
                    }                    
                    else
                    {
                        // The level clock runs only while bIsGameTimeRunning is set. Frame
                        // milliseconds are taken off the remaining time and added to the elapsed
                        // total.
                        if (bIsGameTimeRunning)
                        {
                            int iElapsed = (int)gameTime.ElapsedGameTime.TotalMilliseconds;
                            tsMapTime = tsMapTime.Subtract(new TimeSpan(0, 0, 0, 0, iElapsed));
                            tsElapsedTime = tsElapsedTime.Add(new TimeSpan(0, 0, 0, 0, iElapsed));
                            // Remaining time is pinned at zero so the level-end test above sees
                            // exactly zero rather than a negative span.
                            if (tsMapTime < TimeSpan.FromSeconds(0))
                                tsMapTime = TimeSpan.FromSeconds(0);
                        }
                    }

                    // While the first player's victory animation plays, bugs, the zapper, effects
                    // and player input are all frozen; only the animations below keep going.
                    if(playerList[0].Bug.animation != ANIMATION.VICTORY)
                    {
                        CheckBugs(gameTime);
                        UpdateZapper(gameTime);
                        UpdateEffects(gameTime);

                        // Gameplay input gets the keyboard snapshot taken at the top of this
                        // method.
                        UpdateGameInput(gameTime, stateKey);
                    }

                    for (int i = playerList.Count - 1; i >= 0 ; i-=1)
                    {
                        UpdatePlayerBugAnimation(playerList[i], gameTime);

                        // The special-move cooldown counts down by frame milliseconds and is
                        // pinned at 0 so it never goes negative.
                        if(playerList[i].SpecialDelay > 0)
                            playerList[i].SpecialDelay -= (int)gameTime.ElapsedGameTime.TotalMilliseconds;
                        if (playerList[i].SpecialDelay < 0)
                            playerList[i].SpecialDelay = 0;

                        // Keeps each bug's whole texture on screen. For example, on a 1280-wide
                        // screen with a 64-wide texture, X is held between 0 and 1216; Y is
                        // limited the same way by height.
                        if(playerList[i].Bug.Position.X >
                            rectScreen.Width - playerList[i].Bug.TextureSize.X)
                        {
                            playerList[i].Bug.Position = new Vector2(
                                rectScreen.Width - playerList[i].Bug.TextureSize.X,
                                playerList[i].Bug.Position.Y);
                        }
                        else if (playerList[i].Bug.Position.X < 0)
                        {
                            playerList[i].Bug.Position = new Vector2(0,
                                playerList[i].Bug.Position.Y);
                        }
                        if (playerList[i].Bug.Position.Y >
                            rectScreen.Height - playerList[i].Bug.TextureSize.Y)
                        {
                            playerList[i].Bug.Position = new Vector2(playerList[i].Bug.Position.X,
                                rectScreen.Height - playerList[i].Bug.TextureSize.Y);
                        }
                        else if (playerList[i].Bug.Position.Y < 0)
                        {
                            playerList[i].Bug.Position = new Vector2(playerList[i].Bug.Position.X,
                                0);
                        }
                    }
                }


                else if(gamemode == GAMEMODES.LEVELDONE)
                {
                    // The level-done screen ignores input until no player is in the VICTORY
                    // animation, which keeps advancing here.
                    bool bContinue = true;
                    foreach (Player cPlayer in playerList)
                    {
                        if (cPlayer.Bug.animation == ANIMATION.VICTORY)
                        {
                            bContinue = false;
                        }
                        UpdatePlayerBugAnimation(cPlayer, gameTime);
                    }

                    if (bContinue)
                    {
                        foreach (Player cPlayer in playerList)
                        {
                            // A opens the upgrade shop. The upgrade list is built only the first
                            // time, and every player starts at the top of the list with offset 0
                            // and row 1.
                            if (cPlayer.xc.bPressedA)
                            {
                                soundBank.PlayCue("menuselect");
                                SetGamemode(GAMEMODES.UPGRADES);
                                if (UpgradeMenuList.Count == 0)
                                    SetupUpgradeMenu();
                                foreach (Player cP in playerList)
                                {
                                    cP.MenuOffset = 0;
                                    cP.MenuSelection = 1;
                                }
                                break;
                            }
                            else if (cPlayer.xc.bPressedStart || cPlayer.xc.bPressedBigButton)
                            {
                                soundBank.PlayCue("menuselect");
                                // Start or the big button opens the menu on entry 2 and gives that
                                // player sole control of it. There is no break here, so later
                                // players in the list are still checked this frame.
                                PlayerInControlIndex = cPlayer.PlayerIndex;
                                iMenuSelection = 2;
                                LoadMenu(true);
                                SetGamemode(GAMEMODES.MENU);
                                CheckMusic(false);
                            }
                        }
                    }
                }

                else if(gamemode == GAMEMODES.UPGRADES)
                {
                    // In the shop, a MenuSelection of 0 marks a player as done choosing.
                    // FinishUpgradeMode runs only when all players are at 0.
                    bool bAllChosen;
                    foreach (Player cPlayer in playerList)
                    {
                        UpdatePlayerBugAnimation(cPlayer, gameTime);
                        
                        // A marks this player done. Every player's selection is then checked: all
                        // done finishes the shop, otherwise a cancel cue plays while the others
                        // choose.
                        if (cPlayer.xc.bPressedA && cPlayer.MenuSelection != 0)
                        {
                            soundBank.PlayCue("menuselect");
                            cPlayer.MenuSelection = 0;
                            bAllChosen = true;
                            foreach (Player cP in playerList)
                            {
                                if (cP.MenuSelection != 0)
                                    bAllChosen = false;
                            }
                            if (bAllChosen)
                            {
                                FinishUpgradeMode();
                                PlayMyCue(ref mCancel, "menuselect");
                            }
                            else
                                PlayMyCue(ref mCancel, "menucancel");
                        }
                        else if (cPlayer.xc.bPressedA)
                        {
                            PlayMyCue(ref mCancel, "menucancel");
                        }
                        else if (cPlayer.xc.bPressedY &&
                            cPlayer.xc.bPressedB && cPlayer.xc.bPressingLTrigger &&
                            cPlayer.xc.bPressingRTrigger && cPlayer.xc.bPressedUp)
                        {
                            PlayMyCue(ref mCancel, "upgrade");
                            cPlayer.UpgradePoints += 10;
                        }
                        else if (cPlayer.xc.bPressedB)
                        {
                            PlayMyCue(ref mCancel, "menucancel");
                            // B takes the player back out of the done state onto row 1, with the
                            // scroll offset unchanged.
                            cPlayer.MenuSelection = 1;
                        }
                        else if (cPlayer.xc.bPressedX &&
                            cPlayer.MenuSelection != 0)
                        {
                            PlayMyCue(ref mCancel, "menucancel");
                            UpdateUpgradeMenuForPlayer(cPlayer);

                            // The bought item is the visible row plus the scroll offset, 1-based.
                            // For example, offset 2 on row 3 picks UpgradeMenuList[4].
                            UpgradeMenu umItem = UpgradeMenuList[cPlayer.MenuOffset +
                                cPlayer.MenuSelection - 1];

                            if (cPlayer.UpgradePoints >= umItem.Cost)
                            {
                                soundBank.PlayCue("upgrade");
                                PurchaseUpgrade(cPlayer, umItem);
                                // The first purchase of any of the four power-ups opens a one-time
                                // explanatory box. bPowerupPurchased then stays set, so later
                                // purchases skip it.
                                if ((umItem.Title == umenuStunGas ||
                                    umItem.Title == umenuDashPunch ||
                                    umItem.Title == umenuPellet ||
                                    umItem.Title == umenuBlast) &&
                                    !bPowerupPurchased)
                                {
                                    CreateMsgBox(MSGBOX.POWERUP, true);
                                    bPowerupPurchased = true;
                                }
                            }
                            else
                            {
                                PlayMyCue(ref mCancel, "menucancel");
                            }
                        }
                        else if (cPlayer.xc.bPressedStart || cPlayer.xc.bPressedBigButton)
                        {
                            soundBank.PlayCue("menuselect");
                            PlayerInControlIndex = cPlayer.PlayerIndex;
                            iMenuSelection = 2;
                            LoadMenu(true);
                            SetGamemode(GAMEMODES.MENU);
                            CheckMusic(false);
                        }

                        // A player who just pressed A has MenuSelection 0, so these moves are
                        // skipped for them this frame.
                        if (cPlayer.xc.bPressedMenuUp && cPlayer.MenuSelection != 0)
                        {
                            soundBank.PlayCue("menumove");
                            // Up moves within the visible rows, then scrolls the list, and at the
                            // very top just plays the cancel cue. Afterwards the preview animation
                            // is shown for the item now pointed at.
                            if (cPlayer.MenuSelection > 1)
                                cPlayer.MenuSelection -= 1;
                            else if (cPlayer.MenuOffset > 0)
                                cPlayer.MenuOffset -= 1;
                            else
                            {
                                PlayMyCue(ref mCancel, "menucancel");
                            }

                            UpgradeAnimation(cPlayer,
                                    UpgradeMenuList[cPlayer.MenuOffset + cPlayer.MenuSelection - 1]);
                        }
                        else if (cPlayer.xc.bPressedMenuDown &&
                            cPlayer.MenuSelection != 0)
                        {
                            soundBank.PlayCue("menumove");
                            // Down scrolls until the offset reaches UpgradeMenuList.Count -
                            // iUpgradeMenuNumberDisplayed. For example, with 10 items and 4 rows
                            // shown the offset stops at 6, so the last reachable index is 6 + 4 -
                            // 1 = 9.
                            if (cPlayer.MenuSelection < iUpgradeMenuNumberDisplayed)
                                cPlayer.MenuSelection += 1;
                            else if (cPlayer.MenuOffset < UpgradeMenuList.Count -
                                iUpgradeMenuNumberDisplayed)
                                cPlayer.MenuOffset += 1;
                            else
                                PlayMyCue(ref mCancel, "menucancel");

                            UpgradeAnimation(cPlayer,
                                    UpgradeMenuList[cPlayer.MenuOffset + cPlayer.MenuSelection - 1]);
                        }
                        else if (cPlayer.xc.bPressedLeft && cPlayer.MenuSelection != 0)
                        {
                            // Left and right turn the player's bug and replay the preview
                            // animation for the current item.
                            cPlayer.Bug.Direction = DIRECTION.LEFT;
                            UpgradeAnimation(cPlayer,
                                    UpgradeMenuList[cPlayer.MenuOffset + cPlayer.MenuSelection - 1]);
                        }
                        else if (cPlayer.xc.bPressedRight && cPlayer.MenuSelection != 0)
                        {
                            cPlayer.Bug.Direction = DIRECTION.RIGHT;
                            UpgradeAnimation(cPlayer,
                                    UpgradeMenuList[cPlayer.MenuOffset + cPlayer.MenuSelection - 1]);
                        }
                    }
                }

                else if (gamemode == GAMEMODES.JOINGAME)
                {
                    // The join screen's placeholder bugs are recreated whenever the list has been
                    // emptied.
                    if (shadowedList.Count == 0)
                    {
                        //load them again...
                        AddShadowBugs();
                    }
                    // A pad not yet in playerList joins by pressing Start, and the frame ends. As
                    // in gameplay, a pad that is already joined and holding Start ends the scan
                    // through the break.
                    foreach (PlayerIndex pi in (PlayerIndex[])Enum.GetValues(typeof(PlayerIndex)))
                    {
                        if (GamePad.GetState(pi).Buttons.Start == ButtonState.Pressed)
                        {
                            bool bJoined = false;
                            foreach (Player cP in playerList)
                            {
                                if (cP.PlayerIndex == pi)
                                {
                                    bJoined = true;
                                    break;
                                }
                            }
                            if (bJoined)
                                break;
                            CreateNewPlayer(pi);
                            return;
                        }
                    }
                    
                    // Players are scanned from last to first, so removing one does not shift any
                    // player still to be checked.
                    for (int i = playerList.Count - 1; i >= 0; i--)
                    {
                        if (playerList[i].xc.bPressedBack || playerList[i].xc.bPressedB)
                        {
                            PlayMyCue(ref mCancel, "menucancel");
                            // Back or B from the first player leaves the join screen for the
                            // previous mode, giving that pad control of the menu, rather than
                            // removing the player.
                            if(i == 0)
                            {
                                PlayerInControlIndex = playerList[i].PlayerIndex;
                                LoadMenu(true);
                                SetPrevGamemode();
                                return;
                            }
                            playerList.RemoveAt(i);
                            // Each player after the removed one moves up a slot. For example, with
                            // three players and the second leaving, the third gets PlayerNumber
                            // minus one, plus the colour and position of that new number.
                            for(int j = i; j < playerList.Count; j++)
                            {
                                playerList[j].PlayerNumber -= 1;
                                playerList[j].SetPlayerColor();
                                playerList[j].Bug.Position = GetJoinGamePosition(playerList[j].PlayerNumber);
                            }
                            bIsGameOn = false;
                            ClearBugsZapperEtc();
                            return;
                        }
                        else if (playerList[i].xc.bPressedA)
                        {
                            soundBank.PlayCue("menuselect");
                            if (gamemode != GAMEMODES.INTROSTORY)
                            {
                                iStoryCount = 0;
                                ClearBugsZapperEtc();
                                SetGamemode(GAMEMODES.INTROSTORY);
                                CheckMusic(false);
                                activeBackground = background01;
                                activeForeground = foreground01;
                                // Starting the story enlarges the first player's bug to 1.5 times
                                // its texture size.
                                playerList[0].Bug.TextureSize = new Vector2(
                                    playerList[0].Bug.TextureSize.X * 3f / 2f,
                                    playerList[0].Bug.TextureSize.Y * 3f / 2f);

                                // The Y position is 200 plus 150 × PlayerNumber × scale. Only the
                                // per-player step is scaled.
                                playerList[0].Bug.Position = new Vector2(500 * scale,
                                    200 + (150 * playerList[0].PlayerNumber * scale));
                                playerList[0].Bug.Direction = DIRECTION.RIGHT;
                                playerList[0].Bug.animation = ANIMATION.STANDARD;

                                // Two scripted bugs, a ladybug and a fly, enter from the right.
                                // They head for points two-thirds across the screen, 200 × Yscale
                                // above and below the middle. Step 0 of INTROSTORY waits for them
                                // to arrive.
                                Bug cBug = Bug.GetNewRandomBug(BUGS.LADYBUG, POSITIONS.RIGHT,
                                    new Vector2(rectScreen.Width * 2 / 3,
                                    rectScreen.Height / 2 - (200 * Yscale)), 1.75f);
                                cBug.RetargetPct = 0;
                                bugList.Add(cBug);
                                cBug = Bug.GetNewRandomBug(BUGS.FLY, POSITIONS.RIGHT,
                                    new Vector2(rectScreen.Width * 2 / 3,
                                    rectScreen.Height / 2 + (200 * Yscale)), 1.75f);
                                cBug.RetargetPct = 0;
                                bugList.Add(cBug);
                            }
                        }
                        else if (playerList[i].xc.bPressedLeft)
                        {
                            // Left and right change difficulty here and clear any game in
                            // progress. The frame then ends.
                            gameOptions.SetDifficulty(-1);
                            soundBank.PlayCue("menuselect");
                            bIsGameOn = false;
                            ClearBugsZapperEtc();
                            return;
                        }
                        else if (playerList[i].xc.bPressedRight)
                        {
                            gameOptions.SetDifficulty(1);
                            soundBank.PlayCue("menuselect");
                            bIsGameOn = false;
                            ClearBugsZapperEtc();
                            return;
                        }
                    }
                }

                else if (gamemode == GAMEMODES.INTROSTORY)
                {
                    foreach(Player cPlayer in playerList)
                    {
                        // X and Y input is cleared every story frame, so players cannot grab or
                        // use specials while the scene is scripted.
                        cPlayer.xc.bPressedX = false;
                        cPlayer.xc.bPressingX = false;
                        cPlayer.xc.bPressingY = false;
                    }
                    if(iStoryCount != 8)
                        CheckBugs(gameTime);
                    UpdateZapper(gameTime);
                    if(iStoryCount == 0)
                    {
                        // At step 0, each bug stops once its X is at or left of two-thirds of the
                        // screen width. When every bug has stopped, the story moves to step 1.
                        // With no bugs at all, this happens at once.
                        bool bAllClear = true;
                        foreach(Bug cBug in bugList)
                        {
                            if(cBug.Position.X <= rectScreen.Width * 2 / 3)
                            {
                                cBug.Speed = new Vector2(0, 0);
                            }
                            else
                                bAllClear = false;
                        }

                        if (bAllClear)
                        {
                            iStoryCount = 1;
                            UpdateStory();
                            return;
                        }
                    }
                    else if (iStoryCount == 8)
                    {
                        //First, have bug run off screen...
                        if (playerList[0].Bug.Position.Y >
                            rectScreen.Height + textureX * 3.5f * scale)
                        {
                            iStoryCount++;
                            UpdateStory();
                            return;
                        }
                        else
                        {
                            playerList[0].Bug.Target =
                                 new Vector2((int)(bugList[0].Position.X - (bugList[0].TextureSize.X / 2f)),
                                     bugList[0].Position.Y);
                            playerList[0].Bug.UpdateSpeed();
                            playerList[0].Bug.Speed *= 2; 


                            bool bFound = false;
                            foreach(Rectangle cBox in bugList[0].CollisionBox)
                            {

                                if(playerList[0].Bug.CollisionBox[0].Intersects(cBox) &&
                                    bugList[0].animation != ANIMATION.HELD)
                                {
                                    playerList[0].xc.bPressingX = true;
                                    bFound = true;
                                }
                            }
                            if(!bFound && bugList[0].animation == ANIMATION.HELD &&
                                !playerList[0].xc.bPressedX)
                            {
                                playerList[0].Bug.animation = ANIMATION.THROWING;
                                playerList[0].Bug.animationFrame = 0;
                                playerList[0].Bug.SpecialFrame = 0;
                                playerList[0].Bug.Target = new Vector2(rectScreen.Width / 2,
                                    rectScreen.Height + textureX * 8 * scale);
                                playerList[0].Bug.UpdateSpeed();
                                playerList[0].xc.bPressingX = true;
                            }

                            CheckBugs(gameTime);
                        }
                    }

                    // Steps 6 to 8 make every story bug and the first player's bug bob.
                    if (iStoryCount >= 6 && iStoryCount <= 8)
                    {
                        foreach (Bug cBug in bugList)
                            cBug.UpdateBugBob();
                        playerList[0].Bug.UpdateBugBob();
                    }

                    foreach (Player cPlayer in playerList)
                    {
                        // A or B advances the story by one step and sets bStorySkipped. The break
                        // keeps a second player's press from advancing it again in the same frame.
                        if (cPlayer.xc.bPressedA || cPlayer.xc.bPressedB)
                        {
                            if (cPlayer.xc.bPressedA)
                                soundBank.PlayCue("menuselect");
                            if (cPlayer.xc.bPressedB)
                                PlayMyCue(ref mCancel, "menucancel");
                            bStorySkipped = true;

                            iStoryCount += 1;
                            UpdateStory();
                            break;
                        }
                        else if (cPlayer.xc.bPressedY)
                        {
                            // Y jumps straight to step 11 and sets every player's size level to 1.
                            iStoryCount = 11;
                            UpdateStory();
                            foreach (Player cP in playerList)
                                cP.SetSizeLevel(1);
                        }

                        UpdatePlayerBugAnimation(cPlayer, gameTime);

                        // In steps 6 and 8, the story moves bugs by adding their speed to their
                        // position here, since gameplay input is not running.
                        if(iStoryCount == 6 || iStoryCount == 8)
                            cPlayer.Bug.Position = new Vector2(cPlayer.Bug.Position.X + cPlayer.Bug.Speed.X,
                                cPlayer.Bug.Position.Y + cPlayer.Bug.Speed.Y);
                    }
                }

                else if (gamemode == GAMEMODES.ENDSTORY)
                {
                    foreach (Player cPlayer in playerList)
                    {
                        // Player X and Y input is cleared here as in the intro story.
                        cPlayer.xc.bPressedX = false;
                        cPlayer.xc.bPressingX = false;
                        cPlayer.xc.bPressingY = false;
                    }
                    CheckBugs(gameTime);
                    UpdateZapper(gameTime);
                    UpdateEffects(gameTime);
                    // Step 0 lasts until effectList is empty, which includes the blank effect
                    // added when the ending began.
                    if(iStoryCount == 0 && effectList.Count == 0)
                    {
                        iStoryCount = 1;
                        UpdateStory();
                        return;
                    }
                    else if(iStoryCount == 2)
                    {
                        // Step 2 dashes the first player's bug at the zapper at 1.25 times its
                        // normal speed, and advances once the target is reached.
                        playerList[0].Bug.Target = GetMiddleZapperTarget(0);
                        playerList[0].Bug.UpdateSpeed();
                        playerList[0].Bug.Speed *= 1.25f;
                        playerList[0].Bug.animation = ANIMATION.DASH_PUNCH;
                        if (playerList[0].Bug.TargetReached())
                        {
                            iStoryCount++;
                            UpdateStory();
                        }
                    }
                    else if (iStoryCount == 3)
                    {
                        // Step 3 drops the zapper and pole together. Fall speed grows 0.05 per
                        // frame until it is at least 8, so from rest this takes about 160 frames.
                        // "Oops!" is shown once the zapper is between one and two screen heights
                        // down and no effect is active, placed 1.5 text-widths left of the bug. A
                        // bump ends the step at two screen heights.
                        zapperList[0].Position += zapperList[0].Speed;
                        PolePosition += zapperList[0].Speed;
                        if (zapperList[0].Speed.Y < 8f)
                            zapperList[0].Speed = new Vector2(0, zapperList[0].Speed.Y + 0.05f);
                        if(zapperList[0].Position.Y > rectScreen.Height && 
                            zapperList[0].Position.Y < rectScreen.Height*2 &&
                            effectList.Count == 0)
                        {
                            effectList.Add(new Effect(
                                EFFECT.TEXT,
                                playerList[0].Bug.Position - 
                                new Vector2((int)(HUDFont.MeasureString("Oops!").X * 1.5f), 0),
                                new Vector2(0, 0),
                                "Oops!",
                                1000,
                                Color.White,
                                0,
                                SpriteEffects.None
                                ));
                        }
                        if(zapperList[0].Position.Y > rectScreen.Height * 2)
                        {
                            soundBank.PlayCue("bump");
                            iStoryCount++;
                            UpdateStory();
                        }
                    }
                    else if (iStoryCount == 5 && !playerList[0].Bug.TargetReached())
                    {
                        // Step 5 walks the first player's bug to the screen centre, then starts a
                        // victory animation at speed 110 and moves to step 6.
                        playerList[0].Bug.Target = new Vector2(rectScreen.Width / 2,
                            rectScreen.Height / 2);
                        playerList[0].Bug.UpdateSpeed();
                    }
                    else if (iStoryCount == 5 && playerList[0].Bug.TargetReached())
                    {
                        playerList[0].Bug.ResetAnimation(true);
                        playerList[0].Bug.animation = ANIMATION.VICTORY;
                        playerList[0].Bug.animationSpeed = 110;
                        soundBank.PlayCue("victory");
                        iStoryCount++;
                        UpdateStory();
                    }
                    else if(iStoryCount >= 6 && iStoryCount <= 11)
                    {
                        // Steps 6 to 11 roll six credit blocks upward from the bottom edge, one
                        // block per step. A new block is added when no effect is active, or when
                        // the newest effect's AliveTime is below 4000.
                        if (effectList.Count == 0 ||
                            (effectList.Count > 0 &&
                            effectList[effectList.Count - 1].AliveTime < 4000))
                        {
                            // Block n uses heading strWinHeadings[n] and detail lines
                            // strWinDetails[2n] and [2n+1]. For example, step 8 uses heading 2 and
                            // details 4 and 5. Empty detail lines are left out, and each later
                            // line sits one MenuFontLine lower.
                            string strTemp = strWinHeadings[iStoryCount - 6];
                            Effect cEffect = new Effect(EFFECT.TEXT,
                                new Vector2(rectScreen.Width / 2 - (LargeFont.MeasureString(strTemp).X / 2f),
                                rectScreen.Height - (textureX / 2)),
                                new Vector2(0, -0.4f * fMaxBugSpeed),
                                strTemp,
                                10000,
                                menuXboxBtnTextColor,
                                0,
                                SpriteEffects.None);
                            cEffect.Font = LargeFont;
                            effectList.Add(cEffect);
                            strTemp = strWinDetails[(iStoryCount - 6) * 2];
                            string strTemp2 = strWinDetails[((iStoryCount - 6) * 2) + 1];
                            if (strTemp != string.Empty)
                            {
                                cEffect = new Effect(EFFECT.TEXT,
                                    new Vector2(rectScreen.Width / 2 - (LargeFont.MeasureString(strTemp).X / 2f),
                                    rectScreen.Height - (textureX / 2) + MenuFontLine),
                                    new Vector2(0, -0.4f * fMaxBugSpeed),
                                    strTemp,
                                    10000,
                                    menuTextColor,
                                    0,
                                    SpriteEffects.None);
                                cEffect.Font = LargeFont;
                                effectList.Add(cEffect);
                            }
                            if (strTemp2 != string.Empty)
                            {
                                cEffect = new Effect(EFFECT.TEXT,
                                    new Vector2(rectScreen.Width / 2 - (LargeFont.MeasureString(strTemp2).X / 2f),
                                    rectScreen.Height - (textureX / 2) + (MenuFontLine * 2)),
                                    new Vector2(0, -0.4f * fMaxBugSpeed),
                                    strTemp2,
                                    10000,
                                    menuTextColor,
                                    0,
                                    SpriteEffects.None);
                                cEffect.Font = LargeFont;
                                effectList.Add(cEffect);
                            }

                            iStoryCount += 1;
                            UpdateStory();
                        }
                    }
                    else if (iStoryCount == 12 && effectList.Count == 0)
                    {
                        iStoryCount++;
                        UpdateStory();
                    }
                    else if (iStoryCount == 13 &&
                        playerList[0].Bug.animation != ANIMATION.VICTORY)
                    {
                        playerList[0].Bug.ResetAnimation(true);
                        playerList[0].Bug.animation = ANIMATION.VICTORY;
                        playerList[0].Bug.animationSpeed = 90;
                        soundBank.PlayCue("victory");
                        iStoryCount++;
                        UpdateStory();
                    }
                    else if(iStoryCount >= 15 &&
                        playerList[0].Bug.animation != ANIMATION.VICTORY)
                    {
                        CheckMusic(true);
                        bIsGameOn = false;
                        LoadMenu(true);
                        iMenuSelection = 1;
                        UpdateMenuBugPosition();
                        SetPrevGamemode();
                        SetPrevGamemode();
                        SetPrevGamemode();
                    }

                    foreach (Bug cBug in bugList)
                        cBug.UpdateBugBob();
                    playerList[0].Bug.UpdateBugBob();
                    foreach (Player cPlayer in playerList)
                    {
                        // A, B or Start during the credits, steps 6 to 13, jumps to step 13. At
                        // any other step it advances by one.
                        if (cPlayer.xc.bPressedA || cPlayer.xc.bPressedB || cPlayer.xc.bPressedStart)
                        {
                            if (cPlayer.xc.bPressedA)
                                soundBank.PlayCue("menuselect");
                            if (cPlayer.xc.bPressedB)
                                PlayMyCue(ref mCancel, "menucancel");

                            if (iStoryCount >= 6 && iStoryCount <= 13)
                            {
                                iStoryCount = 13;
                                UpdateStory();
                            }
                            else
                            {
                                iStoryCount++;
                                UpdateStory();
                            }
                            break;
                        }

                        UpdatePlayerBugAnimation(cPlayer, gameTime);
                        // Steps 2 and 5 move the bug by adding speed to position here, since no
                        // gameplay update runs during the story.
                        if(iStoryCount == 2 || (iStoryCount == 5 && !playerList[0].Bug.TargetReached()))
                            cPlayer.Bug.Position = new Vector2(cPlayer.Bug.Position.X + cPlayer.Bug.Speed.X,
                                cPlayer.Bug.Position.Y + cPlayer.Bug.Speed.Y);
                    }
                }

                else if(gamemode == GAMEMODES.OPTIONS)
                {
                    foreach(Player cPlayer in playerList)
                    {
                        if (cPlayer.xc.bPressedA || cPlayer.xc.bPressedB)
                        {
                            if (cPlayer.xc.bPressedA)
                                soundBank.PlayCue("menuselect");
                            if (cPlayer.xc.bPressedB)
                                PlayMyCue(ref mCancel, "menucancel");

                            // A or B leaves options. The menu row saved when options was opened is
                            // restored, and the pointer bug is moved to it.
                            SetPrevGamemode();
                            // Options paused the song; leaving applies the music setting again.
                            CheckMusic(false);
                            iMenuSelection = iLastMenuSelection;
                            UpdateMenuBugPosition();
                            break;
                        }
                        else if (cPlayer.xc.bPressedLeft || cPlayer.xc.bPressedRight)
                        {
                            if (iMenuSelection == 1)
                            {
                                // Row 1 toggles music with either left or right, then rebuilds the
                                // options text.
                                gameOptions.musicEnabled = !gameOptions.musicEnabled;
                                soundBank.PlayCue("menuselect");
                                LoadOptions();
                                break;
                            }
                            //Trials can't cheat this
                            else if (iMenuSelection == 2)
                            {
                                // Row 2 changes difficulty by one step. It only plays a cancel cue
                                // while a game is in progress, and otherwise recalculates the
                                // dead-bug limit for the current level.
                                if (bIsGameOn)
                                {
                                    soundBank.PlayCue("menucancel");
                                }
                                else if (cPlayer.xc.bPressedLeft)
                                {
                                    soundBank.PlayCue("menuselect");
                                    gameOptions.SetDifficulty(-1);
                                    iDeadBugLimit = GetDeadBugLimit(iLevel);
                                    LoadOptions();
                                }
                                else
                                {
                                    soundBank.PlayCue("menuselect");
                                    gameOptions.SetDifficulty(1);
                                    iDeadBugLimit = GetDeadBugLimit(iLevel);
                                    LoadOptions();
                                }
                            }
                        }
                        else if(cPlayer.xc.bPressedUp)
                        {
                            // There are only two rows, so up and down both switch between rows 1
                            // and 2.
                            if (iMenuSelection > 1)
                                iMenuSelection = 1;
                            else
                                iMenuSelection = 2;
                            soundBank.PlayCue("menuselect");
                        }
                        else if(cPlayer.xc.bPressedDown)
                        {
                            if (iMenuSelection < 2)
                                iMenuSelection = 2;
                            else
                                iMenuSelection = 1;
                            soundBank.PlayCue("menuselect");
                        }
                    }
                }

                else
                {
                    // Fallback for every mode without its own branch, such as SURVIVAL, HELP and
                    // CREDITS: A or B returns to the previous mode.
                    foreach (Player cPlayer in playerList)
                    {
                        if (cPlayer.xc.bPressedA || cPlayer.xc.bPressedB)
                        {
                            if(cPlayer.xc.bPressedA)
                                soundBank.PlayCue("menuselect");
                            if (cPlayer.xc.bPressedB)
                                PlayMyCue(ref mCancel, "menucancel");

                            SetPrevGamemode();
                            break;
                        }
                    }
                }
            }

            

            // Reached on every frame that does not return early above. The returns in gameplay,
            // the join screen and the story branches skip this call.
            base.Update(gameTime);
        }
        #endregion
    }
}
#pragma warning restore 1591
