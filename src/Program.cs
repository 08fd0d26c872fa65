namespace BugZapper
{
    /// <summary>
    /// Creates the game and runs its loop until the game exits.
    /// </summary>
    static class Program
    {

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        static void Main(string[] args)
        {
            // The using block disposes the game once Run returns.
            using (Game1 game = new Game1())
            {
                // Player one's pad: a stand-in on machines without one (stubs/VirtualGamePad.cs).
                game.Components.Add(new VirtualGamePad(game, Microsoft.Xna.Framework.Input.Keys.Space));
                game.Run();
            }
        }
    }
}
