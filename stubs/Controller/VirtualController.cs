// Stand-in for the Xbox 360 controller: a virtual SDL game controller, attached through the
// same SDL library that MonoGame has loaded, so the game reads it as the pad on PlayerIndex.One.
using System;
using System.Runtime.InteropServices;

namespace House_of_1000_Demons.Controller
{
    /// <summary>
    /// A virtual pad with the buttons, left stick and right trigger that the game reads.
    /// Attach it after the game is created, since the game starts SDL.
    /// </summary>
    public sealed class VirtualController : IDisposable
    {
        const string Sdl = "libSDL2-2.0.so.0";
        const int GameControllerType = 1;
        const int AxisCount = 6;
        const int ButtonCount = 15;
        const int LeftY = 1;
        const int LeftTrigger = 4;
        const int RightTrigger = 5;
        const short AxisLow = -32768;
        const short AxisHigh = 32767;

        [DllImport(Sdl)]
        static extern int SDL_JoystickAttachVirtual(int type, int naxes, int nbuttons, int nhats);

        [DllImport(Sdl)]
        static extern int SDL_JoystickDetachVirtual(int deviceIndex);

        [DllImport(Sdl)]
        static extern IntPtr SDL_JoystickOpen(int deviceIndex);

        [DllImport(Sdl)]
        static extern void SDL_JoystickClose(IntPtr joystick);

        [DllImport(Sdl)]
        static extern int SDL_JoystickSetVirtualButton(IntPtr joystick, int button, byte value);

        [DllImport(Sdl)]
        static extern int SDL_JoystickSetVirtualAxis(IntPtr joystick, int axis, short value);

        readonly int deviceIndex;
        readonly IntPtr joystick;

        /// <summary>
        /// Attaches the virtual pad and rests both triggers, which SDL would otherwise read as
        /// half pulled.
        /// </summary>
        public VirtualController()
        {
            deviceIndex = SDL_JoystickAttachVirtual(GameControllerType, AxisCount, ButtonCount, 0);
            if (deviceIndex < 0)
            {
                throw new InvalidOperationException("SDL could not attach a virtual game controller.");
            }
            joystick = SDL_JoystickOpen(deviceIndex);
            SDL_JoystickSetVirtualAxis(joystick, LeftTrigger, AxisLow);
            SDL_JoystickSetVirtualAxis(joystick, RightTrigger, AxisLow);
        }

        /// <summary>
        /// Presses (down true) or releases a control by name: A, B, X, Y, Start, Back, Up, Down
        /// (the D-pad), StickUp, StickDown (the left stick) or RightTrigger.
        /// </summary>
        public void Set(string name, bool down)
        {
            switch (name)
            {
                case "A": SetButton(0, down); break;
                case "B": SetButton(1, down); break;
                case "X": SetButton(2, down); break;
                case "Y": SetButton(3, down); break;
                case "Back": SetButton(4, down); break;
                case "Start": SetButton(6, down); break;
                case "Up": SetButton(11, down); break;
                case "Down": SetButton(12, down); break;
                case "StickUp": SDL_JoystickSetVirtualAxis(joystick, LeftY, down ? AxisLow : (short)0); break;
                case "StickDown": SDL_JoystickSetVirtualAxis(joystick, LeftY, down ? AxisHigh : (short)0); break;
                case "RightTrigger": SDL_JoystickSetVirtualAxis(joystick, RightTrigger, down ? AxisHigh : AxisLow); break;
                default: throw new ArgumentException("No such control on the pad: " + name, "name");
            }
        }

        void SetButton(int button, bool down)
        {
            SDL_JoystickSetVirtualButton(joystick, button, down ? (byte)1 : (byte)0);
        }

        /// <summary>
        /// Closes and detaches the virtual pad.
        /// </summary>
        public void Dispose()
        {
            SDL_JoystickClose(joystick);
            SDL_JoystickDetachVirtual(deviceIndex);
        }
    }
}
