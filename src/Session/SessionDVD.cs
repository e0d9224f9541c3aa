/*
 * Defines the DVD session: the constructor fills in the registry section, session type and display
 * name inherited from SessionBase, then registers the macros this session supports.
 */
using VFDConfig.Macro;

namespace VFDConfig.Session
{
    public class SessionDVD:SessionBase
    {
        public SessionDVD()
        {
            ConfigSection = Registry_h.REG_SESSION_DVD;
            SessionType = SessionTypes.DVD;
            GlobalName = "DVD Movie";

            // Only the media name and track number are paired with text here; the track time and
            // transport entries are passed null.
            SessionMacros.Add(new SessionMacro(MacroManager.Macros[Registry_h.SESSION_VAL_MEDIANAME], "DVD Movie"));
            SessionMacros.Add(new SessionMacro(MacroManager.Macros[Registry_h.SESSION_VAL_TRACKNUM], "1"));
            SessionMacros.Add(new SessionMacro(MacroManager.Macros[Registry_h.SESSION_VAL_TRACKTIME], null));
            SessionMacros.Add(new SessionMacro(MacroManager.Macros[Registry_h.SESSION_VAL_TRANSPORT], null));
        }

    }
}
