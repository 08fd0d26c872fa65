/*
 * Drives the game through a test harness to check its screen transitions: pausing from the results
 * screen, the tutorial message box, cancelling a new game and leaving the options menu. Each test
 * disposes its own harness, reaches a starting screen, then steps it with button presses, menu
 * choices and frame counts before reading the mode, menu entries or named game values.
 */
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Input;
using Xunit;

namespace BugZapper.Tests
{
    public class ScreenFlowTests
    {
        [Fact]
        public void ResultsKeepTheirHeadingsAfterAVisitToOptions()
        {
            using (GameHarness h = new GameHarness())
            {
                h.ToRound1();
                h.ToResults();
                h.Press(Buttons.Start);
                h.Choose("Options");
                h.Press(Buttons.B);
                h.Choose("Resume Game");
                // Backing out of Options and choosing Resume Game must land on the results mode
                // LEVELDONE, not a round or the menu.
                Assert.Equal(Game1.GAMEMODES.LEVELDONE, h.Mode);
                // One frame lets the results screen update before its headings are read.
                h.Frames(1);
                Assert.Equal("Bugs Saved:", h.Get<string[]>("strWinHeadings")[0]);
            }
        }

        [Fact]
        public void TutorialBoxShowsItsButtonIcons()
        {
            using (GameHarness h = new GameHarness())
            {
                h.ToRound1();
                // Half a second of round 1 is enough for the tutorial box to open.
                h.Seconds(0.5);
                Assert.Equal(Game1.MSGBOX.TUTORIAL, h.MsgBox);
                // The placeholder button art is flat green; only the icons above the Continue row
                // can show it inside the box.
                Rectangle box = h.Get<Rectangle>("rectMsgBox");
                Color[] screen = h.Screen();
                int icons = 0;
                // The box's bottom 64 rows are skipped, and the screen is read row by row at the
                // viewport's 1280-pixel width.
                for (int y = box.Top; y < box.Bottom - 64; y++)
                    for (int x = box.Left; x < box.Right; x++)
                    {
                        Color c = screen[y * 1280 + x];
                        if (c.G > 130 && c.R < 100 && c.B < 100)
                            icons++;
                    }
                // More than 100 matching pixels counts as drawn icons.
                Assert.True(icons > 100, icons + " icon pixels");
            }
        }

        [Fact]
        public void CancelledNewGameLeavesNoRoundToResume()
        {
            using (GameHarness h = GameHarness.InRound1())
            {
                h.Press(Buttons.Start);
                Assert.Contains("Resume Game", h.Menu);
                h.Choose("New Game");
                Assert.Equal(Game1.GAMEMODES.JOINGAME, h.Mode);
                h.Press(Buttons.B);
                Assert.Equal(Game1.GAMEMODES.MENU, h.Mode);
                // After New Game is chosen and cancelled, the old round can no longer be resumed.
                Assert.DoesNotContain("Resume Game", h.Menu);
            }
        }

        [Fact]
        public void LeavingOptionsAppliesTheMusicSetting()
        {
            using (GameHarness h = new GameHarness())
            {
                // The studio logo shows for 200 drawn frames, then the title song starts.
                for (int i = 0; i < 202; i++)
                    h.Frames(1);
                h.ToMenu();
                Assert.True(h.Get<Cue>("mSong").IsPlaying);
                h.Choose("Options");
                // Opening Options pauses the title song, and backing out with B resumes it.
                Assert.True(h.Get<Cue>("mSong").IsPaused);
                h.Press(Buttons.B);
                Assert.False(h.Get<Cue>("mSong").IsPaused);
                Assert.True(h.Get<Cue>("mSong").IsPlaying);

                h.Choose("Options");
                // DPadRight flips the music setting, which takes effect when B leaves Options: the
                // first flip stops the song, the second restarts it.
                h.Press(Buttons.DPadRight);
                h.Press(Buttons.B);
                Assert.False(h.Get<Cue>("mSong").IsPlaying);

                h.Choose("Options");
                h.Press(Buttons.DPadRight);
                h.Press(Buttons.B);
                Assert.True(h.Get<Cue>("mSong").IsPlaying);
            }
        }
    }
}
