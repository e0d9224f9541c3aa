/*
 * Defines the live TV session: registry section, type and display name, then five macros looked up
 * in MacroManager.Macros by their Registry_h keys.
 */
using VFDConfig.Macro;

namespace VFDConfig.Session
{
    public class SessionTV : SessionBase
    {
        public SessionTV()
        {
            ConfigSection = Registry_h.REG_SESSION_TV;
            SessionType = SessionTypes.TV;
            GlobalName = "Live TV";

            // Only the media name gets text, "Unknown"; the rest, including the track number that
            // the DVD and music sessions pair with "1", pass null.
            SessionMacros.Add(new SessionMacro(MacroManager.Macros[Registry_h.SESSION_VAL_MEDIANAME], "Unknown"));
            SessionMacros.Add(new SessionMacro(MacroManager.Macros[Registry_h.SESSION_VAL_MEDIATIME], null));
            SessionMacros.Add(new SessionMacro(MacroManager.Macros[Registry_h.SESSION_VAL_TRANSPORT], null));
            SessionMacros.Add(new SessionMacro(MacroManager.Macros[Registry_h.SESSION_VAL_TRACKTIME], null));
            SessionMacros.Add(new SessionMacro(MacroManager.Macros[Registry_h.SESSION_VAL_TRACKNUM], null));
        }
    }
}
