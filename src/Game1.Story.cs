/*
 * Runs the scripted intro and ending cutscenes one step at a time, keyed on iStoryCount, and
 * handles several per-frame game tasks: player bug animation, punches between players, aging of
 * effects, release of queued bug spawns, and placing players who join. The cutscene steps reshape
 * the shared bugList, playerList, zapperList and effectList by fixed index, so each step depends
 * on what earlier steps left in those lists. The bStorySkipped flag only affects the one
 * UpdateStory call that follows it, because that call clears it. Queued spawns flow from
 * levelMoveStack into currentMove and then into bugList. New players get their number from
 * FindOpenPlayerNumber and their start point from GetJoinGamePosition.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace BugZapper
{
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        /// <summary>
        /// Runs the one-shot changes for the current iStoryCount value and does not advance the
        /// counter itself. Steps refer to bugs by index, so the intro needs at least two bugs in
        /// bugList and the ending needs at least one zapper.
        /// </summary>
        public void UpdateStory()
        {
            if (gamemode == GAMEMODES.INTROSTORY)
            {
                if (iStoryCount == 1)
                {
                    // Step 1 freezes every bug by zeroing its speed and RetargetPct before the
                    // story begins.
                    CreateMsgBox(MSGBOX.STORY1, false);
                    foreach (Bug bug in bugList)
                    {
                        bug.Speed = new Vector2(0f, 0f);
                        bug.RetargetPct = 0f;
                        
                    }

                    if (!bStorySkipped)
                    {
                        // These are fixed pixel coordinates not multiplied by scale. They are
                        // skipped when the story was skipped, so the bugs keep wherever they
                        // already are.
                        bugList[0].Position = new Vector2(852f, 181f);
                        bugList[1].Position = new Vector2(850f, 431f);
                    }

                }
                else if (iStoryCount == 2)
                {
                    CreateMsgBox(MSGBOX.STORY2, false);
                }
                else if (iStoryCount == 3)
                {
                    CreateMsgBox(MSGBOX.STORY3, false);
                    // The third message plays the "zap" cue along with it.
                    soundBank.PlayCue("zap");
                }
                else if (iStoryCount == 4)
                {
                    // Sends the second bug toward a point far above the screen, and UpdateSpeed
                    // recomputes its speed toward that point. For a 1280x720 screen the target is
                    // (640, -1440).
                    bugList[1].Target = new Vector2(rectScreen.Width / 2, rectScreen.Height * -2);
                    bugList[1].UpdateSpeed();
                    CreateMsgBox(MSGBOX.STORY4, false);
                }
                else if (iStoryCount == 5)
                {
                    CreateMsgBox(MSGBOX.STORY5, false);
                    // Step 5 does the same for the first bug, one step after the second.
                    bugList[0].Target = new Vector2(rectScreen.Width / 2, rectScreen.Height * -2);
                    bugList[0].UpdateSpeed();
                }
                else if (iStoryCount == 6)
                {
                    // Step 6 hides the message box, makes zapper03 active and adds a NORMAL3
                    // zapper at a scaled position, so GetMiddleZapperTarget(0) below has a zapper
                    // to aim at.
                    IsMsgBoxOn = false;
                    activeZapper = zapper03;
                    Zapper zap = new Zapper(new Vector2(830f * scale, 70f * scale), ZAPPERS.NORMAL3, Zapper.ZapperAnimationSpeed, 0);
                    zapperList.Add(zap);
                    foreach (Bug bug in bugList)
                    {
                        // Shrinks each bug to 4/7 size. The rectangle math is integer and
                        // multiplies before dividing, so a width of 35 becomes 140 / 7 = 20, while
                        // a width of 10 truncates to 40 / 7 = 5.
                        bug.TextureSize = new Vector2(bug.TextureSize.X * 4f/7f, bug.TextureSize.Y * 4f/7f);
                        for (int i = 0; i < bug.BoundingBoxList.Count; i++)
                        {
                            bug.BoundingBoxList[i] = new Rectangle(bug.BoundingBoxList[i].X * 4 / 7, bug.BoundingBoxList[i].Y * 4 / 7, bug.BoundingBoxList[i].Width * 4 / 7, bug.BoundingBoxList[i].Height * 4 / 7);
                        }

                        // Halves each bug's X and adds an offset. Ladybugs are placed further left
                        // and lower (550, 980) than other bugs (600, 880).
                        if (bug.BugType == BUGS.LADYBUG)
                            bug.Position = new Vector2((bug.Position.X/2) + 550f * scale, 980 * scale);
                        else
                            bug.Position = new Vector2((bug.Position.X / 2) + 600f * scale, 880 * scale);
                        bug.Target = GetMiddleZapperTarget(0);
                        bug.UpdateSpeed();
                        // Multiplying before dividing keeps this float math, so the speed really
                        // drops to three quarters rather than being cut to zero by integer 3/4.
                        bug.Speed = new Vector2(bug.Speed.X * 3/4, bug.Speed.Y * 3/4);
                    }
                    // The player bug gets the same halved-X placement and shrinks to 2/3 size.
                    // Step 9 multiplies by 3/2 to bring it back.
                    playerList[0].Bug.Position = new Vector2((playerList[0].Bug.Position.X/2) + 520f*scale, 870f*scale);
                    playerList[0].Bug.TextureSize = new Vector2(playerList[0].Bug.TextureSize.X * 2 / 3, playerList[0].Bug.TextureSize.Y * 2 / 3);
                }
                else if (iStoryCount == 7)
                {
                    // If the second bug has already been zapped or is dead, it is snapped onto its
                    // target.
                    if (bugList.Count > 1 && (bugList[1].animation == ANIMATION.ZAPPED || bugList[1].animation == ANIMATION.DEAD))
                        bugList[1].Position = bugList[1].Target;
                    bugList[0].Speed = new Vector2(0f, 0f);
                    if (!bStorySkipped)
                        bugList[0].Position = new Vector2(675f, 378f);
                    playerList[0].Bug.Speed = new Vector2(0f, 0f);
                    // Step 7 stops the first bug and the player bug and shows the sixth message.
                    CreateMsgBox(MSGBOX.STORY6, false);
                }
                else if (iStoryCount == 8)
                {
                    IsMsgBoxOn = false;
                    // Step 8 sends the first bug toward the middle zapper. The player bug aims at
                    // the first bug's position as it is at this moment, which is not updated
                    // afterwards, and then moves at double speed.
                    bugList[0].Target = GetMiddleZapperTarget(0);
                    bugList[0].UpdateSpeed();
                    playerList[0].Bug.Target = bugList[0].Position;
                    playerList[0].Bug.UpdateSpeed();
                    playerList[0].Bug.Speed *= 2;
                }
                else if (iStoryCount == 9)
                {
                    // Step 9 drops the second bug and multiplies the first bug's texture by 7/4,
                    // reversing the 4/7 shrink from step 6.
                    if (bugList.Count > 1)
                        bugList.RemoveAt(1);
                    bugList[0].TextureSize = new Vector2(bugList[0].TextureSize.X * 7f/4f, bugList[0].TextureSize.Y * 7f/4f);
                    bugList[0].Position = new Vector2(rectScreen.Width * 5 / 8, rectScreen.Height / 2 - (200f * Yscale));
                    bugList[0].animation = ANIMATION.STANDARD;
                    bugList[0].Direction = DIRECTION.LEFT;
                    bugList[0].Speed = new Vector2(0f, 0f);

                    playerList[0].Bug.animation = ANIMATION.STANDARD;
                    playerList[0].Bug.TextureSize = new Vector2(playerList[0].Bug.TextureSize.X * 3f/2f, playerList[0].Bug.TextureSize.Y * 3f/2f);
                    // Places the player bug at 3/8 of the screen width, with Y = 100 + 150 *
                    // PlayerNumber * scale, which gives 100 for player 0.
                    playerList[0].Bug.Position = new Vector2((rectScreen.Width * 3) / 8, 100f + (150 * playerList[0].PlayerNumber * scale));
                    playerList[0].Bug.Speed = new Vector2(0f, 0f);

                    // Removes the zapper added in step 6 before the seventh message.
                    zapperList.Clear();
                    CreateMsgBox(MSGBOX.STORY7, false);
                }
                else if (iStoryCount == 10)
                {
                    CreateMsgBox(MSGBOX.STORY8, false);
                }
                else if (iStoryCount == 11)
                {
                    // Reapplies the player's current size level. Each player is then dropped at a
                    // random point with X between 10% and 90% of the width and Y between 30% and
                    // 80% of the height. On a 1280-wide screen X falls between 128 and 1152.
                    playerList[0].SetSizeLevel(playerList[0].SizeLevel);
                    foreach (Player player in playerList)
                    {
                        player.Bug.Position = new Vector2((int)(randomizer.NextDouble() * rectScreen.Width * 0.8f + rectScreen.Width * 0.1f), (int)(randomizer.NextDouble() * rectScreen.Height * 0.5 + rectScreen.Height * 0.3f));
                    }
                    // Records the previous game mode before level 1 starts.
                    SetPrevGamemode();
                    StartLevel(1);
                }
            }
            else if (gamemode == GAMEMODES.ENDSTORY)
            {
                if (iStoryCount == 1)
                {
                    // Ending step 1 freezes all bugs in the same way as intro step 1.
                    CreateMsgBox(MSGBOX.ENDSTORY1, false);
                    foreach (Bug bug in bugList)
                    {
                        bug.Speed = new Vector2(0f, 0f);
                        bug.RetargetPct = 0f;

                    }

                }
                else if (iStoryCount == 2)
                {
                    // Step 2 sends the player bug at the middle zapper in DASH_PUNCH, facing left.
                    // UpdatePlayerBugAnimation keeps DASH_PUNCH looping while the game is in
                    // ENDSTORY at step 2.
                    IsMsgBoxOn = false;
                    playerList[0].Bug.Target = GetMiddleZapperTarget(0);
                    playerList[0].Bug.UpdateSpeed();
                    playerList[0].Bug.ResetAnimation(true);
                    playerList[0].Bug.animation = ANIMATION.DASH_PUNCH;
                    playerList[0].Bug.Direction = DIRECTION.LEFT;
                }
                else if (iStoryCount == 3)
                {
                    // Snaps the player onto the zapper. The loop runs f from -1 down to -5 in
                    // steps of 0.25, which is 17 blasts, centred on the body box. Each blast gets
                    // a negative velocity of fMaxBugSpeed * f, so UpdateEffect makes it grow.
                    playerList[0].Bug.Position = playerList[0].Bug.Target;
                    for (float f = -1; f >= -5; f -= 0.25f)
                    {
                        effectList.Add(new Effect(EFFECT.BLAST, new Vector2(playerList[0].Bug.Position.X + playerList[0].Bug.TextureBodySize.X + playerList[0].Bug.TextureBodySize.Width / 2 - textureX * 2 * scale, playerList[0].Bug.Position.Y + playerList[0].Bug.TextureBodySize.Y + playerList[0].Bug.TextureBodySize.Height / 2 - textureX * 2 * scale), new Vector2(fMaxBugSpeed * f, fMaxBugSpeed * f), string.Empty, 1000, Color.White, playerList[0].PlayerNumber));
                    }

                    Effect effect = new Effect(EFFECT.LIGHTNING, playerList[0].Bug.Position, new Vector2(0f, 0f), playerList[0].Bug.TextureSize, string.Empty, 900, Color.White, 0);
                    effectList.Add(effect);
                    soundBank.PlayCue("punch");
                    soundBank.PlayCue("punch");
                    soundBank.PlayCue("zap");
                    // Three passes each put a LIGHTNING_SHORT at the four corners of the first
                    // zapper's collision box, which adds 12 effects. The only argument that
                    // changes between passes is 600 * i, giving 0, 600 and 1200.
                    for (int i = 0; i < 3; i++)
                    {
                        Effect effect1 = new Effect(EFFECT.LIGHTNING_SHORT, zapperList[0].Position, new Vector2(0f, 0f), string.Empty, 600 * i, Color.White, 0);
                        Effect effect2 = new Effect(EFFECT.LIGHTNING_SHORT, new Vector2(zapperList[0].Position.X + zapperList[0].CollisionBox.Width, zapperList[0].Position.Y), new Vector2(0f, 0f), string.Empty, 600 * i, Color.White, 0);
                        Effect effect3 = new Effect(EFFECT.LIGHTNING_SHORT, new Vector2(zapperList[0].Position.X + zapperList[0].CollisionBox.Width, zapperList[0].Position.Y + zapperList[0].CollisionBox.Height), new Vector2(0f, 0f), string.Empty, 600 * i, Color.White, 0);
                        Effect effect4 = new Effect(EFFECT.LIGHTNING_SHORT, new Vector2(zapperList[0].Position.X, zapperList[0].Position.Y + zapperList[0].CollisionBox.Height), new Vector2(0f, 0f), string.Empty, 600 * i, Color.White, 0);
                        effectList.Add(effect1);
                        effectList.Add(effect2);
                        effectList.Add(effect3);
                        effectList.Add(effect4);
                    }
                    soundBank.PlayCue("punch");
                    soundBank.PlayCue("punch");
                    soundBank.PlayCue("grunt1");
                    soundBank.PlayCue("grunt2");
                    soundBank.PlayCue("grunt3");
                    soundBank.PlayCue("grunt4");
                    soundBank.PlayCue("zap");
                    soundBank.PlayCue("punch");
                    soundBank.PlayCue("punch");
                    // Stops the zapper after the punch lands.
                    zapperList[0].Speed = new Vector2(0f, 0f);
                }
                else if (iStoryCount == 4)
                {
                    CreateMsgBox(MSGBOX.ENDSTORY2, false);
                }
                else if (iStoryCount == 5)
                {
                    // Step 5 sends the player bug to the screen centre and moves the zapper to
                    // twice the screen height, which is below the visible area.
                    IsMsgBoxOn = false;
                    playerList[0].Bug.Target = new Vector2(rectScreen.Width / 2, rectScreen.Height / 2);
                    playerList[0].Bug.UpdateSpeed();

                    zapperList[0].Position = new Vector2(zapperList[0].Position.X, rectScreen.Height * 2);
                    foreach (Bug bug in bugList)
                    {
                        // Each bug picks left or right with a 50/50 chance and heads toward a
                        // target two screen-widths away. The cast truncates toward zero, so the
                        // extra X speed is 0 to 3 to the right or 0 to -3 to the left.
                        if (randomizer.NextDouble() < .5)
                        {
                            bug.Target = new Vector2(rectScreen.Width * 2, rectScreen.Height / 2);
                            bug.UpdateSpeed();
                            bug.Speed = new Vector2(bug.Speed.X + (int)(randomizer.NextDouble() * 4), bug.Speed.Y);
                        }
                        else
                        {
                            bug.Target = new Vector2(rectScreen.Width * -2, rectScreen.Height / 2);
                            bug.UpdateSpeed();
                            bug.Speed = new Vector2(bug.Speed.X + (int)(randomizer.NextDouble() * -4), bug.Speed.Y);
                        }
                        bug.RetargetPct = 0f;
                    }
                }
                else if (iStoryCount == 6)
                {
                    // The last ending step loads the credits and clears every effect.
                    LoadCredits(true);
                    effectList.Clear();
                }
            }
            // Runs on every call in every mode, so a skip only affects the step handled in this
            // call.
            bStorySkipped = false;
        }

        /// <summary>
        /// Advances the player bug's animation. Normal animations step frames on elapsed
        /// milliseconds, while ZAPPED, STUNNED and HERO_HIT count down once per call. DEAD only
        /// reaches the speed-restore check at the end.
        /// </summary>
        private void UpdatePlayerBugAnimation(Player player, GameTime gameTime)
        {
            if (player.Bug.animation != ANIMATION.DEAD && player.Bug.animation != ANIMATION.STUNNED && player.Bug.animation != ANIMATION.ZAPPED)
            {
                // Elapsed milliseconds pile up until they exceed animationSpeed. The counter then
                // resets to 0 and drops the remainder, so with a speed of 100 and 16 ms frames the
                // frame advances on the 7th call (112 > 100).
                player.Bug.animationCount += (int)gameTime.ElapsedGameTime.TotalMilliseconds;

                if (player.Bug.animationCount > player.Bug.animationSpeed)
                {
                    player.Bug.animationCount = 0;
                    player.Bug.animationFrame += 1;

                    // Reaching Frames wraps to frame 0, and that end of a cycle is where each
                    // animation decides whether to end.
                    if (player.Bug.animationFrame == player.Bug.Frames)
                    {
                        player.Bug.animationFrame = 0;

                        // PUNCH ends after one cycle. THROWING counts cycles in SpecialFrame and
                        // resets once that count passes 1.
                        if (player.Bug.animation == ANIMATION.PUNCH)
                            player.Bug.ResetAnimation(false);
                        else if (player.Bug.animation == ANIMATION.THROWING)
                        {
                            player.Bug.SpecialFrame += 1;

                            if (player.Bug.SpecialFrame > 1)
                            {
                                player.Bug.ResetAnimation(true);
                            }
                        }
                        else if (player.Bug.animation == ANIMATION.STANDARD_BLINK)
                        {
                            // STANDARD_BLINK repeats until animationCountdown reaches exactly 0,
                            // counting once per cycle.
                            player.Bug.animationCountdown -= 1;

                            if (player.Bug.animationCountdown == 0)
                            {
                                player.Bug.ResetAnimation(true);
                            }
                        }
                        else if (player.Bug.animation == ANIMATION.BUG_BLAST || player.Bug.animation == ANIMATION.SHOOT_GAS || player.Bug.animation == ANIMATION.SHOOT_PELLET)
                        {
                            // BUG_BLAST, SHOOT_GAS and SHOOT_PELLET end the same way THROWING
                            // does.
                            player.Bug.SpecialFrame += 1;

                            if (player.Bug.SpecialFrame > 1)
                            {
                                player.Bug.ResetAnimation(true);
                            }
                        }
                        else if (player.Bug.animation == ANIMATION.DASH_PUNCH && (player.SpecialValue == 0 || !player.xc.bPressingY))
                        {
                            // DASH_PUNCH keeps looping while the player holds Y and SpecialValue
                            // is nonzero. Otherwise it resets after the cycle. In ending step 2
                            // the animation is put back to DASH_PUNCH so the scripted dash goes
                            // on.
                            player.Bug.SpecialFrame += 1;

                            if (player.Bug.SpecialFrame > 0)
                            {
                                if (gamemode == GAMEMODES.ENDSTORY && iStoryCount == 2)
                                {
                                    player.Bug.ResetAnimation(true);
                                    player.Bug.animation = ANIMATION.DASH_PUNCH;
                                }
                                else
                                    player.Bug.ResetAnimation(true);
                            }
                        }
                        else if (player.Bug.animation == ANIMATION.VICTORY)
                        {
                            // VICTORY moves animationSequence on every two cycles. Once the
                            // sequence passes 2 it resets, and in GAME mode it flags the level as
                            // ending.
                            player.Bug.SpecialFrame += 1;
                            if (player.Bug.SpecialFrame > 1)
                            {
                                player.Bug.animationSequence += 1;
                                player.Bug.SpecialFrame = 0;
                                if (player.Bug.animationSequence > 2)
                                {
                                    player.Bug.ResetAnimation(true);
                                    if (gamemode == GAMEMODES.GAME)
                                        bLevelEnding = true;
                                }
                            }
                        }
                    }
                }

                // HERO_HIT counts down once per call, not per cycle. CheckPlayerBugPunch sets the
                // count to 20, so the hit lasts 20 calls.
                if (player.Bug.animation == ANIMATION.HERO_HIT)
                {
                    player.Bug.animationCountdown -= 1;

                    if (player.Bug.animationCountdown == 0)
                    {
                        player.Bug.ResetAnimation(true);
                    }
                }
            }
            else if (player.Bug.animation == ANIMATION.ZAPPED)
            {
                // When ZAPPED runs out it turns into STUNNED for another 30 calls, and STUNNED
                // then resets the animation.
                player.Bug.animationCountdown -= 1;

                if (player.Bug.animationCountdown == 0)
                {
                    player.Bug.ResetAnimation(true);
                    player.Bug.animation = ANIMATION.STUNNED;
                    player.Bug.animationCountdown = 30;
                }
            }
            else if (player.Bug.animation == ANIMATION.STUNNED)
            {
                player.Bug.animationCountdown -= 1;

                if (player.Bug.animationCountdown == 0)
                {
                    player.Bug.ResetAnimation(true);
                }
            }

            // Once the bug is no longer dashing, MaxSpeed is restored from SaveSpeed. A SaveSpeed
            // of 0 means nothing was saved.
            if (player.Bug.animation != ANIMATION.DASH_PUNCH && player.SaveSpeed != 0f)
            {
                player.MaxSpeed = player.SaveSpeed;
                player.SaveSpeed = 0f;
            }
        }

        /// <summary>
        /// Tests the first collision box of playerCheck against every collision box of every other
        /// player. The first overlap knocks that player away and the method returns, so at most one
        /// player is hit per call. CollisionBox must have at least one entry.
        /// </summary>
        private void CheckPlayerBugPunch(Player playerCheck)
        {
            foreach (Player player in playerList)
            {
                // A player already in HERO_HIT can be hit again, but only by another player who
                // is free to punch.
                if (playerCheck.PlayerNumber != player.PlayerNumber && playerCheck.Bug.animation != ANIMATION.STUNNED && playerCheck.Bug.animation != ANIMATION.ZAPPED && playerCheck.Bug.animation != ANIMATION.DEAD && playerCheck.Bug.animation != ANIMATION.HELD && playerCheck.Bug.animation != ANIMATION.HERO_HIT && (player.Bug.animation != ANIMATION.STUNNED && player.Bug.animation != ANIMATION.ZAPPED && player.Bug.animation != ANIMATION.DEAD && player.Bug.animation != ANIMATION.HELD || player.Bug.animation == ANIMATION.HERO_HIT))
                {
                    Rectangle rectangle = playerCheck.Bug.CollisionBox[0];
                    foreach(Rectangle rect in player.Bug.CollisionBox)
                    {
                        if (rect.Intersects(rectangle))
                        {
                            if (playerCheck.Bug.Direction == DIRECTION.RIGHT)
                            {
                                // The knockback adds twice fMaxBugSpeed along the puncher's
                                // facing. Facings other than left or right push by fMaxBugSpeed in
                                // +Y, which is downward in screen coordinates.
                                player.Bug.Speed = new Vector2(fMaxBugSpeed * 2 + player.Bug.Speed.X, player.Bug.Speed.Y);
                            }
                            else if (playerCheck.Bug.Direction == DIRECTION.LEFT)
                            {
                                player.Bug.Speed = new Vector2(-2 * fMaxBugSpeed + player.Bug.Speed.X, player.Bug.Speed.Y);
                            }
                            else
                            {
                                player.Bug.Speed = new Vector2(player.Bug.Speed.X, fMaxBugSpeed + player.Bug.Speed.Y);
                            }
                            player.Bug.animation = ANIMATION.HERO_HIT;
                            player.Bug.SpecialFrame = 0;
                            player.Bug.animationCountdown = 20;
                            // PlayerTag is set to the hit player's own number.
                            player.Bug.PlayerTag = player.PlayerNumber;
                            soundBank.PlayCue("punch");
                            return;
                        }
                    }
                }
            }
        }

        public void UpdateEffects(GameTime gameTime)
        {
            // Walks the list backwards so that RemoveAt does not shift effects that have not been
            // visited yet. An effect is updated even on the call that removes it, so one created
            // with an AliveTime of 0 still gets one update.
            for (int iEffect = effectList.Count - 1; iEffect > -1; iEffect--)
            {
                UpdateEffect(effectList[iEffect], gameTime);

                if (effectList[iEffect].AliveTime > 0)
                    effectList[iEffect].AliveTime -= (int)gameTime.ElapsedGameTime.TotalMilliseconds;
                else
                    effectList.RemoveAt(iEffect);
            }
        }

        public void UpdateEffect(Effect effect, GameTime gameTime)
        {
            // Moves the effect by its speed once per call; this is not scaled by elapsed time.
            effect.Position = new Vector2(effect.Position.X + effect.Speed.X, effect.Position.Y + effect.Speed.Y);

            if (effect.effectType == EFFECT.BLAST)
            {
                // Blast speeds are negative, so the size grows by twice the speed and the box
                // grows by twice the speed on each side. With a speed of -3 the box X drops by 6
                // and its width grows by 12.
                effect.TextureSize += effect.Speed * -2f;

                // Adjusts the bounding box by the speed at which the blast effect is changing
                effect.BoundingBox = new Rectangle((int)(effect.BoundingBox.X - effect.Speed.X * -2f), (int)(effect.BoundingBox.Y - effect.Speed.Y * -2f), (int)(effect.BoundingBox.Width + effect.Speed.X * -4f), (int)(effect.BoundingBox.Height + effect.Speed.Y * -4f));
            }
            else if (effect.effectType == EFFECT.CLOUD)
            {
                // Cancels the general move so a cloud stays in place, and grows it until its width
                // passes textureX * 4 * scale. The box depends only on the width: a width of 160
                // gives (30, 40, 100, 80).
                effect.Position = new Vector2(effect.Position.X - effect.Speed.X, effect.Position.Y - effect.Speed.Y);
                if (effect.TextureSize.X <= textureX * 4 * scale)
                {
                    effect.TextureSize += effect.Speed;
                    effect.BoundingBox = new Rectangle((int)(effect.TextureSize.X * 3f/16f), (int)(effect.TextureSize.X / 4f), (int)(effect.TextureSize.X * 5f / 8f), (int)(effect.TextureSize.X / 2f));
                }
            }
            else if (effect.effectType == EFFECT.PELLET)
            {
                // Pellets gain 0.15 of downward speed per call, which gives them a falling arc.
                effect.Speed = new Vector2(effect.Speed.X, effect.Speed.Y + .15f);
            }

            // BLANK and BLAST effects never step through frames. Other effects loop their frames
            // on elapsed milliseconds, like bug animations do.
            if (effect.effectType != EFFECT.BLANK && effect.effectType != EFFECT.BLAST)
            {
                effect.animationCount += (int)gameTime.ElapsedGameTime.TotalMilliseconds;
                if (effect.animationCount > effect.animationSpeed)
                {
                    effect.animationCount = 0;
                    effect.animationFrame += 1;
                    if (effect.animationFrame == effect.Frames)
                    {
                        effect.animationFrame = 0;
                    }
                }
            }
        }

        /// <summary>
        /// Moves from levelMoveStack are handled one at a time. A move's delay counts down in
        /// milliseconds, and once it is due its bug is added to bugList, as long as the count is
        /// within iGlobalBugLimit or the game is outside GAME mode. A due move that cannot spawn
        /// stays current and its delay grows.
        /// </summary>
        public void UpdateCurrentMove(GameTime gameTime)
        {
            if (currentMove != null)
            {
                if (currentMove.Delay > 0)
                    currentMove.Delay -= (int)gameTime.ElapsedGameTime.TotalMilliseconds;

                if (currentMove.Delay <= 0)
                {
                    if (currentMove.Bug != null && (bugList.Count <= iGlobalBugLimit || gamemode != GAMEMODES.GAME))
                    {
                        currentMove.Bug.UpdateSpeed();
                        bugList.Add(currentMove.Bug);
                        iBugs += 1;
                        if (gamemode == GAMEMODES.GAME)
                        {
                            // With two or three players, one extra copy per extra player spawns.
                            // Four players are capped at two extras. Each copy starts at a random
                            // point inside a randomly chosen zapper's bounding box, so zapperList
                            // must not be empty.
                            int iLength = playerList.Count;
                            if (iLength > 3) iLength = 3;

                            for (int i = 1; i < iLength; i++)
                            {
                                int randZapper = (int)(randomizer.NextDouble() * zapperList.Count);
                                Vector2 StartingPos = new Vector2((float)(randomizer.NextDouble() * zapperList[randZapper].BoundingBox.Width + (zapperList[randZapper].Position.X + zapperList[randZapper].BoundingBox.X)), (float)(randomizer.NextDouble() * zapperList[randZapper].BoundingBox.Height + (zapperList[randZapper].Position.Y + zapperList[randZapper].BoundingBox.Y)));
                                // Each copy is built with the same type, scale, speed factor and
                                // hit points as the queued bug.
                                Bug newBug = Bug.GetNewRandomBug(currentMove.Bug.BugType, currentMove.Bug.OriginalPosition, StartingPos, currentMove.Bug.Scale, currentMove.Bug.HitPoints);
                                newBug.Scale = currentMove.Bug.Scale;
                                newBug.BugSetup(false);
                                newBug.SpeedFactor = currentMove.Bug.SpeedFactor;
                                newBug.UpdateSpeed();
                                newBug.OriginalHitPoints = currentMove.Bug.OriginalHitPoints;
                                newBug.HitPoints = currentMove.Bug.HitPoints;
                                bugList.Add(newBug);
                                iBugs += 1;
                            }
                        }
                        currentMove = null;
                    }
                    else
                    {
                        // Add a tad more delay on the bugs that did not spawn
                        // because the number of on screen bugs were too high.
                        currentMove.Delay += 100;
                        // Every time a spawn is deferred, the estimated round time is recalculated
                        // into tsMapTime.
                        tsMapTime = new TimeSpan(0, 0, EstimateRoundTimeInSeconds());
                    }
                }
            }

            if (levelMoveStack.Count > 0 && currentMove == null)
            {
                // When the move just popped is already due, the method calls itself, so a run of
                // zero-delay moves all spawn in one call.
                currentMove = levelMoveStack.Pop();
                if (currentMove.Delay <= 0)
                    UpdateCurrentMove(gameTime);
            }
        }

        /// <summary>
        /// Places join positions on a 2x2 grid inside 80% of the screen. Numbers 3 and up share the
        /// bottom-right cell. For 1280x720 with textureX 32 and both scales at 1, iX is 216, iY is
        /// 112, and player 0 lands at (472, 227.2).
        /// </summary>
        public Vector2 GetJoinGamePosition(int iPlayerNumber)
        {
            Vector2 returnPos;
            // Get the total area used to put on the join format
            int iWidth = (int)(rectScreen.Width * .8f) ;
            int iHeight = (int)(rectScreen.Height * .8f);
            // Get the X-Y from the edge of the screen, then subtract X-Y for the bounding box size for the text.
            int iX = (int)(rectScreen.Width * .2f - (textureX * 1.25 * scale));
            int iY = (int)(rectScreen.Height * .2f - textureX * Yscale);

            if (iPlayerNumber == 0) // Player 1 starts the game.
                returnPos = new Vector2(iWidth * .25f + iX, iHeight * .2f + iY);
            else if (iPlayerNumber == 1)
                returnPos = new Vector2(iWidth * .5f + iX, iHeight * .2f + iY);
            else if (iPlayerNumber == 2)
                returnPos = new Vector2(iWidth * .25f + iX, iHeight * .55f + iY);
            else
            {
                returnPos = new Vector2(iWidth * .5f + iX, iHeight * .55f + iY);
            }

            return returnPos;
        }

        // Find an open player number based on all active players.
        public int FindOpenPlayerNumber()
        {
            // Returns the lowest number from 0 up to iMaxWindowsPlayers - 1 that no player holds,
            // so players 0 and 2 give 1. It throws when every number is taken.
            int iNum = 0;

            for (int i = 0; i < iMaxWindowsPlayers; i++)
            {
                bool bNumTaken = false;
                foreach (Player player in playerList)
                {
                    if (player.PlayerNumber == iNum)
                        bNumTaken = true;
                }

                if (!bNumTaken)
                    return iNum;

                iNum += 1;
            }

            throw new Exception("Unable to find an open player slot.");
        }

        /// <summary>
        /// Adds a HERO bug facing right at the join-text position for the next free player number.
        /// If FindOpenPlayerNumber throws, nothing is added. The name uses the PlayerIndex enum
        /// name, so PlayerIndex.Two gives "PLAYER Two".
        /// </summary>
        public void CreateNewPlayer(PlayerIndex playerIndex)
        {
            Player newPlayer = new Player();

            // Set the player number to the next availible numbers.
            newPlayer.PlayerNumber = FindOpenPlayerNumber();

            Vector2 playerTextPosition = GetJoinGamePosition(newPlayer.PlayerNumber);

            // Create a new bug for this new player.
            // Position = Current Joined Game Text/UI Position
            newPlayer.Bug = new Bug(playerTextPosition, new Vector2(), true, DIRECTION.RIGHT,
                BUGS.HERO, Color.White, new Vector2(), 1, 100, 0, 1);
            newPlayer.SetPlayerColor();
            newPlayer.PlayerIndex = playerIndex;
            newPlayer.ResetPlayerStats();
            newPlayer.Name = "PLAYER " + playerIndex;

            // Each new player gets a fresh XboxController, which CheckPlayerBugPunch and the
            // animation code read through xc.
            newPlayer.xc = new XboxController();
            playerList.Add(newPlayer);
            soundBank.PlayCue("menuselect");
        }
    }
}
