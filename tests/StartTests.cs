/*
 * Checks a fresh game before any input: a 1280 by 720 viewport, the window title, the INTRO mode
 * with its Press Start text, and loaded textures, font and intro sound cue.
 */
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Xunit;

namespace BugZapper.Tests
{
    public class StartTests
    {
        [Fact]
        public void GameOpensOnTheTitleScreenWithItsContentLoaded()
        {
            using (GameHarness h = new GameHarness())
            {
                Assert.Equal(1280, h.Game.GraphicsDevice.Viewport.Width);
                Assert.Equal(720, h.Game.GraphicsDevice.Viewport.Height);
                Assert.StartsWith("Bug Zapper - Seltelio Software", h.Game.Window.Title);
                Assert.Equal(Game1.GAMEMODES.INTRO, h.Mode);
                Assert.Equal("Press Start", h.Get<string>("strMenuStart"));
                Assert.NotNull(h.Get<Texture2D>("bugzapper_title"));
                Assert.NotNull(h.Get<Texture2D>("xboxController"));
                Assert.NotNull(h.Get<SpriteFont>("DescriptionFont"));
                Assert.NotNull(h.Get<SoundBank>("soundBank").GetCue("intro"));
                // Thirty frames without input must leave the game in INTRO.
                h.Frames(30);
                Assert.Equal(Game1.GAMEMODES.INTRO, h.Mode);
            }
        }
    }
}
