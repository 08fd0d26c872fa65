/*
 * Turns the current gamepad and keyboard state into per-frame input flags on player.xc, and holds
 * the game's shared static settings, menu labels and enums. UpdateControls first clears every
 * flag. It then adds frame time to per-direction hold timers so a held direction repeats, and sets
 * "pressing" flags for anything held. Last, it sets "pressed" flags only on the frame a pad button
 * goes from released to pressed, or when key contains the key. Edge detection compares against
 * player.lastGamePadState, which the method overwrites as its final step, so it needs one call per
 * player per update.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace BugZapper
{
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        /// <summary>
        /// UpdateControls
        /// </summary>
        /// <param name="gameTime"></param>
        /// <param name="player"></param>
        public void UpdateControls(GameTime gameTime, Player player)
        {
            // Gets Ready To Record/Receive Changes To KeyStrokes
            KeyboardState keyboardState = Keyboard.GetState();

            // Dead zone shared by sticks and triggers: an axis or trigger must pass 0.25 of its
            // full range before it counts, so small drift near rest is ignored.
            float threshHold = 0.25f;
            // Every flag is cleared first so that each one is true only for the frame that sets
            // it. The hold timers (d...Hold) are not in this list and carry their value over
            // between frames.
            player.xc.bPressedBigButton = false;
            player.xc.bPressedUp = false;
            player.xc.bPressedA = false;
            player.xc.bPressedB = false;
            player.xc.bPressedX = false;
            player.xc.bPressedY = false;
            player.xc.bPressedBack = false;
            player.xc.bPressedStart = false;
            player.xc.bPressedLShoulder = false;
            player.xc.bPressedRShoulder = false;
            player.xc.bPressedLTrigger = false;
            player.xc.bPressedRTrigger = false;
            player.xc.bPressedDown = false;
            player.xc.bPressedLeft = false;
            player.xc.bPressedRight = false;
            player.xc.bPressedMenuUp = false;
            player.xc.bPressedMenuDown = false;
            player.xc.bPressedMenuLeft = false;
            player.xc.bPressedMenuRight = false;

            // The SinglePressed flags are set only by the edge checks further down, never by hold
            // repeat, so they mark just the first frame of a press.
            player.xc.bSinglePressedDown = false;
            player.xc.bSinglePressedUp = false;
            player.xc.bSinglePressedRight = false;
            player.xc.bSinglePressedLeft = false;

            // Pressing flags mirror the raw held state and are rebuilt from scratch each frame.
            player.xc.bPressingLeft = false;
            player.xc.bPressingRight = false;
            player.xc.bPressingUp = false;
            player.xc.bPressingDown = false;
            player.xc.bPressingA = false;
            player.xc.bPressingX = false;
            player.xc.bPressingB = false;
            player.xc.bPressingY = false;
            player.xc.bPressingLTrigger = false;
            player.xc.bPressingRTrigger = false;

            // Menu Movement Updates
            if (GamePad.GetState(player.PlayerIndex).DPad.Up == ButtonState.Pressed ||
                GamePad.GetState(player.PlayerIndex).ThumbSticks.Left.Y >= threshHold ||
                keyboardState.IsKeyDown(Keys.Up))
            {
                // Each direction runs two timers side by side: the menu timer is checked against
                // iHoldMenuMove and the movement timer against iHoldMove, so menus and in-game
                // motion can repeat at different rates. Timers are not cleared on release here; a
                // fresh D-pad or key press zeroes them below, while a stick push carries on from
                // any leftover time.
                player.xc.dMenuUpHold +=
                    gameTime.ElapsedGameTime.TotalMilliseconds;

                // When the accumulated time passes the limit, the flag fires for one frame and the
                // timer restarts at 0, dropping the overshoot. For example, with a 100 ms limit
                // and 16 ms frames the counter reaches 112 on the seventh held frame, fires, and
                // starts again, so a repeat comes every seven frames.
                if (player.xc.dMenuUpHold > iHoldMenuMove)
                {
                    player.xc.dMenuUpHold = 0;
                    player.xc.bPressedMenuUp = true;
                }

                player.xc.dUpHold +=
                    gameTime.ElapsedGameTime.TotalMilliseconds;

                if (player.xc.dUpHold > iHoldMove)
                {
                    player.xc.dUpHold = 0;
                    player.xc.bPressedUp = true;
                }
            }

            // Down and Left test the stick against the negative dead zone. A stick tilted
            // diagonally past 0.25 on both axes feeds two direction timers in the same frame.
            if (GamePad.GetState(player.PlayerIndex).DPad.Down == ButtonState.Pressed ||
                GamePad.GetState(player.PlayerIndex).ThumbSticks.Left.Y < -threshHold ||
                keyboardState.IsKeyDown(Keys.Down))
            {
                player.xc.dMenuDownHold +=
                    gameTime.ElapsedGameTime.TotalMilliseconds;

                if (player.xc.dMenuDownHold > iHoldMenuMove)
                {
                    player.xc.dMenuDownHold = 0;
                    player.xc.bPressedMenuDown = true;
                }

                player.xc.dDownHold +=
                    gameTime.ElapsedGameTime.TotalMilliseconds;

                if (player.xc.dDownHold > iHoldMove)
                {
                    player.xc.dDownHold = 0;
                    player.xc.bPressedDown = true;
                }
            }

            if (GamePad.GetState(player.PlayerIndex).DPad.Left == ButtonState.Pressed ||
                GamePad.GetState(player.PlayerIndex).ThumbSticks.Left.X < -threshHold ||
                keyboardState.IsKeyDown(Keys.Left))
            {
                player.xc.dMenuLeftHold +=
                    gameTime.ElapsedGameTime.TotalMilliseconds;

                if (player.xc.dMenuLeftHold > iHoldMenuMove)
                {
                    player.xc.dMenuLeftHold = 0;
                    player.xc.bPressedMenuLeft = true;
                }

                player.xc.dLeftHold +=
                    gameTime.ElapsedGameTime.TotalMilliseconds;

                if (player.xc.dLeftHold > iHoldMove)
                {
                    player.xc.dLeftHold = 0;
                    player.xc.bPressedLeft = true;
                }
            }

            if (GamePad.GetState(player.PlayerIndex).DPad.Right == ButtonState.Pressed ||
                GamePad.GetState(player.PlayerIndex).ThumbSticks.Left.X > threshHold ||
                keyboardState.IsKeyDown(Keys.Right))
            {
                player.xc.dMenuRightHold +=
                    gameTime.ElapsedGameTime.TotalMilliseconds;

                if (player.xc.dMenuRightHold > iHoldMenuMove)
                {
                    player.xc.dMenuRightHold = 0;
                    player.xc.bPressedMenuRight = true;
                }

                player.xc.dRightHold +=
                    gameTime.ElapsedGameTime.TotalMilliseconds;

                if (player.xc.dRightHold > iHoldMove)
                {
                    player.xc.dRightHold = 0;
                    player.xc.bPressedRight = true;
                }
            }

            // The player pressed up either on the pad or in the air
            if (GamePad.GetState(player.PlayerIndex).DPad.Up == ButtonState.Pressed ||
                GamePad.GetState(player.PlayerIndex).ThumbSticks.Left.Y >= threshHold ||
                keyboardState.IsKeyDown(Keys.Up))
            {
                // Same condition as the menu-movement block above; here it only marks the
                // direction as held for this frame.
                player.xc.bPressingUp = true;
            }

            // The player pressed down either on the pad or in the air
            if (GamePad.GetState(player.PlayerIndex).DPad.Down == ButtonState.Pressed ||
                GamePad.GetState(player.PlayerIndex).ThumbSticks.Left.Y < -threshHold ||
                keyboardState.IsKeyDown(Keys.Down))
            {
                player.xc.bPressingDown = true;
            }

            // The player pressed left either on the pad or in the air
            if (GamePad.GetState(player.PlayerIndex).DPad.Left == ButtonState.Pressed ||
                GamePad.GetState(player.PlayerIndex).ThumbSticks.Left.X < -threshHold ||
                keyboardState.IsKeyDown(Keys.Left))
            {
                player.xc.bPressingLeft = true;
            }

            // The player pressed right either on the pad or in the air
            if (GamePad.GetState(player.PlayerIndex).DPad.Right == ButtonState.Pressed ||
                GamePad.GetState(player.PlayerIndex).ThumbSticks.Left.X > threshHold ||
                keyboardState.IsKeyDown(Keys.Right))
            {
                player.xc.bPressingRight = true;
            }

            // The player set the 'A' button or the enter key
            if (GamePad.GetState(player.PlayerIndex).Buttons.A == ButtonState.Pressed ||
                keyboardState.IsKeyDown(Keys.Enter) ||
                keyboardState.IsKeyDown(Keys.A) ||
                keyboardState.IsKeyDown(Keys.RightControl))
            {
                // RightControl also sets bPressingRTrigger below, so that one key counts as
                // holding A and the right trigger together.
                player.xc.bPressingA = true;
            }

            // The player set the 'B' button or the Backspace key
            if (GamePad.GetState(player.PlayerIndex).Buttons.B == ButtonState.Pressed ||
                keyboardState.IsKeyDown(Keys.Back) ||
                keyboardState.IsKeyDown(Keys.B))
            {
                // Backspace counts as holding B here, but in the edge checks below Keys.Back sets
                // bPressedBack rather than bPressedB.
                player.xc.bPressingB = true;
            }

            // The player pressed the 'X' button, a shift key or the 'X' key
            if (GamePad.GetState(player.PlayerIndex).Buttons.X == ButtonState.Pressed ||
                keyboardState.IsKeyDown(Keys.LeftShift) ||
                keyboardState.IsKeyDown(Keys.RightShift) ||
                keyboardState.IsKeyDown(Keys.X))
            {
                // Both shift keys and the X key map to the X button, both here and in the edge
                // check below.
                player.xc.bPressingX = true;
            }

            // The player pressed the 'Y' button or the 'Y key
            if (GamePad.GetState(player.PlayerIndex).Buttons.Y == ButtonState.Pressed ||
                keyboardState.IsKeyDown(Keys.Y))
            {
                player.xc.bPressingY = true;
            }

            // The player pressed the left trigger or the left ctrl key
            if (GamePad.GetState(player.PlayerIndex).Triggers.Left > threshHold ||
                keyboardState.IsKeyDown(Keys.LeftControl))
            {
                // Triggers are analog; the same 0.25 dead zone turns them into on/off flags.
                player.xc.bPressingLTrigger = true;
            }

            // The player presse the right trigger or the right ctrl key
            if (GamePad.GetState(player.PlayerIndex).Triggers.Right > threshHold ||
                keyboardState.IsKeyDown(Keys.RightControl))
            {
                player.xc.bPressingRTrigger = true;
            }

            // The raw stick vectors are copied without the dead zone applied, so readers of
            // vLeftStick and vRightStick also see small values near rest.
            player.xc.vLeftStick = GamePad.GetState(player.PlayerIndex).ThumbSticks.Left;
            player.xc.vRightStick = GamePad.GetState(player.PlayerIndex).ThumbSticks.Right;

            // The player pressed up on the pad
            if ((GamePad.GetState(player.PlayerIndex).DPad.Up == ButtonState.Pressed &&
                player.lastGamePadState.DPad.Up == ButtonState.Released) ||
                key.Contains(Keys.Up))
            {
                // A fresh press overrides any repeat fired earlier this frame: all four
                // directional pressed flags are cleared and only this one is set. The blocks run
                // in Up, Down, Left, Right order. So if Up and Right are both newly pressed in one
                // frame, only bPressedRight survives, while both SinglePressed flags and both
                // MenuPressed flags stay true.
                player.xc.bPressedUp = false;
                player.xc.bPressedDown = false;
                player.xc.bPressedLeft = false;
                player.xc.bPressedRight = false;

                player.xc.bPressedUp = true;
                player.xc.bPressedMenuUp = true;
                // Zeroing both timers makes auto-repeat begin a full hold period after this press,
                // instead of after time left over from an earlier hold.
                player.xc.dMenuUpHold = 0;
                player.xc.dUpHold = 0;
                player.xc.bSinglePressedUp = true;
            }

            // The player pressed down on the pad
            if ((GamePad.GetState(player.PlayerIndex).DPad.Down == ButtonState.Pressed &&
                player.lastGamePadState.DPad.Down == ButtonState.Released) ||
                key.Contains(Keys.Down))
            {
                player.xc.bPressedUp = false;
                player.xc.bPressedDown = false;
                player.xc.bPressedLeft = false;
                player.xc.bPressedRight = false;

                player.xc.bPressedDown = true;
                player.xc.bPressedMenuDown = true;
                player.xc.dMenuDownHold = 0;
                player.xc.dDownHold = 0;
                player.xc.bSinglePressedDown = true;
            }

            // The player pressed left on the pad
            if ((GamePad.GetState(player.PlayerIndex).DPad.Left == ButtonState.Pressed &&
                player.lastGamePadState.DPad.Left == ButtonState.Released) ||
                key.Contains(Keys.Left))
            {
                player.xc.bPressedUp = false;
                player.xc.bPressedDown = false;
                player.xc.bPressedLeft = false;
                player.xc.bPressedRight = false;

                player.xc.bPressedLeft = true;
                player.xc.bPressedMenuLeft = true;
                player.xc.dMenuLeftHold = 0;
                player.xc.dLeftHold = 0;
                player.xc.bSinglePressedLeft = true;
            }

            // The player pressed right on the pad
            if ((GamePad.GetState(player.PlayerIndex).DPad.Right == ButtonState.Pressed &&
                player.lastGamePadState.DPad.Right == ButtonState.Released) ||
                key.Contains(Keys.Right))
            {
                player.xc.bPressedUp = false;
                player.xc.bPressedDown = false;
                player.xc.bPressedLeft = false;
                player.xc.bPressedRight = false;

                player.xc.bPressedRight = true;
                player.xc.bPressedMenuRight = true;
                player.xc.dMenuRightHold = 0;
                player.xc.dRightHold = 0;
                player.xc.bSinglePressedRight = true;
            }

            // The user pressed the big button
            if (GamePad.GetState(player.PlayerIndex).Buttons.BigButton == ButtonState.Pressed &&
                player.lastGamePadState.Buttons.BigButton == ButtonState.Released)
            {
                // BigButton has no keyboard alternative and is detected only as a pad edge.
                player.xc.bPressedBigButton = true;
            }

            // The user pressed a
            if ((GamePad.GetState(player.PlayerIndex).Buttons.A == ButtonState.Pressed &&
                player.lastGamePadState.Buttons.A == ButtonState.Released) ||
                key.Contains(Keys.Enter) ||
                key.Contains(Keys.A))
            {
                // Enter also satisfies the Start check below, so a single Enter press sets both
                // bPressedA and bPressedStart.
                player.xc.bPressedA = true;
            }

            // The user pressed b
            if ((GamePad.GetState(player.PlayerIndex).Buttons.B == ButtonState.Pressed &&
                player.lastGamePadState.Buttons.B == ButtonState.Released) ||
                key.Contains(Keys.B))
            {
                // Only the B key counts here; Backspace goes to bPressedBack instead.
                player.xc.bPressedB = true;
            }

            // The user pressed x, a shift key or the X key
            if ((GamePad.GetState(player.PlayerIndex).Buttons.X == ButtonState.Pressed &&
                player.lastGamePadState.Buttons.X == ButtonState.Released) ||
                key.Contains(Keys.LeftShift) ||
                key.Contains(Keys.RightShift) ||
                key.Contains(Keys.X))
            {
                player.xc.bPressedX = true;
            }

            // The user pressed y or the Y key
            if ((GamePad.GetState(player.PlayerIndex).Buttons.Y == ButtonState.Pressed &&
                player.lastGamePadState.Buttons.Y == ButtonState.Released) ||
                key.Contains(Keys.Y))
            {
                player.xc.bPressedY = true;
            }

            // The user pressed the back button
            if ((GamePad.GetState(player.PlayerIndex).Buttons.Back == ButtonState.Pressed &&
                player.lastGamePadState.Buttons.Back == ButtonState.Released) ||
                key.Contains(Keys.Back))
            {
                player.xc.bPressedBack = true;
            }

            // The user pressed the start button
            if ((GamePad.GetState(player.PlayerIndex).Buttons.Start == ButtonState.Pressed &&
                player.lastGamePadState.Buttons.Start == ButtonState.Released) ||
                key.Contains(Keys.Enter) ||
                key.Contains(Keys.OemCloseBrackets))
            {
                player.xc.bPressedStart = true;
            }

            // The user pressed the left shoulder
            if ((GamePad.GetState(player.PlayerIndex).Buttons.LeftShoulder == ButtonState.Pressed &&
                player.lastGamePadState.Buttons.LeftShoulder == ButtonState.Released) ||
                key.Contains(Keys.OemComma))
            {
                // Comma and period are the keyboard alternatives for the left and right shoulder
                // buttons.
                player.xc.bPressedLShoulder = true;
            }

            // The user pressed the right shoulder
            if ((GamePad.GetState(player.PlayerIndex).Buttons.RightShoulder == ButtonState.Pressed &&
                player.lastGamePadState.Buttons.RightShoulder == ButtonState.Released) ||
                key.Contains(Keys.OemPeriod))
            {
                player.xc.bPressedRShoulder = true;
            }


            // The user pressed the left trigger
            if ((GamePad.GetState(player.PlayerIndex).Triggers.Left > threshHold &&
                player.lastGamePadState.Triggers.Left < threshHold) ||
                key.Contains(Keys.LeftControl))
            {
                // A trigger edge needs the value above 0.25 now and below it on the previous
                // frame, so holding a trigger down fires once rather than on every frame.
                player.xc.bPressedLTrigger = true;
            }

            // The user pressed the right trigger
            if ((GamePad.GetState(player.PlayerIndex).Triggers.Right > threshHold &&
                player.lastGamePadState.Triggers.Right < threshHold ||
                key.Contains(Keys.RightControl)))
            {
                // && binds tighter than ||, so this groups the same way as the left-trigger test:
                // the pad edge, or the RightControl key.
                player.xc.bPressedRTrigger = true;
            }

            // Stored last, after every comparison above has read the previous frame's value.
            // Moving it earlier would make the pad edge tests compare a frame with itself, and
            // they would never fire.
            player.lastGamePadState = GamePad.GetState(player.PlayerIndex);
        }

        /// <summary>
        /// Static, so every caller draws from one shared random sequence.
        /// </summary>
        public static Random randomizer = new Random();

        /// <summary>
        /// Menu entry labels, static and shared by every Game1 instance.
        /// </summary>
        static string menuNewGame = "New Game";
        static string menuResumeGame = "Resume Game";
        static string menuChallenges = "Challenges";
        static string menuUnlockGame = "Unlock Game";
        static string menuOptions = "Options";
        static string menuHelp = "Help";
        static string menuCredits = "Credits";
        static string menuExitGame = "Exit Game";

        /// <summary>
        /// Two groups of four labels: this group names bug stats, and the next group names
        /// abilities.
        /// </summary>
        static string umenuSize = "Bug Size";
        static string umenuSpeed = "Bug Speed";
        static string umenuThrow = "Throw Str";
        static string umenuZapResist = "Zap Resist";

        static string umenuStunGas = "Stun Gas";
        static string umenuDashPunch = "Dash Punch";
        static string umenuPellet = "Pellet Shot";
        static string umenuBlast = "Bug Blast";

        /// <summary>
        /// Public static fields that are not readonly, so any code can change them at run time and
        /// every reader sees the change.
        /// </summary>
        public static int modex = 64;
        public static int modey = 64;
        public static int maxmode = 54;

        /// <summary>
        /// Both scale factors start at 1, which leaves values unchanged when multiplied until
        /// something sets them.
        /// </summary>
        public static float scale = 1;
        public static float Yscale = 1;

        public static int iCrMoveAmt = 4;
        public static int textureX = 64;

        /// <summary>
        /// Speed caps, with the player allowed to move faster than bugs (6 against 4).
        /// </summary>
        public static float fMaxPlayerSpeed = 6f;
        public static float fMaxBugSpeed = 4f;

        public static int iDeadBugLimit = 10;

        public static int iGlobalBugLimit = 40;

        /// <summary>
        /// Values are written out explicitly, so each name keeps a fixed integer even if members
        /// are reordered, and casts to or from int stay stable.
        /// </summary>
        public enum ANIMATION
        {
            STANDARD = 0,
            ZAPPED = 1,
            STUNNED = 2,
            HELD = 3,
            THROWN = 4,
            DEAD = 5,
            SPRAY = 6,
            BUG_HIT = 7,
            HERO_HIT = 8,
            PUNCH = 9,
            THROWING = 10,
            VICTORY = 11,
            STANDARD_BLINK = 12,
            DASH_PUNCH = 13,
            SHOOT_GAS = 14,
            SHOOT_PELLET = 15,
            BUG_BLAST = 16
        }

        /// <summary>
        /// Three tiers of the same eight bugs in the same order: tier two adds 10 and tier three
        /// adds 18 to the base value, e.g. BEE 3, BEE2 13, BEE3 21. NONE and HERO sit at 8 and 9,
        /// between tier one and tier two.
        /// </summary>
        public enum BUGS
        {
            MOSQUITO = 0,
            FLY = 1,
            DRAGONFLY = 2,
            BEE = 3,
            MOTH = 4,
            BEETLE = 5,
            LADYBUG = 6,
            FIREFLY = 7,
            NONE = 8,
            HERO = 9,
            MOSQUITO2 = 10,
            FLY2 = 11,
            DRAGONFLY2 = 12,
            BEE2 = 13,
            MOTH2 = 14,
            BEETLE2 = 15,
            LADYBUG2 = 16,
            FIREFLY2 = 17,
            MOSQUITO3 = 18,
            FLY3 = 19,
            DRAGONFLY3 = 20,
            BEE3 = 21,
            MOTH3 = 22,
            BEETLE3 = 23,
            LADYBUG3 = 24,
            FIREFLY3 = 25
        }

        /// <summary>
        /// NONE is first and therefore 0, so a default or unset DIRECTION reads as NONE.
        /// </summary>
        public enum DIRECTION
        {
            NONE,
            UP,
            DOWN,
            LEFT,
            RIGHT,
        }

        /// <summary>
        /// Numbered implicitly from TEXT = 0, so inserting a member shifts every later value.
        /// </summary>
        public enum EFFECT
        {
            TEXT,
            CLOUD,
            PELLET,
            LIGHTNING,
            PUNCH,
            BLAST,
            SMOKE,
            LIGHTNING_SHORT,
            UI_ARROW,
            BLANK
        }

        /// <summary>
        /// Starts at 1, so default(GAMEMODES), which is 0, matches no member; the rest count up
        /// from there.
        /// </summary>
        public enum GAMEMODES
        {
            INTRO = 1,
            MENU,
            GAME,
            SCORES,
            OPTIONS,
            HELP,
            CREDITS,
            MESSAGE,
            CONFIRM,
            LEVELDONE,
            LOADING,
            INTROSTORY,
            ENDSTORY,
            SURVIVAL,
            JOINGAME,
            UPGRADES,
            PREGAME
        }

        /// <summary>
        /// Implicit values from 0 in declaration order; the blank lines only group entries and do
        /// not change the numbering.
        /// </summary>
        public enum MSGBOX
        {
            TUTORIAL,
            UPGRADE,

            STORAGEWARNING,
            ACCOUNTWARNING,
            EXIT,
            REPEAT_LEVEL,
            JOINED_GAME,

            STORY1,
            STORY2,
            STORY3,
            STORY4,
            STORY5,
            STORY6,
            STORY7,
            STORY8,

            SAVED_ALL_BUGS,

            TIP_LEVEL2,
            TIP_LEVEL5,
            TIP_LEVEL11,
            TIP_LEVEL15,

            TUTORIAL7,
            TUTORIAL13,

            ENDSTORY1,
            ENDSTORY2,
            POWERUP,

            DISABLED,
            DISC_CONTROLLER,

            TRIAL_MODE_DONE,
            NO_PRIVILEGES
        }

        /// <summary>
        /// Values 0 to 7 walk round the screen edge: from upper left down the left side, along the
        /// bottom, up the right side, and across the top. The two centre positions follow at 8 and
        /// 9.
        /// </summary>
        public enum POSITIONS
        {
            UPPER_LEFT = 0,
            LEFT = 1,
            LOWER_LEFT = 2,
            BOTTOM = 3,
            LOWER_RIGHT = 4,
            RIGHT = 5,
            UPPER_RIGHT = 6,
            TOP = 7,
            BOTTOM_CENTER = 8,
            TOP_CENTER = 9
        }

        /// <summary>
        /// Numbered from 1 in increasing size, so sizes compare numerically with Tiny smallest; 0
        /// matches no size.
        /// </summary>
        public enum SIZE
        {
            Tiny = 1,
            Small = 2,
            Medium = 3,
            Large = 4,
            Huge = 5
        }

        /// <summary>
        /// Steps of the ending cutscene's iStoryCount that the drawing code singles out.
        /// </summary>
        public enum StoryEvent
        {
            /// <summary>
            /// The values are not contiguous, so only these counts have a name and other steps have
            /// no member.
            /// </summary>
            ESCAPE = 3,
            RIM = 6,
            RIM_DONE = 12,
            LIGHT_CHASE = 14
        }

        /// <summary>
        /// NONE is 5 here, not 0 as in DIRECTION, so a zero THEME matches no member.
        /// </summary>
        public enum THEME
        {
            TREE = 1,
            TABLE = 2,
            WOODS = 3,
            NIGHT = 4,
            NONE = 5
        }

        /// <summary>
        /// Explicit values 0 to 5; NORMAL is 0 and therefore the default.
        /// </summary>
        public enum ZAPPERS
        {
            NORMAL = 0,
            BIGWALL = 1,
            SMALL = 2,
            TALL = 3,
            MEDIUM = 4,
            NORMAL3 = 5
        }
    }
}
