/*
 * Checks single rules of a round: pellet direction, diagonal speed, the time text, the combo
 * reset, the cancel cue, the dead-bug limit as players join, the results screen's next limit and
 * round 30's queue. Most start from InRound1, with round 1 in play and its tutorial answered.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Input;
using Xunit;

namespace BugZapper.Tests
{
    public class RoundRuleTests
    {
        [Fact]
        public void PelletFiredWithTheOKeyFliesTheWayTheBugFaces()
        {
            using (GameHarness h = GameHarness.InRound1())
            {
                Player p = h.Players[0];
                p.PelletLevel = 1;
                p.Bug.Direction = Game1.DIRECTION.LEFT;
                int special = p.SpecialValue;
                // O is held for exactly one frame; Single then demands exactly one pellet, which
                // must fly left, have a real Y speed and cost special.
                h.HoldKey(Keys.O, true);
                h.Frames(1);
                h.HoldKey(Keys.O, false);
                Effect pellet = h.Get<List<Effect>>("effectList").Single(e => e.effectType == Game1.EFFECT.PELLET);
                Assert.True(pellet.Speed.X < 0);
                Assert.False(float.IsNaN(pellet.Speed.Y));
                Assert.True(p.SpecialValue < special);
            }
        }

        [Fact]
        public void DiagonalMoveIsNoFasterThanAStraightOneAndRestIsStill()
        {
            using (GameHarness h = GameHarness.InRound1())
            {
                Player p = h.Players[0];
                h.HoldKey(Keys.Up, true);
                h.HoldKey(Keys.Right, true);
                h.Frames(1);
                // Up and Right together must give a speed of MaxSpeed, to three decimals, and not
                // about 1.41 times it.
                Assert.Equal(p.MaxSpeed, p.Bug.Speed.Length(), 3);
                h.HoldKey(Keys.Up, false);
                h.HoldKey(Keys.Right, false);
                h.Frames(1);
                Assert.Equal(Vector2.Zero, p.Bug.Speed);
            }
        }

        [Fact]
        public void RoundTimeShowsMinutesAndSeconds()
        {
            // 97 seconds is 1 minute 37; under a minute the minutes are left out, so 5 seconds
            // gives :05.
            Assert.Equal("1:37", Utils.TimeToString(TimeSpan.FromSeconds(97)));
            Assert.Equal(":05", Utils.TimeToString(TimeSpan.FromSeconds(5)));
        }

        [Fact]
        public void ComboIsCountedOnlyForTheRoundItWasMade()
        {
            using (GameHarness h = GameHarness.InRound1())
            {
                h.Players[0].BugCombo = 4;
                h.Call("StartLevel", 2);
                Assert.Equal(0, h.Players[0].BugCombo);
            }
        }

        [Fact]
        public void CancelCueStartedOnBIsKeptByItsField()
        {
            using (GameHarness h = new GameHarness())
            {
                h.ToMenu();
                h.Choose("Options");
                // The cue held before B must differ from the field's value after it.
                Cue unplayed = h.Get<Cue>("mCancel");
                h.Press(Buttons.B);
                Assert.NotSame(unplayed, h.Get<Cue>("mCancel"));
            }
        }

        [Fact]
        public void PlayerJoiningMidRoundChangesTheDeadLimitAsItsBoxSays()
        {
            using (GameHarness h = GameHarness.InRound1())
            {
                // One player gives a limit of 3; after two more pads join, with the first join's
                // box answered in between, three players give 1.
                Assert.Equal(3, h.Get<int>("iDeadBugLimit"));
                h.Press(Buttons.Start, h.AttachPad());
                h.Dismiss();
                h.Press(Buttons.Start, h.AttachPad());
                Assert.Equal(3, h.Players.Count);
                Assert.Equal(Game1.MSGBOX.JOINED_GAME, h.MsgBox);
                Assert.Equal(1, h.Get<int>("iDeadBugLimit"));
            }
        }

        [Fact]
        public void NextLimitPreviewsTheReplayAfterAFailedRound()
        {
            using (GameHarness h = GameHarness.InRound1())
            {
                h.Call("StartLevel", 3);
                // Four deaths in round 3 fail it; two frames end the round and Dismiss answers its
                // box.
                h.Set("iBugsDied", 4);
                h.Frames(2);
                h.Dismiss();
                Assert.Equal(Game1.GAMEMODES.LEVELDONE, h.Mode);
                // The "Next Limit" line is the results screen's twelfth row; its lower half holds
                // no other line. Failed, round 3 is replayed (limit 3); passed, round 4 follows (4).
                int space = (int)(h.Get<int>("SmallMenuFontLine") * 0.65);
                // Worked through: with a SmallMenuFontLine of 40, space is 26, so the strip starts
                // 11 × 26 + 13 = 299 rows below the top margin and covers 13 rows of the
                // 1280-pixel-wide screen.
                int top = (int)(Game1.textureX * 6 * Game1.Yscale) + 11 * space + space / 2;
                Func<Color[]> nextLimitRow = () => h.Screen().Skip(top * 1280).Take(space / 2 * 1280).ToArray();
                Color[] failed = nextLimitRow();
                // Screen draws the present state at once, so setting deaths to 0 changes the drawn
                // row without running a frame.
                h.Set("iBugsDied", 0);
                Assert.NotEqual(failed, nextLimitRow());
            }
        }

        [Fact]
        public void Round30QueuesNoHeroBugs()
        {
            using (GameHarness h = GameHarness.InRound1())
            {
                h.Call("StartLevel", 30);
                Stack<LevelMove> queue = h.Get<Stack<LevelMove>>("levelMoveStack");
                Assert.NotEmpty(queue);
                // The queue may hold any bug type but HERO.
                Assert.DoesNotContain(queue, m => m.Bug.BugType == Game1.BUGS.HERO);
            }
        }
    }
}
