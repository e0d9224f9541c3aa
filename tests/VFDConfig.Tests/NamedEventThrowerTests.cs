/*
 * Checks that RunEvent's reply shows whether something else already holds a named event. It asks
 * once before the test creates its own handle and once after, then confirms that a waiter can
 * consume the signal RunEvent left. Finally it closes the handle and expects the name to be free
 * again.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;
using Xunit;

namespace VFDConfig.Tests
{
    public class NamedEventThrowerTests
    {
        // The driver's side of the event, through the same kernel32 stand-in the library uses.
        [DllImport("libkernel32.so")]
        private static extern IntPtr CreateEvent(IntPtr attributes, bool manualReset, bool initialState, string name);
        [DllImport("libkernel32.so")]
        private static extern int SetEvent(IntPtr handle);
        [DllImport("libkernel32.so")]
        private static extern uint WaitForSingleObject(IntPtr handle, uint milliseconds);
        [DllImport("libkernel32.so")]
        private static extern int CloseHandle(IntPtr handle);

        [Fact]
        public void RunEvent_ReportsWhetherTheDriverHoldsTheEvent()
        {
            // A fresh GUID keeps runs from sharing an event name.
            string name = "vfdconfig-test-" + Guid.NewGuid().ToString("N");
            Assert.Equal("0 --> driver not listening.", NamedEventThrower.RunEvent(name));

            // The event auto-resets and starts unsignalled, so the only signal the waiter can take
            // is the one RunEvent sets.
            IntPtr driver = CreateEvent(IntPtr.Zero, false, false, name);
            Assert.Equal("183", NamedEventThrower.RunEvent(name));

            // The signal RunEvent left is what the driver's wait takes.
            Thread waiter = new Thread(() => WaitForSingleObject(driver, 0xFFFFFFFF));
            waiter.Start();
            // The join is bounded at 5000 ms; if the wait never returns, SetEvent releases the
            // thread so the test fails instead of hanging.
            bool signalled = waiter.Join(5000);
            if (!signalled)
            {
                SetEvent(driver);
                waiter.Join();
            }
            CloseHandle(driver);
            Assert.True(signalled);

            Assert.Equal("0 --> driver not listening.", NamedEventThrower.RunEvent(name));
        }

        [Fact]
        public void RunEvent_ReportsANameNoEventCanHave()
        {
            // Only the message prefix is checked, not the error code that follows it.
            Assert.StartsWith("Error creating handle (code: ", NamedEventThrower.RunEvent("no/such/folder"));
        }
    }
}
