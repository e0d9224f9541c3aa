/*
 * Command-line demo of the settings library. It checks that the driver's settings key exists,
 * reads every screen from the store and prints each screen's name, numbered text lines and
 * placeholders. If a second argument is given, it saves that as the global title. It always
 * signals the named event given as the first argument. Initialize must succeed before
 * ReadFromStore, and a write only happens after that read.
 */
using System;
using System.Collections;
using VFDConfig;
using VFDConfig.Session;

namespace Example
{
    /// <summary>
    /// Uses the settings library as the configuration tool does: loads every screen, optionally
    /// saves a new title, then tells the driver to reload.
    /// </summary>
    public class Example
    {
        private static void Print(SessionBase session)
        {
            Console.WriteLine(session.SessionType + ": " + session.GlobalName);
            for (int line = 0; line < session.TextLines.Count; line++)
                Console.WriteLine("  line " + line + ": " + session.TextLines[line]);
            // SessionMacro shows its identifier with the RealDefaultValue.
            foreach (DictionaryEntry entry in session.SessionMacros)
                Console.WriteLine("  " + entry.Value);
        }

        public static int Main(string[] args)
        {
            // Exit codes: 2 when no event name is given, 1 when the settings key is missing, 0
            // otherwise.
            if (args.Length < 1)
            {
                Console.Error.WriteLine("usage: Example <eventName> [<new title>]");
                return 2;
            }
            if (!SessionManager.Initialize())
            {
                Console.WriteLine("No settings found under the driver's registry key.");
                return 1;
            }

            SessionManager.ReadFromStore();
            SessionBase[] screens = { SessionManager.SessionGlobal, SessionManager.SessionCallerId,
                SessionManager.SessionCD, SessionManager.SessionDVD, SessionManager.SessionMusic,
                SessionManager.SessionPictures, SessionManager.SessionRadio, SessionManager.SessionRecordedTV,
                SessionManager.SessionTV, SessionManager.SessionVideos };
            foreach (SessionBase screen in screens)
                Print(screen);

            // Without a second argument nothing is written, but the event below is still
            // signalled.
            if (args.Length > 1)
            {
                SessionManager.SessionGlobal.GlobalName = args[1];
                SessionManager.WriteToStore();
                Console.WriteLine("Saved new title: " + args[1]);
            }

            // The result string from RunEvent is printed exactly as returned.
            Console.WriteLine("RunEvent: " + NamedEventThrower.RunEvent(args[0]));
            return 0;
        }
    }
}
