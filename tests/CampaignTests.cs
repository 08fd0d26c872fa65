/*
 * Plays whole stretches of the campaign through GameHarness: the upgrade shop with two players,
 * the trial's end after round 6 and its lifting, each round's setup from 1 to 30, and the finale
 * after round 30. Each test runs real frames and pad presses, then reads Game1's private fields by
 * name, so a renamed field fails at its Get or Call.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using System.Collections.Generic;
using Xunit;

namespace BugZapper.Tests
{
    public class CampaignTests
    {
        [Fact]
        public void UpgradeShopBuysWhatPointsCoverAndStartsTheNextRoundWhenAllAreDone()
        {
            using (GameHarness h = GameHarness.InRound1())
            {
                // Player two joins before the round ends, so the shop below has two players and
                // cannot close on player one's choice alone.
                VirtualGamePad pad2 = h.AttachPad();
                h.Press(Buttons.Start, pad2);
                h.ToResults();
                h.Press(Buttons.A);
                Assert.Equal(Game1.GAMEMODES.UPGRADES, h.Mode);
                Player p = h.Players[0];
                int size = p.SizeLevel;

                // With no points the X purchase is refused; with 100 it goes through, raises
                // SizeLevel by exactly one and spends some of the points.
                p.UpgradePoints = 0;
                h.Press(Buttons.X);
                Assert.Equal(size, p.SizeLevel);

                p.UpgradePoints = 100;
                h.Press(Buttons.X);
                Assert.Equal(size + 1, p.SizeLevel);
                Assert.True(p.UpgradePoints < 100);

                // MenuSelection reads 0 after A and 1 after B; the next A leaves the mode at
                // UPGRADES until pad two's A starts round 2.
                h.Press(Buttons.A);
                Assert.Equal(0, p.MenuSelection);
                h.Press(Buttons.B);
                Assert.Equal(1, p.MenuSelection);
                h.Press(Buttons.A);
                Assert.Equal(Game1.GAMEMODES.UPGRADES, h.Mode);
                h.Press(Buttons.A, pad2);
                Assert.Equal(Game1.GAMEMODES.GAME, h.Mode);
                Assert.Equal(2, h.Get<int>("iLevel"));
            }
        }

        [Fact]
        public void TrialEndsAfterRound6UnlessItIsSwitchedOff()
        {
            using (GameHarness h = new GameHarness())
            {
                h.ToRound1();
                h.Call("StartLevel", 6);
                h.Dismiss();
                h.WinRound();
                h.Seconds(1.5);
                Assert.Equal(Game1.GAMEMODES.MENU, h.Mode);
                Assert.Equal(Game1.MSGBOX.TRIAL_MODE_DONE, h.MsgBox);
                Assert.DoesNotContain("Resume Game", h.Menu);
            }
            // SimulateTrialMode is static and lives for the whole process; finally restores the
            // trial so later tests, which run one at a time, still see it.
            Guide.SimulateTrialMode = false;
            try
            {
                using (GameHarness h = new GameHarness())
                {
                    h.ToRound1();
                    h.Call("StartLevel", 6);
                    h.ToResults();
                    // One A leaves the results for the shop and the second leaves the shop, since
                    // with a single player nobody else has to finish.
                    h.Press(Buttons.A);
                    h.Press(Buttons.A);
                    Assert.Equal(7, h.Get<int>("iLevel"));
                    Assert.Equal(Game1.MSGBOX.TUTORIAL7, h.MsgBox);
                }
            }
            finally
            {
                Guide.SimulateTrialMode = true;
            }
        }

        [Fact]
        public void EveryRoundSetsUpItsThemeZappersAndQueue()
        {
            using (GameHarness h = new GameHarness())
            {
                h.ToRound1();
                for (int level = 1; level <= 30; level++)
                {
                    // Rounds are started in turn from inside round 1; one frame lets each new
                    // round update and draw before its fields are read.
                    h.Call("StartLevel", level);
                    h.Frames(1);
                    // Backgrounds repeat every ten rounds: round 1 expects background01, round 10
                    // background10, round 11 background01 again and round 30 background10.
                    Assert.Same(h.Get<Texture2D>("background" + ((level - 1) % 10 + 1).ToString("00")), h.Get<Texture2D>("activeBackground"));
                    List<Zapper> zappers = h.Get<List<Zapper>>("zapperList");
                    Assert.NotEmpty(zappers);
                    Zapper last = zappers[zappers.Count - 1];
                    // The middle target of the last zapper must fall inside the rectangle at that
                    // zapper's position with its bounding box's size.
                    Vector2 middle = (Vector2)h.Call("GetMiddleZapperTarget", zappers.Count - 1);
                    Assert.True(new Rectangle((int)last.Position.X, (int)last.Position.Y, last.BoundingBox.Width, last.BoundingBox.Height).Contains(middle));
                    Assert.NotEmpty(h.Get<Stack<LevelMove>>("levelMoveStack"));
                    if (level == 7)
                        Assert.Equal(Game1.MSGBOX.TUTORIAL7, h.MsgBox);
                    if (level == 13)
                        Assert.Equal(Game1.MSGBOX.TUTORIAL13, h.MsgBox);
                }
            }
        }

        [Fact]
        public void Round30EndsWithTheCutsceneAndCreditsThenTheMenu()
        {
            using (GameHarness h = new GameHarness())
            {
                h.ToRound1();
                h.Call("StartLevel", 30);
                h.Dismiss();
                h.WinRound();
                h.Frames(2);
                Assert.Equal(Game1.GAMEMODES.ENDSTORY, h.Mode);
                int lastStep = 0;
                // Each pass records the story step, waits 1.1 seconds and presses A while the
                // cutscene lasts; the cap of 120 passes makes a stuck cutscene fail instead of
                // hang.
                for (int i = 0; i < 120 && h.Mode == Game1.GAMEMODES.ENDSTORY; i++)
                {
                    lastStep = h.Get<int>("iStoryCount");
                    h.Seconds(1.1);
                    if (h.Mode == Game1.GAMEMODES.ENDSTORY)
                        h.Press(Buttons.A);
                }
                // lastStep is read before each wait, so it holds the last step seen before
                // ENDSTORY ended.
                Assert.True(lastStep >= 14, "last step " + lastStep);
                Assert.Equal(Game1.GAMEMODES.MENU, h.Mode);
                Assert.DoesNotContain("Resume Game", h.Menu);
            }
        }
    }
}
