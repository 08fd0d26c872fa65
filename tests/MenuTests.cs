using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Input;
using Xunit;

namespace BugZapper.Tests
{
    public class MenuTests
    {
        [Fact]
        public void DifficultyMovesTheDeadLimitAndIsLockedDuringAGame()
        {
            using (GameHarness h = new GameHarness())
            {
                h.ToMenu();
                h.Choose("Options");
                // After one Down, Left sets the difficulty to Easy and the dead-bug limit to 5,
                // where a default one-player round 1 has 3.
                h.Press(Buttons.DPadDown);
                h.Press(Buttons.DPadLeft);
                Options options = h.Get<Options>("gameOptions");
                Assert.Equal(Options.DIFFICULTY.EASY, options.gameDifficulty);
                Assert.Equal(5, h.Get<int>("iDeadBugLimit"));
                h.Press(Buttons.B);

                // A on the join screen and Y to skip the story: the limit of 5 must carry into
                // round 1.
                h.Choose("New Game");
                h.Press(Buttons.A);
                h.Press(Buttons.Y);
                h.Frames(5);
                Assert.Equal(5, h.Get<int>("iDeadBugLimit"));
                h.Dismiss();
                // Start in a round pauses to the menu; Right on the same Options row must then
                // leave the difficulty at Easy.
                h.Press(Buttons.Start);
                h.Choose("Options");
                h.Press(Buttons.DPadDown);
                h.Press(Buttons.DPadRight);
                Assert.Equal(Options.DIFFICULTY.EASY, options.gameDifficulty);
            }
        }

        [Fact]
        public void HelpAndCreditsOpenAndCloseWithAOrB()
        {
            using (GameHarness h = new GameHarness())
            {
                h.ToMenu();
                h.Choose("Help");
                Assert.Equal(Game1.GAMEMODES.HELP, h.Mode);
                h.Press(Buttons.A);
                Assert.Equal(Game1.GAMEMODES.MENU, h.Mode);
                h.Choose("Credits");
                Assert.Equal(Game1.GAMEMODES.CREDITS, h.Mode);
                h.Press(Buttons.B);
                Assert.Equal(Game1.GAMEMODES.MENU, h.Mode);
            }
        }

        [Fact]
        public void UnlockWithNobodySignedInOpensTheSignInAndBuysNothing()
        {
            using (GameHarness h = new GameHarness())
            {
                h.ToMenu();
                h.Press(Buttons.DPadDown);
                Assert.Equal("Unlock Game", h.MenuItem);
                h.Pad.SetButton(Buttons.A, true);
                h.Frames(1);
                Assert.True(Guide.IsVisible);
                h.Pad.SetButton(Buttons.A, false);
                h.Frames(3);
                // After the guide closes nobody is signed in, the game is still a trial and Unlock
                // Game stays on the menu.
                Assert.Null(Gamer.SignedInGamers[PlayerIndex.One]);
                Assert.True(Guide.IsTrialMode);
                Assert.Contains("Unlock Game", h.Menu);
            }
        }

        [Fact]
        public void ExitGameAndEscapeEndTheGame()
        {
            // Each way of quitting needs its own harness, since each ends its game; Escape is
            // tried at the title, before any menu.
            using (GameHarness h = new GameHarness())
            {
                h.ToMenu();
                h.Choose("Exit Game");
                Assert.True(h.Exiting);
            }
            using (GameHarness h = new GameHarness())
            {
                h.HoldKey(Keys.Escape, true);
                h.Frames(1);
                Assert.True(h.Exiting);
            }
            using (GameHarness h = new GameHarness())
            {
                h.ToMenu();
                h.Press(Buttons.Back);
                Assert.True(h.Exiting);
            }
        }
    }
}
