/*
 * Holds one controller's input state as public flags, hold timers and stick vectors that other
 * code reads and writes; nothing in the class polls a device or changes a value by itself. The
 * flags fall into two naming groups, Pressed and Pressing, beside hold times for both movement and
 * menu directions and a set of single-press direction flags. The only logic is the constructor,
 * which zeroes the hold timers.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using System.Xml.Serialization;

namespace BugZapper
{
    public class XboxController
    {
        #region Pressing Trigger Booleans
        /// <summary>
        /// This is an auto-property like the others; only its layout and the order of its accessors
        /// differ.
        /// </summary>
        public bool bPressedBigButton
        {
            set;
            get;
        }

        public bool bPressedA { get; set; }
        public bool bPressedB { get; set; }
        public bool bPressedX { get; set; }
        public bool bPressedY { get; set; }

        public bool bPressedBack { get; set; }
        public bool bPressedStart { get; set; }

        public bool bPressedLShoulder { get; set; }
        public bool bPressedRShoulder { get; set; }
        public bool bPressedLTrigger { get; set; }
        public bool bPressedRTrigger { get; set; }

        public bool bPressedUp { get; set; }
        public bool bPressedDown { get; set; }
        public bool bPressedLeft { get; set; }
        public bool bPressedRight { get; set; }

        public bool bPressedMenuUp { get; set; }
        public bool bPressedMenuDown { get; set; }
        public bool bPressedMenuLeft { get; set; }
        public bool bPressedMenuRight { get; set; }

        public bool bPressingLeft { get; set; }
        public bool bPressingRight { get; set; }
        public bool bPressingUp { get; set; }
        public bool bPressingDown { get; set; }
        #endregion

        #region Holding Button Booleans
        public bool bPressingA { get; set; }
        public bool bPressingB { get; set; }
        public bool bPressingX { get; set; }
        public bool bPressingY { get; set; }

        public bool bPressingLTrigger { get; set; }
        public bool bPressingRTrigger { get; set; }
        #endregion
        /// <summary>
        /// These double properties start at zero, and nothing here advances or resets them, so
        /// their unit and meaning come from the code that writes them.
        /// </summary>
        public double dTimeToRun { get; set; }

        public double dUpHold { get; set; }
        public double dDownHold { get; set; }
        public double dLeftHold { get; set; }
        public double dRightHold { get; set; }

        public double dMenuUpHold { get; set; }
        public double dMenuDownHold { get; set; }
        public double dMenuLeftHold { get; set; }
        public double dMenuRightHold { get; set; }

        public bool bSinglePressedUp { get; set; }
        public bool bSinglePressedDown { get; set; }
        public bool bSinglePressedLeft { get; set; }
        public bool bSinglePressedRight { get; set; }

        /// <summary>
        /// Both stick vectors start as Vector2.Zero, the struct's default, because the constructor
        /// does not set them.
        /// </summary>
        public Vector2 vLeftStick { get; set; }
        public Vector2 vRightStick { get; set; }

        #region Constructors
        public XboxController()
        {
            // Each 0.0f float literal widens to a double zero, the value these auto-properties
            // already hold by default, so these lines state the starting state rather than change
            // it.
            dUpHold = 0.0f;
            dDownHold = 0.0f;
            dLeftHold = 0.0f;
            dRightHold = 0.0f;
            dMenuUpHold = 0.0f;
            dMenuDownHold = 0.0f;
            dMenuLeftHold = 0.0f;
            dMenuRightHold = 0.0f;
        }
        #endregion
    }
}
