/*
 * Checks how pad buttons and keyboard keys reach the game: joining at the title, the menu cursor
 * and its wrap, joining and leaving on the join screen, and a pad unplugged mid-round. Keys enter
 * the platform's key list through HoldKey, and extra pads come from AttachPad.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Xunit;

namespace BugZapper.Tests
{
    public class InputTests
    {
        [Fact]
        public void StartAtTheTitleJoinsPlayerOneAndShowsTheTrialMenu()
        {
            using (GameHarness h = new GameHarness())
            {
                // No player exists until Start at the title, which joins player one; the six items
                // asserted include Unlock Game, as the trial default gives.
                Assert.Empty(h.Players);
                h.ToMenu();
                Assert.Single(h.Players);
                Assert.Equal(PlayerIndex.One, h.Players[0].PlayerIndex);
                Assert.Equal(new[] { "New Game", "Unlock Game", "Options", "Help", "Credits", "Exit Game" }, h.Menu);
            }
        }

        [Fact]
        public void SpaceHoldsPlayerOnesStartAndFreshKeyPressesMoveTheMenu()
        {
            using (GameHarness h = new GameHarness())
            {
                h.Key(Keys.Space);
                h.Frames(2);
                Assert.Equal(Game1.GAMEMODES.MENU, h.Mode);
                // Each Key holds for one frame: one Down moves from New Game to Unlock Game, a
                // second to Options, and Enter selects it.
                h.Key(Keys.Down);
                Assert.Equal("Unlock Game", h.MenuItem);
                h.Key(Keys.Down);
                h.Key(Keys.Enter);
                Assert.Equal(Game1.GAMEMODES.OPTIONS, h.Mode);
            }
        }

        [Fact]
        public void MenuSelectionWrapsBothWays()
        {
            using (GameHarness h = new GameHarness())
            {
                h.ToMenu();
                // Up on the first item lands on the last, and Down on the last returns to the
                // first.
                h.Press(Buttons.DPadUp);
                Assert.Equal("Exit Game", h.MenuItem);
                h.Press(Buttons.DPadDown);
                Assert.Equal("New Game", h.MenuItem);
            }
        }

        [Fact]
        public void SecondPadJoinsAndLeavesTheJoinScreenThenAStartsTheStory()
        {
            using (GameHarness h = new GameHarness())
            {
                h.ToMenu();
                h.Choose("New Game");
                Assert.Equal(Game1.GAMEMODES.JOINGAME, h.Mode);
                VirtualGamePad pad2 = h.AttachPad();
                h.Press(Buttons.Start, pad2);
                Assert.Equal(2, h.Players.Count);
                Assert.Equal(PlayerIndex.Two, h.Players[1].PlayerIndex);
                h.Press(Buttons.B, pad2);
                Assert.Single(h.Players);
                // Player one's Back leaves the join screen for the menu and does not quit.
                h.Press(Buttons.Back);
                Assert.Equal(Game1.GAMEMODES.MENU, h.Mode);
                Assert.False(h.Exiting);
                h.Choose("New Game");
                h.Press(Buttons.A);
                Assert.Equal(Game1.GAMEMODES.INTROSTORY, h.Mode);
            }
        }

        [Fact]
        public void PadUnpluggedInARoundBringsUpItsBox()
        {
            using (GameHarness h = new GameHarness())
            {
                h.ToRound1();
                h.Press(Buttons.A);
                Assert.False(h.MsgBoxOn);
                // Detach closes the SDL joystick, detaches it and removes the component; three
                // frames let the game notice the lost pad.
                h.Pad.Detach();
                h.Frames(3);
                Assert.True(h.MsgBoxOn);
                Assert.Equal(Game1.MSGBOX.DISC_CONTROLLER, h.MsgBox);
            }
        }
    }
}
