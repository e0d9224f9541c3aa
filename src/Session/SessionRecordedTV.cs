/*
 * Defines the recorded TV session, setting the registry section, type and display name, then
 * adding four macros looked up in MacroManager.Macros by their Registry_h keys.
 */
using VFDConfig.Macro;

namespace VFDConfig.Session
{
    public class SessionRecordedTV : SessionBase
    {
        public SessionRecordedTV()
        {
            ConfigSection = Registry_h.REG_SESSION_RECORDINGS;
            SessionType = SessionTypes.RecordedTV;
            GlobalName = "Recorded TV";

            // Only the media name gets text, "Recorded Show"; the other three entries pass null.
            SessionMacros.Add(new SessionMacro(MacroManager.Macros[Registry_h.SESSION_VAL_MEDIANAME], "Recorded Show"));
            SessionMacros.Add(new SessionMacro(MacroManager.Macros[Registry_h.SESSION_VAL_MEDIATIME], null));
            SessionMacros.Add(new SessionMacro(MacroManager.Macros[Registry_h.SESSION_VAL_TRANSPORT], null));
            SessionMacros.Add(new SessionMacro(MacroManager.Macros[Registry_h.SESSION_VAL_TRACKTIME], null));
        }
    }
}
