using VFDConfig.Macro;

namespace VFDConfig.Session
{
    /// <summary>
    /// Front-panel settings for live TV.
    /// </summary>
    public class SessionTV : SessionBase
    {
        public SessionTV()
        {
            ConfigSection = "TV";
            SessionType = SessionTypes.TV;
            GlobalName = "Live TV";

            // Of the five macros, only the media name has a default text, "Unknown"; the rest
            // start null.
            SessionMacros.Add(new SessionMacro(MacroManager.Macros["%mediaName%"], "Unknown"));
            SessionMacros.Add(new SessionMacro(MacroManager.Macros["%mediaTime%"], null));
            SessionMacros.Add(new SessionMacro(MacroManager.Macros["%transport%"], null));
            SessionMacros.Add(new SessionMacro(MacroManager.Macros["%trackTime%"], null));
            SessionMacros.Add(new SessionMacro(MacroManager.Macros["%trackNumber%"], null));
        }
    }
}
