/*
 * Holds the music switch and the game difficulty, which starts at MEDIUM in both constructors and
 * moves one level at a time through SetDifficulty.
 */
namespace BugZapper {
    public class Options {
        private bool _bMusicEnabled;
        private DIFFICULTY difficulty;

        public bool musicEnabled {
            get { return _bMusicEnabled; }
            set { _bMusicEnabled = value; }
        }

        public DIFFICULTY gameDifficulty {
            get { return difficulty; }
            set { difficulty = value; }
        }

        /// <summary>
        /// Music stays false here, its field default.
        /// </summary>
        public Options() {
            gameDifficulty = DIFFICULTY.MEDIUM;
        }

        public Options(bool MusicEnabled) {
            musicEnabled = MusicEnabled;
            gameDifficulty = DIFFICULTY.MEDIUM;
        }

        /// <summary>
        /// Turns the music flag into the word shown for it.
        /// </summary>
        public string GetMusicValue() {
            if (musicEnabled)
                return "Enabled";
            else
                return "Disabled";
        }

        /// <summary>
        /// Steps one level toward HARDEST when p is positive and toward EASY otherwise, stopping at
        /// both ends: MEDIUM with p = 1 becomes HARD, and HARDEST with p = 1 stays HARDEST. A p of
        /// zero counts as a step down from MEDIUM or HARD but leaves EASY and HARDEST unchanged.
        /// </summary>
        public void SetDifficulty(int p) {
            switch (gameDifficulty) {
                case DIFFICULTY.EASY:
                    if (p > 0)
                        gameDifficulty = DIFFICULTY.MEDIUM;
                    break;
                case DIFFICULTY.MEDIUM:
                    if (p > 0)
                        gameDifficulty = DIFFICULTY.HARD;
                    else
                        gameDifficulty = DIFFICULTY.EASY;
                    break;
                case DIFFICULTY.HARD:
                    if (p > 0)
                        gameDifficulty = DIFFICULTY.HARDEST;
                    else
                        gameDifficulty = DIFFICULTY.MEDIUM;
                    break;
                case DIFFICULTY.HARDEST:
                    if (p < 0)
                        gameDifficulty = DIFFICULTY.HARD;
                    break;
            }
        }

        public enum DIFFICULTY {
            EASY,
            MEDIUM,
            HARD,
            HARDEST,
        }
    }
}
