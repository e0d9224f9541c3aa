// Stand-in for the front-panel display driver (a device's driver, not rebuilt here). Like the
// driver's install, it puts the plainest settings the library reads under Registry_h.REG_ROOT where
// they are missing; then it holds the named reload event through the kernel32 stand-in and prints
// the settings it re-reads each time the event is signalled, until it is stopped.
using System;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using VFDConfig;

namespace Driver
{
    public class Driver
    {
        private const uint INFINITE = 0xFFFFFFFF;
        private const uint WAIT_OBJECT_0 = 0;

        [DllImport("libkernel32.so", SetLastError = true)]
        private static extern IntPtr CreateEvent(IntPtr lpEventAttributes, bool bManualReset, bool bInitialState, string lpName);

        [DllImport("libkernel32.so")]
        private static extern uint WaitForSingleObject(IntPtr hHandle, uint dwMilliseconds);

        private static readonly string[] Screens = {
            Registry_h.REG_SESSION_CALLERID, Registry_h.REG_SESSION_CD, Registry_h.REG_SESSION_DVD,
            Registry_h.REG_SESSION_MUSIC, Registry_h.REG_SESSION_PHOTOS, Registry_h.REG_SESSION_RADIO,
            Registry_h.REG_SESSION_RECORDINGS, Registry_h.REG_SESSION_TV, Registry_h.REG_SESSION_VIDEO };

        /// <summary>
        /// Sets the value only where the section lacks it, leaving what is there alone.
        /// </summary>
        private static void Install(string section, string name, string value)
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(Registry_h.REG_ROOT + "\\" + section))
            {
                if (key.GetValue(name) == null)
                    key.SetValue(name, value);
            }
        }

        public static int Main(string[] args)
        {
            if (args.Length != 1)
            {
                Console.Error.WriteLine("usage: Driver <eventName>");
                return 2;
            }

            Install(Registry_h.REG_SESSIONS, Registry_h.REGVAL_GLOBAL_NAME, Registry_h.GLOBAL_DEFAULT_TITLE);
            Install(Registry_h.REG_SESSIONS, Registry_h.SESSION_GLOBAL_PRIORITIES, String.Join(" ", Screens));
            foreach (string screen in Screens)
                Install(screen, Registry_h.REGVAL_GLOBAL_NAME, screen);

            IntPtr handle = CreateEvent(IntPtr.Zero, false, false, args[0]);
            if (handle == IntPtr.Zero)
            {
                Console.Error.WriteLine("Driver: cannot hold event " + args[0] + " (code: " + Marshal.GetLastWin32Error() + ")");
                return 1;
            }
            Console.WriteLine("Driver: listening on event " + args[0]);

            while (WaitForSingleObject(handle, INFINITE) == WAIT_OBJECT_0)
            {
                // Opened afresh on every reload, so what the configuration tool saved is seen.
                using (RegistryKey key = Registry.CurrentUser.OpenSubKey(Registry_h.REG_ROOT + "\\" + Registry_h.REG_SESSIONS))
                {
                    Console.WriteLine("Driver: reloaded settings: " + Registry_h.REGVAL_GLOBAL_NAME + " = "
                        + key.GetValue(Registry_h.REGVAL_GLOBAL_NAME) + ", " + Registry_h.SESSION_GLOBAL_PRIORITIES
                        + " = " + key.GetValue(Registry_h.SESSION_GLOBAL_PRIORITIES));
                }
            }
            return 1;
        }
    }
}
