/*
 * Pairs a Bug with an integer Delay; the parameterless constructor leaves Bug null and Delay zero
 * until they are set.
 */
namespace BugZapper
{
    public class LevelMove
    {
        private int _iDelay;
        private Bug _bug;

        public int Delay { get { return _iDelay; } set { _iDelay = value; } }
        public Bug Bug { get { return _bug; } set { _bug = value; } }

        public LevelMove() { }
        public LevelMove(int delay, Bug bug)
        {
            Delay = delay;
            Bug = bug;
        }
    }
}
