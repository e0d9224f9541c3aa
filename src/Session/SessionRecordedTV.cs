using VFDConfig.Macro;

namespace VFDConfig.Session
{
    public class SessionRecordedTV : SessionBase
    {
        public SessionRecordedTV()
        {
            // The config section name differs from the type name, so keep "RecordedShows" wherever
            // the settings are read or saved.
            ConfigSection = "RecordedShows";
            SessionType = SessionTypes.RecordedTV;
            GlobalName = "Recorded TV";

            // Only the media name gets a default.
            SessionMacros.Add(new SessionMacro(MacroManager.Macros["%mediaName%"], "Recorded Show"));
            SessionMacros.Add(new SessionMacro(MacroManager.Macros["%mediaTime%"], null));
            SessionMacros.Add(new SessionMacro(MacroManager.Macros["%transport%"], null));
            SessionMacros.Add(new SessionMacro(MacroManager.Macros["%trackTime%"], null));
        }
    }
}
