/*
 * Runs the per-update step for every bug: it applies each bug's animation state, then checks each
 * bug against player punches and grabs, zappers, thrown bugs, pellet, cloud and blast effects, and
 * player bodies. After that it awards punch combos, removes bugs that have left the screen while
 * crediting saves or deaths, retargets wandering bugs toward zappers, and finally moves each bug
 * by its speed and advances its animation frame. All state is shared through fields of the partial
 * class, such as bugList, playerList, effectList, gamemode, soundBank and randomizer. Most
 * movement is applied only in the last loop, so the collision checks use the positions from before
 * this update's move. PlayMyCue keeps a repeating sound from restarting while its previous cue is
 * still playing.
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
        /// <summary>
        /// Called once per update. gameTime is used only to age each bug's own effect and to time
        /// animation frames, both in elapsed milliseconds.
        /// </summary>
        public void CheckBugs(GameTime gameTime)
        {
            // Check Bugs

            // Handle action button
            foreach (Player p in playerList)
            {
                // The A press plays a swing and clears the punch combo counter. It is skipped when
                // the player's own bug is zapped or the game is in the intro story, the menu or
                // the end story.
                if (p.xc.bPressedA && p.Bug.animation != ANIMATION.ZAPPED && gamemode != GAMEMODES.INTROSTORY &&
                    gamemode != GAMEMODES.MENU && gamemode != GAMEMODES.ENDSTORY)
                {
                    soundBank.PlayCue("swing");
                    p.BugComboScore = 0;
                }
            }

            // Handle bugs
            foreach (Bug bug in bugList)
            {
                // If zapped, count down and die
                if (bug.animation == ANIMATION.ZAPPED)
                {
                    // The countdown starts at 90 when the bug touches a zapper, so a zapped bug
                    // hangs for 90 updates before it turns into a dead bug.
                    bug.animationCountdown--;

                    if (bug.animationCountdown == 0)
                    {
                        // A dead bug starts falling at fMaxPlayerSpeed. The DEAD branch then adds
                        // 0.2 to that speed each update until the bug drops off the bottom of the
                        // screen and is counted in iBugsDied.
                        bug.Speed = new Vector2(0, fMaxPlayerSpeed);
                        bug.animation = ANIMATION.DEAD;
                        bug.InitializeRotation();
                    }
                }
                else if (bug.animation == ANIMATION.BUG_HIT)
                {
                    // BUG_HIT is set with a countdown of 10 after a punch the bug survives, so the
                    // flinch lasts 10 updates before ResetAnimation(true).
                    bug.animationCountdown--;

                    if (bug.animationCountdown == 0)
                        bug.ResetAnimation(true);
                }
                else if (bug.animation == ANIMATION.HELD)
                {
                    // The grab sets PlayerTag to the grabbing player, so it indexes playerList
                    // here. The bug stays held while that player keeps X pressed and is thrown as
                    // soon as X is released.
                    if (!playerList[bug.PlayerTag].xc.bPressingX)
                    {
                        // Smaller and lighter bugs are thrown harder. For example, with Scale 1,
                        // textureX 32 and a 16x16 texture, the bonus is 0 + 32*6/32/2 = 3, so
                        // fPower becomes 4.35. Each thrown bug starts again from 1.35.
                        float fPower = 1.35f;
                        fPower += (1 - bug.Scale) + textureX * 6 / (bug.TextureSize.X + bug.TextureSize.Y) / 2;                        

                        // A moving holder passes its velocity times fPower on to the bug. For
                        // example, a holder speed of (2, -1) with fPower 4.35 throws the bug at
                        // (8.7, -4.35).
                        if (playerList[bug.PlayerTag].Bug.Speed.X != 0 || playerList[bug.PlayerTag].Bug.Speed.Y != 0)
                        {
                            bug.Speed = new Vector2(playerList[bug.PlayerTag].Bug.Speed.X * fPower,
                                playerList[bug.PlayerTag].Bug.Speed.Y * fPower);
                            bug.animation = ANIMATION.THROWN;
                        }
                        else
                        {
                            // In this branch the holder's X speed is zero, so only facing RIGHT
                            // throws to the right. Any other direction throws the bug left at
                            // fMaxBugSpeed * fPower.
                            bug.animation = ANIMATION.THROWN;
                            if (playerList[bug.PlayerTag].Bug.Speed.X > 0 || playerList[bug.PlayerTag].Bug.Direction == DIRECTION.RIGHT)
                                bug.Speed = new Vector2(fMaxBugSpeed * fPower, 0);
                            else
                                bug.Speed = new Vector2(-1 * fMaxBugSpeed * fPower, 0);
                        }

                        // Grabbing requires BugsHeld to be 0, so this count must come back down on
                        // release, or the player could never grab again.
                        playerList[bug.PlayerTag].BugsHeld -= 1;
                        soundBank.PlayCue("swing");
                    }
                    else
                    {
                        // The hold point is centred above the holder. Averaging it with the
                        // current position moves the bug halfway there each update, so a 40-pixel
                        // gap becomes 20 and then 10.
                        Vector2 vOutside = new Vector2(playerList[bug.PlayerTag].Bug.Position.X +
                            playerList[bug.PlayerTag].Bug.TextureSize.X / 2 - bug.TextureSize.X / 2,
                            playerList[bug.PlayerTag].Bug.Position.Y - bug.TextureSize.Y / 2);

                        bug.Position = (vOutside + bug.Position) / 2;
                    }
                }
                else if (bug.animation == ANIMATION.DEAD)
                {
                    // A dead bug loses its horizontal speed and gains 0.2 of downward speed per
                    // update, because screen Y grows downward.
                    bug.Speed = new Vector2(0, bug.Speed.Y + 0.2f);

                    if (bug.Direction == DIRECTION.LEFT)
                    {
                        // Each update turns the bug by 2π/textureX, so a full spin takes textureX
                        // updates (32 updates when textureX is 32). Bugs facing left spin one way
                        // and all others spin the other way, and the angle wraps to 0 after a full
                        // turn.
                        bug.Rotation += (float)Math.PI / textureX * 2;

                        if (bug.Rotation > Math.PI * 2)
                            bug.Rotation = 0;
                    }
                    else
                    {
                        bug.Rotation -= (float)Math.PI / textureX * 2;

                        if (bug.Rotation < Math.PI * -2)
                            bug.Rotation = 0;
                    }
                }
                else if (bug.animation == ANIMATION.STUNNED)
                {
                    // A stunned bug keeps its horizontal speed and falls with 0.1 of gravity per
                    // update, half the gravity of a dead bug.
                    bug.Speed = new Vector2(bug.Speed.X, bug.Speed.Y + 0.1f);
                }

                foreach (Player p in playerList)
                {
                    // The combo counter only builds up while the player is punching; any update in
                    // which the player is not punching clears it.
                    if (!IsPunching(p))
                        p.BugComboScore = 0;

                    // Punch or grab the bug
                    if ((IsPunching(p) || p.xc.bPressingX) && p.Bug.animation != ANIMATION.ZAPPED && gamemode != GAMEMODES.MENU)
                    {
                        // A bug may have several collision boxes. The player's first collision box
                        // is the punch and grab area tested against each of them.
                        foreach (Rectangle r in bug.CollisionBox)
                        {
                            bool bPunched = false;
                            Rectangle rPunch = p.Bug.CollisionBox[0];

                            // Check collision with player and bug
                            if (rPunch.Intersects(r) && bug.animation != ANIMATION.ZAPPED && bug.animation != ANIMATION.DEAD && bug.animation != ANIMATION.HELD)
                            {
                                // During the intro and end story a punch does not land. Control
                                // then falls through to the grab test instead.
                                if (IsPunching(p) && gamemode != GAMEMODES.INTROSTORY && gamemode != GAMEMODES.ENDSTORY)
                                    bPunched = true;
                                else if (p.xc.bPressingX && p.BugsHeld == 0 && bug.animation != ANIMATION.STUNNED && bug.PlayerTag != p.PlayerNumber)
                                {
                                    // Tough bugs cannot be lifted. For example, a ThrowLevel of 2
                                    // can grab bugs with 2 or fewer hit points.
                                    if (bug.HitPoints <= p.ThrowLevel)
                                    {
                                        bug.Speed = new Vector2(0, 0);

                                        // The bug is pulled halfway toward a point above the
                                        // player's centre, using the same easing as the held
                                        // branch.
                                        Vector2 vOutside = new Vector2(p.Bug.Position.X +
                                            p.Bug.TextureSize.X / 2, p.Bug.Position.Y -
                                            textureX * scale);

                                        bug.Position = (vOutside + bug.Position) / 2;

                                        bug.animation = ANIMATION.HELD;
                                        bug.PlayerTag = p.PlayerNumber;
                                        p.BugsHeld += 1;

                                        // Leaving the box loop stops a bug with several
                                        // overlapping boxes from being grabbed, and counted in
                                        // BugsHeld, more than once.
                                        break;
                                    }
                                    else
                                    {
                                        // PlayMyCue keeps the cancel sound from restarting each
                                        // update while X stays held over a bug that is too tough
                                        // to grab.
                                        PlayMyCue(ref mCancel, "menucancel");
                                        CheckMusic(false);
                                    }
                                }
                            }

                            if (bPunched)
                            {
                                // Each landed punch removes the player's SizeLevel from the bug's
                                // hit points.
                                bug.HitPoints -= p.SizeLevel;

                                soundBank.PlayCue("punch");

                                // A draw of 0.15 or less plays grunt3 (15%), a draw up to 0.25
                                // plays grunt4 (10%), and the other 75% of punches play no grunt.
                                double dRandom = randomizer.NextDouble();

                                if (dRandom <= .15f)
                                    soundBank.PlayCue("grunt3");
                                else if (dRandom <= .25f)
                                    soundBank.PlayCue("grunt4");

                                // The punch graphic is shifted by textureX * scale toward the side
                                // the player faces, and it is mirrored when facing right. Any
                                // other direction leaves it unshifted and unmirrored.
                                int iOffset = 0;
                                SpriteEffects seEffect = SpriteEffects.None;
                                if (p.Bug.Direction == DIRECTION.RIGHT)
                                {
                                    iOffset = (int)(textureX * scale);
                                    seEffect = SpriteEffects.FlipHorizontally;
                                }
                                else if (p.Bug.Direction == DIRECTION.LEFT)
                                {
                                    iOffset = (int)(-textureX * scale);
                                }

                                // The graphic sits at the centre of the punch box, moved up and
                                // left by textureX * scale and then by the offset. It is drawn in
                                // the player's colour at half alpha, with a lifetime value of 150.
                                effectList.Add(new Effect
                                    (
                                        EFFECT.PUNCH,
                                        new Vector2
                                        (
                                            (int)(p.Bug.CollisionBox[0].X + p.Bug.CollisionBox[0].Width / 2 - textureX * scale + iOffset),
                                            (int)(p.Bug.CollisionBox[0].Y + p.Bug.CollisionBox[0].Height / 2 - textureX * scale)
                                        ),
                                        new Vector2(0, 0),
                                        "|",
                                        150,
                                        new Color((int)p.Color.R, (int)p.Color.G, (int)p.Color.B, p.Color.A / 2),
                                        p.PlayerNumber,
                                        seEffect
                                    )
                                );

                                // A knocked-out bug is launched away from the player only when the
                                // player faces it from that side. For example, a player left of
                                // the bug facing right gives an X speed of fMaxBugSpeed plus the
                                // player's X speed. Otherwise the bug just takes the player's X
                                // speed, and in every case it gets fMaxBugSpeed / 2 plus the
                                // player's Y speed downward.
                                if (bug.HitPoints <= 0)
                                {
                                    if (p.Bug.Position.X < bug.Position.X && p.Bug.Direction == DIRECTION.RIGHT)
                                    {
                                        bug.Speed = new Vector2(fMaxBugSpeed + p.Bug.Speed.X,
                                            fMaxBugSpeed / 2 + p.Bug.Speed.Y);
                                    }
                                    else if (p.Bug.Position.X > bug.Position.X && p.Bug.Direction == DIRECTION.LEFT)
                                    {
                                        bug.Speed = new Vector2(-1 * fMaxBugSpeed + p.Bug.Speed.X,
                                            fMaxBugSpeed / 2 + p.Bug.Speed.Y);
                                    }
                                    else
                                        bug.Speed = new Vector2(p.Bug.Speed.X, fMaxBugSpeed / 2 + p.Bug.Speed.Y);

                                    // Punching a bug that is already stunned launches it again but
                                    // gives no combo point and leaves its owner unchanged.
                                    if (bug.animation != ANIMATION.STUNNED)
                                    {
                                        bug.ResetAnimation(true);
                                        bug.animation = ANIMATION.STUNNED;
                                        bug.PlayerTag = p.PlayerNumber;

                                        p.BugComboScore += 1;
                                    }
                                }
                                else if (bug.animation != ANIMATION.STUNNED)
                                {
                                    // A bug that survives shows a damage number floating up at
                                    // 0.75 per update, loses 10% of its speed and flinches for 10
                                    // updates.
                                    Effect eText;
                                    eText = new Effect
                                        (
                                            EFFECT.TEXT,
                                            new Vector2(bug.Position.X + bug.TextureSize.X / 2,
                                                bug.Position.Y - bug.TextureSize.Y / 4),
                                            new Vector2(0, -0.75f),
                                            p.SizeLevel.ToString(),
                                            1250,
                                            p.Bug.Color
                                        );
                                    effectList.Add(eText);

                                    bug.Speed *= 0.9f;

                                    bug.ResetAnimation(true);
                                    bug.animation = ANIMATION.BUG_HIT;
                                    bug.animationCountdown = 10;
                                }

                                // Once a punch lands, the remaining boxes of this bug are skipped,
                                // so each player hits a bug at most once per update.
                                break;
                            }
                        }
                    }
                }

                // Each of the bug's boxes runs the checks below. Later boxes see the state changes
                // made by earlier ones, which is what stops a second zap or a second knockout.
                foreach (Rectangle rBug in bug.CollisionBox)
                {
                    // Collision with Zappers
                    foreach (Zapper zap in zapperList)
                    {
                        // Stunned bugs fly through zappers untouched, but thrown and held bugs are
                        // zapped.
                        if (zap.CollisionBox.Intersects(rBug) && bug.animation != ANIMATION.STUNNED && bug.animation != ANIMATION.ZAPPED && bug.animation != ANIMATION.DEAD)
                        {
                            bug.Speed = new Vector2(0, 0);
                            // A held bug touching a zapper frees its holder's hands so the player
                            // can grab again.
                            if (bug.animation == ANIMATION.HELD)
                                playerList[bug.PlayerTag].BugsHeld -= 1;

                            bug.animation = ANIMATION.ZAPPED;

                            soundBank.PlayCue("zap");

                            // Moths restart their frames at 0. The final loop never advances
                            // frames for zapped bugs, so a moth keeps that frame while zapped.
                            if (bug.BugType == BUGS.MOTH || bug.BugType == BUGS.MOTH2 || bug.BugType == BUGS.MOTH3)
                            {
                                bug.animationFrame = 0;
                            }

                            // Dragonflies get the long lightning effect and other bugs get the
                            // short one. Both have a lifetime value of 1500, which is counted down
                            // at the end of this bug's checks.
                            if (bug.BugType == BUGS.DRAGONFLY || bug.BugType == BUGS.DRAGONFLY2 || bug.BugType == BUGS.DRAGONFLY3)
                            {
                                bug.Effect = new Effect(
                                    EFFECT.LIGHTNING, 
                                    bug.Position, 
                                    new Vector2(0, 0),
                                    bug.TextureSize,
                                    string.Empty,
                                    1500,
                                    Color.White);
                            }
                            else
                            {
                                bug.Effect = new Effect(
                                    EFFECT.LIGHTNING_SHORT,
                                    bug.Position,
                                    new Vector2(0, 0),
                                    bug.TextureSize,
                                    string.Empty,
                                    1500,
                                    Color.White);
                            }

                            // This must match the ZAPPED branch, which counts down to death from
                            // this value.
                            bug.animationCountdown = 90;

                            // At intro step 6 the story moves on only when the second bug in
                            // bugList is the one zapped. The return ends CheckBugs for this update
                            // and skips the combo, cleanup and movement steps.
                            if (gamemode == GAMEMODES.INTROSTORY && iStoryCount == 6)
                            {
                                if (bugList.Count > 1 && bugList[1].IsSameBug(bug))
                                {
                                    iStoryCount++;
                                    UpdateStory();
                                    return;
                                }
                            }
                        }
                    }

                    // Collison with Bugs thrown and other bugs
                    foreach (Bug bThrown in bugList)
                    {
                        // A thrown bug only hits free-flying bugs, meaning bugs that are not held,
                        // stunned, thrown, zapped or dead, and it never hits itself.
                        if (bThrown.animation == ANIMATION.THROWN && bug.animation != ANIMATION.HELD &&
                            bug.animation != ANIMATION.STUNNED && bug.animation != ANIMATION.THROWN
                            && bug.animation != ANIMATION.ZAPPED && bug.animation != ANIMATION.DEAD &&
                            !bug.IsSameBug(bThrown))
                        {
                            foreach (Rectangle rThrown in bThrown.CollisionBox)
                            {
                                if (rThrown.Intersects(rBug))
                                {
                                    bool bKnockedOut = false;

                                    // Damage equals the thrower's ThrowLevel.
                                    bug.HitPoints -= playerList[bThrown.PlayerTag].ThrowLevel;

                                    if (bug.HitPoints <= 0)
                                    {
                                        // A knocked-out bug takes over the thrown bug's direction,
                                        // velocity and owner, so it flies on like a second
                                        // projectile.
                                        bug.Direction = bThrown.Direction;
                                        bug.Speed = new Vector2(bThrown.Speed.X, bThrown.Speed.Y);
                                        bug.animation = ANIMATION.STUNNED;

                                        bug.PlayerTag = bThrown.PlayerTag;

                                        bKnockedOut = true;
                                    }
                                    else
                                    {
                                        // A survivor is knocked toward the side the thrown bug was
                                        // moving to, aiming at 12 updates of that bug's travel
                                        // past its near corner. For example, a 32×32 bug at
                                        // (100,100) hit by a bug moving at (6,0) gets the target
                                        // (204,132). UpdateSpeed then aims the survivor at that
                                        // target, and its speed is scaled up by 1.5.
                                        float fX = bug.TextureSize.X;
                                        float fY = bug.TextureSize.Y;

                                        if (bThrown.Speed.X < 0)
                                            fX = 0;

                                        if (bThrown.Speed.Y < 0)
                                            fY = 0;

                                        Vector2 vCorner = new Vector2(fX, fY);

                                        bug.Target = (bug.Position + vCorner) + (bThrown.Speed * 12);

                                        bug.UpdateSpeed();
                                        bug.Speed *= 1.5f;

                                        bug.PlayerTag = bThrown.PlayerTag;
                                    }

                                    // Every contact counts as a ricochet. When the count reaches
                                    // the thrower's ThrowLevel, the thrown bug bounces back at
                                    // three quarters of its speed and drops as a stunned bug with
                                    // 0 hit points. With ThrowLevel 1 it stops at its first
                                    // contact.
                                    bThrown.BugRicochets += 1;

                                    if (bThrown.BugRicochets >= playerList[bThrown.PlayerTag].ThrowLevel)
                                    {
                                        bThrown.Speed = new Vector2(bThrown.Speed.X * -0.75f, bThrown.Speed.Y * -0.75f);

                                        bThrown.animation = ANIMATION.STUNNED;
                                        bThrown.HitPoints = 0;
                                    }

                                    // The popup shows ricochets plus one, so a knockout on the
                                    // first contact reads "2X".
                                    if (bKnockedOut)
                                    {
                                        soundBank.PlayCue("combo");
                                        
                                        Effect eText;
                                        eText = new Effect
                                            (
                                                EFFECT.TEXT,
                                                new Vector2(bThrown.Position.X + bThrown.TextureSize.X / 2,
                                                    bThrown.Position.Y - bThrown.TextureSize.Y / 4),
                                                new Vector2(0, -0.75f),
                                                (bThrown.BugRicochets + 1).ToString() + "X",
                                                1250,
                                                playerList[bThrown.PlayerTag].Bug.Color
                                            );
                                        effectList.Add(eText);

                                        // A knockout on the first ricochet gives 2 combo points
                                        // and 70 special. Each later knockout adds 1 point and 35
                                        // special, and special is always capped at
                                        // SpecialMaxValue.
                                        if (bThrown.BugRicochets == 1)
                                        {
                                            playerList[bThrown.PlayerTag].BugCombo += bThrown.BugRicochets + 1;
                                            playerList[bThrown.PlayerTag].SpecialValue += 35 * (bThrown.BugRicochets + 1);

                                            if (playerList[bThrown.PlayerTag].SpecialValue > playerList[bThrown.PlayerTag].SpecialMaxValue)
                                                playerList[bThrown.PlayerTag].SpecialValue = playerList[bThrown.PlayerTag].SpecialMaxValue;
                                        }
                                        else
                                        {
                                            playerList[bThrown.PlayerTag].BugCombo += 1;
                                            playerList[bThrown.PlayerTag].SpecialValue += 35;

                                            if (playerList[bThrown.PlayerTag].SpecialValue > playerList[bThrown.PlayerTag].SpecialMaxValue)
                                                playerList[bThrown.PlayerTag].SpecialValue = playerList[bThrown.PlayerTag].SpecialMaxValue;
                                        }
                                    }
                                    else
                                        soundBank.PlayCue("bump");

                                    // After the first overlapping box of the thrown bug, its other
                                    // boxes are skipped for this box of the target.
                                    break;
                                }
                            }
                        }
                    }

                    // Check Pellets and Clouds
                    foreach (Effect eEffect in effectList)
                    {
                        // Only clouds, pellets and blasts act on bugs. Stunned, zapped, dead and
                        // held bugs, and the end story, are excluded below.
                        if (eEffect.effectType == EFFECT.CLOUD || eEffect.effectType == EFFECT.PELLET || 
                            eEffect.effectType == EFFECT.BLAST)
                        {
                            if (eEffect.CollisionBox.Intersects(rBug) && bug.animation != ANIMATION.STUNNED && bug.animation != ANIMATION.ZAPPED && bug.animation != ANIMATION.DEAD && bug.animation != ANIMATION.HELD && gamemode != GAMEMODES.ENDSTORY)
                            {
                                if (eEffect.effectType == EFFECT.CLOUD && bug.animation != ANIMATION.THROWN)
                                {
                                    // A cloud takes 5% off a non-thrown bug's speed for each
                                    // update and each overlapping box.
                                    bug.Speed *= 0.95f;
                                }
                                else if (eEffect.effectType == EFFECT.PELLET)
                                {
                                    // Pellet damage is PelletLevel * 2 + 1, so level 0 deals 1 and
                                    // level 2 deals 5.
                                    bug.HitPoints -= (playerList[eEffect.PlayerNumber].PelletLevel * 2 + 1);

                                    if (bug.HitPoints <= 0)
                                    {
                                        bug.Speed = new Vector2(eEffect.Speed.X, (fMaxBugSpeed / 2) + eEffect.Speed.Y);
                                        bug.animation = ANIMATION.STUNNED;
                                        bug.PlayerTag = eEffect.PlayerNumber;
                                    }

                                    soundBank.PlayCue("pellet");

                                    // The pellet's horizontal speed is reversed, halved and cut to
                                    // a whole number, so 5 becomes -2. Its vertical speed is kept.
                                    eEffect.Speed = new Vector2((int)(eEffect.Speed.X * -0.5f), eEffect.Speed.Y);
                                }
                                else if (eEffect.effectType == EFFECT.BLAST)
                                {
                                    // A blast stuns the bug no matter how many hit points it has.
                                    bug.Speed = new Vector2(eEffect.Speed.X, (fMaxBugSpeed / 2) + eEffect.Speed.Y);
                                    bug.animation = ANIMATION.STUNNED;
                                    bug.PlayerTag = eEffect.PlayerNumber;

                                    soundBank.PlayCue("bump");
                                }
                            }
                        }
                    }

                    //Push the bug away from player
                    foreach(Player p in playerList)
                    {
                        // Only free-flying bugs push players, and only during play, not on the
                        // menu or in either story.
                        if (bug.animation != ANIMATION.HELD && bug.animation != ANIMATION.STUNNED &&
                            bug.animation != ANIMATION.THROWN && bug.animation != ANIMATION.ZAPPED &&
                            bug.animation != ANIMATION.DEAD && p.Bug.animation != ANIMATION.ZAPPED &&
                            gamemode != GAMEMODES.MENU && gamemode != GAMEMODES.INTROSTORY && 
                            gamemode != GAMEMODES.ENDSTORY)
                        {
                            foreach (Rectangle rPlayer in p.Bug.CollisionBox)
                            {
                                // The first box is the player's punch area, so only body boxes are
                                // pushed. Rectangles compare by value, so a body box equal to it
                                // is skipped too.
                                if (rPlayer.Intersects(rBug) && !rPlayer.Equals(p.Bug.CollisionBox[0]))
                                {
                                    // The player is moved by the bug's velocity, so the bug drags
                                    // the player along with it.
                                    p.Bug.Position = new Vector2(p.Bug.Position.X + bug.Speed.X,
                                        p.Bug.Position.Y + bug.Speed.Y);

                                    // A bug smaller than three quarters of the player's area loses
                                    // 1% of its speed per contact. For example, 16×16 = 256 is
                                    // below 32×32 × 0.75 = 768.
                                    if (bug.TextureSize.X * bug.TextureSize.Y < p.Bug.TextureSize.X * 
                                        .75f * p.Bug.TextureSize.Y)
                                        bug.Speed *= 0.99f;

                                    break;
                                }
                            }
                        }
                    }
                }

                // The bug's own effect is updated and aged by elapsed milliseconds. It is dropped
                // on the first update that finds its AliveTime at 0 or below.
                if (bug.Effect != null)
                {
                    UpdateEffect(bug.Effect, gameTime);

                    if (bug.Effect.AliveTime > 0)
                        bug.Effect.AliveTime -= (int)gameTime.ElapsedGameTime.TotalMilliseconds;
                    else
                        bug.Effect = null;
                }
            }

            // A punch that stunned two or more bugs pays out here. For example, 3 bugs show "3X",
            // add 3 to BugCombo and add 105 special, capped at SpecialMaxValue.
            foreach (Player p in playerList)
            {
                if (p.BugComboScore > 1)
                {
                    soundBank.PlayCue("combo");
                    
                    Effect eText;
                    eText = new Effect
                        (
                            EFFECT.TEXT,
                            new Vector2(p.Bug.Position.X + p.Bug.TextureSize.X / 2,
                                p.Bug.Position.Y - p.Bug.TextureSize.Y / 4),
                            new Vector2(0, -0.75f),
                            p.BugComboScore.ToString() + "X",
                            1250,
                            p.Bug.Color
                        );
                    effectList.Add(eText);

                    p.BugCombo += p.BugComboScore;
                    p.SpecialValue += 35 * p.BugComboScore;
                    if (p.SpecialValue > p.SpecialMaxValue)
                        p.SpecialValue = p.SpecialMaxValue;

                    p.BugComboScore = 0;
                }
            }

            // Move them and cleanup
            for (int i = bugList.Count - 1; i > -1; i--)
            {
                // The list is walked backward so that RemoveAt does not skip the next bug. A bug
                // counts as gone when it is below the screen, past the right edge, or fully left
                // of or above 0. Held bugs are never removed.
                if (bugList[i].animation != ANIMATION.HELD && (bugList[i].Position.Y > rectScreen.Y + rectScreen.Height
                    || bugList[i].Position.X > rectScreen.X + rectScreen.Width || bugList[i].Position.X + bugList[i].TextureSize.X < 0
                    || bugList[i].Position.Y + bugList[i].TextureSize.Y < 0))
                {
                    // Thrown and stunned bugs credit a save to the player tagged on them, and dead
                    // bugs count as died. Any other bug is credited only when it still carries a
                    // player tag of 0 or more.
                    if (bugList[i].animation == ANIMATION.THROWN || bugList[i].animation == ANIMATION.STUNNED)
                        playerList[bugList[i].PlayerTag].BugsSaved += 1;
                    else if (bugList[i].animation == ANIMATION.DEAD)
                        iBugsDied++;
                    else if (bugList[i].animation != ANIMATION.DEAD && bugList[i].PlayerTag >= 0)
                    {
                        playerList[bugList[i].PlayerTag].BugsSaved += 1;
                    }

                    // In the intro story, bugs that leave the screen stay in the list.
                    if (gamemode != GAMEMODES.INTROSTORY)
                        bugList.RemoveAt(i);
                }
                else
                {
                    // Facing follows the sign of the X speed. A zero X speed keeps the current
                    // facing.
                    if (bugList[i].Speed.X > 0)
                    {
                        bugList[i].Direction = DIRECTION.RIGHT;
                    }
                    else if (bugList[i].Speed.X < 0)
                    {
                        bugList[i].Direction = DIRECTION.LEFT;
                    }

                    // Occasionally pick a new zapper target
                    if (bugList[i].animation != ANIMATION.THROWN && bugList[i].animation != ANIMATION.DEAD
                        && bugList[i].animation != ANIMATION.HELD && bugList[i].animation != ANIMATION.STUNNED
                        && bugList[i].animation != ANIMATION.ZAPPED && gamemode != GAMEMODES.INTROSTORY
                        && gamemode != GAMEMODES.ENDSTORY && bIsGameOn)
                    {
                        // Each update a free bug retargets with probability RetargetPct, or as
                        // soon as it reaches its target. Clearing PlayerTag to -1 means it is no
                        // longer credited to any player when it leaves the screen.
                        if (randomizer.NextDouble() < bugList[i].RetargetPct || bugList[i].TargetReached())
                        {
                            bugList[i].Target = GetRandomZapperTarget();
                            bugList[i].UpdateSpeed();
                            bugList[i].PlayerTag = -1;
                        }
                    }
                }
            }

            foreach (Bug bug in bugList)
            {
                // Every bug moves by its speed here, after all the checks above. Held bugs have
                // speed 0 from the grab, so they only move through the easing.
                bug.Position = new Vector2(bug.Position.X + bug.Speed.X, bug.Position.Y + bug.Speed.Y);

                // Frames advance once more than animationSpeed milliseconds have built up, and
                // they wrap at Frames. Leftover time is discarded. Dead, stunned and zapped bugs
                // keep their current frame.
                if (bug.animation != ANIMATION.DEAD && bug.animation != ANIMATION.STUNNED && bug.animation != ANIMATION.ZAPPED)
                {
                    bug.animationCount += (int)gameTime.ElapsedGameTime.TotalMilliseconds;
                    if (bug.animationCount > bug.animationSpeed)
                    {
                        bug.animationCount = 0;
                        bug.animationFrame += 1;
                        if (bug.animationFrame == bug.Frames)
                            bug.animationFrame = 0;
                    }
                }
            }
        }

        /// <summary>
        /// Plays strSound unless the caller's cue is still playing; the caller's field keeps the cue
        /// started here.
        /// </summary>
        public void PlayMyCue(ref Cue cue, string strSound)
        {
            // The first use creates and plays a cue and stores it in the caller's field.
            if (cue == null)
            {
                cue = soundBank.GetCue(strSound);
                cue.Play();
            }
            
            // This check also runs right after the first use. A stored cue that is no longer
            // playing is replaced by a fresh cue from the sound bank instead of being replayed.
            if (cue != null && cue.IsPlaying == false)
            {
                cue = soundBank.GetCue(strSound);
                
                if(!cue.IsPlaying)
                    cue.Play();
            }
        }
    }
}
