/*
 * Rebuilds the play field and the bug schedule for the level held in iLevel. The residue iLevel %
 * TotalBackgrounds picks the background and foreground, the shared zapper texture, the Zapper
 * instances added to zapperList, and the pole texture and offset. The pole positions are then read
 * from the first two entries of zapperList, so the zapper section has to run before them. After
 * that the method empties levelMoveStack, bugList, the bug counters and each player's per-level
 * tallies, then refills levelMoveStack with LevelMove entries that pair a delay count with a bug
 * from Bug.GetNewRandomBug. Each level number from 0 to 30 has its own branch of pushes, and many
 * loop counts and bug arguments grow with the number of players.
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
    public partial class Game1 : Game
    {
        // *************************************************
        // ***Sets level moving stack based on level number***
        // *************************************************
        public void SetGameLevels()
        {
            // This call comes before any texture or zapper is chosen. The zapper branches below
            // only ever call zapperList.Add and never remove anything, and the pole code reads
            // zapperList[0] and zapperList[1]. So zapperList must hold no older zappers once this
            // point is passed, or those older entries, not this level's, would decide where the
            // poles go.
            ClearBugsZapperEtc();

            // *************************************************
            // ***Set the background and active zapper based on level***
            // *************************************************

            //clear the foreground pole first
            activeForeground = null;

            // Every test in this chain recomputes the same residue. Only residues 0 to 9 are
            // matched; any other residue leaves activeBackground holding the previous level's
            // texture. activeForeground keeps the null set just above for residues 4, 5, 8 and 9,
            // and residue 7 sets null again explicitly. For example, with TotalBackgrounds at 10,
            // iLevel 13 gives residue 3, so the third background/foreground pair is used.
            if ((iLevel % TotalBackgrounds) == 1) { activeBackground = background01; activeForeground = foreground01; }  //first background is the forest; has poles
            else if ((iLevel % TotalBackgrounds) == 2) { activeBackground = background02; activeForeground = foreground02; }    //car background; has poles
            else if ((iLevel % TotalBackgrounds) == 3) { activeBackground = background03; activeForeground = foreground03; }   //third background is the kitchen; has poles
            else if ((iLevel % TotalBackgrounds) == 4) activeBackground = background04;
            else if ((iLevel % TotalBackgrounds) == 5) activeBackground = background05;
            else if ((iLevel % TotalBackgrounds) == 6) { activeBackground = background06; activeForeground = foreground06; }    //jungle background; has poles and tine ground
            else if ((iLevel % TotalBackgrounds) == 7) { activeBackground = background07; activeForeground = null; }
            else if ((iLevel % TotalBackgrounds) == 8) activeBackground = background08;
            else if ((iLevel % TotalBackgrounds) == 9) activeBackground = background09;
            else if ((iLevel % TotalBackgrounds) == 0) { activeBackground = background10; activeForeground = foreground10; }


            // The same residue now chooses the zapper texture in activeZapper and the Zapper
            // objects added to zapperList. Residues 3 and 5 add two zappers; every other matched
            // residue adds one. The residue-0 branch also requires iLevel != 0, so level 0 adds no
            // zapper here, and both pole positions then fall back to (0,0) unless zapperList
            // already held entries.
            if ((iLevel % TotalBackgrounds) == 1)
            {
                // activeZapper is a single texture for the whole level, while each Zapper carries
                // its own ZAPPERS value. This theme pairs zapper03 with NORMAL3, as do residues 6
                // and 0. Residue 5 pairs zapper04 with NORMAL3, and the remaining one-texture
                // themes pair zapper01 with NORMAL.
                activeZapper = zapper03;   //set the zapper texture - level based. 
                
                 //for theme 1 (forest-like?) only one zapper
                Zapper tempZapper = new Zapper(new Vector2(830 * scale, 70 * Yscale), 
                    Game1.ZAPPERS.NORMAL3, Zapper.ZapperAnimationSpeed, 0); //x, y, type,speed, bug random range
                // The x and y here are base-layout numbers multiplied by scale and Yscale at
                // construction time. For example, with scale and Yscale both 1.5 this zapper sits
                // at (1245, 105). As the only entry for this residue, it becomes zapperList[0] and
                // feeds PolePosition.
                zapperList.Add(tempZapper);
            }
            else if ((iLevel % TotalBackgrounds) == 2)
            {
                //use the default car zapper here

                activeZapper = zapper02;   //set the zapper texture - level based. 

                // Here the coordinates are passed as plain numbers, not multiplied by scale and
                // Yscale, so this position is the same for any scale value. MEDIUM is used only by
                // this theme in this method.
                Zapper tempZapper = new Zapper(new Vector2(590 , 170), 
                    Game1.ZAPPERS.MEDIUM, Zapper.ZapperAnimationSpeed, 0); 
                // Residue 2 gets pole01 with the larger offset of 45 below, so this single
                // zapper's pole sits 15 units further left than a 30-offset pole would.
                zapperList.Add(tempZapper);
            }
            else if ((iLevel % TotalBackgrounds) == 3)
            {
                // This theme places two NORMAL zappers that share y = 80 * Yscale and differ only
                // in x (523 and 1123 before scaling). The first one added becomes zapperList[0],
                // and the second gives PolePosition2 a real value instead of (0,0).
                activeZapper = zapper01;

                Zapper tempZapper = new Zapper(new Vector2(523 * scale , 80 * Yscale),
                    Game1.ZAPPERS.NORMAL, Zapper.ZapperAnimationSpeed, 0); 
                zapperList.Add(tempZapper);

                // tempZapper is only a local reference. The first instance is already stored in
                // zapperList, so pointing the variable at a new Zapper leaves that list entry
                // untouched.
                tempZapper = new Zapper(new Vector2(1123 * scale , 80 * Yscale),
                    Game1.ZAPPERS.NORMAL, Zapper.ZapperAnimationSpeed, 0); 
                zapperList.Add(tempZapper);
            }
            else if ((iLevel % TotalBackgrounds) == 4)
            {
                 // Residue 4 has no branch of its own in the pole chain below, so it falls to the
                 // final else and gets pole02 with offset 30.
                 activeZapper = zapper01;

                 // This base position (823, 80) is shared by residues 4, 6, 8 and 9. They differ
                 // in zapper type, texture, pole and background.
                 Zapper tempZapper = new Zapper(new Vector2(823 * scale, 80 * Yscale), Game1.ZAPPERS.NORMAL, Zapper.ZapperAnimationSpeed, 0); //x, y, type,speed, bug random range
                 zapperList.Add(tempZapper);
                 
            }
            else if ((iLevel % TotalBackgrounds) == 5)
            {
                // Residue 5 uses zapper04 as its texture, and the pole chain sets activePole to
                // null for it. PolePosition and PolePosition2 are still computed from these two
                // zappers, just with no pole texture chosen.
                activeZapper = zapper04;

                // Both residue-5 zappers sit at y = 310 * Yscale, lower in the base layout than
                // the 70 to 190 used by the other themes.
                Zapper tempZapper = new Zapper(new Vector2(396 * scale , 310 * Yscale),
                    Game1.ZAPPERS.NORMAL3, Zapper.ZapperAnimationSpeed, 0);
                zapperList.Add(tempZapper);

                // The second residue-5 zapper is at base x 1395, so with scale 1.0 the two are 999
                // units apart. It becomes zapperList[1] and drives PolePosition2.
                tempZapper = new Zapper(new Vector2(1395 * scale, 310 * Yscale),
                    Game1.ZAPPERS.NORMAL3, Zapper.ZapperAnimationSpeed, 0);
                zapperList.Add(tempZapper);
            }
            else if ((iLevel % TotalBackgrounds) == 6)
            {
                // Residue 6 uses the same base position as residues 4, 8 and 9, but with the
                // NORMAL3 type and zapper03 texture. Its pole is pole05 below.
                activeZapper = zapper03;
                 // NORMAL3 here matches the themes for residues 1 and 0, which also use the
                 // zapper03 texture.
                 Zapper tempZapper = new Zapper(new Vector2(823 * scale, 80 * Yscale), Game1.ZAPPERS.NORMAL3, Zapper.ZapperAnimationSpeed, 0); //x, y, type,speed, bug random range
                 zapperList.Add(tempZapper);
            }
            else if ((iLevel % TotalBackgrounds) == 7)
            {
                // Residue 7 gets no pole (activePole is null), and its foreground is explicitly
                // null above, so only the background and this zapper set the scene.
                activeZapper = zapper01;

                // Base position (380, 190) is the only one in this method that sits left of centre
                // with y 190. Scaled by scale and Yscale, it becomes zapperList[0] for the pole
                // formula.
                Zapper tempZapper = new Zapper(new Vector2(380 * scale, 190 * Yscale),
                    Game1.ZAPPERS.NORMAL, Zapper.ZapperAnimationSpeed, 0); 
                zapperList.Add(tempZapper);
 
            }
            else if ((iLevel % TotalBackgrounds) == 8)
            {
                // Residue 8's zapper setup is identical to residues 4 and 9 (zapper01, NORMAL,
                // base 823, 80). The pole chain gives it pole03, while residue 4 gets pole02.
                activeZapper = zapper01;
                 Zapper tempZapper = new Zapper(new Vector2(823 * scale, 80 * Yscale), Game1.ZAPPERS.NORMAL, Zapper.ZapperAnimationSpeed, 0); //x, y, type,speed, bug random range
                 zapperList.Add(tempZapper);

            }
            else if ((iLevel % TotalBackgrounds) == 9)
            {
                // Residue 9 repeats the residue-8 zapper exactly. Only the background differs
                // between these two themes, since both also get pole03.
                activeZapper = zapper01;
                 Zapper tempZapper = new Zapper(new Vector2(823 * scale, 80 * Yscale), Game1.ZAPPERS.NORMAL, Zapper.ZapperAnimationSpeed, 0); //x, y, type,speed, bug random range
                 zapperList.Add(tempZapper);
            }
            else if ((iLevel != 0) && ((iLevel % TotalBackgrounds) == 0))   //more themes
            {
                //only one zapper

                activeZapper = zapper03;
                // Base x 815 is 15 less than the residue-1 zapper at 830, though both use zapper03
                // and NORMAL3. This residue is paired with pole04 below.
                Zapper tempZapper = new Zapper(new Vector2(815 * scale, 70 * Yscale), Game1.ZAPPERS.NORMAL3, Zapper.ZapperAnimationSpeed, 0); //x, y, type,speed, bug random range
                zapperList.Add(tempZapper);
                 
            }

            // *************************************************
            // ***Set the active pole based on level             ***
            // *************************************************

            if ((iLevel % TotalBackgrounds) == 1 || (iLevel % TotalBackgrounds) == 5 || (iLevel % TotalBackgrounds) == 7) activePole = null;
            else if ((iLevel % TotalBackgrounds) == 2)
            {
                // Pole choice uses the same residues as the background chain. Residues 1, 5 and 7
                // get no pole and set no offset. In those cases iPoleXOffset keeps the previous
                // level's value and still enters the PolePosition sums below.
                activePole = pole01;
                // A larger offset moves the pole left, since the offset is subtracted from the
                // zapper's horizontal centre. With a zapper at X 600 and TextureSize.X 100, pole01
                // lands at 600 + 50 - 45 = 605, while a 30-offset pole would land at 620.
                iPoleXOffset = 45;
            }
            else if ((iLevel % TotalBackgrounds) == 6)
            {
                // Residue 6, the theme with a foreground overlay, gets pole05 with the standard
                // offset of 30.
                activePole = pole05;
                iPoleXOffset = 30;
            }
            else if ((iLevel % TotalBackgrounds) == 3 || (iLevel % TotalBackgrounds) == 8 || (iLevel % TotalBackgrounds) == 9)
            {
                // Three residues share pole03. Residue 3 also has a second zapper, so its pole
                // texture is drawn against PolePosition2 as well as PolePosition.
                activePole = pole03;
                iPoleXOffset = 30;
            }
            else if ((iLevel % TotalBackgrounds) == 0)
            {
                // Residue 0 gets pole04. At level 0 this texture is still chosen even though no
                // zapper was added, so both pole positions come out as (0,0) unless zapperList
                // already held zappers.
                activePole = pole04;
                iPoleXOffset = 30;
            }
            else
            {
                // Reached by residue 4 and by any residue outside 0 to 9, since every other value
                // is caught above.
                activePole = pole02;
                iPoleXOffset = 30;
            }

            //the poles are different sizes so we have to adjust them here. Make the height match
            //the width is adjusted on the drawpole
            if (zapperList.Count > 0) PolePosition = new Vector2(zapperList[0].Position.X + zapperList[0].TextureSize.X / 2 - iPoleXOffset,
                zapperList[0].Position.Y + zapperList[0].TextureSize.Y - Game1.textureX / 2);
            else PolePosition = new Vector2(0, 0);  //yikes!

            // Both pole positions use one formula: the zapper's X plus half its texture width
            // minus iPoleXOffset, and the zapper's Y plus its texture height minus half of
            // textureX. For example, with Position (800, 70), TextureSize (100, 200), offset 30
            // and textureX 64, the pole sits at (820, 238). With fewer than two zappers,
            // PolePosition2 is (0,0).
            if (zapperList.Count > 1) PolePosition2 = new Vector2(zapperList[1].Position.X + zapperList[1].TextureSize.X / 2 - iPoleXOffset,
                zapperList[1].Position.Y + zapperList[1].TextureSize.Y - Game1.textureX / 2);
            else PolePosition2 = new Vector2(0, 0);  //yikes!


            // *************************************************
            // ***Set the game level move stack based on level***
            // *************************************************

            levelMoveStack.Clear();
            // Every level below fills levelMoveStack with Push alone. A stack hands back its last
            // push first, so the sequence plays from the bottom of each branch upward. Moving a
            // push, or moving it in or out of a loop, changes when that bug appears. Only levels 0
            // to 30 have a branch; any other iLevel leaves the stack empty after the Clear above.
            // This is cleared so that no move from the previous level is still in progress when
            // this level's sequence starts.
            currentMove = null;   //and clear the current move too

            // bugList is emptied alongside levelMoveStack, so neither live bugs nor queued moves
            // from the previous level carry into this one.
            bugList.Clear();
            // iBugs and iBugsDied restart at zero for the new level, together with the per-player
            // tallies below.
            iBugs = 0;
            iBugsDied = 0;

            foreach (Player currentplayer in playerList)  //set saved bugs to 0 each level
            {
                // The per-level tallies go back to zero for every player in playerList. An empty
                // playerList simply skips this loop.
                currentplayer.BugsHeld = 0;
                // BugsSaved is reset here together with BugsHeld and BugCombo.
                currentplayer.BugsSaved = 0;
                // BugCombo also restarts at zero, so a combo count from the previous level does
                // not carry into this one.
                currentplayer.BugCombo = 0;
            }


            // jst is the width of the random speed band and minspd its floor. The expression
            // randomizer.NextDouble() * jst + minspd falls in [0.9, 1.2) and is cast to float
            // where it is passed. For example, NextDouble 0.5 gives 1.05.
            double jst = 0.3f;  //the randomization factor for bugs for speed 
            // minspd is the lowest speed a randomised bug can get. Raising it shifts the whole
            // [minspd, minspd + jst) band upward.
            float minspd = 0.9f;
            //Since there are more players these we need to do a +1 for each player after. Play with the #s to get a good difficulty
            int bonusPlayers = 0;
            // bonusPlayers counts players beyond two. A Count of 0, 1 or 2 gives 0, 3 gives 1, and
            // 4 gives 2. Loop bounds such as 2 + bonusPlayers or 7 + bonusPlayers * 3 use it, so
            // with four players a 7 + bonusPlayers * 3 loop runs 13 times instead of 7.
            if (playerList.Count > 2) bonusPlayers = playerList.Count - 2;
            // These five points come from rectScreen.Width and Height alone: the four quarter
            // points and the centre. On a 1280x720 rectangle they are (320,180), (320,540),
            // (960,540), (960,180) and (640,360). Levels 2, 24, 25, 26, 27 and 28 pass some of
            // them as bug targets in place of GetRandomZapperTarget().
            Vector2 tempRetargets1 = new Vector2(rectScreen.Width * 0.25f, rectScreen.Height * 0.25f),
                tempRetargets2 = new Vector2(rectScreen.Width * 0.25f, rectScreen.Height * 0.75f),
                tempRetargets3 = new Vector2(rectScreen.Width * 0.75f, rectScreen.Height * 0.75f),
                tempRetargets4 = new Vector2(rectScreen.Width * 0.75f, rectScreen.Height * 0.25f),
                tempRetargets5 = new Vector2(rectScreen.Width * 0.5f, rectScreen.Height * 0.5f);
                
            // Level 0 builds all of its 1000 moves at once, so level start does 1000
            // GetNewRandomBug calls and about 2000 randomizer draws (position and speed) besides
            // whatever GetRandomZapperTarget uses.
            if (iLevel == 0)   //all potential bug types from the levels
            {
                // Every level-0 move shares this single delay count of 1800. Only the start
                // position, target and speed vary from move to move.
                int delCount = 1800;  //spawn time between bug fly ins

                // The loop only pushes. Because the stack returns entries in reverse, the last of
                // the 1000 moves built here comes off the stack first.
                for (int i = 0; i < 1000; i++)
                {
                    // NextDouble() lies in [0,1), so the product lies in [0,7) and the int cast
                    // truncates it to 0 to 6, each about equally likely. The POSITIONS cast does
                    // not check membership, so values 0 to 6 must be members that GetNewRandomBug
                    // can place; no value above 6 comes from here.
                    POSITIONS startPosition = (POSITIONS)(int)(randomizer.NextDouble() * 7);

                    // BUGS.NONE is passed as the type for every level-0 bug. The speed is cast
                    // from double to float, so it lies in [0.9, 1.2).
                    levelMoveStack.Push(new LevelMove(delCount,Bug.GetNewRandomBug(Game1.BUGS.NONE,  //bug type
                        startPosition, GetRandomZapperTarget(),  //go to random zapper
                                (float)(randomizer.NextDouble() * jst + minspd))));  //randomized speed
                }
            }
            else if (iLevel == 1)   //bug types are only ladybugs
            {
                // Level 1 queues 16 moves: 12 ladybugs and 4 flies, all with delay count 1500
                // except the last pushed, which uses 3000. With playerList.Count 2, the first
                // pushed ladybug gets 6 + 2 * 2 = 10 as its extra argument.
                int delCount = 1500;
              
                //ladybugs from the bottom etc
                levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.LADYBUG, 
                    Game1.POSITIONS.BOTTOM, GetRandomZapperTarget(),   //go to random zapper
                            2.0f, 6 + playerList.Count * 2)));    //give it a range/chasefactor


                     // The ladybug pushed just above this one is the deepest entry of level 1, so
                     // it comes off the stack last. It is also the only move in this level with
                     // speed 2.0f and an extra argument that grows with the player count.
                     levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.LADYBUG, 
                    Game1.POSITIONS.LOWER_LEFT, GetRandomZapperTarget(),  //go to random zapper
                            (float)(randomizer.NextDouble() * jst + minspd)))); //bug level1,1


                    // The first fly in level 1. Flies are interleaved between ladybugs, and each
                    // draws its own random speed and random zapper target.
                    levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.FLY, 
                    Game1.POSITIONS.BOTTOM, GetRandomZapperTarget(),  //go to random zapper
                            (float)(randomizer.NextDouble() * jst + minspd))));//bug level1,2

                    levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.LADYBUG, 
                    Game1.POSITIONS.BOTTOM, GetRandomZapperTarget(),  //go to random zapper
                            (float)(randomizer.NextDouble() * jst + minspd))));//bug level1,3
                    
                    levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.FLY, 
                    Game1.POSITIONS.BOTTOM, GetRandomZapperTarget(), 
                           (float)(randomizer.NextDouble() * jst + minspd))));//bug level1,4
                    
                    levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.LADYBUG, 
                    Game1.POSITIONS.BOTTOM, GetRandomZapperTarget(),  //go to random zapper
                            (float)(randomizer.NextDouble() * jst + minspd))));//bug level1,5


              // This ladybug starts from LOWER_RIGHT; apart from the LOWER_LEFT one earlier, the
              // level-1 moves start from BOTTOM.
              levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.LADYBUG,
                Game1.POSITIONS.LOWER_RIGHT, GetRandomZapperTarget(),  //go to random zapper
                        (float)(randomizer.NextDouble() * jst + minspd))));//bug level1,6 Set this to a specific range

                levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.LADYBUG,
                Game1.POSITIONS.BOTTOM, GetRandomZapperTarget(),  //go to random zapper
                        (float)(randomizer.NextDouble() * jst + minspd))));//bug level1,7
                
                
                levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.FLY,
                Game1.POSITIONS.BOTTOM, GetRandomZapperTarget(), 
                        (float)(randomizer.NextDouble() * jst + minspd))));//bug level1,8
                
                levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.LADYBUG,
                Game1.POSITIONS.BOTTOM, GetRandomZapperTarget(),  //go to random zapper
                        (float)(randomizer.NextDouble() * jst + minspd))));//bug level1


                // This and the next ladybug skip the random speed: both get a fixed 1.5f and an
                // extra argument of 2 that does not scale with the player count.
                levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.LADYBUG,
                Game1.POSITIONS.BOTTOM, GetRandomZapperTarget(), 1.5f, 2)));//bug level1

                levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.LADYBUG,
                Game1.POSITIONS.BOTTOM, GetRandomZapperTarget(), 1.5f, 2))); //bug level1  set the second one to 2 no speed change (default is 1 spd circular

                levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.LADYBUG,
                Game1.POSITIONS.BOTTOM, GetRandomZapperTarget(),  //go to random zapper
                        (float)(randomizer.NextDouble() * jst + minspd))));//bug level1,10


                levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.FLY,
                Game1.POSITIONS.BOTTOM, GetRandomZapperTarget(), 
                        (float)(randomizer.NextDouble() * jst + minspd))));//bug level1,8
                
                levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.LADYBUG,
                Game1.POSITIONS.BOTTOM, GetRandomZapperTarget(),  //go to random zapper
                        (float)(randomizer.NextDouble() * jst + minspd))));//bug level1

                // delCount * 2 gives 3000, twice the delay count of every other level-1 move. As
                // the last push of the branch, this move comes off the stack first.
                levelMoveStack.Push(new LevelMove(delCount*2, Bug.GetNewRandomBug(Game1.BUGS.LADYBUG,
                Game1.POSITIONS.BOTTOM, GetRandomZapperTarget(),  //go to random zapper
                        (float)(randomizer.NextDouble() * jst + minspd))));//bug level1  this is twice the time now
            }
            else if (iLevel == 2)  //level 2: bugs are heading to the right and will turn to head left; that way user has time to move. Has some bees and faster ladybugs. |
                            //pretty easy though. no heading to zappers yet.  
            {
                //2: ladybugs start heading to the right and turn around to head to the zapper at the right, the % of bugs at begining will be higher (more screen area to cover)
                //3: Add flies which will start heading right and quickly end up on the same path as the ladybugs

                int delCount = 1100; //super fast ladybugs

                // delCount * 1.8 is computed in double and then truncated by the int cast, giving
                // 1980 for delCount 1100. This is the deepest level-2 move, so it comes off the
                // stack last.
                levelMoveStack.Push(new LevelMove((int)(delCount*1.8), Bug.GetNewRandomBug(Game1.BUGS.LADYBUG,
                Game1.POSITIONS.LEFT, GetRandomZapperTarget(),  //go to random zapper
                        (float)(randomizer.NextDouble() * jst + minspd))));//bug level2,1  start the route

                // Delay 0 and a fixed target of tempRetargets4 (three quarters across, a quarter
                // down) instead of a zapper. The extra argument is 4 + playerList.Count * 2, so 6
                // for one player and 12 for four, with a trailing 0.5f.
                levelMoveStack.Push(new LevelMove(0, Bug.GetNewRandomBug(Game1.BUGS.BEE,
                Game1.POSITIONS.LEFT, tempRetargets4,
                        2.0f, 4 + playerList.Count * 2, 0.5f))); //bug level2,2


                levelMoveStack.Push(new LevelMove((int)(delCount * 1.8), Bug.GetNewRandomBug(Game1.BUGS.LADYBUG,
                Game1.POSITIONS.LEFT, GetRandomZapperTarget(),  //go to random zapper
                        (float)(randomizer.NextDouble() * jst + minspd))));//bug level2,3


                // A bee with a random speed in [0.9, 1.2), unlike the other level-2 bees, which
                // use fixed speeds.
                levelMoveStack.Push(new LevelMove((int)(delCount * 1.8), Bug.GetNewRandomBug(Game1.BUGS.BEE,
                Game1.POSITIONS.LOWER_LEFT, GetRandomZapperTarget(),   //go to random zapper
                        (float)(randomizer.NextDouble() * jst + minspd))));//bug level2,4


                levelMoveStack.Push(new LevelMove((int)(delCount * 1.8), Bug.GetNewRandomBug(Game1.BUGS.LADYBUG,
                Game1.POSITIONS.UPPER_LEFT, GetRandomZapperTarget(),  //go to random zapper
                        (float)(randomizer.NextDouble() * jst + minspd))));//bug level2,5

                // delCount * 7 gives 7700, by far the largest delay count in level 2, set on a bee
                // with fixed speed 1.0f.
                levelMoveStack.Push(new LevelMove(delCount * 7, Bug.GetNewRandomBug(Game1.BUGS.BEE,
                Game1.POSITIONS.LEFT, GetRandomZapperTarget(), 
                        1.0f)));//bug level2,6

                                levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.LADYBUG,
                Game1.POSITIONS.LEFT, GetRandomZapperTarget(),  //go to random zapper
                        (float)(randomizer.NextDouble() * jst + minspd))));//bug level2,5

                // The second zero-delay bee in level 2, aimed at tempRetargets3 (three quarters
                // across and down) and starting from UPPER_RIGHT. Its trailing value of 0.35f is
                // lower than the first one's 0.5f.
                levelMoveStack.Push(new LevelMove(0, Bug.GetNewRandomBug(Game1.BUGS.BEE,
                Game1.POSITIONS.UPPER_RIGHT, tempRetargets3,  //targets bottom 3rd bugs
                        2.0f, 4 + playerList.Count * 2, 0.35f))); //bug level2,7 

                levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.LADYBUG,
                Game1.POSITIONS.LEFT, GetRandomZapperTarget(),  //go to random zapper
                        (float)(randomizer.NextDouble() * jst + minspd))));//bug level2,8 

                levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.LADYBUG,
                Game1.POSITIONS.LOWER_LEFT, GetRandomZapperTarget(),  //go to random zapper
                        (float)(randomizer.NextDouble() * jst + minspd))));//bug level2,9 

                levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.LADYBUG,
                Game1.POSITIONS.LEFT, GetRandomZapperTarget(),  //go to random zapper
                        (float)(randomizer.NextDouble() * jst + minspd))));//bug level2,10

                // A bee with fixed speed 1.0f from LOWER_LEFT, set between ladybugs with random
                // speeds.
                levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.BEE,
                Game1.POSITIONS.LOWER_LEFT, GetRandomZapperTarget(),   //go to random zapper
                       1.0f)));//bug level2,11

                levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.FLY,
                Game1.POSITIONS.UPPER_LEFT, GetRandomZapperTarget(),   //go to random zapper
                        (float)(randomizer.NextDouble() * jst + minspd))));//bug level2,12

               levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.LADYBUG,
                Game1.POSITIONS.LEFT, GetRandomZapperTarget(),  //go to random zapper
                        (float)(randomizer.NextDouble() * jst + minspd))));//bug level2,13 

               levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.LADYBUG,
                Game1.POSITIONS.LEFT, GetRandomZapperTarget(),  //go to random zapper
                        (float)(randomizer.NextDouble() * jst + minspd))));//bug level2,14

               levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.FLY,
               Game1.POSITIONS.LOWER_LEFT, GetRandomZapperTarget(),   //go to random zapper
                       (float)(randomizer.NextDouble() * jst + minspd))));//bug level2,15

               levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.LADYBUG,
               Game1.POSITIONS.LEFT, GetRandomZapperTarget(),  //go to random zapper
                       (float)(randomizer.NextDouble() * jst + minspd))));//bug level2,16

               levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.LADYBUG,
               Game1.POSITIONS.LOWER_LEFT, GetRandomZapperTarget(),  //go to random zapper
                       (float)(randomizer.NextDouble() * jst + minspd))));//bug level2,17

               // Level 2 ends with 18 queued moves. This LEFT ladybug, pushed last, comes off the
               // stack first.
               levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.LADYBUG,
               Game1.POSITIONS.LEFT, GetRandomZapperTarget(),  //go to random zapper
                       (float)(randomizer.NextDouble() * jst + minspd))));//bug level2,18
            }
            else if (iLevel == 3)  // the classic - ladybugs and stupid bugs   
            {
                // Level 3 queues 29 moves: 13 beetles, 10 ladybugs and 6 flies. The delay counts
                // are 900 or multiples of it: 1620 from the 1.8 factor, then 1800, 2700 and 3600.
                int delCount = 900;

                // (int)(900 * 1.8) truncates to 1620. This first ladybug sits at the bottom of the
                // level-3 stack.
                levelMoveStack.Push(new LevelMove((int)(delCount * 1.8), Bug.GetNewRandomBug(Game1.BUGS.LADYBUG,
                 Game1.POSITIONS.LOWER_LEFT, GetRandomZapperTarget(),  //go to random zapper
                         (float)(randomizer.NextDouble() * jst + minspd))));//bug level3,1 

                levelMoveStack.Push(new LevelMove((int)(delCount * 1.8), Bug.GetNewRandomBug(Game1.BUGS.LADYBUG,
                 Game1.POSITIONS.LOWER_LEFT, GetRandomZapperTarget(),  //go to random zapper
                         (float)(randomizer.NextDouble() * jst + minspd))));//bug level3,2 

                               
                // The first beetle has fixed speed 2.0f, extra argument 4 + playerList.Count * 2
                // (8 with two players) and trailing 0.8f. The next beetle uses the same first two
                // values without the trailing float.
                levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.BEETLE,
                 Game1.POSITIONS.LOWER_RIGHT, GetRandomZapperTarget(),   //go to random zapper
                        2.0f, 4 + playerList.Count * 2, 0.8f)));//bug level3,3


                // delCount * 3 gives 2700, a long delay count set on a scaled-argument beetle from
                // BOTTOM.
                levelMoveStack.Push(new LevelMove(delCount*3, Bug.GetNewRandomBug(Game1.BUGS.BEETLE,
                Game1.POSITIONS.BOTTOM, GetRandomZapperTarget(),  //go to random zapper
                        2.0f, 4 + playerList.Count * 2))); //bug level3,4                  

                levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.FLY,
                Game1.POSITIONS.LOWER_RIGHT, GetRandomZapperTarget(),  //go to random zapper
                       (float)(randomizer.NextDouble() * jst + minspd))));//bug level3,5

                 // delCount * 4 gives 3600, the largest delay count in level 3, set on a
                 // LOWER_RIGHT fly.
                 levelMoveStack.Push(new LevelMove(delCount*4, Bug.GetNewRandomBug(Game1.BUGS.FLY,
                Game1.POSITIONS.LOWER_RIGHT, GetRandomZapperTarget(),  //go to random zapper
                       (float)(randomizer.NextDouble() * jst + minspd))));//bug level3,5

               levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.BEETLE,
                Game1.POSITIONS.BOTTOM, GetRandomZapperTarget(),   //go to random zapper
                       (float)(randomizer.NextDouble() * jst + minspd))));//bug level3,6

               // delCount * 2 gives 1800. The ladybugs in level 3 start from LOWER_LEFT or
               // LOWER_RIGHT, never from BOTTOM.
               levelMoveStack.Push(new LevelMove(delCount*2, Bug.GetNewRandomBug(Game1.BUGS.LADYBUG,
                Game1.POSITIONS.LOWER_LEFT, GetRandomZapperTarget(),  //go to random zapper
                        (float)(randomizer.NextDouble() * jst + minspd)))); //bug level3,7

               levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.BEETLE,
                Game1.POSITIONS.BOTTOM, GetRandomZapperTarget(),  //go to random zapper
                       (float)(randomizer.NextDouble() * jst + minspd))));//bug level3,8
                
                levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.LADYBUG,
                Game1.POSITIONS.LOWER_LEFT, GetRandomZapperTarget(),  //go to random zapper
                        (float)(randomizer.NextDouble() * jst + minspd))));//bug level3,9

               levelMoveStack.Push(new LevelMove(delCount*4, Bug.GetNewRandomBug(Game1.BUGS.FLY,
                    Game1.POSITIONS.LOWER_LEFT, GetRandomZapperTarget(),   //go to random zapper
                       (float)(randomizer.NextDouble() * jst + minspd))));//bug level3,10

                  levelMoveStack.Push(new LevelMove(delCount*2, Bug.GetNewRandomBug(Game1.BUGS.FLY,
                    Game1.POSITIONS.LOWER_LEFT, GetRandomZapperTarget(),   //go to random zapper
                       (float)(randomizer.NextDouble() * jst + minspd))));//bug level3,11

               levelMoveStack.Push(new LevelMove(delCount*2, Bug.GetNewRandomBug(Game1.BUGS.LADYBUG,
                Game1.POSITIONS.LOWER_LEFT, GetRandomZapperTarget(),  //go to random zapper
                        (float)(randomizer.NextDouble() * jst + minspd)))); //bug level3,12

               levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.BEETLE,
                Game1.POSITIONS.BOTTOM, GetRandomZapperTarget(),  //go to random zapper
                       (float)(randomizer.NextDouble() * jst + minspd))));//bug level3,13

               levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.LADYBUG,
                Game1.POSITIONS.LOWER_LEFT, GetRandomZapperTarget(),  //go to random zapper
                        (float)(randomizer.NextDouble() * jst + minspd)))); //bug level3,14

               levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.BEETLE,
                Game1.POSITIONS.BOTTOM, GetRandomZapperTarget(),  //go to random zapper
                       (float)(randomizer.NextDouble() * jst + minspd))));//bug level3,15

               levelMoveStack.Push(new LevelMove(delCount*2, Bug.GetNewRandomBug(Game1.BUGS.FLY,
                Game1.POSITIONS.LOWER_RIGHT, GetRandomZapperTarget(),   //go to random zapper
                       (float)(randomizer.NextDouble() * jst + minspd))));//bug level3,16

               levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.BEETLE,
                Game1.POSITIONS.BOTTOM, GetRandomZapperTarget(),  //go to random zapper
                       (float)(randomizer.NextDouble() * jst + minspd))));//bug level3,17
                
                       
                levelMoveStack.Push(new LevelMove(delCount*2, Bug.GetNewRandomBug(Game1.BUGS.BEETLE,
                Game1.POSITIONS.BOTTOM, GetRandomZapperTarget(),  //go to random zapper
                       (float)(randomizer.NextDouble() * jst + minspd))));//bug level3,18

               levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.LADYBUG,
                Game1.POSITIONS.LOWER_LEFT, GetRandomZapperTarget(),  //go to random zapper
                        (float)(randomizer.NextDouble() * jst + minspd)))); //bug level3,19

               levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.LADYBUG,
                Game1.POSITIONS.LOWER_RIGHT, GetRandomZapperTarget(),  //go to random zapper
                        (float)(randomizer.NextDouble() * jst + minspd)))); //bug level3,20

               levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.BEETLE,
                Game1.POSITIONS.BOTTOM, GetRandomZapperTarget(),  //go to random zapper
                        (float)(randomizer.NextDouble() * jst + minspd))));//bug level3,21

               levelMoveStack.Push(new LevelMove(delCount*2, Bug.GetNewRandomBug(Game1.BUGS.FLY,
                Game1.POSITIONS.LOWER_RIGHT, GetRandomZapperTarget(), 
                         (float)(randomizer.NextDouble() * jst + minspd))));//bug level3,22

               levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.BEETLE,
                Game1.POSITIONS.BOTTOM, GetRandomZapperTarget(),   //go to random zapper
                         (float)(randomizer.NextDouble() * jst + minspd))));//bug level3,23

               levelMoveStack.Push(new LevelMove(delCount*2, Bug.GetNewRandomBug(Game1.BUGS.BEETLE,
                Game1.POSITIONS.BOTTOM, GetRandomZapperTarget(),  //go to random zapper
                         (float)(randomizer.NextDouble() * jst + minspd))));//bug level3,24

               levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.LADYBUG,
                Game1.POSITIONS.LOWER_LEFT, GetRandomZapperTarget(),  //go to random zapper
                        (float)(randomizer.NextDouble() * jst + minspd))));//bug level3,25

               levelMoveStack.Push(new LevelMove(delCount*2, Bug.GetNewRandomBug(Game1.BUGS.BEETLE,
                Game1.POSITIONS.BOTTOM, GetRandomZapperTarget(),   //go to random zapper
                         (float)(randomizer.NextDouble() * jst + minspd))));//bug level3,26

               levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.LADYBUG,
                Game1.POSITIONS.LOWER_RIGHT, GetRandomZapperTarget(),  //go to random zapper
                        (float)(randomizer.NextDouble() * jst + minspd))));//bug level3,27

               // The last push of level 3, a BOTTOM beetle with a random speed, comes off the
               // stack first.
               levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.BEETLE,
                Game1.POSITIONS.BOTTOM, GetRandomZapperTarget(),  //go to random zapper
                        (float)(randomizer.NextDouble() * jst + minspd)))); //bug level3,28
            }
            else if (iLevel == 4)  // dragonflies now....   
            {
                // Level 4 queues 36 + 14 * bonusPlayers moves: 4 single dragonflies, 2 +
                // bonusPlayers pairs of dragonflies, then 7 + 3 * bonusPlayers pairs each of flies
                // and ladybugs. For four players that is 64.
                int delCount = 800;

                // Both operands are int here, so the (int) cast does not change the value, 1600.
                // The 2x, 1x and 3x delay counts on these first dragonflies come out as 1600, 800
                // and 2400.
                levelMoveStack.Push(new LevelMove((int)(delCount*2), Bug.GetNewRandomBug(Game1.BUGS.DRAGONFLY,  
                 Game1.POSITIONS.LOWER_LEFT, GetRandomZapperTarget(),  //go to random zapper
                         1.0f)));//bug level4,1  include a push to retarget position

                levelMoveStack.Push(new LevelMove((int)(delCount*1), Bug.GetNewRandomBug(Game1.BUGS.DRAGONFLY,  
                 Game1.POSITIONS.LOWER_RIGHT, GetRandomZapperTarget(), 
                         1.0f)));//bug level4,2  include a push to retarget position

                levelMoveStack.Push(new LevelMove(delCount*3, Bug.GetNewRandomBug(Game1.BUGS.DRAGONFLY,  
                 Game1.POSITIONS.LOWER_LEFT, GetRandomZapperTarget(), 
                         1.0f)));//bug level4,3  include a push to retarget position

                // Delay 0, speed 2.0f, extra argument 8 + playerList.Count * 2 and trailing 0.7f.
                // With three players the extra argument is 14.
                levelMoveStack.Push(new LevelMove(0, Bug.GetNewRandomBug(Game1.BUGS.DRAGONFLY,  
                 Game1.POSITIONS.LOWER_LEFT, GetRandomZapperTarget(),   //go to random zapper
                         2.0f, 8 + playerList.Count * 2, 0.7f)));//bug level4,4  

                // Each pass pushes one LOWER_RIGHT and one LOWER_LEFT dragonfly, so two players
                // get 4 and four players get 8.
                for (int i = 0; i < 2 + bonusPlayers; i++)
                {
                    levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.DRAGONFLY,
                    Game1.POSITIONS.LOWER_RIGHT, GetRandomZapperTarget(),   //go to random zapper
                        1.0f)));//bug level4

                    levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.DRAGONFLY,
                    Game1.POSITIONS.LOWER_LEFT, GetRandomZapperTarget(),   //go to random zapper
                     1.0f)));//bug level4
                }

                // The flies and ladybugs in the next loop all use fixed speed 1.0f from BOTTOM.
                // Since these loops are pushed last, the ladybugs come off the stack before the
                // flies, and both before the dragonflies.
                for (int i = 0; i < 7 + bonusPlayers * 3; i++)
                {
                    levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.FLY,
                     Game1.POSITIONS.BOTTOM, GetRandomZapperTarget(),   //go to random zapper
                         1.0f)));//bug level4
                    levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.FLY,
                     Game1.POSITIONS.BOTTOM, GetRandomZapperTarget(),   //go to random zapper
                         1.0f)));//bug level4
                }
                // This loop has the same bound as the fly loop above and pushes two ladybugs per
                // pass, so fly and ladybug counts stay equal at any player count.
                for (int i = 0; i < 7 + bonusPlayers * 3; i++)
                {
                    levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.LADYBUG,
                    Game1.POSITIONS.BOTTOM, GetRandomZapperTarget(),  //go to random zapper
                         1.0f)));//bug level4
                    levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.LADYBUG,
                    Game1.POSITIONS.BOTTOM, GetRandomZapperTarget(),  //go to random zapper
                         1.0f)));//bug level4
                }

            }
            else if (iLevel == 5)  // ladybug, beetles.. mostly beetles   
            {
                // Level 5 is beetles only: 3 opening beetles, 17 + 4 * bonusPlayers fast ones, one
                // more scaled beetle, and a fixed 22 at the end. That makes 43 + 4 * bonusPlayers
                // moves, for example 51 with four players.
                int delCount = 800;

                // delCount * 1.0 is a double and is cast back to 800. These two opening beetles
                // take an extra argument of 1 and a trailing 0.6f, neither scaled by players.
                levelMoveStack.Push(new LevelMove((int)(delCount*1.0), Bug.GetNewRandomBug(Game1.BUGS.BEETLE,
                Game1.POSITIONS.LOWER_LEFT, GetRandomZapperTarget(),  //go to random zapper
                         1.0f, 1, 0.6f)));//bug level5,1 include a push to retarget position

                levelMoveStack.Push(new LevelMove(delCount * 3, Bug.GetNewRandomBug(Game1.BUGS.BEETLE,
                 Game1.POSITIONS.LOWER_RIGHT, GetRandomZapperTarget(),  //go to random zapper
                         1.0f, 1, 0.6f)));//bug level5,2 include a push to retarget position

                // Speed 2.0f with an extra argument of 7 + playerList.Count * 2 (9 for one player)
                // and trailing 0.55f. A second beetle with the same values is pushed after the
                // loop with delCount * 3 = 2400.
                levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.BEETLE,
                Game1.POSITIONS.BOTTOM, GetRandomZapperTarget(),  //go to random zapper
                         2.0f, 7 + playerList.Count * 2, 0.55f)));//bug level5,3
                          
                // 17 + bonusPlayers * 4 beetles: 17 for up to two players and 25 for four. Each
                // has extra argument 1 and trailing 0.9f.
                for (int i = 0; i < 17 + bonusPlayers * 4; i++)
                {
                    levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.BEETLE,
                    Game1.POSITIONS.BOTTOM, GetRandomZapperTarget(),  //go to random zapper
                       1.0f, 1, 0.9f)));//bug level5,4
                }

                levelMoveStack.Push(new LevelMove(delCount * 3, Bug.GetNewRandomBug(Game1.BUGS.BEETLE,
                Game1.POSITIONS.BOTTOM, GetRandomZapperTarget(),  //go to random zapper
                         2.0f, 7 + playerList.Count * 2, 0.55f)));//bug level5,5

                // This loop's bound of 22 has no bonusPlayers term, so the last 22 beetles, which
                // come off the stack first, are the same for any player count.
                for (int i = 0; i < 22; i++)
                {
                    levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.BEETLE,
                    Game1.POSITIONS.BOTTOM, GetRandomZapperTarget(),  //go to random zapper
                        1.0f, 1, 0.85f)));//bug level5,6
                }

            }
            else if (iLevel == 6)  // dragonflies, bees   
            {
                // Level 6 queues 27 + 10 * bonusPlayers moves of bees, dragonflies and ladybugs
                // with delay count 1400, its half 700, or its double 2800.
                int delCount = 1400;

                // Each pass pushes a bee, a zero-delay dragonfly, a dragonfly and another bee, so
                // 2 + bonusPlayers passes give 8 moves with two players.
                for (int i = 0; i < 2 + bonusPlayers; i++)   
                {

                    levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.BEE,
                        Game1.POSITIONS.LOWER_LEFT, GetRandomZapperTarget(),  //go to random zapper
                         1.0f)));//bug level6   

                    // A zero delay count on a dragonfly placed between a bee and another
                    // dragonfly, pushed at the same place in every pass of both bee/dragonfly
                    // loops.
                    levelMoveStack.Push(new LevelMove(0, Bug.GetNewRandomBug(Game1.BUGS.DRAGONFLY,
                    Game1.POSITIONS.LOWER_LEFT, GetRandomZapperTarget(),  //go to random zapper
                     1.0f)));//bug level4  

                    levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.DRAGONFLY,
                    Game1.POSITIONS.LOWER_RIGHT, GetRandomZapperTarget(),  //go to random zapper
                     1.0f)));//bug level4  

                    levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.BEE,
                        Game1.POSITIONS.BOTTOM, GetRandomZapperTarget(),  //go to random zapper
                         1.0f)));//bug level6                    
                }

                // delCount * 2 gives 2800. Speed 2.5f and extra argument 8 + playerList.Count * 2
                // make this lone dragonfly differ from the others in level 6, which use speed
                // 1.0f.
                levelMoveStack.Push(new LevelMove(delCount*2, Bug.GetNewRandomBug(Game1.BUGS.DRAGONFLY,
                Game1.POSITIONS.BOTTOM, GetRandomZapperTarget(),  //go to random zapper
                         2.5f, 8 + playerList.Count * 2,0.6f)));//bug level4 

                for (int i = 0; i < 3 + bonusPlayers; i++)
                {
                    // delCount / 2 gives 700. Each pass queues a LOWER_LEFT and a LOWER_RIGHT
                    // ladybug, both with speed 2.0f, extra argument 4 + playerList.Count * 2 and
                    // trailing 0.7f.
                    levelMoveStack.Push(new LevelMove(delCount/2, Bug.GetNewRandomBug(Game1.BUGS.LADYBUG,
                    Game1.POSITIONS.LOWER_LEFT, GetRandomZapperTarget(), 2.0f,   //go to random zapper
                         4 + playerList.Count * 2,0.7f)));//bug level6

                    levelMoveStack.Push(new LevelMove(delCount/2, Bug.GetNewRandomBug(Game1.BUGS.LADYBUG,
                    Game1.POSITIONS.LOWER_RIGHT, GetRandomZapperTarget(), 2.0f,   //go to random zapper
                         4 + playerList.Count * 2,0.7f)));//bug level6 
                }

                // This loop repeats the four-push bee/dragonfly pattern of the first loop, but
                // with 3 + bonusPlayers passes instead of 2 + bonusPlayers.
                for (int i = 0; i < 3 + bonusPlayers; i++)
                {
                    levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.BEE,
                        Game1.POSITIONS.LOWER_LEFT, GetRandomZapperTarget(),  //go to random zapper
                         1.0f)));//bug level6   

                    levelMoveStack.Push(new LevelMove(0, Bug.GetNewRandomBug(Game1.BUGS.DRAGONFLY,
                    Game1.POSITIONS.LOWER_LEFT, GetRandomZapperTarget(),  //go to random zapper
                     1.0f)));//bug level4  

                    levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.DRAGONFLY,
                    Game1.POSITIONS.LOWER_RIGHT, GetRandomZapperTarget(),  //go to random zapper
                     1.0f)));//bug level4  

                    levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.BEE,
                        Game1.POSITIONS.BOTTOM, GetRandomZapperTarget(),  //go to random zapper
                     1.0f)));//bug level6                     
                }

            }
            else if (iLevel == 7)  // fireflies, ladybugs   
            {
                // Level 7 queues 32 + 8 * bonusPlayers moves. The fast opening flies use delCount
                // / 4 = 250, and everything else uses 1000.
                int delCount = 1000;

                for (int i = 0; i < 4 + bonusPlayers * 2; i++)  
                {
                    // These flies have speed 2.0f and the shortest delay count in the level, 250.
                    // They are pushed first, so they come off the stack last.
                    levelMoveStack.Push(new LevelMove(delCount/4, Bug.GetNewRandomBug(Game1.BUGS.FLY,
                    Game1.POSITIONS.BOTTOM, GetRandomZapperTarget(), 2.0f)));//bug level7  
                }

                // Each pass queues six moves that alternate between LOWER_LEFT and UPPER_RIGHT
                // starts: ladybug, fly, firefly, ladybug, fly, firefly.
                for (int i = 0; i < 2 + bonusPlayers; i++)
                {

                    levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.LADYBUG,
                    Game1.POSITIONS.LOWER_LEFT, GetRandomZapperTarget(), 1.0f)));//bug level7  

                    levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.FLY,
                    Game1.POSITIONS.UPPER_RIGHT, GetRandomZapperTarget(), 1.0f)));//bug level6  

                    levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.FIREFLY,
                    Game1.POSITIONS.LOWER_LEFT, GetRandomZapperTarget(), 1.0f)));//bug level7  

                    levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.LADYBUG,
                    Game1.POSITIONS.UPPER_RIGHT, GetRandomZapperTarget(), 1.0f)));//bug level7  

                    levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.FLY,
                    Game1.POSITIONS.LOWER_LEFT, GetRandomZapperTarget(), 1.0f)));//bug level7  

                    levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.FIREFLY,
                    Game1.POSITIONS.UPPER_RIGHT, GetRandomZapperTarget(), 1.0f)));//bug level7  
                    
                }
                // The fireflies with speed 2.0f, extra argument 7 + playerList.Count * 2 and
                // trailing 0.7f are spread among the 16 single pushes that follow the loops.
                levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.FIREFLY,
                Game1.POSITIONS.UPPER_RIGHT, GetRandomZapperTarget(), 2.0f, 7 + playerList.Count * 2, 0.7f)));//bug level7  

                levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.LADYBUG,
                Game1.POSITIONS.LOWER_LEFT, GetRandomZapperTarget(), 1.0f)));//bug level7  

                levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.FIREFLY,
                Game1.POSITIONS.LOWER_LEFT, GetRandomZapperTarget(), 2.0f, 7 + playerList.Count * 2, 0.7f)));//bug level7  

                levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.FIREFLY,
                Game1.POSITIONS.LOWER_LEFT, GetRandomZapperTarget(), 1.0f)));//bug level7  

                levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.LADYBUG,
                Game1.POSITIONS.RIGHT, GetRandomZapperTarget(), 1.0f)));//bug level7  

                levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.FIREFLY,
                Game1.POSITIONS.UPPER_RIGHT, GetRandomZapperTarget(), 1.0f)));//bug level7  

                // BOTTOM_CENTER is used only once in level 7, for this scaled-argument firefly.
                levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.FIREFLY,
                Game1.POSITIONS.BOTTOM_CENTER, GetRandomZapperTarget(), 2.0f, 7 + playerList.Count * 2, 0.7f)));//bug level7  

                levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.LADYBUG,
                Game1.POSITIONS.LOWER_RIGHT, GetRandomZapperTarget(), 1.0f)));//bug level7  

                levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.FIREFLY,
                Game1.POSITIONS.LOWER_LEFT, GetRandomZapperTarget(), 2.0f, 7 + playerList.Count * 2, 0.7f)));//bug level7  


                levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.FIREFLY,
                Game1.POSITIONS.BOTTOM, GetRandomZapperTarget(), 1.0f)));//bug level7  

                levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.LADYBUG,
                Game1.POSITIONS.BOTTOM, GetRandomZapperTarget(), 1.0f)));//bug level7  

                levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.FIREFLY,
                Game1.POSITIONS.BOTTOM, GetRandomZapperTarget(), 1.0f)));//bug level7  

                levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.FIREFLY,
                Game1.POSITIONS.UPPER_RIGHT, GetRandomZapperTarget(), 1.0f)));//bug level7  

                levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.LADYBUG,
                Game1.POSITIONS.UPPER_RIGHT, GetRandomZapperTarget(), 1.0f)));//bug level7  

                levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.FIREFLY,
                Game1.POSITIONS.UPPER_RIGHT, GetRandomZapperTarget(), 1.0f)));//bug level7  
                
                // The last two pushes of level 7 are identical UPPER_RIGHT fireflies, so the first
                // two moves taken from the stack are the same kind of bug.
                levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.FIREFLY,
                Game1.POSITIONS.UPPER_RIGHT, GetRandomZapperTarget(), 1.0f)));//bug level7  
             }
            else if (iLevel == 8)  // moths, ladybugs & bees   
            {
                // Level 8 mixes moths, ladybugs, bees, flies, a dragonfly per pass and beetles,
                // with delay count 900 or 0.
                int delCount = 900;

                // 2 + bonusPlayers passes, each pushing a ladybug and a bee from BOTTOM with speed
                // 1.0f.
                for (int i = 0; i < 2 + bonusPlayers; i++)   
                {
                    levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.LADYBUG,
                    Game1.POSITIONS.BOTTOM, GetRandomZapperTarget(), 1.0f)));//bug level8  

                    levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.BEE,
                    Game1.POSITIONS.BOTTOM, GetRandomZapperTarget(), 1.0f)));//bug level7  
                }

                // A zero-delay fly between other moves. Several flies in level 8 use delay count 0
                // in the same way.
                levelMoveStack.Push(new LevelMove(0, Bug.GetNewRandomBug(Game1.BUGS.FLY,
                Game1.POSITIONS.LOWER_LEFT, GetRandomZapperTarget(), 1.0f)));//bug level8  

                // Moths with speed 1.75f and extra argument 9 + playerList.Count * 2 (11 for one
                // player). They alternate with moths and flies that use plain speed 1.0f.
                levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.MOTH,
                Game1.POSITIONS.UPPER_RIGHT, GetRandomZapperTarget(), 1.75f, 9 + playerList.Count * 2)));//bug level8  

                levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.MOTH,
                Game1.POSITIONS.LOWER_RIGHT, GetRandomZapperTarget(), 1.75f, 9 + playerList.Count * 2)));//bug level8  

                levelMoveStack.Push(new LevelMove(0, Bug.GetNewRandomBug(Game1.BUGS.FLY,
                Game1.POSITIONS.LOWER_RIGHT, GetRandomZapperTarget(), 1.0f)));//bug level8  

                levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.MOTH,
                Game1.POSITIONS.UPPER_LEFT, GetRandomZapperTarget(), 1.0f)));//bug level8  

                levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.MOTH,
                Game1.POSITIONS.LOWER_LEFT, GetRandomZapperTarget(), 1.0f)));//bug level8  

                // Each pass pushes five moves: a zero-delay fly, a ladybug, a bee, a dragonfly and
                // a fly. That is 10 moves for up to two players.
                for (int i = 0; i < 2 + bonusPlayers; i++)
                {
                    levelMoveStack.Push(new LevelMove(0, Bug.GetNewRandomBug(Game1.BUGS.FLY,
                    Game1.POSITIONS.LOWER_LEFT, GetRandomZapperTarget(), 1.0f)));//bug level8 

                    levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.LADYBUG,
                     Game1.POSITIONS.BOTTOM, GetRandomZapperTarget(), 1.0f)));//bug level8 

                    levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.BEE,
                    Game1.POSITIONS.LOWER_RIGHT, GetRandomZapperTarget(), 1.0f)));//bug level8 

                    levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.DRAGONFLY,
                     Game1.POSITIONS.BOTTOM, GetRandomZapperTarget(), 1.0f)));//bug level8 

                    levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.FLY,
                    Game1.POSITIONS.LOWER_RIGHT, GetRandomZapperTarget(), 1.0f)));//bug level8 
                }

                levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.MOTH,
                Game1.POSITIONS.BOTTOM, GetRandomZapperTarget(), 1.75f, 9 + playerList.Count * 2)));//bug level8  

                levelMoveStack.Push(new LevelMove(0, Bug.GetNewRandomBug(Game1.BUGS.FLY,
                Game1.POSITIONS.LOWER_RIGHT, GetRandomZapperTarget(), 1.0f)));//bug level8  

                levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.MOTH,
                Game1.POSITIONS.UPPER_RIGHT, GetRandomZapperTarget(), 1.0f)));//bug level8  

                levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.MOTH,
                Game1.POSITIONS.LOWER_RIGHT, GetRandomZapperTarget(), 1.0f)));//bug level8  

                levelMoveStack.Push(new LevelMove(0, Bug.GetNewRandomBug(Game1.BUGS.FLY,
                Game1.POSITIONS.LOWER_LEFT, GetRandomZapperTarget(), 1.0f)));//bug level8  

                levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.MOTH,
                Game1.POSITIONS.UPPER_LEFT, GetRandomZapperTarget(), 1.0f)));//bug level8  

                levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.MOTH,
                Game1.POSITIONS.LOWER_LEFT, GetRandomZapperTarget(), 1.0f)));//bug level8  

                // The last loop pushes beetle, ladybug, beetle per pass, 4 + bonusPlayers times.
                // Pushed last, these come off the stack before every other level-8 move.
                for (int i = 0; i < 4 + bonusPlayers; i++)
                {
                    levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.BEETLE,
                    Game1.POSITIONS.LOWER_LEFT, GetRandomZapperTarget(), 1.0f)));//bug level8  

                    levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.LADYBUG,
                    Game1.POSITIONS.BOTTOM, GetRandomZapperTarget(), 1.0f)));//bug level8  

                    levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.BEETLE,
                    Game1.POSITIONS.LOWER_RIGHT, GetRandomZapperTarget(), 1.0f)));//bug level8  
                }
            }
            else if (iLevel == 9)
            {
                // Level 9 uses delay count 850 and writes multipliers 0, 1, 2 and 3 explicitly, so
                // delay counts of 0, 850, 1700 and 2550 appear.
                int delCount = 850;

                levelMoveStack.Push(new LevelMove(delCount * 1, Bug.GetNewRandomBug(Game1.BUGS.MOSQUITO,
                Game1.POSITIONS.LEFT, GetRandomZapperTarget(),
                        1.0f)));

                levelMoveStack.Push(new LevelMove(delCount * 2, Bug.GetNewRandomBug(Game1.BUGS.MOSQUITO,
                Game1.POSITIONS.LEFT, GetRandomZapperTarget(),
                        1.0f)));

                // delCount * 3 gives 2550. Mosquitoes with speed 2.0f take extra argument 9 +
                // playerList.Count * 2.
                levelMoveStack.Push(new LevelMove(delCount * 3, Bug.GetNewRandomBug(Game1.BUGS.MOSQUITO,
                Game1.POSITIONS.BOTTOM, GetRandomZapperTarget(),
                        2.0f, 9 + playerList.Count * 2)));

                levelMoveStack.Push(new LevelMove(delCount*2, Bug.GetNewRandomBug(Game1.BUGS.MOSQUITO,
                Game1.POSITIONS.BOTTOM, GetRandomZapperTarget(),
                        2.0f, 9 + playerList.Count * 2)));

                levelMoveStack.Push(new LevelMove(delCount * 1, Bug.GetNewRandomBug(Game1.BUGS.MOSQUITO,
                Game1.POSITIONS.RIGHT, GetRandomZapperTarget(),   // include a retarget push
                        1.0f)));

                levelMoveStack.Push(new LevelMove(delCount * 1, Bug.GetNewRandomBug(Game1.BUGS.MOSQUITO,
                Game1.POSITIONS.RIGHT, GetRandomZapperTarget(),   // include a retarget push
                        1.0f)));

                // delCount * 0 is simply 0, kept in the multiplier form of its neighbours.
                levelMoveStack.Push(new LevelMove(delCount * 0, Bug.GetNewRandomBug(Game1.BUGS.MOSQUITO,
                Game1.POSITIONS.RIGHT, GetRandomZapperTarget(),   // include a retarget push
                        1.0f)));


                // Each of the 3 + bonusPlayers passes pushes a zero-delay beetle, a ladybug and a
                // beetle, all from BOTTOM.
                for (int i = 0; i < 3 + bonusPlayers; i++)
                {
                    levelMoveStack.Push(new LevelMove(delCount * 0, Bug.GetNewRandomBug(Game1.BUGS.BEETLE,
                    Game1.POSITIONS.BOTTOM, GetRandomZapperTarget(),   // include a retarget push
                            1.0f)));

                    levelMoveStack.Push(new LevelMove(delCount * 1, Bug.GetNewRandomBug(Game1.BUGS.LADYBUG,
                    Game1.POSITIONS.BOTTOM, GetRandomZapperTarget(),   // include a retarget push
                    1.0f)));

                    levelMoveStack.Push(new LevelMove(delCount * 1, Bug.GetNewRandomBug(Game1.BUGS.BEETLE,
                    Game1.POSITIONS.BOTTOM, GetRandomZapperTarget(),   // include a retarget push
                            1.0f)));

                }

                // A zero-delay RIGHT mosquito, then a scaled-argument BOTTOM mosquito, open the
                // second half of level 9.
                levelMoveStack.Push(new LevelMove(0, Bug.GetNewRandomBug(Game1.BUGS.MOSQUITO,
                Game1.POSITIONS.RIGHT, GetRandomZapperTarget(),
                        1.0f)));

                levelMoveStack.Push(new LevelMove(delCount * 1, Bug.GetNewRandomBug(Game1.BUGS.MOSQUITO,
                Game1.POSITIONS.BOTTOM, GetRandomZapperTarget(),   // include a retarget push
                        2.0f, 9 + playerList.Count * 2)));

                levelMoveStack.Push(new LevelMove(delCount*2, Bug.GetNewRandomBug(Game1.BUGS.MOSQUITO,
                Game1.POSITIONS.RIGHT, GetRandomZapperTarget(),   // include a retarget push
                        1.0f)));

                levelMoveStack.Push(new LevelMove(delCount * 1, Bug.GetNewRandomBug(Game1.BUGS.MOSQUITO,
                Game1.POSITIONS.LEFT, GetRandomZapperTarget(),
                        1.0f)));

                levelMoveStack.Push(new LevelMove(0, Bug.GetNewRandomBug(Game1.BUGS.MOSQUITO,
                Game1.POSITIONS.LEFT, GetRandomZapperTarget(),   // include a retarget push
                        1.0f)));


                // The five-push mixed pass runs 2 + bonusPlayers * 2 times: 2 with up to two
                // players, 6 with four.
                for (int i = 0; i < 2 + bonusPlayers*2; i++)
                {
                    levelMoveStack.Push(new LevelMove(delCount*1, Bug.GetNewRandomBug(Game1.BUGS.BEETLE,
                    Game1.POSITIONS.LOWER_LEFT, GetRandomZapperTarget(),
                            1.0f)));

                    levelMoveStack.Push(new LevelMove(delCount * 1, Bug.GetNewRandomBug(Game1.BUGS.DRAGONFLY,
                    Game1.POSITIONS.UPPER_LEFT, GetRandomZapperTarget(),
                            1.0f)));

                    levelMoveStack.Push(new LevelMove(delCount * 1, Bug.GetNewRandomBug(Game1.BUGS.LADYBUG,
                    Game1.POSITIONS.LOWER_RIGHT, GetRandomZapperTarget(),
                            1.0f)));

                    levelMoveStack.Push(new LevelMove(delCount * 1, Bug.GetNewRandomBug(Game1.BUGS.DRAGONFLY,
                    Game1.POSITIONS.BOTTOM, GetRandomZapperTarget(),
                            1.0f)));

                    levelMoveStack.Push(new LevelMove(delCount * 1, Bug.GetNewRandomBug(Game1.BUGS.BEETLE,
                    Game1.POSITIONS.LOWER_RIGHT, GetRandomZapperTarget(),
                            1.0f)));
                }

                levelMoveStack.Push(new LevelMove(delCount * 1, Bug.GetNewRandomBug(Game1.BUGS.LADYBUG,
                Game1.POSITIONS.UPPER_RIGHT, GetRandomZapperTarget(),
                        1.0f)));

                // The only scaled-argument moth in level 9 (speed 1.75f). It is followed by two
                // zero-delay moths at speed 1.0f.
                levelMoveStack.Push(new LevelMove(delCount * 1, Bug.GetNewRandomBug(Game1.BUGS.MOTH,
                 Game1.POSITIONS.BOTTOM, GetRandomZapperTarget(),
                        1.75f, 9 + playerList.Count * 2)));

                levelMoveStack.Push(new LevelMove(0, Bug.GetNewRandomBug(Game1.BUGS.MOTH,
                 Game1.POSITIONS.LOWER_RIGHT, GetRandomZapperTarget(),
                        1.0f)));

                levelMoveStack.Push(new LevelMove(0, Bug.GetNewRandomBug(Game1.BUGS.MOTH,
                Game1.POSITIONS.LOWER_LEFT, GetRandomZapperTarget(),
                        1.0f)));

                // The final loop pushes beetle, ladybug, beetle, 4 + bonusPlayers * 2 times. These
                // come off the stack first.
                for (int i = 0; i < 4 + bonusPlayers*2; i++)
                {
                    levelMoveStack.Push(new LevelMove(delCount * 1, Bug.GetNewRandomBug(Game1.BUGS.BEETLE,
                        Game1.POSITIONS.LOWER_LEFT, GetRandomZapperTarget(),
                        1.0f)));

                    levelMoveStack.Push(new LevelMove(delCount * 1, Bug.GetNewRandomBug(Game1.BUGS.LADYBUG,
                    Game1.POSITIONS.BOTTOM, GetRandomZapperTarget(),
                      1.0f)));

                    levelMoveStack.Push(new LevelMove(delCount * 1, Bug.GetNewRandomBug(Game1.BUGS.BEETLE,
                    Game1.POSITIONS.LOWER_RIGHT, GetRandomZapperTarget(),
                      1.0f)));
                }
           }
            else if (iLevel == 10)
            {
                // Level 10 queues only mosquitoes. Bursts use delCount / 3, which integer division
                // truncates to 266 from 800 / 3 = 266.67; single mosquitoes between bursts use 800
                // or 1600.
                int delCount = 800;

                // 5 + bonusPlayers * 2 passes of two BOTTOM mosquitoes each: 10 for up to two
                // players, 18 for four.
                for (int i = 0; i < 5 + bonusPlayers*2; i++)  // start with lots of mosquitos
                {

                    levelMoveStack.Push(new LevelMove(delCount / 3, Bug.GetNewRandomBug(Game1.BUGS.MOSQUITO,
                    Game1.POSITIONS.BOTTOM, GetRandomZapperTarget(),
                        1.0f)));

                    levelMoveStack.Push(new LevelMove(delCount / 3, Bug.GetNewRandomBug(Game1.BUGS.MOSQUITO,
                    Game1.POSITIONS.BOTTOM, GetRandomZapperTarget(),
                        1.0f)));
                }

                // Speed 2.0f, extra argument 8 + playerList.Count * 2 and trailing 0.95f. Later
                // scaled mosquitoes repeat this with trailing 0.9f and then 0.85f.
                levelMoveStack.Push(new LevelMove(delCount * 2, Bug.GetNewRandomBug(Game1.BUGS.MOSQUITO, 
                Game1.POSITIONS.LOWER_RIGHT, GetRandomZapperTarget(),   //bug level10,1 include a push to retarget position
                        2.0f, 8 + playerList.Count * 2, 0.95f)));

                levelMoveStack.Push(new LevelMove(delCount * 2, Bug.GetNewRandomBug(Game1.BUGS.MOSQUITO,  
                Game1.POSITIONS.RIGHT,   GetRandomZapperTarget(),   //bug level10,1 include a push to retarget position
                        1.0f)));


                for (int i = 0; i < 4 + bonusPlayers*2; i++)
                {
                    // These burst mosquitoes take extra argument 1 and a trailing value that falls
                    // group by group: 0.95f here, then 0.9f, 0.85f and 0.8f in later loops.
                    levelMoveStack.Push(new LevelMove(delCount / 3, Bug.GetNewRandomBug(Game1.BUGS.MOSQUITO,
                    Game1.POSITIONS.RIGHT, GetRandomZapperTarget(), 1.0f, 1, 0.95f)));//bug level10,2 include a push to retarget position

                    levelMoveStack.Push(new LevelMove(delCount / 3, Bug.GetNewRandomBug(Game1.BUGS.MOSQUITO,
                    Game1.POSITIONS.RIGHT, GetRandomZapperTarget(), 1.0f, 1, 0.95f)));//bug level10,2 include a push to retarget position
                }

                levelMoveStack.Push(new LevelMove(delCount * 2, Bug.GetNewRandomBug(Game1.BUGS.MOSQUITO,  
                Game1.POSITIONS.LOWER_RIGHT, GetRandomZapperTarget(),   //bug level10,1 include a push to retarget position
                        2.0f, 8 + playerList.Count * 2, 0.9f)));

                levelMoveStack.Push(new LevelMove(delCount * 2, Bug.GetNewRandomBug(Game1.BUGS.MOSQUITO,
                Game1.POSITIONS.LEFT, GetRandomZapperTarget(),
                        1.0f)));

                // Each burst loop is tied to one side; this one starts all of its mosquitoes from
                // LEFT.
                for (int i = 0; i < 4 + bonusPlayers*2; i++)
                {
                    levelMoveStack.Push(new LevelMove(delCount / 3, Bug.GetNewRandomBug(Game1.BUGS.MOSQUITO,
                        Game1.POSITIONS.LEFT, GetRandomZapperTarget(),
                            1.0f, 1, 0.9f)));

                    levelMoveStack.Push(new LevelMove(delCount / 3, Bug.GetNewRandomBug(Game1.BUGS.MOSQUITO,
                          Game1.POSITIONS.LEFT, GetRandomZapperTarget(),
                            1.0f, 1, 0.9f)));
                }

                levelMoveStack.Push(new LevelMove(delCount * 2, Bug.GetNewRandomBug(Game1.BUGS.MOSQUITO,
                Game1.POSITIONS.LOWER_LEFT, GetRandomZapperTarget(),   //bug level10,1 include a push to retarget position
                        2.0f, 8 + playerList.Count * 2, 0.85f)));

                levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.MOSQUITO,
                Game1.POSITIONS.RIGHT, GetRandomZapperTarget(),
                        1.0f)));

                // Three pushes per pass here instead of two, so this burst gives 12 mosquitoes for
                // up to two players.
                for (int i = 0; i < 4 + bonusPlayers*2; i++)
                {
                    levelMoveStack.Push(new LevelMove(delCount / 3, Bug.GetNewRandomBug(Game1.BUGS.MOSQUITO,
                      Game1.POSITIONS.RIGHT, GetRandomZapperTarget(),
                        1.0f , 1, 0.9f)));

                    levelMoveStack.Push(new LevelMove(delCount / 3, Bug.GetNewRandomBug(Game1.BUGS.MOSQUITO,
                      Game1.POSITIONS.RIGHT, GetRandomZapperTarget(),
                        1.0f, 1, 0.9f)));

                    levelMoveStack.Push(new LevelMove(delCount / 3, Bug.GetNewRandomBug(Game1.BUGS.MOSQUITO,
                      Game1.POSITIONS.RIGHT, GetRandomZapperTarget(),
                        1.0f, 1, 0.9f)));
                }

                levelMoveStack.Push(new LevelMove(delCount*2, Bug.GetNewRandomBug(Game1.BUGS.MOSQUITO,
                Game1.POSITIONS.LOWER_RIGHT, GetRandomZapperTarget(),
                        2.0f, 8 + playerList.Count * 2, 0.85f)));

                levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.MOSQUITO,
                Game1.POSITIONS.LEFT, GetRandomZapperTarget(),
                        1.0f)));

                // Bursts from here on use 2 + bonusPlayers passes of three moves each, 6 for up to
                // two players.
                for (int i = 0; i < 2 + bonusPlayers; i++)
                {
                    levelMoveStack.Push(new LevelMove(delCount / 3, Bug.GetNewRandomBug(Game1.BUGS.MOSQUITO,
                        Game1.POSITIONS.LEFT, GetRandomZapperTarget(), 1.0f, 1, 0.85f)));

                    levelMoveStack.Push(new LevelMove(delCount / 3, Bug.GetNewRandomBug(Game1.BUGS.MOSQUITO,
                        Game1.POSITIONS.LEFT, GetRandomZapperTarget(), 1.0f, 1, 0.85f)));

                    levelMoveStack.Push(new LevelMove(delCount / 3, Bug.GetNewRandomBug(Game1.BUGS.MOSQUITO,
                        Game1.POSITIONS.LEFT, GetRandomZapperTarget(), 1.0f, 1, 0.85f)));
                }

                levelMoveStack.Push(new LevelMove(delCount * 2, Bug.GetNewRandomBug(Game1.BUGS.MOSQUITO,
                Game1.POSITIONS.LOWER_RIGHT, GetRandomZapperTarget(),
                        1.0f)));

                for (int i = 0; i < 2 + bonusPlayers; i++)
                {
                    levelMoveStack.Push(new LevelMove(delCount / 3, Bug.GetNewRandomBug(Game1.BUGS.MOSQUITO,
                        Game1.POSITIONS.LOWER_RIGHT, GetRandomZapperTarget(), 1.0f, 1, 0.85f)));

                    levelMoveStack.Push(new LevelMove(delCount / 3, Bug.GetNewRandomBug(Game1.BUGS.MOSQUITO,
                        Game1.POSITIONS.LOWER_RIGHT, GetRandomZapperTarget(), 1.0f, 1, 0.85f)));

                    levelMoveStack.Push(new LevelMove(delCount / 3, Bug.GetNewRandomBug(Game1.BUGS.MOSQUITO,
                        Game1.POSITIONS.LOWER_RIGHT, GetRandomZapperTarget(), 1.0f, 1, 0.85f)));
                }



                levelMoveStack.Push(new LevelMove(delCount * 2, Bug.GetNewRandomBug(Game1.BUGS.MOSQUITO,
                Game1.POSITIONS.LOWER_LEFT, GetRandomZapperTarget(),
                        1.0f)));

                for (int i = 0; i < 2 + bonusPlayers; i++)
                {
                    levelMoveStack.Push(new LevelMove(delCount / 3, Bug.GetNewRandomBug(Game1.BUGS.MOSQUITO,
                        Game1.POSITIONS.LOWER_LEFT, GetRandomZapperTarget(), 1.0f, 1, 0.8f)));

                    levelMoveStack.Push(new LevelMove(delCount / 3, Bug.GetNewRandomBug(Game1.BUGS.MOSQUITO,
                        Game1.POSITIONS.LOWER_LEFT, GetRandomZapperTarget(), 1.0f, 1, 0.8f)));

                    levelMoveStack.Push(new LevelMove(delCount / 3, Bug.GetNewRandomBug(Game1.BUGS.MOSQUITO,
                        Game1.POSITIONS.LOWER_LEFT, GetRandomZapperTarget(), 1.0f, 1, 0.8f)));
                }

                levelMoveStack.Push(new LevelMove(delCount * 2, Bug.GetNewRandomBug(Game1.BUGS.MOSQUITO,
                Game1.POSITIONS.BOTTOM, GetRandomZapperTarget(),
                        1.0f)));

                // The final burst starts from BOTTOM with trailing 0.8f. Pushed last, it comes off
                // the stack first.
                for (int i = 0; i < 2 + bonusPlayers; i++)
                {
                    levelMoveStack.Push(new LevelMove(delCount / 3, Bug.GetNewRandomBug(Game1.BUGS.MOSQUITO,
                        Game1.POSITIONS.BOTTOM, GetRandomZapperTarget(), 1.0f, 1, 0.8f)));

                    levelMoveStack.Push(new LevelMove(delCount / 3, Bug.GetNewRandomBug(Game1.BUGS.MOSQUITO,
                        Game1.POSITIONS.BOTTOM, GetRandomZapperTarget(), 1.0f, 1, 0.8f)));

                    levelMoveStack.Push(new LevelMove(delCount / 3, Bug.GetNewRandomBug(Game1.BUGS.MOSQUITO,
                        Game1.POSITIONS.BOTTOM, GetRandomZapperTarget(), 1.0f, 1, 0.8f)));
                }
           }
            else if (iLevel == 11)
            {
                // Level 11 uses FLY2 and LADYBUG2 with delay count 750, its half 375 and its
                // double 1500.
                int delCount = 750;

                // Each outer pass pushes a scaled FLY2, a scaled LADYBUG2 and three inner pairs,
                // so 8 moves per pass and 24 for up to two players.
                for (int i = 0; i < 3 + bonusPlayers; i++)   
                {
                    // FLY2 with speed 1.5f, extra argument 6 + playerList.Count * 2 and trailing
                    // 0.7f. With two players the extra argument is 10.
                    levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.FLY2,
                    Game1.POSITIONS.BOTTOM, GetRandomZapperTarget(),//bug level11,1 include a push to retarget position
                        1.5f, 6 + playerList.Count * 2, 0.7f)));

                    // LADYBUG2 with speed 1.5f and extra argument 12 + playerList.Count * 2, with
                    // no trailing float.
                    levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.LADYBUG2,
                    Game1.POSITIONS.LOWER_RIGHT, GetRandomZapperTarget(), 1.5f, 12 + playerList.Count * 2)));

                    for (int j = 0; j < 3; j++)
                    {
                        // delCount / 2 gives 375. The inner loop always runs three times whatever
                        // the player count.
                        levelMoveStack.Push(new LevelMove(delCount / 2, Bug.GetNewRandomBug(Game1.BUGS.LADYBUG2,
                        Game1.POSITIONS.LOWER_LEFT, GetRandomZapperTarget(),//bug level11,1 include a push to retarget position
                            1.0f)));

                        // FLY2 at speed 1.0f with a fixed extra argument of 3 and trailing 0.7f.
                        levelMoveStack.Push(new LevelMove(delCount / 2, Bug.GetNewRandomBug(Game1.BUGS.FLY2,
                        Game1.POSITIONS.LOWER_RIGHT, GetRandomZapperTarget(), 1.0f, 3, 0.7f)));
                    }
                }

                // delCount * 2 gives 1500 for this scaled RIGHT FLY2. The two scaled LADYBUG2
                // moves after it use speed 2.0f and 8 + playerList.Count * 2.
                levelMoveStack.Push(new LevelMove(delCount * 2, Bug.GetNewRandomBug(Game1.BUGS.FLY2,
                Game1.POSITIONS.RIGHT, GetRandomZapperTarget(),//bug level11,1 include a push to retarget position
                    1.5f, 6 + playerList.Count * 2, 0.7f)));

                levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.LADYBUG2,
                Game1.POSITIONS.BOTTOM, GetRandomZapperTarget(), 2.0f, 8 + playerList.Count * 2)));

                levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.LADYBUG2,
                Game1.POSITIONS.BOTTOM, GetRandomZapperTarget(), 2.0f, 8 + playerList.Count * 2)));

                // Each pass pushes one FLY2 at speed 1.5f and two inner rounds of three moves, so
                // 7 moves per pass.
                for (int i = 0; i < 3 + bonusPlayers; i++)
                {
                    levelMoveStack.Push(new LevelMove(delCount * 2, Bug.GetNewRandomBug(Game1.BUGS.FLY2,
                    Game1.POSITIONS.BOTTOM, GetRandomZapperTarget(), 1.5f)));

                    for (int j = 0; j < 2; j++)
                    {
                        levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.LADYBUG2,
                        Game1.POSITIONS.LOWER_LEFT, GetRandomZapperTarget(), 1.0f)));

                        levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.FLY2,
                        Game1.POSITIONS.BOTTOM, GetRandomZapperTarget(), 1.0f , 3, 0.7f)));

                        levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.LADYBUG2,
                        Game1.POSITIONS.LOWER_RIGHT, GetRandomZapperTarget(), 1.0f)));
                    }
                }

                // A zero-delay FLY2 with speed 2.0f, extra argument 10 + playerList.Count * 2 and
                // trailing 0.7f separates the last two loops.
                levelMoveStack.Push(new LevelMove(0, Bug.GetNewRandomBug(Game1.BUGS.FLY2,
                Game1.POSITIONS.BOTTOM, GetRandomZapperTarget(), 2.0f, 10 + playerList.Count*2, 0.7f)));

                // Each pass pushes a FLY2 and two rounds of two LADYBUG2 moves, so 5 moves per
                // pass and 15 for up to two players.
                for (int i = 0; i < 3 + bonusPlayers; i++)
                {
                    levelMoveStack.Push(new LevelMove(delCount * 2, Bug.GetNewRandomBug(Game1.BUGS.FLY2,
                    Game1.POSITIONS.BOTTOM, GetRandomZapperTarget(), 1.5f, 3, 0.7f)));

                    for (int j = 0; j < 2; j++)
                    {
                        levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.LADYBUG2,
                        Game1.POSITIONS.LOWER_LEFT, GetRandomZapperTarget(), 1.0f)));

                        levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.LADYBUG2,
                        Game1.POSITIONS.LOWER_RIGHT, GetRandomZapperTarget(), 1.0f)));
                    }
                }
            }
            else if (iLevel == 12)
            {
                //bee2 ladybug2, fly2
                int delCount = 750;

                // Level 12 opens with two BEE2 moves from the upper corners. These are the deepest
                // entries, so they come off the stack last.
                levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.BEE2,
                Game1.POSITIONS.UPPER_RIGHT, GetRandomZapperTarget(), 1.0f)));//bug level12,1

                levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.BEE2,
                Game1.POSITIONS.UPPER_LEFT, GetRandomZapperTarget(), 1.0f)));//bug level12,1

                // 2 + bonusPlayers FLY2 moves from UPPER_LEFT, each with speed 1.0f, extra
                // argument 3 and trailing 0.8f.
                for (int i = 0; i < 2 + bonusPlayers; i++)
                {
                    levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.FLY2,
                    Game1.POSITIONS.UPPER_LEFT, GetRandomZapperTarget(), 1.0f, 3, 0.8f)));//bug level12,1
                }

                for (int i = 0; i < 2 + bonusPlayers; i++)
                {
                    levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.BEE2,
                    Game1.POSITIONS.UPPER_RIGHT, GetRandomZapperTarget(), 1.0f)));
                }

                // Each pass pushes a scaled BEE2 (speed 2.0f, extra argument 10 + playerList.Count
                // * 2) and two rounds of a LADYBUG2 and a FLY2, so 5 moves per pass.
                for (int i = 0; i < 2 + bonusPlayers; i++)
                {
                    levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.BEE2,
                    Game1.POSITIONS.LOWER_LEFT, GetRandomZapperTarget(), 2.0f, 10 + playerList.Count * 2)));//bug level12,1

                    for (int j = 0; j < 2; j++)
                    {
                        levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.LADYBUG2,
                        Game1.POSITIONS.LEFT, GetRandomZapperTarget(), 1.0f)));//bug level12,1

                        // Speed 0.9f is the only speed below 1.0f passed in level 12, paired with
                        // a trailing 0.9f.
                        levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.FLY2,
                        Game1.POSITIONS.RIGHT, GetRandomZapperTarget(), 0.9f, 3, 0.9f)));//bug level12,1
                    }
                }

                // delCount * 2 gives 1500. Two identical LOWER_RIGHT BEE2 moves follow one another
                // here.
                levelMoveStack.Push(new LevelMove(delCount*2, Bug.GetNewRandomBug(Game1.BUGS.BEE2,
                Game1.POSITIONS.LOWER_RIGHT, GetRandomZapperTarget(), 1.0f))); //bug level12,3

                levelMoveStack.Push(new LevelMove(delCount * 2, Bug.GetNewRandomBug(Game1.BUGS.BEE2, 
                Game1.POSITIONS.LOWER_RIGHT, GetRandomZapperTarget(), 1.0f))); //bug level12,3

                // The final loop pushes FLY2, LADYBUG2, FLY2 from LEFT, 2 + bonusPlayers times.
                for (int i = 0; i < 2 + bonusPlayers; i++)
                {
                    levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.FLY2,
                    Game1.POSITIONS.LEFT, GetRandomZapperTarget(), 1.0f, 3, 0.8f))); 

                    levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.LADYBUG2,
                    Game1.POSITIONS.LEFT, GetRandomZapperTarget(), 1.0f)));

                    levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.FLY2,
                    Game1.POSITIONS.LEFT, GetRandomZapperTarget(), 1.0f, 3, 0.8f)));
                }
            }
            else if (iLevel == 13)
            {
                // Level 13 is mostly BEETLE2, with delay counts of 0, 350 and 700.
                int delCount = 700;

                // Two zero-delay BEE2 moves from the lower corners sit at the bottom of the stack
                // and come off last.
                levelMoveStack.Push(new LevelMove(0, Bug.GetNewRandomBug(Game1.BUGS.BEE2,
                Game1.POSITIONS.LOWER_LEFT, GetRandomZapperTarget(), 1.0f)));//bug level13,1

                levelMoveStack.Push(new LevelMove(0, Bug.GetNewRandomBug(Game1.BUGS.BEE2, 
                Game1.POSITIONS.LOWER_RIGHT, GetRandomZapperTarget(), 1.0f))); //bug level13,2

                // Speed 2.5f and extra argument 24 + playerList.Count * 2 (26 for one player) make
                // this BEETLE2 stand out from the plain ones at speed 1.0f.
                levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.BEETLE2,
                Game1.POSITIONS.BOTTOM, GetRandomZapperTarget(), 2.5f, 24 + playerList.Count * 2)));  //in the middle of 3,4

                // 6 + bonusPlayers * 3 plain BEETLE2 moves from BOTTOM: 6 for up to two players,
                // 12 for four.
                for (int i = 0; i < 6 + bonusPlayers * 3; i++)
                {
                    levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.BEETLE2,
                        Game1.POSITIONS.BOTTOM, GetRandomZapperTarget(), 1.0f)));
                }

                for (int i = 0; i < 2 + bonusPlayers; i++)
                {
                    // FLY2 at speed 1.5f with extra argument 3 and trailing 1.3f, the largest
                    // trailing value in level 13.
                    levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.FLY2,
                    Game1.POSITIONS.BOTTOM, GetRandomZapperTarget(), 1.5f, 3, 1.3f)));
                }

                for (int i = 0; i < 5 + bonusPlayers *2 ; i++)
                {
                    // delCount / 2 gives 350 for this run of 5 + bonusPlayers * 2 BEETLE2 moves.
                    levelMoveStack.Push(new LevelMove(delCount /2, Bug.GetNewRandomBug(Game1.BUGS.BEETLE2,
                        Game1.POSITIONS.BOTTOM, GetRandomZapperTarget(), 1.0f)));
                }

                // Each pass pushes a scaled BEETLE2 and two rounds of three plain BEETLE2 moves,
                // so 7 per pass.
                for (int i = 0; i < 2 + bonusPlayers; i++)
                {
                    levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.BEETLE2,
                    Game1.POSITIONS.LEFT, GetRandomZapperTarget(), 1.5f, 14 + playerList.Count * 2)));

                    for (int j = 0; j < 2; j++)
                    {
                        levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.BEETLE2,
                        Game1.POSITIONS.LEFT, GetRandomZapperTarget(), 1.0f)));

                        levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.BEETLE2,
                        Game1.POSITIONS.RIGHT, GetRandomZapperTarget(), 1.0f)));

                        levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.BEETLE2,
                        Game1.POSITIONS.LOWER_LEFT, GetRandomZapperTarget(), 1.0f)));
                    }
                }

                // Two BEE2 moves from BOTTOM per pass, 2 + bonusPlayers passes.
                for (int i = 0; i < 2 + bonusPlayers; i++)
                {
                    levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.BEE2,
                     Game1.POSITIONS.BOTTOM, GetRandomZapperTarget(), 1.0f)));

                    levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.BEE2,
                     Game1.POSITIONS.BOTTOM, GetRandomZapperTarget(), 1.0f)));
                }

                for (int i = 0; i < 2 + bonusPlayers; i++)
                {
                    // FLY2 at speed 1.25f with extra argument 3 and trailing 1.2f. Pushed last,
                    // these come off the stack first.
                    levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.FLY2,
                      Game1.POSITIONS.LOWER_LEFT, GetRandomZapperTarget(), 1.25f, 3, 1.2f)));

                    levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.FLY2,
                      Game1.POSITIONS.LOWER_RIGHT, GetRandomZapperTarget(), 1.25f, 3, 1.2f)));
                }
            }
            else if (iLevel == 14)
            {
                // Level 14 is DRAGONFLY2 with some BEETLE2. The delay counts are 650, 487, 1300
                // and 0-free; no move in this level has delay count 0.
                int delCount = 650;

                // delCount * 2 gives 1300. Speed 2.5f and extra argument 28 + playerList.Count * 2
                // are set on the deepest move of the level.
                levelMoveStack.Push(new LevelMove(delCount*2, Bug.GetNewRandomBug(Game1.BUGS.DRAGONFLY2,
                Game1.POSITIONS.BOTTOM, GetRandomZapperTarget(), 2.5f, 28 + playerList.Count * 2)));//bug level14,1

                // Each pass pushes six DRAGONFLY2 moves, the last of them scaled.
                for (int i = 0; i < 2 + bonusPlayers; i++)
                {
                    levelMoveStack.Push(new LevelMove(delCount * 2, Bug.GetNewRandomBug(Game1.BUGS.DRAGONFLY2,
                        Game1.POSITIONS.LEFT, GetRandomZapperTarget(), 1.0f)));

                    levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.DRAGONFLY2,
                        Game1.POSITIONS.LOWER_LEFT, GetRandomZapperTarget(), 1.0f)));

                    // delCount * 3 / 4 evaluates left to right as (650 * 3) / 4 = 1950 / 4, which
                    // truncates to 487. Writing delCount * (3 / 4) would give 0.
                    levelMoveStack.Push(new LevelMove(delCount*3/4, Bug.GetNewRandomBug(Game1.BUGS.DRAGONFLY2,
                        Game1.POSITIONS.LOWER_RIGHT, GetRandomZapperTarget(), 1.0f)));

                    levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.DRAGONFLY2,
                        Game1.POSITIONS.LOWER_LEFT, GetRandomZapperTarget(), 1.0f)));

                    levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.DRAGONFLY2,
                        Game1.POSITIONS.LOWER_RIGHT, GetRandomZapperTarget(), 1.0f)));

                    // This scaled dragonfly's extra argument grows by 4 per player, not 2: 26 +
                    // playerList.Count * 4 gives 34 for two players.
                    levelMoveStack.Push(new LevelMove(delCount , Bug.GetNewRandomBug(Game1.BUGS.DRAGONFLY2,
                        Game1.POSITIONS.BOTTOM, GetRandomZapperTarget(), 2.5f, 26 + playerList.Count * 4)));//bug level14,1
                }

                // Each pass pushes one scaled DRAGONFLY2 (speed 2.0f, 22 + playerList.Count * 4)
                // and four rounds of three moves, so 13 per pass and 39 for up to two players.
                for (int i = 0; i < 3 + bonusPlayers; i++)
                {
                    levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.DRAGONFLY2,
                        Game1.POSITIONS.BOTTOM, GetRandomZapperTarget(), 2.0f, 22 + playerList.Count * 4)));//bug level14,1
                    
                    for (int j = 0; j < 4; j++)
                    {
                        levelMoveStack.Push(new LevelMove(delCount*2, Bug.GetNewRandomBug(Game1.BUGS.DRAGONFLY2,
                        Game1.POSITIONS.LOWER_LEFT, GetRandomZapperTarget(), 1.0f)));

                        // A BEETLE2 from BOTTOM is placed between the two dragonflies of every
                        // inner round.
                        levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.BEETLE2,
                        Game1.POSITIONS.BOTTOM, GetRandomZapperTarget(), 1.0f)));

                        levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.DRAGONFLY2,
                        Game1.POSITIONS.LOWER_RIGHT, GetRandomZapperTarget(), 1.0f)));
                    }
                }
            }
             else if (iLevel == 15)  
            {
                // Level 15 is mostly FIREFLY2 with a few FIREFLY. The delay counts are 310, 620,
                // 1240 and 1860.
                int delCount = 620;

                // delCount / 2 gives 310. TOP_CENTER and BOTTOM_CENTER alternate among the first
                // six pushes.
                levelMoveStack.Push(new LevelMove(delCount /2, Bug.GetNewRandomBug(Game1.BUGS.FIREFLY2,
                Game1.POSITIONS.TOP_CENTER, GetRandomZapperTarget(), 1.0f))); //bug level15,13,7

                // FIREFLY (not FIREFLY2) with extra argument 1 and trailing 0.8f.
                levelMoveStack.Push(new LevelMove(delCount / 2, Bug.GetNewRandomBug(Game1.BUGS.FIREFLY,
                Game1.POSITIONS.BOTTOM_CENTER, GetRandomZapperTarget(), 1.0f, 1, 0.8f))); //bug level15,13,7

                levelMoveStack.Push(new LevelMove(delCount *2, Bug.GetNewRandomBug(Game1.BUGS.FIREFLY,
                Game1.POSITIONS.TOP_CENTER, GetRandomZapperTarget(), 1.0f, 1, 0.8f))); //bug level15,13,7

                levelMoveStack.Push(new LevelMove(delCount * 2, Bug.GetNewRandomBug(Game1.BUGS.FIREFLY2,
                Game1.POSITIONS.BOTTOM_CENTER, GetRandomZapperTarget(), 1.0f))); //bug level15,13,7


                // FIREFLY2 with speed 2.0f, extra argument 20 + playerList.Count * 2 and trailing
                // 0.65f. With three players the extra argument is 26.
                levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.FIREFLY2,
                Game1.POSITIONS.BOTTOM_CENTER, GetRandomZapperTarget(), 2.0f, 20 + playerList.Count * 2, 0.65f))); //bug level15,13,7


                // delCount * 3 gives 1860. The LEFT and RIGHT FIREFLY2 moves pushed here both use
                // extra argument 3 and trailing 0.7f.
                levelMoveStack.Push(new LevelMove(delCount*3, Bug.GetNewRandomBug(Game1.BUGS.FIREFLY2,
                Game1.POSITIONS.LEFT, GetRandomZapperTarget(), 1.0f, 3, 0.7f))); //bug level15,13,7

                //bug level15,13,9
                levelMoveStack.Push(new LevelMove(delCount*3, Bug.GetNewRandomBug(Game1.BUGS.FIREFLY2,
                Game1.POSITIONS.RIGHT, GetRandomZapperTarget(), 1.0f, 3, 0.7f))); //bug level15,13,7

                // Each pass pushes four FIREFLY2 moves from each of the four corners, 16 per pass,
                // so 48 for up to two players.
                for (int i = 0; i < 3 + bonusPlayers; i++)
                {
                    for (int j = 0; j < 4; j++)
                    {

                        // The trailing value grows with the outer index: 0.6f + 0.05f * i gives
                        // 0.6, 0.65 and 0.7 for i = 0, 1 and 2, and 0.75 on a fourth pass when
                        // there are three players.
                        levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.FIREFLY2,
                        Game1.POSITIONS.UPPER_RIGHT, GetRandomZapperTarget(), 1.0f, 3, 0.6f + (0.05f * i)))); //bug level15,13,6
                    }

                    for (int j = 0; j < 4; j++)
                    {

                        levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.FIREFLY2,
                        Game1.POSITIONS.UPPER_LEFT, GetRandomZapperTarget(), 1.0f, 3, 0.6f + (0.05f * i)))); //bug level15,13,6
                    }

                    for (int j = 0; j < 4; j++)
                    {

                        levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.FIREFLY2,
                        Game1.POSITIONS.LOWER_LEFT, GetRandomZapperTarget(), 1.0f, 3, 0.6f + (0.05f * i)))); //bug level15,13,6
                    }

                    for (int j = 0; j < 4; j++)
                    {

                        levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.FIREFLY2,
                        Game1.POSITIONS.LOWER_RIGHT, GetRandomZapperTarget(), 1.0f, 3, 0.6f + (0.05f * i)))); //bug level15,13,6
                    }
                    
                }
            }
             else if (iLevel == 16)  
            {
                //moth2, moth, and moth3 speeds: 2, 1.75, 1.55
                int delCount = 600;

                // Level 16 uses MOTH2 and MOTH with delay count 600, its half 300 and its double
                // 1200.
                levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.MOTH2,
                Game1.POSITIONS.UPPER_RIGHT, GetRandomZapperTarget(), 1.0f))); //bug level16,6


                levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.MOTH2,
                Game1.POSITIONS.RIGHT, GetRandomZapperTarget(), 1.0f))); //bug level16,6

                levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.MOTH2,
                Game1.POSITIONS.UPPER_LEFT, GetRandomZapperTarget(), 1.0f))); //bug level16,6


                levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.MOTH2,
                Game1.POSITIONS.LEFT, GetRandomZapperTarget(), 1.0f))); //bug level16,6


                // delCount * 2 gives 1200. The two scaled MOTH2 moves take speed 2.0f and extra
                // argument 24 + playerList.Count * 2.
                levelMoveStack.Push(new LevelMove(delCount*2, Bug.GetNewRandomBug(Game1.BUGS.MOTH2,
                Game1.POSITIONS.LOWER_LEFT, GetRandomZapperTarget(), 2.0f, 24 + playerList.Count * 2))); //bug level16,6

                levelMoveStack.Push(new LevelMove(delCount*2, Bug.GetNewRandomBug(Game1.BUGS.MOTH2,
                Game1.POSITIONS.LOWER_RIGHT, GetRandomZapperTarget(), 2.0f, 24 + playerList.Count * 2))); //bug level16,6

                // Each pass pushes a MOTH2 from BOTTOM_CENTER, a MOTH from BOTTOM and two inner
                // loops of four rounds each. The per-pass total grows with i because of the
                // conditional pushes inside.
                for (int i = 0; i < 3 + bonusPlayers; i++)
                {
                    levelMoveStack.Push(new LevelMove(delCount *2,
                    Bug.GetNewRandomBug(Game1.BUGS.MOTH2, Game1.POSITIONS.BOTTOM_CENTER, 
                    GetRandomZapperTarget(), 1.0f))); //bug level16,5

                    // Each round pushes two MOTH moves, plus a scaled MOTH2 when i > 0 and another
                    // MOTH2 when i == 2. Over four rounds that is 8 moves at i = 0, 12 at i = 1
                    // and 16 at i = 2.
                    for (int j = 0; j < 4; j++)
                    {
                        levelMoveStack.Push(new LevelMove(delCount / 2, Bug.GetNewRandomBug(Game1.BUGS.MOTH,
                        Game1.POSITIONS.LEFT, GetRandomZapperTarget(), 1.0f))); //bug level16,4

                        levelMoveStack.Push(new LevelMove(delCount/2, Bug.GetNewRandomBug(Game1.BUGS.MOTH,
                        Game1.POSITIONS.LOWER_LEFT, GetRandomZapperTarget(), 1.0f))); //bug level16,4

                        // Skipped on the first outer pass, so scaled MOTH2 moves (speed 1.5f, 18 +
                        // playerList.Count * 2) start from the second pass onward.
                        if(i>0) levelMoveStack.Push(new LevelMove(delCount*2, Bug.GetNewRandomBug(Game1.BUGS.MOTH2,
                        Game1.POSITIONS.LEFT, GetRandomZapperTarget(), 1.5f, 18 + playerList.Count * 2))); //bug level16,4

                        // Only the third outer pass (i == 2) adds this MOTH2, and every pass
                        // exists at any player count because the loop runs at least 3 times.
                        if(i==2) levelMoveStack.Push(new LevelMove(delCount , Bug.GetNewRandomBug(Game1.BUGS.MOTH2,
                        Game1.POSITIONS.UPPER_LEFT, GetRandomZapperTarget(), 1.0f))); //bug level16,4

                    }

                    levelMoveStack.Push(new LevelMove(delCount * 2, Bug.GetNewRandomBug(Game1.BUGS.MOTH,
                    Game1.POSITIONS.BOTTOM, GetRandomZapperTarget(), 1.0f))); //bug level16,3


                    // This loop mirrors the one above on the right side, with RIGHT and
                    // LOWER_RIGHT starts and the same i conditions.
                    for (int j = 0; j < 4; j++)
                    {
                        levelMoveStack.Push(new LevelMove(delCount/2, Bug.GetNewRandomBug(Game1.BUGS.MOTH,
                        Game1.POSITIONS.RIGHT, GetRandomZapperTarget(), 1.0f))); //bug level16,4

                        levelMoveStack.Push(new LevelMove(delCount/2, Bug.GetNewRandomBug(Game1.BUGS.MOTH,
                        Game1.POSITIONS.LOWER_RIGHT, GetRandomZapperTarget(), 1.0f))); //bug level16,4

                        if(i>0) levelMoveStack.Push(new LevelMove(delCount*2, Bug.GetNewRandomBug(Game1.BUGS.MOTH2,
                        Game1.POSITIONS.RIGHT, GetRandomZapperTarget(), 1.5f, 18 + playerList.Count * 2))); //bug level16,4

                        if(i==2) levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.MOTH2,
                        Game1.POSITIONS.UPPER_RIGHT, GetRandomZapperTarget(), 1.0f))); //bug level16,4

                    }
                }
                // The last push of level 16 is a BOTTOM MOTH with delay count 1200, so it comes
                // off the stack first.
                levelMoveStack.Push(new LevelMove(delCount *2, Bug.GetNewRandomBug(Game1.BUGS.MOTH,
                Game1.POSITIONS.BOTTOM, GetRandomZapperTarget(), 1.0f))); //bug level16,3
                
            }
             else if (iLevel == 17)
            {
                // Level 17 is flies: FLY2 and FLY with delay counts of 580, 290 and 96.
                int delCount = 580;

                // Each pass pushes 57 moves, plus 6 more when i > 0. With two players the two
                // passes give 57 + 63 = 120 moves.
                for (int i = 0; i < 2 + bonusPlayers; i++)
                {
                    for (int j = 0; j < 4; j++)
                    {
                        levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.FLY2,
                        Game1.POSITIONS.LOWER_LEFT, GetRandomZapperTarget(), 1.0f))); //bug level17,1

                    }

                    // From the second pass on, six extra plain FLY moves from RIGHT are added.
                    if (i > 0)
                    {
                        for (int j = 0; j < 6; j++)
                        {
                            levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.FLY,
                            Game1.POSITIONS.RIGHT, GetRandomZapperTarget(), 1.0f))); //bug level17,2
                        }
                    
                        
                    }
                    
                    for (int j = 0; j < 4; j++)
                    {
                        // FLY2 with speed 2.0f, extra argument 8 + playerList.Count * 2 and
                        // trailing 1.55f, the largest trailing value in level 17.
                        levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.FLY2,
                        Game1.POSITIONS.LOWER_RIGHT, GetRandomZapperTarget(), 2.0f, 8 + playerList.Count*2, 1.55f))); //bug level17,1 
                    }

                    for (int j = 0; j < 4; j++)
                    {
                        // FLY at speed 1.0f with extra argument 3 and trailing 1.4f.
                        levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.FLY,
                        Game1.POSITIONS.RIGHT, GetRandomZapperTarget(), 1.0f, 3, 1.4f))); //bug level17,2
                    }

                    for (int j = 0; j < 5; j++)
                    {
                        // delCount / 2 gives 290 for these LOWER_LEFT FLY2 moves with trailing
                        // 1.5f.
                        levelMoveStack.Push(new LevelMove(delCount / 2, Bug.GetNewRandomBug(Game1.BUGS.FLY2,
                        Game1.POSITIONS.LOWER_LEFT, GetRandomZapperTarget(), 1.0f, 3, 1.5f))); //bug level17,1

                    }

                    for (int j = 0; j < 5; j++)
                    {
                        levelMoveStack.Push(new LevelMove(delCount / 2, Bug.GetNewRandomBug(Game1.BUGS.FLY2,
                        Game1.POSITIONS.BOTTOM_CENTER, GetRandomZapperTarget(), 1.0f, 3, 1.4f))); //bug level17,1

                    }

                    for (int j = 0; j < 5; j++)
                    {
                        // delCount / 6 truncates 96.67 to 96, the shortest non-zero delay count in
                        // level 17. It is used for three runs of five.
                        levelMoveStack.Push(new LevelMove(delCount / 6, Bug.GetNewRandomBug(Game1.BUGS.FLY2,
                        Game1.POSITIONS.LOWER_RIGHT, GetRandomZapperTarget(), 1.0f, 3, 1.3f))); //bug level17,1

                    }

                    for (int j = 0; j < 5; j++)
                    {
                        levelMoveStack.Push(new LevelMove(delCount / 6, Bug.GetNewRandomBug(Game1.BUGS.FLY2,
                        Game1.POSITIONS.RIGHT, GetRandomZapperTarget(), 1.0f, 3, 1.5f))); //bug level17,1

                    }

                    for (int j = 0; j < 5; j++)
                    {
                        levelMoveStack.Push(new LevelMove(delCount / 6, Bug.GetNewRandomBug(Game1.BUGS.FLY2,
                        Game1.POSITIONS.UPPER_RIGHT, GetRandomZapperTarget(), 1.0f, 3, 1.5f))); //bug level17,1

                    }

                    // Five UPPER_RIGHT FLY2 moves with the full delay count of 580 follow the
                    // short-delay runs.
                    for (int j = 0; j < 5; j++)
                    {
                        levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.FLY2,
                        Game1.POSITIONS.UPPER_RIGHT, GetRandomZapperTarget(), 1.0f, 3, 1.4f))); //bug level17,1

                    }
                    for (int j = 0; j < 5; j++)
                    {
                        levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.FLY2,
                        Game1.POSITIONS.BOTTOM_CENTER, GetRandomZapperTarget(), 1.0f, 3, 1.4f))); //bug level17,1

                    }
                    for (int j = 0; j < 5; j++)
                    {
                        levelMoveStack.Push(new LevelMove(delCount / 2, Bug.GetNewRandomBug(Game1.BUGS.FLY2,
                        Game1.POSITIONS.LOWER_RIGHT, GetRandomZapperTarget(), 1.0f, 3, 1.4f))); //bug level17,1

                    }

                    // The last run of each pass: five LOWER_LEFT FLY2 moves with delay count 580
                    // and trailing 1.4f.
                    for (int j = 0; j < 5; j++)
                    {
                        levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.FLY2,
                        Game1.POSITIONS.LOWER_LEFT, GetRandomZapperTarget(), 1.0f, 3, 1.4f))); //bug level17,1

                    }
                }
            }
             else if (iLevel == 18)  //mosquito, mosquito2, mosquito3
            {
                // Level 18 is MOSQUITO2 only. The delay counts are 131 (525 / 4, truncated), 525,
                // 1050 and 1575.
                int delCount = 525;

                
                // Each pass pushes five moves; scaled mosquitoes with speed 1.5f and 7 +
                // playerList.Count * 2 alternate with quick ones at delay count 131.
                for (int i = 0; i < 3 + bonusPlayers; i++)
                {
                    levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.MOSQUITO2,
                    Game1.POSITIONS.LOWER_LEFT, GetRandomZapperTarget(), 1.5f, 7 + playerList.Count * 2))); 
                        
                    // 525 / 4 is 131.25, which integer division truncates to 131.
                    levelMoveStack.Push(new LevelMove(delCount / 4, Bug.GetNewRandomBug(Game1.BUGS.MOSQUITO2,
                    Game1.POSITIONS.LEFT, GetRandomZapperTarget(), 1.0f))); 

                    levelMoveStack.Push(new LevelMove(delCount , Bug.GetNewRandomBug(Game1.BUGS.MOSQUITO2,
                    Game1.POSITIONS.LOWER_RIGHT, GetRandomZapperTarget(), 1.5f, 7 + playerList.Count * 2))); 

                    levelMoveStack.Push(new LevelMove(delCount / 4, Bug.GetNewRandomBug(Game1.BUGS.MOSQUITO2,
                    Game1.POSITIONS.RIGHT, GetRandomZapperTarget(), 1.0f))); 

                    levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.MOSQUITO2,
                    Game1.POSITIONS.BOTTOM_CENTER, GetRandomZapperTarget(), 1.5f, 7 + playerList.Count * 2))); 
                }

                // Each pass pushes 34 moves: three scaled mosquitoes, each followed by a run of
                // ten, then one more. With up to two players there are 4 passes, 136 moves.
                for (int i = 0; i < 4 + bonusPlayers*2; i++)
                {
                    // delCount * 3 gives 1575 before each run of ten quick LOWER_LEFT mosquitoes.
                    levelMoveStack.Push(new LevelMove(delCount * 3, Bug.GetNewRandomBug(Game1.BUGS.MOSQUITO2,
                    Game1.POSITIONS.LOWER_LEFT, GetRandomZapperTarget(), 1.5f, 7 + playerList.Count * 2))); //bug level18,1

                    for (int j = 0; j < 10; j++)
                    {
                        levelMoveStack.Push(new LevelMove(delCount / 4, Bug.GetNewRandomBug(Game1.BUGS.MOSQUITO2,
                        Game1.POSITIONS.LOWER_LEFT, GetRandomZapperTarget(), 1.0f))); //bug level18,1
                    }

                    levelMoveStack.Push(new LevelMove(delCount *3, Bug.GetNewRandomBug(Game1.BUGS.MOSQUITO2,
                    Game1.POSITIONS.LOWER_RIGHT, GetRandomZapperTarget(), 1.5f, 7 + playerList.Count * 2))); //bug level18,1 
                    
                    for (int j = 0; j < 10; j++)
                    {
                        levelMoveStack.Push(new LevelMove(delCount / 4, Bug.GetNewRandomBug(Game1.BUGS.MOSQUITO2,
                        Game1.POSITIONS.LOWER_RIGHT, GetRandomZapperTarget(), 1.0f))); //bug level18,1
                    }

                    levelMoveStack.Push(new LevelMove(delCount * 3, Bug.GetNewRandomBug(Game1.BUGS.MOSQUITO2,
                    Game1.POSITIONS.BOTTOM_CENTER, GetRandomZapperTarget(), 1.5f, 7 + playerList.Count * 2))); //bug level18,1 

                    for (int j = 0; j < 10; j++)
                    {
                        levelMoveStack.Push(new LevelMove(delCount / 4, Bug.GetNewRandomBug(Game1.BUGS.MOSQUITO2,
                        Game1.POSITIONS.BOTTOM_CENTER, GetRandomZapperTarget(), 1.0f))); //bug level18,1
                    }

                    // delCount * 2 gives 1050 at the end of each pass. The last of these comes off
                    // the stack first.
                    levelMoveStack.Push(new LevelMove(delCount *2, Bug.GetNewRandomBug(Game1.BUGS.MOSQUITO2,
                    Game1.POSITIONS.BOTTOM_CENTER, GetRandomZapperTarget(), 1.0f))); //bug level18,1
                }

            }
            else if (iLevel == 19)  // after lv19 start main loop. Should be alternating force. 
            {
                // Level 19 is bees: BEE2 with some BEE, at delay count 500 and its multiples.
                int delCount = 500;

                
                // Each pass pushes ten moves, opening with two scaled BEE2 at delay counts 1500
                // and 1000.
                for (int i = 0; i < 3 + bonusPlayers; i++)
                {
                    // BEE2 with speed 2.0f and extra argument 22 + playerList.Count * 2 (24 for
                    // one player), with trailing 0.7f. The next one uses 0.6f.
                    levelMoveStack.Push(new LevelMove(delCount*3, Bug.GetNewRandomBug(Game1.BUGS.BEE2,
                    Game1.POSITIONS.LOWER_RIGHT, GetRandomZapperTarget(), 2.0f, 22 + playerList.Count*2,0.7f))); 
                    
                    levelMoveStack.Push(new LevelMove(delCount*2, Bug.GetNewRandomBug(Game1.BUGS.BEE2,
                    Game1.POSITIONS.LOWER_LEFT, GetRandomZapperTarget(), 2.0f, 22 + playerList.Count*2,0.6f))); 

                    // The extra argument 6 here is fixed and does not grow with players, unlike
                    // the scaled bees above.
                    levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.BEE2,
                    Game1.POSITIONS.BOTTOM, GetRandomZapperTarget(), 1.0f, 6, 0.8f)));

                    levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.BEE,
                    Game1.POSITIONS.LEFT, GetRandomZapperTarget(), 1.0f))); 

                    levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.BEE2,
                    Game1.POSITIONS.LOWER_RIGHT, GetRandomZapperTarget(), 1.0f)));

                    levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.BEE2,
                    Game1.POSITIONS.LOWER_LEFT, GetRandomZapperTarget(), 1.0f))); 

                    levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.BEE2,
                    Game1.POSITIONS.RIGHT, GetRandomZapperTarget(), 1.0f, 6, 0.7f)));

                    levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.BEE2,
                    Game1.POSITIONS.LEFT, GetRandomZapperTarget(), 1.0f, 6, 0.7f))); 

                    levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.BEE,
                    Game1.POSITIONS.RIGHT, GetRandomZapperTarget(), 1.0f))); 

                    // BEE2 from BOTTOM_CENTER at speed 1.25f with extra argument 6 and trailing
                    // 0.6f closes each pass.
                    levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.BEE2,
                    Game1.POSITIONS.BOTTOM_CENTER, GetRandomZapperTarget(), 1.25f, 6, 0.6f)));               
                 }

                // Two scaled BEE2 with extra argument 24 + playerList.Count * 2 sit between the
                // loops.
                levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.BEE2,
                Game1.POSITIONS.LOWER_RIGHT, GetRandomZapperTarget(), 2.0f, 24 + playerList.Count*2, 0.7f)));

                levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.BEE2,
                      Game1.POSITIONS.LOWER_LEFT, GetRandomZapperTarget(), 2.0f, 24 + playerList.Count*2, 0.7f))); 

                for (int i = 0; i < 3 + bonusPlayers; i++)
                {
                    levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.BEE2,
                    Game1.POSITIONS.LOWER_RIGHT, GetRandomZapperTarget(), 1.0f))); 

                    levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.BEE2,
                    Game1.POSITIONS.LOWER_LEFT, GetRandomZapperTarget(), 1.0f)));                 
                 }

                levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.BEE2,
                    Game1.POSITIONS.BOTTOM_CENTER, GetRandomZapperTarget(), 1.25f)));               


                // Each pass pushes five bees from the sides and lower corners, 4 + bonusPlayers
                // times.
                for (int i = 0; i < 4 + bonusPlayers; i++)
                {

                    levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.BEE,
                        Game1.POSITIONS.LEFT, GetRandomZapperTarget(), 1.0f)));

                    levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.BEE2,
                        Game1.POSITIONS.LOWER_RIGHT, GetRandomZapperTarget(), 1.0f)));

                    levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.BEE2,
                        Game1.POSITIONS.LOWER_LEFT, GetRandomZapperTarget(), 1.0f)));

                    levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.BEE2,
                        Game1.POSITIONS.RIGHT, GetRandomZapperTarget(), 1.0f)));

                    levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.BEE2,
                        Game1.POSITIONS.LEFT, GetRandomZapperTarget(), 1.0f)));
                }

                levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.BEE,
                   Game1.POSITIONS.BOTTOM_CENTER, GetRandomZapperTarget(), 1.25f)));


                // The last loop uses plain BEE only: four per pass, 5 + bonusPlayers * 2 passes,
                // so 20 for up to two players.
                for (int i = 0; i < 5 + bonusPlayers*2; i++)
                {

                    levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.BEE,
                        Game1.POSITIONS.LOWER_RIGHT, GetRandomZapperTarget(), 1.0f)));

                    levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.BEE,
                        Game1.POSITIONS.LOWER_LEFT, GetRandomZapperTarget(), 1.0f)));

                    levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.BEE,
                        Game1.POSITIONS.RIGHT, GetRandomZapperTarget(), 1.0f)));

                    levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.BEE,
                        Game1.POSITIONS.LEFT, GetRandomZapperTarget(), 1.0f)));
                }
            }
            else if (iLevel == 20)  // mosquito2, 3, ladybug2, fly2, dragonfly2?
            {
                // Level 20 mixes MOSQUITO2, DRAGONFLY2, LADYBUG2 and FLY2. The delay counts are
                // 120, 240, 480 and 1920.
                int delCount = 480;

                // Each pass pushes 18 moves: 8 quick mosquitoes, a BOTTOM_CENTER mosquito, 8
                // scaled dragonflies and another BOTTOM_CENTER mosquito.
                for (int i = 0; i < 2 + bonusPlayers; i++)
                {
                    for (int j = 0; j < 4; j++)
                    {
                        // delCount / 2 gives 240 for the quick MOSQUITO2 runs.
                        levelMoveStack.Push(new LevelMove(delCount / 2, Bug.GetNewRandomBug(Game1.BUGS.MOSQUITO2,
                        Game1.POSITIONS.LOWER_LEFT, GetRandomZapperTarget(), 1.0f)));
                    }

                    for (int j = 0; j < 4; j++)
                    {
                        levelMoveStack.Push(new LevelMove(delCount / 2, Bug.GetNewRandomBug(Game1.BUGS.MOSQUITO2,
                        Game1.POSITIONS.LOWER_RIGHT, GetRandomZapperTarget(), 1.0f)));
                    }

                    // delCount * 4 gives 1920, the longest delay count in level 20, set before and
                    // after each dragonfly run.
                    levelMoveStack.Push(new LevelMove(delCount * 4, Bug.GetNewRandomBug(Game1.BUGS.MOSQUITO2,
                    Game1.POSITIONS.BOTTOM_CENTER, GetRandomZapperTarget(), 1.0f)));

                    for (int j = 0; j < 8; j++)
                    {
                        // DRAGONFLY2 with speed 2.0f and extra argument 26 + playerList.Count * 2
                        // (30 for two players).
                        levelMoveStack.Push(new LevelMove(delCount / 2, Bug.GetNewRandomBug(Game1.BUGS.DRAGONFLY2,
                        Game1.POSITIONS.BOTTOM, GetRandomZapperTarget(), 2.0f, 26 + playerList.Count * 2)));
                    }

                    levelMoveStack.Push(new LevelMove(delCount * 4, Bug.GetNewRandomBug(Game1.BUGS.MOSQUITO2,
                    Game1.POSITIONS.BOTTOM_CENTER, GetRandomZapperTarget(), 1.0f)));
                }

                // Each pass pushes six moves: two RIGHT mosquitoes, a LADYBUG2, two FLY2 and
                // another LADYBUG2.
                for (int i = 0; i < 3 + bonusPlayers; i++)
                {
                    levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.MOSQUITO2,
                    Game1.POSITIONS.RIGHT, GetRandomZapperTarget(), 1.0f)));

                    levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.MOSQUITO2,
                    Game1.POSITIONS.RIGHT, GetRandomZapperTarget(), 1.0f)));

                    levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.LADYBUG2,
                    Game1.POSITIONS.BOTTOM_CENTER, GetRandomZapperTarget(), 1.0f)));

                    for (int j = 0; j < 2; j++)
                    {
                        levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.FLY2,
                        Game1.POSITIONS.LEFT, GetRandomZapperTarget(), 1.0f)));
                    }

                    levelMoveStack.Push(new LevelMove(delCount , Bug.GetNewRandomBug(Game1.BUGS.LADYBUG2,
                    Game1.POSITIONS.BOTTOM, GetRandomZapperTarget(), 1.0f)));
                }

                // Each pass pushes 8 scaled ladybugs and then 8 rounds of six, 56 moves per pass.
                // With up to two players, 3 passes give 168.
                for (int i = 0; i < 3 + bonusPlayers; i++)
                {
                    for (int j = 0; j < 8; j++)
                    {
                        // delCount / 4 gives 120. These LADYBUG2 moves take speed 2.0f and extra
                        // argument 16 + playerList.Count * 2.
                        levelMoveStack.Push(new LevelMove(delCount / 4, Bug.GetNewRandomBug(Game1.BUGS.LADYBUG2,
                        Game1.POSITIONS.BOTTOM, GetRandomZapperTarget(), 2.0f, 16 + playerList.Count * 2)));
                    }

                    for (int j = 0; j < 8; j++)
                    {
                        levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.MOSQUITO2,
                        Game1.POSITIONS.LOWER_RIGHT, GetRandomZapperTarget(), 1.0f)));

                        levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.MOSQUITO2,
                        Game1.POSITIONS.LOWER_RIGHT, GetRandomZapperTarget(), 1.0f)));

                        levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.LADYBUG2,
                        Game1.POSITIONS.BOTTOM_CENTER, GetRandomZapperTarget(), 1.0f)));

                        levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.FLY2,
                        Game1.POSITIONS.LOWER_LEFT, GetRandomZapperTarget(), 1.0f)));

                        levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.FLY2,
                        Game1.POSITIONS.LOWER_LEFT, GetRandomZapperTarget(), 1.0f)));

                        levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.LADYBUG2,
                        Game1.POSITIONS.BOTTOM, GetRandomZapperTarget(), 1.0f)));
                    }
                }
            }
            else if (iLevel == 21)  //mosquito3 ladybug3, fly3
            {
                // Level 21 uses LADYBUG3 and FLY3 at delay count 450 or 900. Count(x => true) is
                // the LINQ count with an always-true test, which gives the same number as
                // playerList.Count.
                int delCount = 450;

                //start with a triangle of ladybug3s
                levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.LADYBUG3,
                Game1.POSITIONS.LEFT, GetRandomZapperTarget(), 2.0f, 20 + playerList.Count(x=>true) * 2))); 

                // Three scaled LADYBUG3 moves from LEFT, BOTTOM_CENTER and RIGHT open the level.
                // Each has extra argument 20 + players * 2, so 24 for two players.
                levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.LADYBUG3,
                Game1.POSITIONS.BOTTOM_CENTER, GetRandomZapperTarget(), 2.0f, 20 + playerList.Count(x => true) * 2))); 

                levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.LADYBUG3,
                Game1.POSITIONS.RIGHT, GetRandomZapperTarget(), 2.0f, 20 + playerList.Count(x => true) * 2))); 

                // Each pass pushes a FLY3 and two scaled LADYBUG3 moves from the lower corners.
                for (int i = 0; i < 2 + bonusPlayers; i++)
                {
                    levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.FLY3,
                    Game1.POSITIONS.BOTTOM, GetRandomZapperTarget(), 1.0f)));

                    levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.LADYBUG3,
                    Game1.POSITIONS.LOWER_LEFT, GetRandomZapperTarget(), 2.0f, 20 + playerList.Count(x => true) * 2)));

                    levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.LADYBUG3,
                    Game1.POSITIONS.LOWER_RIGHT, GetRandomZapperTarget(), 2.0f, 20 + playerList.Count(x => true) * 2)));
                }

                // Each pass pushes two scaled FLY3, eight plain FLY3 and 4 + bonusPlayers * 2
                // scaled LADYBUG3 moves, so 14 per pass for up to two players.
                for (int i = 0; i < 2 + bonusPlayers; i++)
                {
                    // delCount * 2 gives 900. FLY3 with speed 1.5f and extra argument 8 +
                    // playerList.Count * 2.
                    levelMoveStack.Push(new LevelMove(delCount*2, Bug.GetNewRandomBug(Game1.BUGS.FLY3,
                    Game1.POSITIONS.LEFT, GetRandomZapperTarget(), 1.5f, 8 + playerList.Count(x => true) * 2)));

                    levelMoveStack.Push(new LevelMove(delCount * 2, Bug.GetNewRandomBug(Game1.BUGS.FLY3,
                    Game1.POSITIONS.RIGHT, GetRandomZapperTarget(), 1.5f, 8 + playerList.Count(x => true) * 2)));

                    for (int j = 0; j < 2; j++)
                    {
                        levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.FLY3,
                        Game1.POSITIONS.BOTTOM, GetRandomZapperTarget(), 1.25f)));

                        levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.FLY3,
                        Game1.POSITIONS.BOTTOM, GetRandomZapperTarget(), 1.25f)));

                        levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.FLY3,
                        Game1.POSITIONS.LOWER_LEFT, GetRandomZapperTarget(), 1.25f)));

                        levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.FLY3,
                        Game1.POSITIONS.LOWER_RIGHT, GetRandomZapperTarget(), 1.25f)));
                    }

                    // The extra argument grows with j: 36 + j * 6 + players * 2 gives 40, 46, 52
                    // and 58 for j = 0 to 3 with two players, with trailing 0.8f.
                    for (int j = 0; j < 4 + bonusPlayers*2; j++)
                    {
                        levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.LADYBUG3,
                        Game1.POSITIONS.BOTTOM_CENTER, GetRandomZapperTarget(), 1.8f + ((j+2) / 10), 
                        (36) + (j*6) + playerList.Count(x => true) * 2, 0.8f)));//bug level21,1  
                    }
                }

                // Four FLY3 moves per pass at speed 1.25f, 4 + bonusPlayers * 2 times.
                for (int i = 0; i < 4 + bonusPlayers*2; i++)
                {
                    levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.FLY3,
                    Game1.POSITIONS.LOWER_LEFT, GetRandomZapperTarget(), 1.25f)));

                    levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.FLY3,
                    Game1.POSITIONS.LOWER_RIGHT, GetRandomZapperTarget(), 1.25f)));

                    levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.FLY3,
                    Game1.POSITIONS.BOTTOM, GetRandomZapperTarget(), 1.25f)));

                    levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.FLY3,
                    Game1.POSITIONS.BOTTOM, GetRandomZapperTarget(), 1.25f)));
                }

                // Each pass ends with a LADYBUG3 whose extra argument is 30 + i * 6 + players * 2,
                // so it grows by 6 per pass.
                for(int i =0; i<4+bonusPlayers*2;i++)
                {
                    levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.FLY3,
                    Game1.POSITIONS.BOTTOM, GetRandomZapperTarget(), 1.25f)));

                    levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.FLY3,
                    Game1.POSITIONS.LOWER_LEFT, GetRandomZapperTarget(), 1.25f)));

                    levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.FLY3,
                    Game1.POSITIONS.LOWER_RIGHT, GetRandomZapperTarget(), 1.25f)));

                    levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.LADYBUG3,
                    Game1.POSITIONS.BOTTOM_CENTER, GetRandomZapperTarget(), 1.6f+((i+2) / 10), 
                    (30)+ (i*6) + playerList.Count(x => true) * 2)));  //bug level21,1
                }
            }
            else if (iLevel == 22)  //ladybug3, fly3, bee3
            {
                // Level 22 mixes FLY3, LADYBUG3 and BEE3. The delay counts run from 0 to delCount
                // * 6 = 2700.
                int delCount = 450;


                // Each pass pushes 8 FLY3, a scaled LADYBUG3 and 8 scaled BEE3, so 17 per pass.
                for (int i = 0; i < 2 + bonusPlayers; i++)
                {
                    for (int j = 0; j < 2; j++)
                    {
                        // FLY3 with extra argument 5 and trailing values stepping 1.3f, 1.4f, 1.5f
                        // and 1.6f across the four pushes of each round.
                        levelMoveStack.Push(new LevelMove(delCount , Bug.GetNewRandomBug(Game1.BUGS.FLY3,
                        Game1.POSITIONS.UPPER_RIGHT, GetRandomZapperTarget(), 1.0f, 5, 1.3f)));

                        levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.FLY3,
                        Game1.POSITIONS.UPPER_RIGHT, GetRandomZapperTarget(), 1.0f, 5, 1.4f)));

                        levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.FLY3,
                        Game1.POSITIONS.UPPER_LEFT, GetRandomZapperTarget(), 1.0f, 5, 1.5f)));

                        levelMoveStack.Push(new LevelMove(delCount * 2, Bug.GetNewRandomBug(Game1.BUGS.FLY3,
                        Game1.POSITIONS.UPPER_LEFT, GetRandomZapperTarget(), 1.0f, 5, 1.6f)));
                    }

                    // delCount * 4 gives 1800 for a LADYBUG3 with speed 2.0f and 20 + players * 2.
                    levelMoveStack.Push(new LevelMove(delCount*4, Bug.GetNewRandomBug(Game1.BUGS.LADYBUG3, 
                            Game1.POSITIONS.BOTTOM_CENTER, GetRandomZapperTarget(), 2.0f, 20 + playerList.Count(x => true) * 2)));

                    for (int j = 0; j < 2; j++)
                    {
                        // BEE3 with speed 2.0f, extra argument 20 + players * 2 and trailing
                        // 0.75f. The delay counts in each round are 900, then 1350 three times.
                        levelMoveStack.Push(new LevelMove(delCount * 2, Bug.GetNewRandomBug(Game1.BUGS.BEE3,
                        Game1.POSITIONS.LOWER_RIGHT, GetRandomZapperTarget(), 2.0f, 20+playerList.Count(x => true) * 2, 0.75f)));

                        levelMoveStack.Push(new LevelMove(delCount * 3, Bug.GetNewRandomBug(Game1.BUGS.BEE3,
                        Game1.POSITIONS.LOWER_LEFT, GetRandomZapperTarget(), 2.0f, 20+playerList.Count(x => true) * 2, 0.75f)));

                        levelMoveStack.Push(new LevelMove(delCount * 3, Bug.GetNewRandomBug(Game1.BUGS.BEE3,
                        Game1.POSITIONS.LOWER_LEFT, GetRandomZapperTarget(), 2.0f, 20 + playerList.Count(x => true) * 2, 0.75f)));

                        levelMoveStack.Push(new LevelMove(delCount * 3, Bug.GetNewRandomBug(Game1.BUGS.BEE3,
                        Game1.POSITIONS.LOWER_RIGHT, GetRandomZapperTarget(), 2.0f, 20 + playerList.Count(x => true) * 2, 0.75f)));
                    }
                }

                // delCount * 6 gives 2700, the largest delay count in level 22.
                levelMoveStack.Push(new LevelMove(delCount*6, Bug.GetNewRandomBug(Game1.BUGS.LADYBUG3,
                Game1.POSITIONS.UPPER_RIGHT, GetRandomZapperTarget(), 1.0f)));//bug level22,1 

                // Each pass pushes a scaled BEE3 and ten LADYBUG3 moves. Five of the ladybugs have
                // delay count 0 and are paired with a following ladybug at 900 or 1350.
                for (int i = 0; i < 3 + bonusPlayers; i++)
                {
                    levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.BEE3,
                    Game1.POSITIONS.LOWER_LEFT, GetRandomZapperTarget(), 1.5f, 20 + playerList.Count(x => true) * 2, 1.1f)));

                    levelMoveStack.Push(new LevelMove(delCount * 1, Bug.GetNewRandomBug(Game1.BUGS.LADYBUG3,
                    Game1.POSITIONS.UPPER_RIGHT, GetRandomZapperTarget(), 1.0f)));

                    // A zero delay count pairs this ladybug with the one pushed next. Both start
                    // from the same side in each pair.
                    levelMoveStack.Push(new LevelMove(0, Bug.GetNewRandomBug(Game1.BUGS.LADYBUG3,
                    Game1.POSITIONS.LEFT, GetRandomZapperTarget(), 1.0f)));

                    levelMoveStack.Push(new LevelMove(delCount * 2, Bug.GetNewRandomBug(Game1.BUGS.LADYBUG3,
                    Game1.POSITIONS.LEFT, GetRandomZapperTarget(), 1.0f)));

                    levelMoveStack.Push(new LevelMove(0, Bug.GetNewRandomBug(Game1.BUGS.LADYBUG3,
                    Game1.POSITIONS.LEFT, GetRandomZapperTarget(), 1.0f)));

                    levelMoveStack.Push(new LevelMove(delCount * 2, Bug.GetNewRandomBug(Game1.BUGS.LADYBUG3,
                    Game1.POSITIONS.LEFT, GetRandomZapperTarget(), 1.0f)));

                    levelMoveStack.Push(new LevelMove(0, Bug.GetNewRandomBug(Game1.BUGS.LADYBUG3,
                    Game1.POSITIONS.RIGHT, GetRandomZapperTarget(), 1.0f)));

                    levelMoveStack.Push(new LevelMove(delCount * 3, Bug.GetNewRandomBug(Game1.BUGS.LADYBUG3,
                    Game1.POSITIONS.RIGHT, GetRandomZapperTarget(), 1.0f)));

                    levelMoveStack.Push(new LevelMove(0, Bug.GetNewRandomBug(Game1.BUGS.LADYBUG3,
                    Game1.POSITIONS.LEFT, GetRandomZapperTarget(), 1.0f)));

                    levelMoveStack.Push(new LevelMove(delCount * 3, Bug.GetNewRandomBug(Game1.BUGS.LADYBUG3,
                    Game1.POSITIONS.LEFT, GetRandomZapperTarget(), 1.0f)));

                    levelMoveStack.Push(new LevelMove(0, Bug.GetNewRandomBug(Game1.BUGS.LADYBUG3,
                    Game1.POSITIONS.RIGHT, GetRandomZapperTarget(), 1.0f)));

                    levelMoveStack.Push(new LevelMove(delCount * 3, Bug.GetNewRandomBug(Game1.BUGS.LADYBUG3,
                    Game1.POSITIONS.RIGHT, GetRandomZapperTarget(), 1.0f)));
                }

                // Each pass pushes seven moves weighted to the right: a scaled BEE3 (trailing
                // 1.3f), a plain BEE3 and five LADYBUG3.
                for (int i = 0; i < 2 + bonusPlayers; i++)
                {
                    levelMoveStack.Push(new LevelMove(delCount * 1, Bug.GetNewRandomBug(Game1.BUGS.BEE3,
                    Game1.POSITIONS.RIGHT, GetRandomZapperTarget(), 1.5f, 20 + playerList.Count(x => true) * 2, 1.3f)));

                    levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.LADYBUG3,
                    Game1.POSITIONS.UPPER_RIGHT, GetRandomZapperTarget(), 1.0f)));

                    levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.LADYBUG3,
                    Game1.POSITIONS.RIGHT, GetRandomZapperTarget(), 1.0f)));

                    levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.BEE3,
                    Game1.POSITIONS.RIGHT, GetRandomZapperTarget(), 1.0f)));

                    levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.LADYBUG3,
                    Game1.POSITIONS.RIGHT, GetRandomZapperTarget(), 1.0f)));

                    levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.LADYBUG3,
                    Game1.POSITIONS.LOWER_RIGHT, GetRandomZapperTarget(), 1.0f)));

                    levelMoveStack.Push(new LevelMove(delCount * 2, Bug.GetNewRandomBug(Game1.BUGS.LADYBUG3,
                    Game1.POSITIONS.RIGHT, GetRandomZapperTarget(), 1.0f)));
                }

                // This is the left-hand mirror of the loop above, with a trailing 1.1f on the
                // scaled BEE3.
                for (int i = 0; i < 2 + bonusPlayers; i++)
                {
                    levelMoveStack.Push(new LevelMove(delCount * 1, Bug.GetNewRandomBug(Game1.BUGS.BEE3,
                    Game1.POSITIONS.LEFT, GetRandomZapperTarget(), 1.5f, 20 + playerList.Count(x => true) * 2, 1.1f)));

                    levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.LADYBUG3,
                    Game1.POSITIONS.UPPER_LEFT, GetRandomZapperTarget(), 1.0f)));

                    levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.LADYBUG3,
                    Game1.POSITIONS.LEFT, GetRandomZapperTarget(), 1.0f)));

                    levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.BEE3,
                    Game1.POSITIONS.LEFT, GetRandomZapperTarget(), 1.0f)));

                    levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.LADYBUG3,
                    Game1.POSITIONS.LEFT, GetRandomZapperTarget(), 1.0f)));

                    levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.LADYBUG3,
                    Game1.POSITIONS.LOWER_LEFT, GetRandomZapperTarget(), 1.0f)));

                    levelMoveStack.Push(new LevelMove(delCount * 2, Bug.GetNewRandomBug(Game1.BUGS.LADYBUG3,
                    Game1.POSITIONS.LEFT, GetRandomZapperTarget(), 1.0f)));
                }

                // A second right-hand pass with trailing 1.2f on the scaled BEE3.
                for (int i = 0; i < 2 + bonusPlayers; i++)
                {
                    levelMoveStack.Push(new LevelMove(delCount * 1, Bug.GetNewRandomBug(Game1.BUGS.BEE3,
                   Game1.POSITIONS.RIGHT, GetRandomZapperTarget(), 1.5f, 20 + playerList.Count(x => true) * 2, 1.2f)));

                    levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.LADYBUG3,
                    Game1.POSITIONS.UPPER_RIGHT, GetRandomZapperTarget(), 1.0f)));

                    levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.LADYBUG3,
                    Game1.POSITIONS.RIGHT, GetRandomZapperTarget(), 1.0f)));

                    levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.BEE3,
                    Game1.POSITIONS.RIGHT, GetRandomZapperTarget(), 1.0f)));

                    levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.LADYBUG3,
                    Game1.POSITIONS.RIGHT, GetRandomZapperTarget(), 1.0f)));

                    levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.LADYBUG3,
                    Game1.POSITIONS.LOWER_RIGHT, GetRandomZapperTarget(), 1.0f)));

                    levelMoveStack.Push(new LevelMove(delCount * 2, Bug.GetNewRandomBug(Game1.BUGS.LADYBUG3,
                    Game1.POSITIONS.RIGHT, GetRandomZapperTarget(), 1.0f)));
                }

                // Runs once after every push of level 22 and sets SpeedFactor to 1.1f on each
                // queued LADYBUG3, whatever value it was given when built. It only changes
                // properties of the bugs, not the stack itself, so walking the stack here is
                // allowed.
                foreach (LevelMove curMove in levelMoveStack)
                    if (curMove.Bug.BugType == Game1.BUGS.LADYBUG3) curMove.Bug.SpeedFactor = 1.1f;

            }
            else if (iLevel == 23)  
            {
                // Level 23 is mostly BEETLE3 with BEE3 and FLY3. The delay counts are 0, 125, 166,
                // 250 and 500.
                int delCount = 500;

                // Two zero-delay BEE3 moves sit at the bottom of the stack and come off last.
                levelMoveStack.Push(new LevelMove(0, Bug.GetNewRandomBug(Game1.BUGS.BEE3,
                Game1.POSITIONS.LOWER_LEFT, GetRandomZapperTarget(), 1.0f)));//bug level23,1

                levelMoveStack.Push(new LevelMove(0, Bug.GetNewRandomBug(Game1.BUGS.BEE3,
                Game1.POSITIONS.LOWER_RIGHT, GetRandomZapperTarget(), 1.0f)));//bug level23,2

                // BEETLE3 with speed 2.5f, extra argument 44 + playerList.Count * 2 (46 for one
                // player) and trailing 0.8f.
                levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.BEETLE3,
                Game1.POSITIONS.BOTTOM, GetRandomZapperTarget(), 2.5f, 44 + playerList.Count * 2, 0.8f))); //bug level23,3 in the middle of 4,5

                for (int i = 0; i < 6 + bonusPlayers * 3; i++)
                {
                    // delCount / 4 gives 125. There are 6 + bonusPlayers * 3 of these quick
                    // BEETLE3 moves.
                    levelMoveStack.Push(new LevelMove(delCount/4, Bug.GetNewRandomBug(Game1.BUGS.BEETLE3,
                    Game1.POSITIONS.BOTTOM, GetRandomZapperTarget(), 1.0f)));//bug level23,4 //then it does a bug 23,5 and stops with 8 beetles on the bottom
                }

                for (int i = 0; i < 4 + bonusPlayers * 2; i++)
                {
                    // delCount / 2 gives 250 for the 4 + bonusPlayers * 2 FLY3 moves from BOTTOM.
                    levelMoveStack.Push(new LevelMove(delCount / 2, Bug.GetNewRandomBug(Game1.BUGS.FLY3,
                    Game1.POSITIONS.BOTTOM, GetRandomZapperTarget(), 1.0f)));
                }

                for (int i = 0; i < 6 + bonusPlayers * 3; i++)
                {
                    levelMoveStack.Push(new LevelMove(delCount / 2, Bug.GetNewRandomBug(Game1.BUGS.BEETLE3,
                         Game1.POSITIONS.BOTTOM, GetRandomZapperTarget(), 1.0f)));//bug level23,5
                }

                // Each pass pushes a scaled BEETLE3, three rounds of five BEETLE3, four BEE3 and
                // five rounds of four BEETLE3. That is 40 per pass, so 80 for up to two players.
                for (int i = 0; i < 2 + bonusPlayers; i++)
                {
                    // Speed 1.5f, extra argument 28 + playerList.Count * 2 and trailing 0.7f.
                    levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.BEETLE3,
                    Game1.POSITIONS.LEFT, GetRandomZapperTarget(), 1.5f, 28 + playerList.Count * 2, 0.7f)));

                    for (int j = 0; j < 3; j++)
                    {
                        // delCount / 3 truncates 166.67 to 166.
                        levelMoveStack.Push(new LevelMove(delCount/3, Bug.GetNewRandomBug(Game1.BUGS.BEETLE3,
                        Game1.POSITIONS.LEFT, GetRandomZapperTarget(), 1.0f)));

                        levelMoveStack.Push(new LevelMove(delCount / 2, Bug.GetNewRandomBug(Game1.BUGS.BEETLE3,
                        Game1.POSITIONS.LOWER_RIGHT, GetRandomZapperTarget(), 1.0f)));

                        levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.BEETLE3,
                        Game1.POSITIONS.LOWER_RIGHT, GetRandomZapperTarget(), 1.0f)));

                        levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.BEETLE3,
                        Game1.POSITIONS.RIGHT, GetRandomZapperTarget(), 1.0f)));

                        levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.BEETLE3,
                        Game1.POSITIONS.LOWER_LEFT, GetRandomZapperTarget(), 1.0f)));
                    }

                    // Four BEE3 moves from BOTTOM are pushed one after another in each pass.
                    levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.BEE3,
                    Game1.POSITIONS.BOTTOM, GetRandomZapperTarget(), 1.0f)));

                    levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.BEE3,
                    Game1.POSITIONS.BOTTOM, GetRandomZapperTarget(), 1.0f)));

                    levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.BEE3,
                    Game1.POSITIONS.BOTTOM, GetRandomZapperTarget(), 1.0f)));

                    levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.BEE3,
                    Game1.POSITIONS.BOTTOM, GetRandomZapperTarget(), 1.0f)));

                    for (int j = 0; j < 5; j++)
                    {
                        levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.BEETLE3,
                        Game1.POSITIONS.LOWER_LEFT, GetRandomZapperTarget(), 1.0f)));

                        levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.BEETLE3,
                        Game1.POSITIONS.LOWER_RIGHT, GetRandomZapperTarget(), 1.0f)));

                        levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.BEETLE3,
                        Game1.POSITIONS.LOWER_LEFT, GetRandomZapperTarget(), 1.0f)));

                        levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.BEETLE3,
                        Game1.POSITIONS.LOWER_RIGHT, GetRandomZapperTarget(), 1.0f)));
                    }
                }
            }
            else if (iLevel == 24)  
            {
                // Level 24 is mostly DRAGONFLY3 with BEETLE3, FLY3 and one BEE3. The delay counts
                // run up to delCount * 4 = 2000.
                int delCount = 500;


                // Each pass pushes two DRAGONFLY3 from BOTTOM, the second with delay count 2000
                // and a fixed target.
                for (int i = 0; i < 2 + bonusPlayers; i++)
                {
                    levelMoveStack.Push(new LevelMove(delCount*3, Bug.GetNewRandomBug(Game1.BUGS.DRAGONFLY3,
                    Game1.POSITIONS.BOTTOM, GetRandomZapperTarget(), 1.0f)));//bug level24,1

                    // tempRetargets3 (three quarters across and down) replaces the zapper target
                    // for this dragonfly.
                    levelMoveStack.Push(new LevelMove(delCount *4, Bug.GetNewRandomBug(Game1.BUGS.DRAGONFLY3,
                    Game1.POSITIONS.BOTTOM, tempRetargets3, 1.0f)));//bug level24,1
                }
                // Each pass pushes one DRAGONFLY3 at 1500 and three rounds of four from the lower
                // corners, 13 per pass.
                for (int i = 0; i < 2 + bonusPlayers; i++)
                {
                    levelMoveStack.Push(new LevelMove(delCount * 3, Bug.GetNewRandomBug(Game1.BUGS.DRAGONFLY3,
                        Game1.POSITIONS.BOTTOM, GetRandomZapperTarget(), 1.0f)));//bug level24,1

                    for (int j = 0; j < 3; j++)
                    {
                        levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.DRAGONFLY3,
                        Game1.POSITIONS.LOWER_LEFT, GetRandomZapperTarget(), 1.0f)));//bug level24,1

                        levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.DRAGONFLY3,
                        Game1.POSITIONS.LOWER_RIGHT, GetRandomZapperTarget(), 1.0f)));//bug level24,1

                        levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.DRAGONFLY3,
                        Game1.POSITIONS.LOWER_LEFT, GetRandomZapperTarget(), 1.0f)));//bug level24,1

                        // delCount / 2 gives 250 for the last dragonfly of each round.
                        levelMoveStack.Push(new LevelMove(delCount/2, Bug.GetNewRandomBug(Game1.BUGS.DRAGONFLY3,
                        Game1.POSITIONS.LOWER_RIGHT, GetRandomZapperTarget(), 1.0f)));//bug level24,1
                    }
                }

                // Two BOTTOM_CENTER dragonflies and a scaled FLY3 (speed 1.5f, 24 + players * 2,
                // trailing 0.7f) per pass.
                for (int i = 0; i < 3 + bonusPlayers; i++)
                {
                    levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.DRAGONFLY3,
                    Game1.POSITIONS.BOTTOM_CENTER, GetRandomZapperTarget(), 1.0f)));//bug level24,1

                    levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.DRAGONFLY3,
                    Game1.POSITIONS.BOTTOM_CENTER, GetRandomZapperTarget(), 1.0f)));//bug level24,1

                    levelMoveStack.Push(new LevelMove(delCount*3, Bug.GetNewRandomBug(Game1.BUGS.FLY3,
                    Game1.POSITIONS.LOWER_LEFT, GetRandomZapperTarget(), 1.5f, 24 + playerList.Count * 2,0.7f)));//bug level24,1
                }

                // The only BEE3 in level 24 sits between the loops.
                levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.BEE3,
                Game1.POSITIONS.BOTTOM, GetRandomZapperTarget(), 1.0f)));//bug level24,1

                // Each pass pushes four BEETLE3 at 1000, a DRAGONFLY3 and a BEETLE3 at 1500.
                for (int i = 0; i < 2 + bonusPlayers; i++)
                {
                    levelMoveStack.Push(new LevelMove(delCount*2, Bug.GetNewRandomBug(Game1.BUGS.BEETLE3,
                    Game1.POSITIONS.BOTTOM, GetRandomZapperTarget(), 1.0f)));//bug level24,1

                    levelMoveStack.Push(new LevelMove(delCount*2, Bug.GetNewRandomBug(Game1.BUGS.BEETLE3,
                    Game1.POSITIONS.LOWER_RIGHT, GetRandomZapperTarget(), 1.0f)));//bug level24,1

                    levelMoveStack.Push(new LevelMove(delCount*2, Bug.GetNewRandomBug(Game1.BUGS.BEETLE3,
                    Game1.POSITIONS.LOWER_LEFT, GetRandomZapperTarget(), 1.0f)));//bug level24,1

                    levelMoveStack.Push(new LevelMove(delCount*2, Bug.GetNewRandomBug(Game1.BUGS.BEETLE3,
                    Game1.POSITIONS.LOWER_RIGHT, GetRandomZapperTarget(), 1.0f)));//bug level24,1

                    // The speed stays at 1.0f, but extra argument 40 + players * 2 and trailing
                    // 0.3f are passed with it.
                    levelMoveStack.Push(new LevelMove(delCount*3, Bug.GetNewRandomBug(Game1.BUGS.DRAGONFLY3,
                    Game1.POSITIONS.LOWER_LEFT, GetRandomZapperTarget(), 1.0f,40 + playerList.Count * 2,0.3f)));//bug level24,1

                    levelMoveStack.Push(new LevelMove(delCount*3, Bug.GetNewRandomBug(Game1.BUGS.BEETLE3,
                    Game1.POSITIONS.LOWER_RIGHT, GetRandomZapperTarget(), 1.0f)));//bug level24,1                    
                }
            }
            else if (iLevel == 25)  
            {
                // Level 25 is FIREFLY2 and FIREFLY3. Several moves target tempRetargets5, the
                // centre point, instead of a zapper.
                int delCount = 450;

                // (int)(450 * 2) is 900. Speed 2.2f and extra argument 20 + players * 2, with
                // trailing 0.7f, and the target is the centre of rectScreen.
                levelMoveStack.Push(new LevelMove((int)(delCount * 2), Bug.GetNewRandomBug(Game1.BUGS.FIREFLY2,
                Game1.POSITIONS.TOP_CENTER, tempRetargets5, 2.2f, 20 + playerList.Count * 2,0.7f)));//bug level25,1 start in the middle and slow they don't move as much on first retarget pt

                // The second centre-targeted firefly uses a much larger extra argument, 50 +
                // players * 2, with trailing 0.5f.
                levelMoveStack.Push(new LevelMove((int)(delCount * 2), Bug.GetNewRandomBug(Game1.BUGS.FIREFLY2,
                Game1.POSITIONS.BOTTOM_CENTER, tempRetargets5, 2.2f, 50 + playerList.Count * 2,0.5f)));//bug level25,1 start in the middle and slow they don't move as much on first retarget pt

                // Four zapper-targeted fireflies alternate between TOP_CENTER and BOTTOM_CENTER,
                // with delay counts 450, 450, 900 and 900.
                levelMoveStack.Push(new LevelMove((int)(delCount*1), Bug.GetNewRandomBug(Game1.BUGS.FIREFLY3,
                Game1.POSITIONS.TOP_CENTER, GetRandomZapperTarget(), 1.0f)));//bug level25,2 begin with some retargets. TO MIDDLE of screen

                levelMoveStack.Push(new LevelMove((int)(delCount*1), Bug.GetNewRandomBug(Game1.BUGS.FIREFLY2,
                Game1.POSITIONS.BOTTOM_CENTER, GetRandomZapperTarget(), 1.0f)));//bug level25,2 begin with some retargets. 

                levelMoveStack.Push(new LevelMove((int)(delCount*2), Bug.GetNewRandomBug(Game1.BUGS.FIREFLY2,
                Game1.POSITIONS.TOP_CENTER, GetRandomZapperTarget(), 1.0f)));//bug level25,2 begin with some retargets. 

                levelMoveStack.Push(new LevelMove((int)(delCount * 2), Bug.GetNewRandomBug(Game1.BUGS.FIREFLY3,
                Game1.POSITIONS.BOTTOM_CENTER, GetRandomZapperTarget(), 1.0f)));//bug level25,2 begin with some retargets. 

                // Each pass pushes a scaled FIREFLY3 and three FIREFLY3 from each side, 7 per
                // pass.
                for (int i = 0; i < 2 + bonusPlayers; i++)
                {
                    levelMoveStack.Push(new LevelMove((int)(delCount*1),Bug.GetNewRandomBug(Game1.BUGS.FIREFLY3, 
                    Game1.POSITIONS.BOTTOM_CENTER, GetRandomZapperTarget(), 2.0f, 20 + playerList.Count * 2,0.8f)));//bug level25,3 left/right between

                    levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.FIREFLY3,
                    Game1.POSITIONS.LEFT, GetRandomZapperTarget(), 1.0f)));

                    levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.FIREFLY3,
                    Game1.POSITIONS.LEFT, GetRandomZapperTarget(), 1.0f)));

                    // delCount * 6 gives 2700 on the last LEFT firefly of each pass, and the RIGHT
                    // group ends the same way.
                    levelMoveStack.Push(new LevelMove(delCount*6, Bug.GetNewRandomBug(Game1.BUGS.FIREFLY3,
                    Game1.POSITIONS.LEFT, GetRandomZapperTarget(), 1.0f)));

                    levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.FIREFLY3,
                    Game1.POSITIONS.RIGHT, GetRandomZapperTarget(), 1.0f)));

                    levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.FIREFLY3,
                    Game1.POSITIONS.RIGHT, GetRandomZapperTarget(), 1.0f)));

                    levelMoveStack.Push(new LevelMove(delCount * 6, Bug.GetNewRandomBug(Game1.BUGS.FIREFLY3,
                    Game1.POSITIONS.RIGHT, GetRandomZapperTarget(), 1.0f)));
                }

                // Each pass pushes four centre-targeted FIREFLY2 and 32 corner FIREFLY3 moves, 36
                // per pass, so 108 for up to two players.
                for (int i = 0; i < 3 + bonusPlayers; i++)
                {
                    levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.FIREFLY2,
                    Game1.POSITIONS.TOP_CENTER, tempRetargets5, 1.0f)));

                    // delCount * 4 gives 1800, alternating with 450 among the centre-targeted
                    // fireflies.
                    levelMoveStack.Push(new LevelMove(delCount*4, Bug.GetNewRandomBug(Game1.BUGS.FIREFLY2,
                    Game1.POSITIONS.TOP_CENTER, tempRetargets5, 1.0f)));

                    levelMoveStack.Push(new LevelMove(delCount*1, Bug.GetNewRandomBug(Game1.BUGS.FIREFLY2,
                    Game1.POSITIONS.BOTTOM_CENTER, tempRetargets5, 1.0f)));

                    levelMoveStack.Push(new LevelMove(delCount*4, Bug.GetNewRandomBug(Game1.BUGS.FIREFLY2,
                    Game1.POSITIONS.BOTTOM_CENTER, tempRetargets5, 1.0f)));

                    for (int j = 0; j < 8; j++)
                    {
                        // FIREFLY3 with extra argument 5 and trailing 0.8f, eight from each corner
                        // in turn.
                        levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.FIREFLY3,
                        Game1.POSITIONS.UPPER_RIGHT, GetRandomZapperTarget(), 1.0f, 5, 0.8f)));
                    }

                    for (int j = 0; j < 8; j++)
                    {
                        levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.FIREFLY3,
                        Game1.POSITIONS.UPPER_LEFT, GetRandomZapperTarget(), 1.0f, 5, 0.8f)));
                    }

                    for (int j = 0; j < 8; j++)
                    {
                        levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.FIREFLY3,
                        Game1.POSITIONS.LOWER_LEFT, GetRandomZapperTarget(), 1.0f, 5, 0.8f)));
                    }

                    for (int j = 0; j < 8; j++)
                    {
                        levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.FIREFLY3,
                        Game1.POSITIONS.LOWER_RIGHT, GetRandomZapperTarget(), 1.0f, 5, 0.8f)));
                    }

                }

            }
            else if (iLevel == 26)
            {
                // Level 26 is MOSQUITO3 only, and every move targets tempRetargets2 (a quarter
                // across, three quarters down) or tempRetargets3 (three quarters across and down).
                int delCount = 430;

                // Each pass pushes 78 unconditional moves plus 2 when i > 0 and 2 more when i > 1.
                // With up to two players the three passes give 78 + 80 + 82 = 240 moves.
                for (int i = 0; i < 3 + bonusPlayers; i++)
                {
                    // Scaled mosquitoes (speed 2.0f, 24 + players * 3) are added from the second
                    // pass; the i > 1 pair only on the third pass, which exists at any player
                    // count.
                    if(i > 0)
                        levelMoveStack.Push(new LevelMove(delCount,Bug.GetNewRandomBug(Game1.BUGS.MOSQUITO3,
                        Game1.POSITIONS.BOTTOM_CENTER, tempRetargets2, 2.0f, 24 + playerList.Count(x => true) * 3))); //bug level26,1

                    if (i > 0) 
                        levelMoveStack.Push(new LevelMove(delCount *3, Bug.GetNewRandomBug(Game1.BUGS.MOSQUITO3,
                        Game1.POSITIONS.BOTTOM_CENTER, tempRetargets2, 2.0f, 24 + playerList.Count(x => true) * 3))); //bug level26,1

                    if (i > 1)
                        levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.MOSQUITO3,
                        Game1.POSITIONS.BOTTOM_CENTER, tempRetargets2, 2.0f, 24 + playerList.Count(x => true) * 3))); 

                    if (i > 1)
                        levelMoveStack.Push(new LevelMove(delCount*3, Bug.GetNewRandomBug(Game1.BUGS.MOSQUITO3,
                        Game1.POSITIONS.BOTTOM_CENTER, tempRetargets2, 2.0f, 24 + playerList.Count(x => true) * 3))); 

                    // Four rounds of three mosquitoes from the right side, each aimed at
                    // tempRetargets2.
                    for (int j = 0; j < 4; j++)
                    {
                        levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.MOSQUITO3,
                        Game1.POSITIONS.LOWER_RIGHT, tempRetargets2, 1.0f)));//bug level26,1

                        levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.MOSQUITO3,
                        Game1.POSITIONS.RIGHT, tempRetargets2, 1.0f)));//bug level26,1

                        levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.MOSQUITO3,
                        Game1.POSITIONS.UPPER_RIGHT, tempRetargets2, 1.0f)));//bug level26,1
                    }

                    // delCount / 2 gives 215. These left-side mosquitoes aim at tempRetargets3.
                    for (int j = 0; j < 4; j++)
                    {
                        levelMoveStack.Push(new LevelMove(delCount/2, Bug.GetNewRandomBug(Game1.BUGS.MOSQUITO3,
                        Game1.POSITIONS.LEFT, tempRetargets3, 1.0f)));//bug level26,1

                        levelMoveStack.Push(new LevelMove(delCount/2, Bug.GetNewRandomBug(Game1.BUGS.MOSQUITO3,
                        Game1.POSITIONS.LOWER_LEFT, tempRetargets3, 1.0f)));//bug level26,1

                        levelMoveStack.Push(new LevelMove(delCount/2, Bug.GetNewRandomBug(Game1.BUGS.MOSQUITO3,
                        Game1.POSITIONS.UPPER_LEFT, tempRetargets3, 1.0f)));//bug level26,1
                    }

                    // Speed 2.0f with extra argument 34 + players * 3 (40 for two players).
                    levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.MOSQUITO3,
                        Game1.POSITIONS.LOWER_RIGHT, tempRetargets2, 2.0f, 34 + playerList.Count(x => true) * 3))); //bug level26,1
   
                    levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.MOSQUITO3,
                        Game1.POSITIONS.LOWER_RIGHT, tempRetargets2, 2.0f, 34 + playerList.Count(x => true) * 3))); //bug level26,1

                    for (int j = 0; j < 4; j++)
                    {
                        levelMoveStack.Push(new LevelMove(delCount/2, Bug.GetNewRandomBug(Game1.BUGS.MOSQUITO3,
                        Game1.POSITIONS.LOWER_RIGHT, tempRetargets2, 1.0f)));//bug level26,1

                        levelMoveStack.Push(new LevelMove(delCount /2, Bug.GetNewRandomBug(Game1.BUGS.MOSQUITO3,
                        Game1.POSITIONS.RIGHT, tempRetargets2, 1.0f)));                        
                    }

                    // Five rounds of two left-side mosquitoes aimed at tempRetargets3.
                    for (int j = 0; j < 5; j++)
                    {
                        levelMoveStack.Push(new LevelMove(delCount / 2, Bug.GetNewRandomBug(Game1.BUGS.MOSQUITO3,
                        Game1.POSITIONS.LEFT, tempRetargets3, 1.0f)));//bug level26,1

                        levelMoveStack.Push(new LevelMove(delCount / 2, Bug.GetNewRandomBug(Game1.BUGS.MOSQUITO3,
                        Game1.POSITIONS.LOWER_LEFT, tempRetargets3, 1.0f)));//bug level26,1                        
                    }
  
                    levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.MOSQUITO3,
                        Game1.POSITIONS.LOWER_LEFT, tempRetargets2, 2.0f, 34 + playerList.Count(x => true) * 3))); //bug level26,1

                    levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.MOSQUITO3,
                        Game1.POSITIONS.LOWER_LEFT, tempRetargets2, 2.0f, 34 + playerList.Count(x => true) * 3))); //bug level26,1

                    // Four loops of eight follow: upper-right and right starts aim at
                    // tempRetargets2, upper-left and left starts at tempRetargets3.
                    for (int j = 0; j < 8; j++)
                    {
                        levelMoveStack.Push(new LevelMove(delCount/2, Bug.GetNewRandomBug(Game1.BUGS.MOSQUITO3,
                        Game1.POSITIONS.UPPER_RIGHT, tempRetargets2, 1.0f)));//bug level26,1                  
                    }

                    for (int j = 0; j < 8; j++)
                    {
                        levelMoveStack.Push(new LevelMove(delCount / 2, Bug.GetNewRandomBug(Game1.BUGS.MOSQUITO3,
                        Game1.POSITIONS.UPPER_LEFT, tempRetargets3, 1.0f)));//bug level26,1                        
                    }

                    for (int j = 0; j < 8; j++)
                    {
                        levelMoveStack.Push(new LevelMove(delCount / 2, Bug.GetNewRandomBug(Game1.BUGS.MOSQUITO3,
                        Game1.POSITIONS.RIGHT, tempRetargets2, 1.0f)));//bug level26,1                        
                    }

                    for (int j = 0; j < 8; j++)
                    {
                        levelMoveStack.Push(new LevelMove(delCount / 2, Bug.GetNewRandomBug(Game1.BUGS.MOSQUITO3,
                        Game1.POSITIONS.LEFT, tempRetargets3, 1.0f)));//bug level26,1                        
                    }
                }
                //Remove retargeting from every queued bug
                foreach (LevelMove curMove in levelMoveStack)
                {
                    // Sets RetargetPct to 0 on every queued move after all pushes of level 26. The
                    // stack was emptied at the start of the method, so this reaches exactly this
                    // level's mosquitoes.
                    curMove.Bug.RetargetPct = 0.0f;
                }
                 
            }
            else if (iLevel == 27)
            {
                // Level 27 mixes MOSQUITO3, MOTH2, MOTH3 and BEETLE3. The delay counts run from
                // 225 to delCount * 5 = 2250.
                int delCount = 450;

                // 8 + bonusPlayers * 3 mosquitoes at 225, each aimed at tempRetargets4 (three
                // quarters across, a quarter down).
                for (int i = 0; i < 8 + bonusPlayers*3; i++)  //we start with mosquitos
                {
                    levelMoveStack.Push(new LevelMove(delCount/2, Bug.GetNewRandomBug(Game1.BUGS.MOSQUITO3,  //mosquito 3
                    Game1.POSITIONS.LOWER_RIGHT, tempRetargets4, 1.0f)));//bug level27,1    
                }

                // MOTH3 with speed 2.0f, extra argument 50 + players * 2 and trailing 0.8f.
                levelMoveStack.Push(new LevelMove(delCount *2, Bug.GetNewRandomBug(Game1.BUGS.MOTH3,
                Game1.POSITIONS.BOTTOM_CENTER, GetRandomZapperTarget(), 2.0f,50 + playerList.Count * 2,0.8f)));//bug level27,1           
       
                levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.MOTH3,
                Game1.POSITIONS.UPPER_RIGHT, GetRandomZapperTarget(), 1.0f)));//bug level27,1           
     
                levelMoveStack.Push(new LevelMove(delCount*3, Bug.GetNewRandomBug(Game1.BUGS.MOTH3,
                Game1.POSITIONS.RIGHT, GetRandomZapperTarget(), 1.0f)));//bug level27,1      

                // This BEETLE3 has a fixed extra argument of 15 that does not grow with players.
                levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.BEETLE3,
                Game1.POSITIONS.LOWER_LEFT, GetRandomZapperTarget(), 2.0f, 15,0.8f)));//bug level27,1      

                // delCount * 5 gives 2250, the longest delay count in level 27.
                levelMoveStack.Push(new LevelMove(delCount*5, Bug.GetNewRandomBug(Game1.BUGS.MOTH3,
                Game1.POSITIONS.LEFT, GetRandomZapperTarget(), 1.0f)));//bug level27,1                 
                
                levelMoveStack.Push(new LevelMove(delCount*2, Bug.GetNewRandomBug(Game1.BUGS.MOTH3,
                Game1.POSITIONS.LOWER_LEFT, GetRandomZapperTarget(), 2.0f, 34 + playerList.Count * 2,0.7f)));//bug level27,1    
                
                levelMoveStack.Push(new LevelMove(delCount*2, Bug.GetNewRandomBug(Game1.BUGS.MOTH3,
                Game1.POSITIONS.LOWER_RIGHT, GetRandomZapperTarget(), 2.0f, 34 + playerList.Count * 2,0.7f)));//bug level27,1         
               
                // Each pass pushes two MOTH3, four rounds of mosquitoes and moths, a MOTH2, a
                // mosquito run, a moth loop and two more MOTH2. How many moves a pass adds depends
                // on i and bonusPlayers.
                for (int i = 0; i < 2 + bonusPlayers; i++)
                {
                    levelMoveStack.Push(new LevelMove(delCount*2,
                    Bug.GetNewRandomBug(Game1.BUGS.MOTH3, Game1.POSITIONS.BOTTOM_CENTER, GetRandomZapperTarget(), 1.0f)));//bug level27,1          
                    
                    levelMoveStack.Push(new LevelMove(delCount * 2,
                    Bug.GetNewRandomBug(Game1.BUGS.MOTH3, Game1.POSITIONS.BOTTOM_CENTER, GetRandomZapperTarget(), 1.0f)));//bug level27,1        

                    // Each round pushes 6 + bonusPlayers mosquitoes and two MOTH2, plus
                    // conditional pushes: two more when i > 0 and two more when i > 1.
                    for (int j = 0; j < 4; j++)
                    {
                        for (int k = 0; k < 6 + bonusPlayers; k++)  // mosquito3
                        {
                            levelMoveStack.Push(new LevelMove(delCount/2, Bug.GetNewRandomBug(Game1.BUGS.MOSQUITO3,
                        Game1.POSITIONS.LOWER_RIGHT, tempRetargets4, 1.0f)));//bug level27,1    
                        }

                        levelMoveStack.Push(new LevelMove(delCount*3, Bug.GetNewRandomBug(Game1.BUGS.MOTH2,
                        Game1.POSITIONS.LEFT, GetRandomZapperTarget(), 1.0f)));//bug level27,1          

                        levelMoveStack.Push(new LevelMove(delCount*2, Bug.GetNewRandomBug(Game1.BUGS.MOTH2,
                        Game1.POSITIONS.LOWER_LEFT, GetRandomZapperTarget(), 1.0f)));//bug level27,1       

                        // From the second pass on, each round adds a BEETLE3 with speed 2.0f,
                        // extra argument 28 + players * 2 and trailing 0.8f.
                        if (i > 0)
                            levelMoveStack.Push(new LevelMove(delCount * 2, Bug.GetNewRandomBug(Game1.BUGS.BEETLE3,
                            Game1.POSITIONS.LOWER_LEFT, GetRandomZapperTarget(), 2.0f, 28 + playerList.Count * 2,0.8f))); //bug level27,1       
                        
                        if (i > 0)
                            levelMoveStack.Push(new LevelMove(delCount * 2, Bug.GetNewRandomBug(Game1.BUGS.MOTH3,
                            Game1.POSITIONS.LEFT, GetRandomZapperTarget(), 1.5f, 28 + playerList.Count * 2,0.7f))); //bug level27,1   

                        // i > 1 needs a third pass, and with 2 + bonusPlayers passes that exists
                        // only when bonusPlayers is at least 1, meaning three or more players.
                        if(i > 1)
                            levelMoveStack.Push(new LevelMove(delCount * 1, Bug.GetNewRandomBug(Game1.BUGS.BEETLE3,
                            Game1.POSITIONS.LOWER_LEFT, GetRandomZapperTarget(), 2.0f, 15,0.8f)));  //bug level27,1        

                        if (i > 1)
                            levelMoveStack.Push(new LevelMove(delCount * 1, Bug.GetNewRandomBug(Game1.BUGS.MOTH3,
                            Game1.POSITIONS.BOTTOM, GetRandomZapperTarget(), 1.0f)));  //bug level27,1  
                    }

                    levelMoveStack.Push(new LevelMove(delCount*2, Bug.GetNewRandomBug(Game1.BUGS.MOTH2,
                    Game1.POSITIONS.BOTTOM, GetRandomZapperTarget(), 1.0f)));//bug level27,1       

                    // 8 + bonusPlayers mosquitoes aimed at tempRetargets3.
                    for (int j = 0; j < 8 + bonusPlayers; j++)
                    {
                        levelMoveStack.Push(new LevelMove(delCount/2, Bug.GetNewRandomBug(Game1.BUGS.MOSQUITO3,
                        Game1.POSITIONS.UPPER_RIGHT, tempRetargets3, 1.0f)));//bug level27,1    
                    }

                    // Each of the 3 + bonusPlayers rounds pushes two MOTH2 at 225 and the same
                    // i-dependent extras as above.
                    for (int j = 0; j < 3 + bonusPlayers; j++)
                    {
                        levelMoveStack.Push(new LevelMove(delCount/2, Bug.GetNewRandomBug(Game1.BUGS.MOTH2,
                        Game1.POSITIONS.RIGHT, GetRandomZapperTarget(), 1.0f)));//bug level27,1   

                        levelMoveStack.Push(new LevelMove(delCount/2, Bug.GetNewRandomBug(Game1.BUGS.MOTH2,
                        Game1.POSITIONS.LOWER_RIGHT, GetRandomZapperTarget(), 1.0f)));//bug level27,1                          
                        
                        if (i > 0)
                            levelMoveStack.Push(new LevelMove(delCount * 2, Bug.GetNewRandomBug(Game1.BUGS.BEETLE3,
                            Game1.POSITIONS.LOWER_LEFT, GetRandomZapperTarget(), 2.0f, 28 + playerList.Count * 2,0.8f))); //bug level27,1       
                        
                        if (i > 0)
                            levelMoveStack.Push(new LevelMove(delCount * 2, Bug.GetNewRandomBug(Game1.BUGS.MOTH3,
                            Game1.POSITIONS.RIGHT, GetRandomZapperTarget(), 1.5f, 28 + playerList.Count * 2,0.7f))); //bug level27,1  
                        
                        // Only a third pass (i == 2) adds this pair, so they appear only with
                        // three or more players.
                        if (i == 2) 
                            levelMoveStack.Push(new LevelMove(delCount * 1, Bug.GetNewRandomBug(Game1.BUGS.MOTH3,
                            Game1.POSITIONS.UPPER_RIGHT, GetRandomZapperTarget(), 1.0f))); //bug level27,1 
                       // This second identical UPPER_RIGHT MOTH3 is pushed on the same condition
                       // as the one above.
                       if (i == 2) 
                            levelMoveStack.Push(new LevelMove(delCount * 1, Bug.GetNewRandomBug(Game1.BUGS.MOTH3,
                            Game1.POSITIONS.UPPER_RIGHT, GetRandomZapperTarget(), 1.0f))); //bug level27,1 
                    }

                    // Two identical BOTTOM MOTH2 moves at 900 end each pass.
                    levelMoveStack.Push(new LevelMove(delCount*2, Bug.GetNewRandomBug(Game1.BUGS.MOTH2,
                    Game1.POSITIONS.BOTTOM, GetRandomZapperTarget(), 1.0f)));//bug level27,1   

                                      // The second of the two closing MOTH2 moves. On the last
                                      // pass it is the top of the stack and comes off first.
                                      levelMoveStack.Push(new LevelMove(delCount*2, Bug.GetNewRandomBug(Game1.BUGS.MOTH2,
                    Game1.POSITIONS.BOTTOM, GetRandomZapperTarget(), 1.0f)));//bug level27,1           
                }
            }
            else if (iLevel == 28)
            {
                // Level 28 uses nested loops, so counts grow with both factors. With up to two
                // players the first block has 3 passes of 4 runs of 5 rounds of 3 moves plus 2
                // singles: 186 moves.
                int delCount = 400;

                // Each pass pushes four runs of 5 + bonusPlayers rounds and two scaled moves in
                // between.
                for (int i = 0; i < 3 + bonusPlayers; i++)
                {
                    for (int j = 0; j < 5 + bonusPlayers; j++)
                    {
                        // Three mosquito tiers per round (MOSQUITO3, MOSQUITO2 and MOSQUITO), all
                        // aimed at tempRetargets5, the centre.
                        levelMoveStack.Push(new LevelMove(delCount/2, Bug.GetNewRandomBug(Game1.BUGS.MOSQUITO3,
                        Game1.POSITIONS.BOTTOM, tempRetargets5, 1.0f))); //bug level28,1           

                        levelMoveStack.Push(new LevelMove(delCount/2, Bug.GetNewRandomBug(Game1.BUGS.MOSQUITO2,
                        Game1.POSITIONS.BOTTOM, tempRetargets5, 1.0f))); //bug level28,1           

                        levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.MOSQUITO,
                        Game1.POSITIONS.BOTTOM, tempRetargets5, 1.0f))); //bug level28,1           
                    }

                    for (int j = 0; j < 5 + bonusPlayers; j++)
                    {
                        levelMoveStack.Push(new LevelMove(delCount/2, Bug.GetNewRandomBug(Game1.BUGS.MOSQUITO3,
                        Game1.POSITIONS.LOWER_LEFT, GetRandomZapperTarget(), 1.0f))); //bug level28,1           

                        levelMoveStack.Push(new LevelMove(delCount/2, Bug.GetNewRandomBug(Game1.BUGS.MOSQUITO2,
                        Game1.POSITIONS.LOWER_LEFT, GetRandomZapperTarget(), 1.0f))); //bug level28,1           

                        levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.MOSQUITO,
                        Game1.POSITIONS.LOWER_LEFT, GetRandomZapperTarget(), 1.0f))); //bug level28,1           
                    }

                    // MOTH3 with speed 1.85f and extra argument 140 + playerList.Count * 20, which
                    // is 180 for two players, with trailing 0.5f.
                    levelMoveStack.Push(new LevelMove(delCount*2,Bug.GetNewRandomBug(Game1.BUGS.MOTH3,
                        Game1.POSITIONS.LEFT, GetRandomZapperTarget(), 1.85f, 140 + playerList.Count * 20,0.5f)));
                    
                    // DRAGONFLY3 with extra argument 150 + playerList.Count * 20 (190 for two
                    // players) and trailing 0.55f.
                    levelMoveStack.Push(new LevelMove(delCount * 2, Bug.GetNewRandomBug(Game1.BUGS.DRAGONFLY3,
                        Game1.POSITIONS.RIGHT, GetRandomZapperTarget(), 1.85f, 150 + playerList.Count * 20,0.55f)));

                    for (int j = 0; j < 5 + bonusPlayers; j++)
                    {
                        levelMoveStack.Push(new LevelMove(delCount/2, Bug.GetNewRandomBug(Game1.BUGS.MOSQUITO3,
                        Game1.POSITIONS.BOTTOM_CENTER, GetRandomZapperTarget(), 1.0f))); //bug level28,1           

                        levelMoveStack.Push(new LevelMove(delCount/2, Bug.GetNewRandomBug(Game1.BUGS.MOSQUITO3,
                        Game1.POSITIONS.BOTTOM_CENTER, GetRandomZapperTarget(), 1.0f))); //bug level28,1           

                        levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.MOSQUITO3,
                        Game1.POSITIONS.BOTTOM_CENTER, GetRandomZapperTarget(), 1.0f))); //bug level28,1           
                    }

                    for (int j = 0; j < 5 + bonusPlayers; j++)
                    {
                        levelMoveStack.Push(new LevelMove(delCount/2, Bug.GetNewRandomBug(Game1.BUGS.MOSQUITO3,
                        Game1.POSITIONS.LOWER_RIGHT, GetRandomZapperTarget(), 1.0f))); //bug level28,1           

                        levelMoveStack.Push(new LevelMove(delCount/2, Bug.GetNewRandomBug(Game1.BUGS.MOSQUITO3,
                        Game1.POSITIONS.LOWER_RIGHT, GetRandomZapperTarget(), 1.0f))); //bug level28,1           

                        levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.MOSQUITO3,
                        Game1.POSITIONS.LOWER_RIGHT, GetRandomZapperTarget(), 1.0f))); //bug level28,1           
                    }

                }
                // A scaled MOTH3 and DRAGONFLY3 between the two blocks, with lower trailing values
                // of 0.35f and 0.45f.
                levelMoveStack.Push(new LevelMove(delCount*2,Bug.GetNewRandomBug(Game1.BUGS.MOTH3,
                        Game1.POSITIONS.LEFT, GetRandomZapperTarget(), 1.85f, 140 + playerList.Count * 20,0.35f)));
                    
                    levelMoveStack.Push(new LevelMove(delCount * 2, Bug.GetNewRandomBug(Game1.BUGS.DRAGONFLY3,
                        Game1.POSITIONS.RIGHT, GetRandomZapperTarget(), 1.85f, 150 + playerList.Count * 20,0.45f)));

                    // The second block mirrors the first with ladybug tiers (LADYBUG3, LADYBUG2
                    // and LADYBUG) instead of mosquitoes.
                    for (int i = 0; i < 3 + bonusPlayers; i++)
                    {
                        for (int j = 0; j < 5 + bonusPlayers; j++)
                        {
                            // The first ladybug run aims at the centre point tempRetargets5; the
                            // later runs use zapper targets.
                            levelMoveStack.Push(new LevelMove(delCount/2, Bug.GetNewRandomBug(Game1.BUGS.LADYBUG3,
                            Game1.POSITIONS.BOTTOM, tempRetargets5, 1.0f))); //bug level28,1           

                            levelMoveStack.Push(new LevelMove(delCount/2, Bug.GetNewRandomBug(Game1.BUGS.LADYBUG2,
                            Game1.POSITIONS.BOTTOM, tempRetargets5, 1.0f))); //bug level28,1           

                            levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.LADYBUG,
                            Game1.POSITIONS.BOTTOM, tempRetargets5, 1.0f))); //bug level28,1           
                        }

                        for (int j = 0; j < 5 + bonusPlayers; j++)
                        {
                            levelMoveStack.Push(new LevelMove(delCount/2, Bug.GetNewRandomBug(Game1.BUGS.LADYBUG3,
                            Game1.POSITIONS.LOWER_LEFT, GetRandomZapperTarget(), 1.0f))); //bug level28,1           

                            levelMoveStack.Push(new LevelMove(delCount/2, Bug.GetNewRandomBug(Game1.BUGS.LADYBUG2,
                            Game1.POSITIONS.LOWER_LEFT, GetRandomZapperTarget(), 1.0f))); //bug level28,1           

                            levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.LADYBUG,
                            Game1.POSITIONS.LOWER_LEFT, GetRandomZapperTarget(), 1.0f))); //bug level28,1           
                        }

                        for (int j = 0; j < 5 + bonusPlayers; j++)
                        {
                            levelMoveStack.Push(new LevelMove(delCount/2, Bug.GetNewRandomBug(Game1.BUGS.LADYBUG3,
                            Game1.POSITIONS.BOTTOM_CENTER, GetRandomZapperTarget(), 1.0f))); //bug level28,1           

                            levelMoveStack.Push(new LevelMove(delCount/2, Bug.GetNewRandomBug(Game1.BUGS.LADYBUG3,
                            Game1.POSITIONS.BOTTOM_CENTER, GetRandomZapperTarget(), 1.0f))); //bug level28,1           

                            levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.LADYBUG3,
                            Game1.POSITIONS.BOTTOM_CENTER, GetRandomZapperTarget(), 1.0f))); //bug level28,1           
                        }

                        for (int j = 0; j < 5 + bonusPlayers; j++)
                        {
                            levelMoveStack.Push(new LevelMove(delCount/2, Bug.GetNewRandomBug(Game1.BUGS.LADYBUG3,
                            Game1.POSITIONS.LOWER_RIGHT, GetRandomZapperTarget(), 1.0f))); //bug level28,1           

                            levelMoveStack.Push(new LevelMove(delCount/2, Bug.GetNewRandomBug(Game1.BUGS.LADYBUG3,
                            Game1.POSITIONS.LOWER_RIGHT, GetRandomZapperTarget(), 1.0f))); //bug level28,1           

                            levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.LADYBUG3,
                            Game1.POSITIONS.LOWER_RIGHT, GetRandomZapperTarget(), 1.0f))); //bug level28,1           
                        }

                    }

                    // The final scaled pair uses the largest extra arguments in this method: 220 +
                    // Count * 20 and 260 + Count * 20, which are 260 and 300 for two players.
                    levelMoveStack.Push(new LevelMove(delCount*2,Bug.GetNewRandomBug(Game1.BUGS.MOTH3,
                        Game1.POSITIONS.LOWER_LEFT, GetRandomZapperTarget(), 1.85f, 220 + playerList.Count * 20,0.25f)));
                    
                    // Pushed last, this dragonfly comes off the stack first, ahead of the moth
                    // pushed just before it.
                    levelMoveStack.Push(new LevelMove(delCount * 2, Bug.GetNewRandomBug(Game1.BUGS.DRAGONFLY3,
                        Game1.POSITIONS.LOWER_RIGHT, GetRandomZapperTarget(), 1.85f, 260 + playerList.Count * 20,0.32f)));

                    // Runs after all pushes of level 28 and sets RetargetPct to 0.0025f on every
                    // queued bug except MOTH3 and DRAGONFLY3. Those keep the value they had from
                    // GetNewRandomBug.
                    foreach (LevelMove curMove in levelMoveStack)
                    {
                        if (curMove.Bug.BugType != Game1.BUGS.MOTH3 && curMove.Bug.BugType != Game1.BUGS.DRAGONFLY3) curMove.Bug.RetargetPct = 0.0025f;
                    }
            }
            else if (iLevel == 29)
            {
                // Level 29 mixes MOSQUITO3, DRAGONFLY3, FLY3 and BEETLE3. The delay counts run
                // from 57 (400 / 7, truncated) to 3200.
                int delCount = 400;

                // 12 + bonusPlayers passes of two mosquitoes each, 24 moves for up to two players,
                // at delay count 57.
                for (int i = 0; i < 12 + bonusPlayers; i++)
                {
                    levelMoveStack.Push(new LevelMove(delCount/7, Bug.GetNewRandomBug(Game1.BUGS.MOSQUITO3,
                        Game1.POSITIONS.LOWER_LEFT, GetRandomZapperTarget(), 1.0f)));

                    levelMoveStack.Push(new LevelMove(delCount/7, Bug.GetNewRandomBug(Game1.BUGS.MOSQUITO3,
                        Game1.POSITIONS.LOWER_RIGHT, GetRandomZapperTarget(), 1.0f)));
                }

                // Each pass pushes eight single moves and seven loops of 6 + bonusPlayers or 18 +
                // bonusPlayers * 2 rounds.
                for (int i = 0; i < 2 + bonusPlayers; i++)
                {
                    // delCount * 8 gives 3200, the longest delay count in level 29. DRAGONFLY3
                    // with speed 2.0f and extra argument 60 + players * 2.
                    levelMoveStack.Push(new LevelMove(delCount*8, Bug.GetNewRandomBug(Game1.BUGS.DRAGONFLY3,
                        Game1.POSITIONS.LEFT, GetRandomZapperTarget(), 2.0f, 60 + playerList.Count(x => true) * 2)));
                    
                    levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.DRAGONFLY3,
                        Game1.POSITIONS.LEFT, GetRandomZapperTarget(), 1.25f)));

                     // FLY3 with delay count 2400, speed 2.0f and extra argument 20 + players * 2.
                     levelMoveStack.Push(new LevelMove(delCount*6, Bug.GetNewRandomBug(Game1.BUGS.FLY3,
                        Game1.POSITIONS.LOWER_RIGHT, GetRandomZapperTarget(), 2.0f, 20 + playerList.Count(x => true) * 2)));
                    
                    levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.FLY3,
                        Game1.POSITIONS.RIGHT, GetRandomZapperTarget(), 1.25f)));
                    
                    levelMoveStack.Push(new LevelMove(delCount*6, Bug.GetNewRandomBug(Game1.BUGS.BEETLE3,
                        Game1.POSITIONS.LOWER_LEFT, GetRandomZapperTarget(), 2.0f, 45 + playerList.Count(x => true) * 2)));
                    
                    levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.BEETLE3,
                        Game1.POSITIONS.LOWER_LEFT, GetRandomZapperTarget(), 1.25f)));
                    
                    levelMoveStack.Push(new LevelMove(delCount*6, Bug.GetNewRandomBug(Game1.BUGS.MOSQUITO3,
                        Game1.POSITIONS.BOTTOM, GetRandomZapperTarget(), 2.0f,30 + playerList.Count(x => true) * 2)));
                    
                    levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.MOSQUITO3,
                        Game1.POSITIONS.BOTTOM_CENTER, GetRandomZapperTarget(), 1.25f)));

                    // Each round pushes seven moves: one DRAGONFLY3 at 800 and six at 200.
                    for (int j = 0; j < 6 + bonusPlayers; j++)
                    {
                        levelMoveStack.Push(new LevelMove(delCount*2, Bug.GetNewRandomBug(Game1.BUGS.DRAGONFLY3,
                        Game1.POSITIONS.LEFT, GetRandomZapperTarget(), 1.5f))); //bug level29,1           

                        levelMoveStack.Push(new LevelMove(delCount/2, Bug.GetNewRandomBug(Game1.BUGS.FLY3,
                        Game1.POSITIONS.RIGHT, GetRandomZapperTarget(), 1.5f))); //bug level28,1           

                        levelMoveStack.Push(new LevelMove(delCount/2, Bug.GetNewRandomBug(Game1.BUGS.BEETLE3,
                        Game1.POSITIONS.LOWER_LEFT, GetRandomZapperTarget(), 1.5f))); //bug level28,1           

                        levelMoveStack.Push(new LevelMove(delCount/2, Bug.GetNewRandomBug(Game1.BUGS.MOSQUITO3,
                        Game1.POSITIONS.BOTTOM_CENTER, GetRandomZapperTarget(), 1.5f))); //bug level28,1           

                         
                        levelMoveStack.Push(new LevelMove(delCount/2, Bug.GetNewRandomBug(Game1.BUGS.FLY3,
                        Game1.POSITIONS.RIGHT, GetRandomZapperTarget(), 1.5f))); //bug level28,1           

                        levelMoveStack.Push(new LevelMove(delCount/2, Bug.GetNewRandomBug(Game1.BUGS.BEETLE3,
                        Game1.POSITIONS.LOWER_LEFT, GetRandomZapperTarget(), 1.5f))); //bug level28,1           

                        levelMoveStack.Push(new LevelMove(delCount/2, Bug.GetNewRandomBug(Game1.BUGS.MOSQUITO3,
                        Game1.POSITIONS.BOTTOM_CENTER, GetRandomZapperTarget(), 1.5f))); //bug level28,1           

                    }

                    for (int j = 0; j < 6 + bonusPlayers; j++)
                    {
                        levelMoveStack.Push(new LevelMove(delCount*2, Bug.GetNewRandomBug(Game1.BUGS.MOSQUITO3,
                        Game1.POSITIONS.BOTTOM_CENTER, GetRandomZapperTarget(), 1.5f))); //bug level29,1           

                        levelMoveStack.Push(new LevelMove(delCount/2, Bug.GetNewRandomBug(Game1.BUGS.MOSQUITO3,
                        Game1.POSITIONS.BOTTOM, GetRandomZapperTarget(), 1.0f))); //bug level28,1           

                        levelMoveStack.Push(new LevelMove(delCount/2, Bug.GetNewRandomBug(Game1.BUGS.MOSQUITO3,
                        Game1.POSITIONS.BOTTOM, GetRandomZapperTarget(), 1.0f))); //bug level28,1           

                        levelMoveStack.Push(new LevelMove(delCount/2, Bug.GetNewRandomBug(Game1.BUGS.MOSQUITO3,
                        Game1.POSITIONS.BOTTOM, GetRandomZapperTarget(), 1.0f))); //bug level28,1           
                    }

                    for (int j = 0; j < 6 + bonusPlayers; j++)
                    {
                        levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.FLY3,
                        Game1.POSITIONS.BOTTOM_CENTER, GetRandomZapperTarget(), 1.5f))); //bug level28,1           

                        levelMoveStack.Push(new LevelMove(delCount/2, Bug.GetNewRandomBug(Game1.BUGS.FLY3,
                        Game1.POSITIONS.BOTTOM_CENTER, GetRandomZapperTarget(), 1.0f))); //bug level28,1           

                        // delCount / 3 truncates to 133 and delCount / 4 is 100, so the delay
                        // count shortens within each FLY3 round: 400, 200, 133, 100.
                        levelMoveStack.Push(new LevelMove(delCount/3, Bug.GetNewRandomBug(Game1.BUGS.FLY3,
                        Game1.POSITIONS.BOTTOM_CENTER, GetRandomZapperTarget(), 1.0f))); //bug level28,1           

                        levelMoveStack.Push(new LevelMove(delCount/4, Bug.GetNewRandomBug(Game1.BUGS.FLY3,
                        Game1.POSITIONS.BOTTOM_CENTER, GetRandomZapperTarget(), 1.0f))); //bug level28,1           
                    }

                    for (int j = 0; j < 6 + bonusPlayers; j++)
                    {
                        levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.BEETLE3,
                        Game1.POSITIONS.LEFT, GetRandomZapperTarget(), 1.0f))); //bug level28,1           

                        levelMoveStack.Push(new LevelMove(delCount/3, Bug.GetNewRandomBug(Game1.BUGS.BEETLE3,
                        Game1.POSITIONS.LEFT, GetRandomZapperTarget(), 1.0f))); //bug level28,1           

                        levelMoveStack.Push(new LevelMove(delCount/3, Bug.GetNewRandomBug(Game1.BUGS.BEETLE3,
                        Game1.POSITIONS.BOTTOM, GetRandomZapperTarget(), 1.0f))); //bug level28,1           

                        levelMoveStack.Push(new LevelMove(delCount/3, Bug.GetNewRandomBug(Game1.BUGS.BEETLE3,
                        Game1.POSITIONS.LEFT, GetRandomZapperTarget(), 1.0f))); //bug level28,1           
                    }

                    for (int j = 0; j < 6 + bonusPlayers; j++)
                    {
                        levelMoveStack.Push(new LevelMove(delCount, Bug.GetNewRandomBug(Game1.BUGS.BEETLE3,
                        Game1.POSITIONS.RIGHT, GetRandomZapperTarget(), 1.0f))); //bug level28,1           

                        levelMoveStack.Push(new LevelMove(delCount/2, Bug.GetNewRandomBug(Game1.BUGS.BEETLE3,
                        Game1.POSITIONS.BOTTOM, GetRandomZapperTarget(), 1.0f))); //bug level28,1           

                        levelMoveStack.Push(new LevelMove(delCount/2, Bug.GetNewRandomBug(Game1.BUGS.BEETLE3,
                        Game1.POSITIONS.BOTTOM, GetRandomZapperTarget(), 1.0f))); //bug level28,1           

                        levelMoveStack.Push(new LevelMove(delCount/2, Bug.GetNewRandomBug(Game1.BUGS.BEETLE3,
                        Game1.POSITIONS.RIGHT, GetRandomZapperTarget(), 1.0f))); //bug level28,1           
                    }

                    for (int j = 0; j < 6 + bonusPlayers; j++)
                    {
                        // delCount * 2 / 3 evaluates as 800 / 3, which truncates to 266.
                        levelMoveStack.Push(new LevelMove(delCount*2/3, Bug.GetNewRandomBug(Game1.BUGS.DRAGONFLY3,
                        Game1.POSITIONS.LOWER_LEFT, GetRandomZapperTarget(), 1.0f))); //bug level28,1   
                    }

                    // 18 + bonusPlayers * 2 dragonflies from LOWER_RIGHT, 18 for up to two
                    // players.
                    for (int j = 0; j < 18 + bonusPlayers*2; j++)
                    {
                        levelMoveStack.Push(new LevelMove(delCount*2/3, Bug.GetNewRandomBug(Game1.BUGS.DRAGONFLY3,
                        Game1.POSITIONS.LOWER_RIGHT, GetRandomZapperTarget(), 1.0f))); //bug level28,1           
                    }

                    // This runs inside the outer loop, so on every pass it sets RetargetPct to
                    // 0.0025f on all moves queued so far, including those from earlier passes.
                    // After the last pass every level-29 move holds 0.0025f.
                    foreach (LevelMove curMove in levelMoveStack)
                    { 
                        curMove.Bug.RetargetPct = 0.0025f;
                    }
                }
            }
            else if (iLevel == 30)  // final level for now
            {
                // Level 30 has two phases: scaled moves of several types, then a loop that walks
                // bug type values 25 down to 1.
                int delCount = 400;

                // 2 + bonusPlayers * 2 passes of ten moves each: 20 for up to two players, 60 for
                // four.
                for (int i = 0; i < 2 + bonusPlayers*2; i++)
                {
                    // Enumerable.Count(playerList) gives the same number as playerList.Count. 75 +
                    // Count * 5 gives 85 for two players.
                    levelMoveStack.Push(new LevelMove(delCount*4, Bug.GetNewRandomBug(Game1.BUGS.BEETLE3,
                    Game1.POSITIONS.BOTTOM_CENTER, GetRandomZapperTarget(), 2.0f, 75+ System.Linq.Enumerable.Count(playerList)*5))); //bug level28,1   
                    
                    levelMoveStack.Push(new LevelMove(delCount*4, Bug.GetNewRandomBug(Game1.BUGS.BEE3,
                    Game1.POSITIONS.BOTTOM_CENTER, GetRandomZapperTarget(), 2.0f, 75+ System.Linq.Enumerable.Count(playerList)*5))); //bug level28,1   
                    
                    // Zero-delay FLY3 with speed 1.5f and extra argument 30 + 10 *
                    // playerList.Count, which is 50 for two players.
                    levelMoveStack.Push(new LevelMove(0, Bug.GetNewRandomBug(Game1.BUGS.FLY3,
                    Game1.POSITIONS.BOTTOM, GetRandomZapperTarget(), 1.5f, 30+10*playerList.Count))); //bug level28,1               
                    
                    levelMoveStack.Push(new LevelMove(0, Bug.GetNewRandomBug(Game1.BUGS.FLY3,
                    Game1.POSITIONS.BOTTOM, GetRandomZapperTarget(), 1.5f, 30+10*playerList.Count))); //bug level28,1                   

                    levelMoveStack.Push(new LevelMove(delCount*4, Bug.GetNewRandomBug(Game1.BUGS.FLY3,
                    Game1.POSITIONS.BOTTOM, GetRandomZapperTarget(), 1.5f, 30+10*playerList.Count))); //bug level28,1               
                    
                    levelMoveStack.Push(new LevelMove(delCount*4, Bug.GetNewRandomBug(Game1.BUGS.MOSQUITO3,
                    Game1.POSITIONS.BOTTOM_CENTER, GetRandomZapperTarget(), 2.0f, 65+ System.Linq.Enumerable.Count(playerList)*5))); //bug level28,1               

                    // delCount * 6 gives 2400. LADYBUG3 with extra argument 40 + Count * 5.
                    levelMoveStack.Push(new LevelMove(delCount*6, Bug.GetNewRandomBug(Game1.BUGS.LADYBUG3,
                    Game1.POSITIONS.LOWER_LEFT, GetRandomZapperTarget(), 2.0f, 40+ System.Linq.Enumerable.Count(playerList)*5))); //bug level28,1               
                    
                    levelMoveStack.Push(new LevelMove(delCount*4, Bug.GetNewRandomBug(Game1.BUGS.DRAGONFLY3,
                    Game1.POSITIONS.LOWER_RIGHT, GetRandomZapperTarget(), 2.0f, 55+ System.Linq.Enumerable.Count(playerList)*5))); //bug level28,1       

                    levelMoveStack.Push(new LevelMove(0, Bug.GetNewRandomBug(Game1.BUGS.FLY3,
                    Game1.POSITIONS.BOTTOM, GetRandomZapperTarget(), 1.5f, 30+10*playerList.Count))); //bug level28,1                   
                   
                    levelMoveStack.Push(new LevelMove(delCount*4, Bug.GetNewRandomBug(Game1.BUGS.FLY3,
                    Game1.POSITIONS.BOTTOM, GetRandomZapperTarget(), 1.5f, 30+10*playerList.Count))); //bug level28,1           

                    // Inside the first loop this sets RetargetPct on moves queued so far. The
                    // moves from the type loop below are set only by the final foreach.
                    foreach (LevelMove curMove in levelMoveStack)
                    { 
                        curMove.Bug.RetargetPct = 0.0025f;
                    }
                }

                // j walks the bug type values from 25 down to 1 and casts each one to Game1.BUGS.
                // C# accepts any int in that cast, so every value from 1 to 25 has to be a type
                // GetNewRandomBug can build. Value 0 is never queued by this loop. HERO, BEETLE3
                // and BEE3 are skipped by comparing their numeric values with j, so renumbering
                // the enum changes which types this level leaves out.
                for (int j = 25; j > 0; j--)
                {
                    // For each type value kept, 2 + bonusPlayers rounds are pushed, and the delay
                    // counts shrink as i grows.
                    for (int i = 0; i < 2 + bonusPlayers; i++)
                    {
                        if ((j != (int)Game1.BUGS.BEETLE3) && (j != (int)Game1.BUGS.BEE3) && (j != (int)Game1.BUGS.HERO))
                        {

                            // delCount * 2 / (i + 2) evaluates as 800 / (i + 2): 400 at i = 0, 266
                            // at i = 1 and 200 at i = 2.
                            levelMoveStack.Push(new LevelMove(delCount * 2 / (i + 2), Bug.GetNewRandomBug((Game1.BUGS)j,
                            Game1.POSITIONS.LEFT, GetRandomZapperTarget(), 1.0f))); //bug level29,1           

                            levelMoveStack.Push(new LevelMove(delCount * 2 / (i + 2), Bug.GetNewRandomBug((Game1.BUGS)j,
                            Game1.POSITIONS.RIGHT, GetRandomZapperTarget(), 1.0f))); //bug level28,1           

                            levelMoveStack.Push(new LevelMove(delCount * 2 / (i + 2), Bug.GetNewRandomBug((Game1.BUGS)j,
                            Game1.POSITIONS.LOWER_LEFT, GetRandomZapperTarget(), 1.0f))); //bug level28,1           

                            levelMoveStack.Push(new LevelMove(delCount * 2 / (i + 2), Bug.GetNewRandomBug((Game1.BUGS)j,
                            Game1.POSITIONS.LOWER_RIGHT, GetRandomZapperTarget(), 1.0f))); //bug level28,1           

                            levelMoveStack.Push(new LevelMove(delCount * 2 / (i + 2), Bug.GetNewRandomBug((Game1.BUGS)j,
                            Game1.POSITIONS.BOTTOM, GetRandomZapperTarget(), 1.0f))); //bug level28,1           

                            // Type values below 10 get two more BOTTOM moves with 800 / (i + 3):
                            // 266, 200 and 160.
                            if (j < 10)
                            {
                                levelMoveStack.Push(new LevelMove(delCount * 2 / (i + 3), Bug.GetNewRandomBug((Game1.BUGS)j,
                                Game1.POSITIONS.BOTTOM, GetRandomZapperTarget(), 1.0f))); //bug level28,1           

                                levelMoveStack.Push(new LevelMove(delCount * 2 / (i + 3), Bug.GetNewRandomBug((Game1.BUGS)j,
                                Game1.POSITIONS.BOTTOM, GetRandomZapperTarget(), 1.0f))); //bug level28,1           
                            }

                            // Type values 18 and above get three more moves with 800 / (i + 4):
                            // 200, 160 and 133. Each round therefore pushes 5, 7 or 8 moves
                            // depending on j.
                            if (j >= 18)
                            {
                                levelMoveStack.Push(new LevelMove(delCount * 2 / (i + 4), Bug.GetNewRandomBug((Game1.BUGS)j,
                                Game1.POSITIONS.BOTTOM_CENTER, GetRandomZapperTarget(), 1.0f))); //bug level28,1           

                                levelMoveStack.Push(new LevelMove(delCount * 2 / (i + 4), Bug.GetNewRandomBug((Game1.BUGS)j,
                                Game1.POSITIONS.LEFT, GetRandomZapperTarget(), 1.0f))); //bug level28,1           
                           
                                levelMoveStack.Push(new LevelMove(delCount * 2 / (i + 4), Bug.GetNewRandomBug((Game1.BUGS)j,
                                Game1.POSITIONS.RIGHT, GetRandomZapperTarget(), 1.0f))); //bug level28,1           
                            }
                        }
                    }         
                }

                // Runs after every push of level 30 and sets RetargetPct to 0.0025f on each queued
                // move, including those from the type loop, which the foreach inside the first
                // loop never reached.
                foreach (LevelMove curMove in levelMoveStack)
                { 
                    curMove.Bug.RetargetPct = 0.0025f;
                }
            }
        }
    }
}
