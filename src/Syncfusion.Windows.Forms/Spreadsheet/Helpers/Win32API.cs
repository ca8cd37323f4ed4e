/*
 * Tells whether a keyboard key is pressed or toggled by calling the user32 GetKeyState function.
 * The private overload turns the raw short into KeyStates flags, and IsKeyDown and IsKeyToggled
 * each mask out a single flag.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace Syncfusion.Windows.Forms.Spreadsheet.Helpers
{
    abstract class Win32API
    {
        #region Enumerations

        [Flags]
        private enum KeyStates
        {
            None = 0,
            Down = 1,
            Toggled = 2
        }

        #endregion

        #region Serivces

        [DllImport("user32.dll", CharSet = CharSet.Auto, ExactSpelling = true)]
        private static extern short GetKeyState(int keyCode);

        #endregion

        #region Private Methods

        private static KeyStates GetKeyState(Keys key)
        {
            KeyStates state = KeyStates.None;

            // The keyboard key code is passed through as the virtual-key code that the native
            // function expects.
            short retVal = GetKeyState((int)key);

            //If the high-order bit is 1, the key is down otherwise, it is up.
            if ((retVal & 0x8000) == 0x8000)
                state |= KeyStates.Down;

            //If the low-order bit is 1, the key is toggled. A key, such as the CAPS LOCK key, is toggled if it is turned on.
            if ((retVal & 1) == 1)
                state |= KeyStates.Toggled;

            return state;
        }

        #endregion

        #region Public Methods

        internal static bool IsKeyDown(Keys key)
        {
            // Masking matters because both flags can be set together, as when a toggle key is held
            // while turned on.
            return KeyStates.Down == (GetKeyState(key) & KeyStates.Down);
        }

        internal static bool IsKeyToggled(Keys key)
        {
            return KeyStates.Toggled == (GetKeyState(key) & KeyStates.Toggled);
        }

        #endregion
    }
}
