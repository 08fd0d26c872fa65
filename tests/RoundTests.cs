/*
 * Plays through pieces of a round: the intro story, punching and zapping, winning and failing,
 * pausing, the debug overlay and each special power. InRound1(true) empties the bug list and the
 * move queue, so only bugs a test adds itself take part.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Xunit;

namespace BugZapper.Tests
{
    public class RoundTests
    {
        [Fact]
        public void IntroStoryStepsWithAAndSkipsWithY()
        {
            using (GameHarness h = new GameHarness())
            {
                h.ToMenu();
                h.Choose("New Game");
                h.Press(Buttons.A);
                Assert.Equal(Game1.GAMEMODES.INTROSTORY, h.Mode);
                // Each Dismiss waits out the box delay and presses A; 40 steps bound the story,
                // which must end in round 1 with its tutorial box.
                for (int i = 0; i < 40 && h.Mode == Game1.GAMEMODES.INTROSTORY; i++)
                    h.Dismiss();
                Assert.Equal(Game1.GAMEMODES.GAME, h.Mode);
                Assert.Equal(1, h.Get<int>("iLevel"));
                Assert.Equal(Game1.MSGBOX.TUTORIAL, h.MsgBox);
            }
            using (GameHarness h = new GameHarness())
            {
                h.ToRound1();
                Assert.True(h.MsgBoxOn);
                Assert.Equal(Game1.MSGBOX.TUTORIAL, h.MsgBox);
                // A held Y is one press, on the frame it goes down.
                h.Pad.SetButton(Buttons.Y, true);
                h.Frames(1);
                Assert.True(h.Players[0].xc.bPressedY);
                h.Frames(1);
                Assert.False(h.Players[0].xc.bPressedY);
            }
        }

        [Fact]
        public void PunchedBugIsSavedAndZappedBugDies()
        {
            using (GameHarness h = GameHarness.InRound1(true))
            {
                Player p = h.Players[0];
                // A fly is made at the player's position, then moved by the gap between the two
                // first collision boxes' centres so those centres meet; standing still with 1 hit
                // point, it must be stunned by one punch while the player faces right.
                Bug bug = Bug.GetNewRandomBug(Game1.BUGS.FLY, Game1.POSITIONS.RIGHT, p.Bug.Position, 1f);
                Point offset = p.Bug.CollisionBox[0].Center - bug.CollisionBox[0].Center;
                bug.Position += new Vector2(offset.X, offset.Y);
                bug.Speed = Vector2.Zero;
                bug.HitPoints = 1;
                h.Bugs.Add(bug);
                p.Bug.Direction = Game1.DIRECTION.RIGHT;
                h.Press(Buttons.A);
                Assert.Equal(Game1.ANIMATION.STUNNED, bug.animation);
                // Four seconds later the stunned fly must count as saved.
                h.Seconds(4);
                Assert.Equal(1, p.BugsSaved);

                Zapper zapper = h.Get<List<Zapper>>("zapperList")[0];
                // A second still fly set on the first zapper's collision centre must count as one
                // death within six seconds.
                bug = Bug.GetNewRandomBug(Game1.BUGS.FLY, Game1.POSITIONS.RIGHT, zapper.Position, 1f);
                bug.Position = new Vector2(zapper.CollisionBox.Center.X, zapper.CollisionBox.Center.Y);
                bug.Speed = Vector2.Zero;
                h.Bugs.Add(bug);
                h.Seconds(6);
                Assert.Equal(1, h.Get<int>("iBugsDied"));
            }
        }

        [Fact]
        public void RoundWonInTimeShowsVictoryThenResults()
        {
            using (GameHarness h = GameHarness.InRound1(true))
            {
                // With no bugs and no queue, time running out wins the round: the player's bug
                // plays VICTORY, and 1.5 seconds later the results show SAVED_ALL_BUGS.
                h.Set("tsMapTime", TimeSpan.Zero);
                h.Frames(2);
                Assert.Equal(Game1.ANIMATION.VICTORY, h.Players[0].Bug.animation);
                h.Seconds(1.5);
                Assert.Equal(Game1.GAMEMODES.LEVELDONE, h.Mode);
                Assert.Equal(Game1.MSGBOX.SAVED_ALL_BUGS, h.MsgBox);
            }
        }

        [Fact]
        public void FailedRoundShowsItsBoxAndTipThenReplaysTheSameRound()
        {
            using (GameHarness h = GameHarness.InRound1(true))
            {
                h.Call("StartLevel", 2);
                h.Dismiss();
                // One death over the limit fails round 2; its REPEAT_LEVEL box is followed by the
                // round's tip box before the results.
                h.Set("iBugsDied", h.Get<int>("iDeadBugLimit") + 1);
                h.Frames(2);
                Assert.Equal(Game1.MSGBOX.REPEAT_LEVEL, h.MsgBox);
                h.Dismiss();
                Assert.True(h.MsgBoxOn);
                Assert.Equal(Game1.MSGBOX.TIP_LEVEL2, h.MsgBox);
                h.Dismiss();
                Assert.Equal(Game1.GAMEMODES.LEVELDONE, h.Mode);
                h.Press(Buttons.A);
                Assert.Equal(Game1.GAMEMODES.UPGRADES, h.Mode);
                // With one player a single A closes the shop, and the same round restarts with no
                // deaths counted.
                h.Press(Buttons.A);
                Assert.Equal(Game1.GAMEMODES.GAME, h.Mode);
                Assert.Equal(2, h.Get<int>("iLevel"));
                Assert.Equal(0, h.Get<int>("iBugsDied"));
            }
        }

        [Fact]
        public void PausedRoundResumesWhereItWas()
        {
            using (GameHarness h = GameHarness.InRound1())
            {
                h.Seconds(2);
                h.Press(Buttons.Start);
                Assert.Equal(Game1.GAMEMODES.MENU, h.Mode);
                // The round time left must not move while the menu is up, and must fall again once
                // Resume Game is chosen.
                TimeSpan left = h.Get<TimeSpan>("tsMapTime");
                h.Seconds(2);
                Assert.Equal(left, h.Get<TimeSpan>("tsMapTime"));
                h.Choose("Resume Game");
                Assert.Equal(Game1.GAMEMODES.GAME, h.Mode);
                Assert.Equal(1, h.Get<int>("iLevel"));
                h.Seconds(1);
                Assert.True(h.Get<TimeSpan>("tsMapTime") < left);
            }
        }

        [Fact]
        public void DebugOverlayDrawsWhileDIsHeld()
        {
            using (GameHarness h = GameHarness.InRound1(true))
            {
                // Counts pixels in a narrow light color band; the frame drawn with D held must add
                // more than 100 of them, and the message gives both counts on failure.
                Func<int> overlay = () => h.Screen().Count(c => c.R > 240 && c.G > 235 && c.B > 200 && c.B < 230);
                int without = overlay();
                h.HoldKey(Keys.D, true);
                h.Frames(1);
                int with = overlay();
                h.HoldKey(Keys.D, false);
                Assert.True(with > without + 100, without + " -> " + with);
            }
        }

        [Fact]
        public void EachPowerDoesItsEffectAndDrawsOnTheSpecialBar()
        {
            using (GameHarness h = GameHarness.InRound1(true))
            {
                Player p = h.Players[0];
                List<Effect> effects = h.Get<List<Effect>>("effectList");
                // Each use releases every input, waits two seconds, fills the special bar, clears
                // its delay and the effect list, then applies one input and runs two frames; the
                // bar must then be below full.
                Action<Action> use = press =>
                {
                    h.Pad.SetTriggers(0, 0);
                    h.Pad.SetSticks(Vector2.Zero, Vector2.Zero);
                    h.Pad.SetButton(Buttons.Y, false);
                    h.Pad.SetButton(Buttons.B, false);
                    h.Seconds(2);
                    p.SpecialValue = p.SpecialMaxValue;
                    p.SpecialDelay = 0;
                    effects.Clear();
                    press();
                    h.Frames(2);
                    Assert.True(p.SpecialValue < p.SpecialMaxValue);
                };

                // Power levels set here stay set for the later uses; each power is tried with its
                // own input.
                p.StunGasLevel = 1;
                // A full right trigger must give a CLOUD effect.
                use(() => h.Pad.SetTriggers(0, 1));
                Assert.Contains(effects, e => e.effectType == Game1.EFFECT.CLOUD);

                p.DashPunchLevel = 1;
                // Y must start the dash punch and lift MaxSpeed above SaveSpeed.
                use(() => h.Pad.SetButton(Buttons.Y, true));
                Assert.Equal(Game1.ANIMATION.DASH_PUNCH, p.Bug.animation);
                Assert.True(p.MaxSpeed > p.SaveSpeed);

                p.PelletLevel = 1;
                // The right stick pushed right must fire a pellet moving right.
                use(() => h.Pad.SetSticks(Vector2.Zero, new Vector2(1, 0)));
                Assert.Contains(effects, e => e.effectType == Game1.EFFECT.PELLET && e.Speed.X > 0);

                p.BlastWaveLevel = 1;
                // B must add exactly 17 BLAST effects.
                use(() => h.Pad.SetButton(Buttons.B, true));
                Assert.Equal(17, effects.Count(e => e.effectType == Game1.EFFECT.BLAST));
            }
        }
    }
}
