/*
 * Keeps one player's state: the Bug they control, controller and gamepad bookkeeping, score and
 * combo counters, upgrade levels and a special meter. Both constructors fill the counters and then
 * call ResetPlayerStats, which applies the base upgrade levels. SetSizeLevel and SetSpeedLevel
 * turn a level into a Bug scale and a maxSpeed, while throw and zap-resist levels are only stored.
 * SetSizeLevel works on the Bug, so the Bug must exist before any reset.
 */
namespace BugZapper {
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.GamerServices;
    using Microsoft.Xna.Framework.Input;

    public class Player {
        private SignedInGamer _gamer;
        private string _name;
        private int vibrateTime;
        private Bug _bug;
        private XboxController controller;
        private GamePadState _lastGamePadState;
        private PlayerIndex playerIndex;
        private int bugsHeld;
        private int bugCombo;
        private int bugComboScore;
        private int bugScore;
        private int bugsSaved;
        private int playerNumber;
        private Color color;
        private int menuOffset; //the offset for the players on the choose your bug screen
        private int menuSelection;
        /// <summary>
        /// Set only by SetSpeedLevel from its table, so it follows speedLevel.
        /// </summary>
        private float maxSpeed;
        private float saveSpeed;
        private int upgradePoints;
        private int upgradePointsThisRd; //keep for refund if they quit the game
        /// <summary>
        /// sizeLevel and speedLevel are stored by their setters alongside the value they derive;
        /// the other level fields are stored as given.
        /// </summary>
        private int sizeLevel;
        private int speedLevel;
        private int throwLevel;
        private int zapResistLevel;

        private int dashPunchLevel;
        private int stunGasLevel;
        private int pelletLevel;
        private int blastWaveLevel;

        /// <summary>
        /// specialValue is refilled from specialMaxValue on each reset, so a full meter equals the
        /// max.
        /// </summary>
        private int specialMaxValue;
        private int specialValue;
        private int specialDelay;

        public SignedInGamer gamer {
            get { return _gamer; }
            set { _gamer = value; }
        }

        public string Name {
            get { return _name; }
            set { _name = value; }
        }

        public int VibrateTime {
            get { return vibrateTime; }
            set { vibrateTime = value; }
        }

        public Bug Bug {
            get { return _bug; }
            set { _bug = value; }
        }

        public XboxController xc {
            get { return controller; }
            set { controller = value; }
        }

        public GamePadState lastGamePadState {
            get { return _lastGamePadState; }
            set { _lastGamePadState = value; }
        }

        public PlayerIndex PlayerIndex {
            get { return playerIndex; }
            set { playerIndex = value; }
        }

        public int BugsHeld {
            get { return bugsHeld; }
            set { bugsHeld = value; }
        }

        public int BugCombo {
            get { return bugCombo; }
            set { bugCombo = value; }
        }

        public int BugComboScore {
            get { return bugComboScore; }
            set { bugComboScore = value; }
        }

        public int Score {
            get { return bugScore; }
            set { bugScore = value; }
        }

        public int BugsSaved {
            get { return bugsSaved; }
            set { bugsSaved = value; }
        }

        public int PlayerNumber {
            get { return playerNumber; }
            set { playerNumber = value; }
        }

        public Color Color {
            get { return color; }
            set { color = value; }
        }

        public int MenuOffset {
            get { return menuOffset; }
            set { menuOffset = value; }
        }

        public int MenuSelection {
            get { return menuSelection; }
            set { menuSelection = value; }
        }

        public float MaxSpeed {
            get { return maxSpeed; }
            set { maxSpeed = value; }
        }

        public float SaveSpeed {
            get { return saveSpeed; }
            set { saveSpeed = value; }
        }

        public int UpgradePoints {
            get { return upgradePoints; }
            set { upgradePoints = value; }
        }

        public int UpgradePointsThisRd {
            get { return upgradePointsThisRd; }
            set { upgradePointsThisRd = value; }
        }

        public int SizeLevel {
            get { return sizeLevel; }
            set { sizeLevel = value; }
        }

        public int SpeedLevel {
            get { return speedLevel; }
            set { speedLevel = value; }
        }

        public int ThrowLevel {
            get { return throwLevel; }
            set { throwLevel = value; }
        }

        public int ZapResistLevel {
            get { return zapResistLevel; }
            set { zapResistLevel = value; }
        }

        public int DashPunchLevel {
            get { return dashPunchLevel; }
            set { dashPunchLevel = value; }
        }

        public int StunGasLevel {
            get { return stunGasLevel; }
            set { stunGasLevel = value; }
        }

        public int PelletLevel {
            get { return pelletLevel; }
            set { pelletLevel = value; }
        }

        public int BlastWaveLevel {
            get { return blastWaveLevel; }
            set { blastWaveLevel = value; }
        }

        public int SpecialMaxValue {
            get { return specialMaxValue; }
            set { specialMaxValue = value; }
        }

        public int SpecialValue {
            get { return specialValue; }
            set { specialValue = value; }
        }

        public int SpecialDelay {
            get { return specialDelay; }
            set { specialDelay = value; }
        }

        /// <summary>
        /// Starts with no signed-in gamer, a new Bug and the name "Player"; the Bug is created
        /// before ResetPlayerStats because that reset scales it.
        /// </summary>
        public Player() {
            gamer = null;
            _name = "Player";
            _bug = new Bug();
            bugsSaved = 0;
            bugsHeld = 0;
            bugCombo = 0;
            bugComboScore = 0;
            bugScore = 0;
            saveSpeed = maxSpeed;
            upgradePoints = 0;
            upgradePointsThisRd = 0;
            // The max must be set before specialValue copies it and before ResetPlayerStats
            // refills the meter from it.
            specialMaxValue = 5000;
            specialValue = specialMaxValue;

            ResetPlayerStats();
        }

        /// <summary>
        /// Takes the Bug, controller, number and index from the caller; the Bug must not be null,
        /// because ResetPlayerStats reaches SetSizeLevel, which sets its Scale and calls BugSetup
        /// on it.
        /// </summary>
        public Player(bool IsActive, SignedInGamer gamer, Bug Bug, XboxController xc, int BugsSaved, int PlayerNumber, PlayerIndex PlayerIndex) {
            _name = "Player";

            this.gamer = gamer;
            this._bug = Bug;

            this.controller = xc;
            this.bugsSaved = BugsSaved;
            this.playerNumber = PlayerNumber;
            this.playerIndex = PlayerIndex;

            this.bugsSaved = 0;
            bugsHeld = 0;
            bugScore = 0;
            bugCombo = 0;
            bugComboScore = 0;
            saveSpeed = maxSpeed;
            upgradePoints = 0;
            upgradePointsThisRd = 0;
            specialMaxValue = 5000;
            specialValue = specialMaxValue;

            ResetPlayerStats();
        }

        /// <summary>
        /// Returns upgrades to their base: size 1 (Scale 1.0), speed 0 (maxSpeed 3.5), throw 1, zap
        /// resist 0 and every special ability at 0. Score and combo are cleared, the special meter
        /// refills to specialMaxValue, and the player gets 2 upgrade points with none counted for
        /// this round. bugsSaved and bugsHeld are not touched here.
        /// </summary>
        public void ResetPlayerStats() {
            SetSizeLevel(1);
            SetSpeedLevel(0);
            SetThrowLevel(1);
            SetZapResistLevel(0);
            bugScore = 0;
            bugCombo = 0;
            bugComboScore = 0;
            specialValue = specialMaxValue;

            dashPunchLevel = 0;
            stunGasLevel = 0;
            pelletLevel = 0;
            blastWaveLevel = 0;

            // Points are granted afresh on every reset, replacing any unspent ones rather than
            // adding to them.
            upgradePoints = 2;
            upgradePointsThisRd = 0;
        }

        /// <summary>
        /// Maps playerNumber 0, 1 and 2 to blue, red and green; any other number, such as 3 or a
        /// negative one, gets yellow.
        /// </summary>
        public void SetPlayerColor() {
            if (playerNumber == 0)
                color = Color.Blue;
            else if (playerNumber == 1)
                color = Color.Red;
            else if (playerNumber == 2)
                color = Color.Green;
            else color = Color.Yellow;
        }

        /// <summary>
        /// Scales the Bug by 0.1 per level above 1, so level 4 gives 1.3 and level 6 gives 1.5;
        /// levels 0 and 1 both give 1.0. A level outside 0 to 6 is still stored but leaves Scale as
        /// it was.
        /// </summary>
        public void SetSizeLevel(int iLevel)
        {
            sizeLevel = iLevel;

            if (iLevel == 0)
                _bug.Scale = 1f;
            else if (iLevel == 1) //BASE LEVEL
                _bug.Scale = 1.0f;
            else if (iLevel == 2)
                _bug.Scale = 1.1f;
            else if (iLevel == 3)
                _bug.Scale = 1.2f;
            else if (iLevel == 4)
                _bug.Scale = 1.3f;
            else if (iLevel == 5)
                _bug.Scale = 1.4f;
            else if (iLevel == 6) //MAX LEVEL
                _bug.Scale = 1.5f;

            // BugSetup runs on every call, even when Scale did not change, so the Bug is set up
            // again with whatever Scale it now has.
            _bug.BugSetup(false);
        }

        /// <summary>
        /// Looks maxSpeed up in a fixed table rising from 3.5 at level 0 to 10 at level 6; level 3,
        /// for example, gives 6.1. A level outside 0 to 6 is stored but keeps the previous
        /// maxSpeed.
        /// </summary>
        public void SetSpeedLevel(int iLevel)
        {
            speedLevel = iLevel;

            if (iLevel == 0)
                maxSpeed = 3.5f; //BASE LEVEL
            else if (iLevel == 1)
                maxSpeed = 4.1f;
            else if (iLevel == 2)
                maxSpeed = 4.9f;
            else if (iLevel == 3)
                maxSpeed = 6.1f;
            else if (iLevel == 4)
                maxSpeed = 7.2f;
            else if (iLevel == 5)
                maxSpeed = 8.4f;
            else if (iLevel == 6) //MAX LEVEL
                maxSpeed = 10;
        }

        /// <summary>
        /// Only stores the level; nothing here turns it into another value.
        /// </summary>
        public void SetThrowLevel(int iLevel)
        {
            throwLevel = iLevel;
        }

        /// <summary>
        /// Like SetThrowLevel, the level is kept as given with no range check.
        /// </summary>
        public void SetZapResistLevel(int iLevel)
        {
            zapResistLevel = iLevel;
        }
    }
}
