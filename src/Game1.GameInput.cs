/*
 * Reads each playing player's controller and keyboard once per frame and turns it into special
 * moves, movement, punches, throws and zapper hits, and also runs the upgrade screen's purchase,
 * preview and exit steps. UpdateGameInput walks the players from last to first. A disconnected pad
 * or a visible Guide can pull the game back to the menu, and those paths skip the rest of that
 * player's turn. Gas, dash punch, blast and pellet sit in one if/else-if chain, so at most one of
 * them is tried per player per frame. All four share each player's SpecialValue meter and
 * SpecialDelay cooldown. FinishUpgradeMode restores the earlier gamemode, refills every meter,
 * then replays the level, starts the next one or sets up the end story.
 */
using System;
using System.Linq;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace BugZapper
{
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        // Menu Position
        public void UpdateMenuBugPosition() {
            // X sits 4.5 scaled textures left of screen centre, nudged right by 3/7 of a texture.
            // Y centres the menu list on menuSizeOffset using the height of an "X" glyph, then
            // moves down one glyph height per iMenuSelection step, so selection 2 sits two rows
            // below selection 0.
            this.menuBug.Position = new Vector2(
                rectScreen.Width / 2 - (int)(textureX * 4.5 * scale) + textureX * 3 / 7,
                menuSizeOffset + textureX/10 - (int)this.MenuFont.MeasureString("X").Y - (int)(this.MenuFont.MeasureString("X").Y * menuList.Count / 2f) + (int)this.MenuFont.MeasureString("X").Y * this.iMenuSelection);
        }
        // Handle Upgrades
        public void FinishUpgradeMode() {
            // Upgrade exit only acts outside GAME mode. The gamemode is restored here, before the
            // branches below, because the ENDSTORY test further down reads the restored value.
            if (gamemode != GAMEMODES.GAME) {
                this.SetPrevGamemode();
                this.SetPrevGamemode();

                // Every player starts the next stage with a reset animation and a full special
                // meter.
                foreach (Player p in this.playerList) {
                    p.Bug.ResetAnimation(true);
                    p.SpecialValue = p.SpecialMaxValue;
                }

                // Strictly more dead bugs than iDeadBugLimit replays the same level. Otherwise
                // level 30 and above goes to the end story, and any other level advances by one.
                if (this.iBugsDied > Game1.iDeadBugLimit) {
                    this.StartLevel(this.iLevel);
                }
                else if (this.iLevel >= 30) {
                    // This guard stops the end-story setup from running again and adding another
                    // 50 bugs.
                    if (gamemode != Game1.GAMEMODES.ENDSTORY) {
                        this.iStoryCount = 0;
                        this.ClearBugsZapperEtc();
                        this.SetGamemode(GAMEMODES.ENDSTORY);
                        this.CheckMusic(false);
                        this.activeBackground = this.background10;
                        this.activeForeground = this.foreground10;

                        // Enlarges the first player's bug texture by 3/2, e.g. 64x64 becomes
                        // 96x96. Only the 150-pixel row step is scaled; the 200 base is not.
                        this.playerList[0].Bug.TextureSize = new Vector2(this.playerList[0].Bug.TextureSize.X * 3 / 2, this.playerList[0].Bug.TextureSize.Y * 3 / 2);
                        this.playerList[0].Bug.Position = new Vector2(500 * Game1.scale, 200 + (150 * this.playerList[0].PlayerNumber) * Game1.scale);
                        this.playerList[0].Bug.Direction = DIRECTION.RIGHT;
                        this.playerList[0].Bug.animation = ANIMATION.STANDARD;

                        // Adds 50 random bugs from the bottom, each aimed at a random zapper, with
                        // RetargetPct set to 0.
                        for (int k = 0; k < 50; k++) {
                            Bug cBug = Bug.GetNewRandomBug(Game1.BUGS.NONE, Game1.POSITIONS.BOTTOM, this.GetRandomZapperTarget(), 1.0f);
                            cBug.RetargetPct = 0;
                            this.bugList.Add(cBug);
                        }
                    }
                }
                else {
                    this.StartLevel(this.iLevel + 1);
                }
            }
        }

        // Is Player's Bug over a zapper?
        public bool PlayerInZappercheck(Player player) {
            // Returns true as soon as the bug's rectangle overlaps any zapper box, and false when
            // zapperList is empty.
            foreach (Zapper z in this.zapperList) {
                if (player.Bug.BugRect.Intersects(z.CollisionBox)) return true;
            }
            return false;
        }

        // Did the Player Save most bugs to calc award?
        private bool SavedMostBugs(Player player) {
            // The award needs at least two players. Ties all win: with saves of 4, 4 and 2, the
            // first two players return true. If nobody saved a bug, iMax stays 0 and every player
            // returns true.
            if (this.playerList.Count < 2) return false;

            int iMax = 0;
            foreach (Player p in playerList) {
                if (p.BugsSaved > iMax) {
                    iMax = p.BugsSaved;
                }
            }

            if (player.BugsSaved < iMax) {
                return false;
            }
            else {
                return true;
            }
        }
        // Complete Purchase
        private void PurchaseUpgrade(Player player, UpgradeMenu umItem) {
            // The cost is deducted first, then the title picks which level rises. Size, speed,
            // throw and zap resist go through setter methods; the other four counters are
            // incremented directly.
            player.UpgradePoints -= umItem.Cost;
            if (umItem.Title == Game1.umenuSize) {
                player.SetSizeLevel(player.SizeLevel + 1);
            }
            else if (umItem.Title == Game1.umenuSpeed) {
                player.SetSpeedLevel(player.SpeedLevel + 1);
            }
            else if (umItem.Title == Game1.umenuThrow) {
                player.SetThrowLevel(player.ThrowLevel + 1);
            }
            else if (umItem.Title == Game1.umenuZapResist) {
                player.SetZapResistLevel(player.ZapResistLevel + 1);
            }
            else if (umItem.Title == Game1.umenuStunGas) {
                player.StunGasLevel += 1;
            }
            else if (umItem.Title == Game1.umenuDashPunch) {
                player.DashPunchLevel += 1;
            }
            else if (umItem.Title == Game1.umenuPellet) {
                player.PelletLevel += 1;
            }
            else if (umItem.Title == Game1.umenuBlast) {
                player.BlastWaveLevel += 1;
            }
        }
        // punch demo
        public void UpgradeAnimation(Player player, UpgradeMenu umItem) {
            // Size previews a punch whose SpecialFrame flips between 0 and 1 on each call. Every
            // other title starts from a reset animation.
            if (umItem.Title == Game1.umenuSize) {
                player.Bug.animation = ANIMATION.PUNCH;
                player.Bug.animationFrame = 0;
                player.Bug.SpecialFrame += 1;
                if (player.Bug.SpecialFrame > 1) player.Bug.SpecialFrame = 0;
            }
            else
                player.Bug.ResetAnimation(true);
            // Every title except Speed forces animationSpeed to 100.
            if (umItem.Title != Game1.umenuSpeed) {
                player.Bug.animationSpeed = 100;
            }
            if (umItem.Title == Game1.umenuThrow) {
                player.Bug.animation = ANIMATION.THROWING;
            }
            else if (umItem.Title == Game1.umenuZapResist) {
                player.Bug.animation = ANIMATION.ZAPPED;
            }
            else if (umItem.Title == Game1.umenuStunGas) {
                player.Bug.animation = ANIMATION.SHOOT_GAS;
            }
            else if (umItem.Title == Game1.umenuDashPunch) {
                player.Bug.animation = ANIMATION.DASH_PUNCH;
                player.Bug.animationSpeed = 100;
            }
            else if (umItem.Title == Game1.umenuPellet) {
                player.Bug.animation = ANIMATION.SHOOT_PELLET;
            }
            else if (umItem.Title == Game1.umenuBlast) {
                player.Bug.animation = ANIMATION.BUG_BLAST;
            }
        }
        //----------------------------------------------------------------------
        // Main Game Updates
        // Player Input for a playing player

        private void UpdateGameInput(GameTime gameTime, KeyboardState ks) {
            // iStunCost is the meter level that gas, dash and pellet must exceed. The other locals
            // are replaced below by values derived from upgrade levels.
            int iStunCost = 15;
            int iBlastBase = 5000;
            int iBlastCost = 10000;
            int iDashCost = 10000;
            int iStunFreq = 10000;
            int iPelletFreq = 10000;

            for (int i = this.playerList.Count - 1; i >= 0; i--) {

                // Blast cost is 5000 divided by level, e.g. level 2 costs 2500. Dash, gas and
                // pellet use 6 minus level as a multiplier, so level 1 gives 5 and level 5 gives
                // 1.
                if (playerList[i].BlastWaveLevel > 0) iBlastCost = iBlastBase / playerList[i].BlastWaveLevel;
                if (playerList[i].DashPunchLevel > 0) iDashCost = 6 - playerList[i].DashPunchLevel;
                if (playerList[i].StunGasLevel > 0) iStunFreq = 6 - playerList[i].StunGasLevel;
                if (playerList[i].PelletLevel > 0) iPelletFreq = 6 - playerList[i].PelletLevel;

                // Check Controller
                if (!GamePad.GetState(playerList[i].PlayerIndex).IsConnected && !IsMsgBoxOn) {
                    // IsMsgBoxOn keeps a message box from being reopened every frame. Input
                    // handling still continues for this player.
                    this.CreateMsgBox(MSGBOX.DISC_CONTROLLER, true);
                }

                // Check for Visible Guide forthat controller
                if (Guide.IsVisible && gamemode != GAMEMODES.MENU) {
                    // With the Guide open during play, control passes to the first player and the
                    // game switches to the menu. The rest of this player's input is skipped.
                    this.PlayerInControlIndex = playerList[0].PlayerIndex;

                    // Force Menu?
                    this.LoadMenu(true);
                    this.SetGamemode(GAMEMODES.MENU);
                    this.CheckMusic(false);
                    this.UpdateMenuBugPosition();
                    continue;
                }
                else if (Guide.IsVisible) {
                    // If the menu is already showing, only the menu bug is repositioned while the
                    // Guide is up.
                    this.UpdateMenuBugPosition();
                    continue;
                }

                // Check for a Player hitting Start, back to menu!
                if (playerList[i].xc.bPressedStart || playerList[i].xc.bPressedBigButton) {
                    soundBank.PlayCue("menuselect");

                    // The player who pressed Start takes menu control, and the menu opens with
                    // entry 2 selected.
                    this.PlayerInControlIndex = playerList[i].PlayerIndex;
                    this.iMenuSelection = 2;
                    this.LoadMenu(true);
                    this.SetGamemode(GAMEMODES.MENU);
                    this.CheckMusic(false);
                    continue;
                }

                // Gas Shoot Checks!
                if (playerList[i].xc.bPressingRTrigger && playerList[i].Bug.animation != ANIMATION.ZAPPED && playerList[i].SpecialDelay == 0 && playerList[i].StunGasLevel > 0) {
                    // The meter must be strictly above 15. dx and dy are random offsets within
                    // about ±textureX/4·scale, which scatter the cloud around the bottom centre of
                    // the body.
                    if (playerList[i].SpecialValue > iStunCost) {
                        playerList[i].Bug.animation = ANIMATION.SHOOT_GAS;
                        int dx = (int)(Game1.textureX / 4 * Game1.scale - Game1.randomizer.NextDouble() * Game1.textureX / 2 * Game1.scale);
                        int dy = (int)(Game1.textureX / 4 * Game1.scale - Game1.randomizer.NextDouble() * Game1.textureX / 2 * Game1.scale);

                        effectList.Add(new Effect(EFFECT.CLOUD, new Vector2(dx + playerList[i].Bug.Position.X + playerList[i].Bug.TextureBodySize.X + playerList[i].Bug.TextureBodySize.Width / 2 - textureX * Game1.scale, dy + playerList[i].Bug.Position.Y + playerList[i].Bug.TextureBodySize.Y + playerList[i].Bug.TextureBodySize.Height - textureX * Game1.scale), new Vector2(Game1.fMaxBugSpeed, Game1.fMaxBugSpeed), "", 4600, Color.White, playerList[i].PlayerNumber, SpriteEffects.None));
                        // The gas drain is 65·iStunFreq+15, e.g. level 1 costs 5·65+15 = 340. The
                        // meter is clamped at 0.
                        playerList[i].SpecialDelay = 180;
                        playerList[i].SpecialValue -= iStunFreq * 65 + 15;
                        if (playerList[i].SpecialValue < 0) playerList[i].SpecialValue = 0;
                        soundBank.PlayCue("gas");
                    }
                }

                // Dash Punch Checks
                else if (playerList[i].xc.bPressingY && playerList[i].Bug.animation != ANIMATION.DASH_PUNCH && playerList[i].Bug.animation != ANIMATION.ZAPPED && playerList[i].DashPunchLevel > 0 && playerList[i].SpecialDelay == 0 && playerList[i].SaveSpeed == 0) {
                    // SaveSpeed == 0 means no dash is in progress, which stops the boost from
                    // stacking.
                    if (playerList[i].SpecialValue > iStunCost) {
                        playerList[i].Bug.ResetAnimation(true);
                        playerList[i].Bug.animation = ANIMATION.DASH_PUNCH;
                        // The original MaxSpeed is kept in SaveSpeed before scaling by 2 +
                        // level/10, e.g. level 3 gives 2.3 times the speed.
                        playerList[i].SaveSpeed = playerList[i].MaxSpeed;
                        playerList[i].MaxSpeed = playerList[i].MaxSpeed * (2 + playerList[i].DashPunchLevel / 10f);
                        playerList[i].SpecialDelay = 100;
                        // The drain scales with frame time, e.g. 16 ms at level 1 costs 16·5 = 80.
                        playerList[i].SpecialValue -= (int)(gameTime.ElapsedGameTime.TotalMilliseconds * iDashCost);
                        if (playerList[i].SpecialValue < 0) playerList[i].SpecialValue = 0;

                    }
                }
                else if (playerList[i].xc.bPressingY && playerList[i].DashPunchLevel > 0) {
                    // Holding Y once the dash has started keeps draining 1 point per elapsed
                    // millisecond.
                    playerList[i].SpecialValue -= (int)gameTime.ElapsedGameTime.TotalMilliseconds;
                    if (playerList[i].SpecialValue < 0) playerList[i].SpecialValue = 0;
                }
                // Bug Blast Check
                else if (playerList[i].xc.bPressingB && !playerList[i].xc.bPressingX && !playerList[i].xc.bPressingY && playerList[i].Bug.animation != ANIMATION.ZAPPED && playerList[i].SpecialDelay == 0 && playerList[i].BlastWaveLevel > 0 && playerList[i].SpecialValue >= iBlastCost && !IsBugBlastEffectAlive()) {

                    // A blast needs B without X or Y, a meter at or above iBlastCost (inclusive,
                    // unlike the other specials) and no BLAST effect still alive. It locks the bug
                    // in place with animationSpeed 250.
                    playerList[i].Bug.animation = ANIMATION.BUG_BLAST;
                    playerList[i].Bug.animationSpeed = 250;

                    // j runs from -1 to -5 in steps of 0.25, giving 17 blast effects centred on
                    // the body, each with velocity fMaxBugSpeed·j.
                    for (float j = -1; j >= -5.0f; j -= 0.25f) {
                        effectList.Add(new Effect(EFFECT.BLAST, new Vector2(playerList[i].Bug.Position.X + playerList[i].Bug.TextureBodySize.X + playerList[i].Bug.TextureBodySize.Width / 2 - textureX * 2 * Game1.scale, playerList[i].Bug.Position.Y + playerList[i].Bug.TextureBodySize.Y + playerList[i].Bug.TextureBodySize.Height / 2 - textureX * 2 * Game1.scale), new Vector2(Game1.fMaxBugSpeed * j, Game1.fMaxBugSpeed * j), "", 1500, Color.White, playerList[i].PlayerNumber, SpriteEffects.None));
                    }
                    playerList[i].SpecialDelay = 30;
                    playerList[i].SpecialValue -= iBlastCost;
                    if (playerList[i].SpecialValue < 0) playerList[i].SpecialValue = 0;
                    soundBank.PlayCue("blast_effect");
                }
                // Pellet Shoot Checks!
                else if ((playerList[i].xc.vRightStick.X != 0 || playerList[i].xc.vRightStick.Y != 0 || ks.IsKeyDown(Keys.O)) &&
                    (playerList[i].Bug.animation != ANIMATION.ZAPPED && playerList[i].SpecialDelay == 0 && playerList[i].PelletLevel > 0)) {
                    // The right stick or the O key fires a pellet once the meter is strictly above
                    // 15.
                    if (playerList[i].SpecialValue > iStunCost) {
                        {
                            playerList[i].Bug.animation = ANIMATION.SHOOT_PELLET;

                            // The stick's Y is negated because screen Y grows downward.
                            Vector2 v = new Vector2(playerList[i].xc.vRightStick.X, playerList[i].xc.vRightStick.Y * -1);
                            // When only the O key is held, the stick is at rest, so the pellet
                            // flies the way the bug faces.
                            if (v == Vector2.Zero)
                                v = new Vector2(playerList[i].Bug.Direction == Game1.DIRECTION.LEFT ? -1 : 1, 0);
                            v.Normalize();
                            // PelletLevel/2 is integer division, so levels 1, 2–3 and 4–5 give
                            // speed multipliers of 2, 3 and 4.
                            v *= playerList[i].MaxSpeed * (2 + playerList[i].PelletLevel / 2);

                            effectList.Add(new Effect(EFFECT.PELLET, new Vector2(playerList[i].Bug.Position.X + playerList[i].Bug.TextureBodySize.X + playerList[i].Bug.TextureBodySize.Width / 2 - textureX * Game1.scale, playerList[i].Bug.Position.Y + playerList[i].Bug.TextureBodySize.Y + playerList[i].Bug.TextureBodySize.Height - textureX * Game1.scale), v, "", 1500, Color.White, playerList[i].PlayerNumber, SpriteEffects.None));

                            playerList[i].SpecialDelay = 120;
                            // The drain is elapsed ms times (6 minus level), plus 50. For example,
                            // 16 ms at level 3 costs 16·3+50 = 98.
                            playerList[i].SpecialValue -= (int)(gameTime.ElapsedGameTime.TotalMilliseconds * iPelletFreq) + 50;
                            if (playerList[i].SpecialValue < 0) playerList[i].SpecialValue = 0;

                            soundBank.PlayCue("pellet");
                        }
                    }
                }
                // During HERO_HIT, movement input is ignored and the previous Speed stays in
                // effect.
                if (playerList[i].Bug.animation != ANIMATION.HERO_HIT) {
                    // The left stick takes priority over the digital directions.
                    if (playerList[i].xc.vLeftStick.X != 0 || playerList[i].xc.vLeftStick.Y != 0)
                    {
                        // The stick's Y is flipped to screen coordinates. Facing only changes for
                        // nonzero horizontal speed, so pure vertical movement keeps the current
                        // direction.
                        playerList[i].Bug.Speed = new Vector2(playerList[i].xc.vLeftStick.X, playerList[i].xc.vLeftStick.Y * -1) * playerList[i].MaxSpeed;
                        if (playerList[i].Bug.Speed.X > 0)
                            playerList[i].Bug.Direction = Game1.DIRECTION.RIGHT;
                        else if (playerList[i].Bug.Speed.X < 0)
                            playerList[i].Bug.Direction = Game1.DIRECTION.LEFT;
                    }
                    else {
                        float dx = 0;
                        float dy = 0;
                        if (playerList[i].xc.bPressingLeft)
                            dx = -1;
                        else if (playerList[i].xc.bPressingRight)
                            dx = 1;
                        if (playerList[i].xc.bPressingUp)
                            dy = -1;
                        else if (playerList[i].xc.bPressingDown)
                            dy = 1;
                        Vector2 move = new Vector2(dx, dy);
                        // A diagonal key press is normalized so it is no faster than a straight
                        // one. With no key pressed the zero vector stays zero.
                        if (move != Vector2.Zero)
                            move.Normalize();
                        // Speed is always rewritten here, so releasing every key stops the bug at
                        // once.
                        playerList[i].Bug.Speed = move * playerList[i].MaxSpeed;
                        if (playerList[i].Bug.Speed.X > 0)
                            playerList[i].Bug.Direction = Game1.DIRECTION.RIGHT;
                        else if (playerList[i].Bug.Speed.X < 0)
                            playerList[i].Bug.Direction = Game1.DIRECTION.LEFT;
                    }
                }
                // A zapped or blasting bug is held still, and it cannot start a punch or throw in
                // the same frame.
                if (playerList[i].Bug.animation == ANIMATION.ZAPPED || playerList[i].Bug.animation == ANIMATION.BUG_BLAST) {
                    playerList[i].Bug.Speed = new Vector2(0, 0);
                }

                // Hit a bug?
                else if (playerList[i].xc.bPressedA) {
                    // SpecialFrame alternates between 0 and 1 so consecutive punches switch poses.
                    // The punch check against other players' bugs only runs in multiplayer.
                    playerList[i].Bug.animation = ANIMATION.PUNCH;
                    playerList[i].Bug.animationFrame = 0;
                    playerList[i].Bug.SpecialFrame += 1;
                    if (playerList[i].Bug.SpecialFrame > 1) playerList[i].Bug.SpecialFrame = 0;
                    // Do a punch perf check for the bugs
                    if (playerList.Count > 1) {
                        this.CheckPlayerBugPunch(playerList[i]);
                    }
                }
                // Going to hit a bug?
                else if (playerList[i].xc.bPressedX || playerList[i].xc.bPressingX) {
                    // Pressing or holding X keeps the throwing pose restarted from frame 0.
                    playerList[i].Bug.animation = ANIMATION.THROWING;
                    playerList[i].Bug.animationFrame = 0;
                    playerList[i].Bug.SpecialFrame = 0;
                }

                bool bMove = true;
                // Do Zapper Intersect / Player Intersect test
                foreach (Rectangle r in playerList[i].Bug.CollisionBox) {
                    // A punching bug tests only its first collision box against the zappers.
                    // Otherwise every box except the first is tested.
                    if ((IsPunching(playerList[i]) && r.Equals(playerList[i].Bug.CollisionBox[0])) || (!IsPunching(playerList[i]) && !r.Equals(playerList[i].Bug.CollisionBox[0]))) {
                        foreach (Zapper z in zapperList) {
                            // Bugs that are already stunned or zapped are skipped, so an ongoing
                            // zap is not restarted.
                            if (z.CollisionBox.Intersects(r) && playerList[i].Bug.animation != ANIMATION.STUNNED && playerList[i].Bug.animation != ANIMATION.ZAPPED) {
                                bMove = false;
                                playerList[i].Bug.Speed = new Vector2(0, 0);
                                playerList[i].Bug.animation = ANIMATION.ZAPPED;
                                playerList[i].Bug.SpecialFrame = 0;
                                soundBank.PlayCue("zap");
                                // Zap resist shortens the stun, e.g. level 2 gives 124−40 = 84.
                                // Vibration lasts 16 times that countdown, 1344 here.
                                playerList[i].Bug.animationCountdown = 124 - 20 * playerList[i].ZapResistLevel;
                                playerList[i].VibrateTime = 16 * playerList[i].Bug.animationCountdown;
                                GamePad.SetVibration(playerList[i].PlayerIndex, 0.75f, 0.75f);
                            }
                        }
                    }
                }
                // Position advances by one Speed step per frame, unless a zap stopped it this
                // frame.
                if (bMove) playerList[i].Bug.Position = new Vector2(playerList[i].Bug.Position.X + playerList[i].Bug.Speed.X, playerList[i].Bug.Position.Y + playerList[i].Bug.Speed.Y);

                // UpdateBugAnimation
                if (playerList[i].Bug.animation != ANIMATION.VICTORY && playerList[i].Bug.animation != ANIMATION.STUNNED && playerList[i].Bug.animation != ANIMATION.ZAPPED) {
                    // The idle bob is suppressed during victory, stun and zap poses.
                    playerList[i].Bug.UpdateBugBob();
                }
            }
        }

        /// <summary>
        /// Returns true if any BLAST effect remains in effectList, which limits players to one
        /// blast wave set at a time.
        /// </summary>
        private bool IsBugBlastEffectAlive() {
            foreach (Effect e in this.effectList) {
                if (e.effectType == EFFECT.BLAST)
                    return true;
            }
            return false;
        }

        // Shadow Bugs for JOIN Game
        private void AddShadowBugs() {
            // Creates one black, motionless hero bug at each join slot, up to iMaxWindowsPlayers.
            for (int i = 0; i < iMaxWindowsPlayers; i++) {
                Bug b = new Bug(this.GetJoinGamePosition(i), new Vector2(0, 0), true, DIRECTION.RIGHT, BUGS.HERO, Color.Black, new Vector2(0, 0), 1, 100, 0, 1);
                shadowedList.Add(b);
            }
        }
    }
}
