/*
 * Signals a named Win32 event so that another process waiting on that name wakes, and reports
 * whether such a listener already held the event.
 */
using System;
using System.Runtime.InteropServices;

namespace VFDConfig
{
	public class NamedEventThrower
	{
		private const int ERROR_ALREADY_EXISTS = 183;

        [DllImport("kernel32.dll", SetLastError=true)]
        private static extern IntPtr CreateEvent(
            IntPtr lpEventAttributes,
            bool bManualReset,
            bool bInitialState,
            string lpName);

        [DllImport("kernel32.dll", SetLastError=true)]
        private static extern int CloseHandle(IntPtr hObject);

        [DllImport("kernel32.dll", SetLastError=true)]
        private static extern int SetEvent(IntPtr hObject);
			
        /// <summary> 
        /// Creates and triggers the event handle specified.
        /// </summary>
        /// <param name="eventName">Name of the event to run.</param>
        /// <returns>CreateEvent's last error code, marked when no driver listens, or an error text.</returns>
        public static string RunEvent(string eventName)
        {
            string result;
            // Creates an auto-reset, initially unsignalled event. If an event with this name
            // already exists, the call opens it instead and sets the last error to
            // ERROR_ALREADY_EXISTS.
            IntPtr handle = CreateEvent(IntPtr.Zero, false, false, eventName);

            // Read straight after CreateEvent, before any other call can overwrite the error.
            int lastError = Marshal.GetLastWin32Error();

            if (handle == IntPtr.Zero) 
            {
                result = "Error creating handle (code: " + lastError.ToString();
                return result;
            }

            result = lastError.ToString();
            // Any other code means this call created the event itself, so no other process had it
            // open; the event is still set below.
            if (lastError != ERROR_ALREADY_EXISTS) 
            {
                result += " --> driver not listening.";
            }

            SetEvent(handle);
            CloseHandle(handle);
				
            return result;
        }
	}
}
