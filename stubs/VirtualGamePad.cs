// Stand-in for an Xbox game pad, which this machine lacks: an SDL virtual game controller that
// MonoGame's GamePad reports as a connected pad, on the next free PlayerIndex. Program attaches one
// for player one and holds its Start button while the given key (Space) is down; tests attach more
// and set their buttons, sticks and triggers themselves.
using System;
using System.Runtime.InteropServices;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

namespace BugZapper
{
    public class VirtualGamePad : GameComponent
    {
        const string SDL = "libSDL2-2.0.so.0";

        [StructLayout(LayoutKind.Sequential)]
        struct SDL_VirtualJoystickDesc
        {
            public ushort version, type, naxes, nbuttons, nhats, vendor_id, product_id, padding;
            public uint button_mask, axis_mask;
            public IntPtr name, userdata, Update, SetPlayerIndex, Rumble, RumbleTriggers, SetLED, SendEffect;
        }

        [DllImport(SDL)] static extern int SDL_JoystickAttachVirtualEx(ref SDL_VirtualJoystickDesc desc);
        [DllImport(SDL)] static extern int SDL_JoystickDetachVirtual(int device_index);
        [DllImport(SDL)] static extern IntPtr SDL_JoystickOpen(int device_index);
        [DllImport(SDL)] static extern void SDL_JoystickClose(IntPtr joystick);
        [DllImport(SDL)] static extern int SDL_JoystickInstanceID(IntPtr joystick);
        [DllImport(SDL)] static extern int SDL_NumJoysticks();
        [DllImport(SDL)] static extern int SDL_JoystickGetDeviceInstanceID(int device_index);
        [DllImport(SDL)] static extern int SDL_JoystickSetVirtualButton(IntPtr joystick, int button, byte value);
        [DllImport(SDL)] static extern int SDL_JoystickSetVirtualAxis(IntPtr joystick, int axis, short value);

        // SDL's game controller button order.
        static readonly Buttons[] buttonOrder =
        {
            Buttons.A, Buttons.B, Buttons.X, Buttons.Y, Buttons.Back, Buttons.BigButton, Buttons.Start,
            Buttons.LeftStick, Buttons.RightStick, Buttons.LeftShoulder, Buttons.RightShoulder,
            Buttons.DPadUp, Buttons.DPadDown, Buttons.DPadLeft, Buttons.DPadRight
        };

        IntPtr joystick;
        readonly Keys startKey;
        bool startKeyDown;

        /// <summary>Attaches a pad; startKey (if not None) holds its Start button while down.</summary>
        public VirtualGamePad(Game game, Keys startKey = Keys.None) : base(game)
        {
            this.startKey = startKey;
            SDL_VirtualJoystickDesc desc = new SDL_VirtualJoystickDesc
            {
                version = 1, type = 1, naxes = 6, nbuttons = 15,
                button_mask = 0x7FFF, axis_mask = 0x3F
            };
            int index = SDL_JoystickAttachVirtualEx(ref desc);
            if (index < 0 || (joystick = SDL_JoystickOpen(index)) == IntPtr.Zero)
                throw new InvalidOperationException("SDL could not attach a virtual game pad.");
            SetTriggers(0, 0);
        }

        public void SetButton(Buttons button, bool down)
        {
            SDL_JoystickSetVirtualButton(joystick, Array.IndexOf(buttonOrder, button), (byte)(down ? 1 : 0));
        }

        /// <summary>Sticks run from -1 to 1 with up positive, as GamePad reports them.</summary>
        public void SetSticks(Vector2 left, Vector2 right)
        {
            SDL_JoystickSetVirtualAxis(joystick, 0, (short)(left.X * short.MaxValue));
            SDL_JoystickSetVirtualAxis(joystick, 1, (short)(-left.Y * short.MaxValue));
            SDL_JoystickSetVirtualAxis(joystick, 2, (short)(right.X * short.MaxValue));
            SDL_JoystickSetVirtualAxis(joystick, 3, (short)(-right.Y * short.MaxValue));
        }

        /// <summary>Triggers run from 0 to 1; SDL reads the trigger axes' whole range as 0 to 1.</summary>
        public void SetTriggers(float left, float right)
        {
            SDL_JoystickSetVirtualAxis(joystick, 4, (short)(left * ushort.MaxValue + short.MinValue));
            SDL_JoystickSetVirtualAxis(joystick, 5, (short)(right * ushort.MaxValue + short.MinValue));
        }

        /// <summary>Unplugs the pad.</summary>
        public void Detach()
        {
            int instance = SDL_JoystickInstanceID(joystick);
            SDL_JoystickClose(joystick);
            for (int i = 0; i < SDL_NumJoysticks(); i++)
                if (SDL_JoystickGetDeviceInstanceID(i) == instance)
                    SDL_JoystickDetachVirtual(i);
            Game.Components.Remove(this);
        }

        public override void Update(GameTime gameTime)
        {
            bool down = Keyboard.GetState().IsKeyDown(startKey);
            if (startKey != Keys.None && down != startKeyDown)
                SetButton(Buttons.Start, startKeyDown = down);
        }
    }
}
