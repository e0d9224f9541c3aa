using VFDConfig.Macro;

namespace VFDConfig.Session
{
    /// <summary>
    /// Front-panel settings for video playback.
    /// </summary>
    public class SessionVideos : SessionBase
    {
        public SessionVideos()
        {
            ConfigSection = "Videos";
            SessionType = SessionTypes.Videos;
            GlobalName = "My Videos";

            // Only the media name has a default; the time and transport macros start null.
            SessionMacros.Add(new SessionMacro(MacroManager.Macros["%mediaName%"], "Video"));
            SessionMacros.Add(new SessionMacro(MacroManager.Macros["%mediaTime%"], null));
            SessionMacros.Add(new SessionMacro(MacroManager.Macros["%transport%"], null));
            SessionMacros.Add(new SessionMacro(MacroManager.Macros["%trackTime%"], null));
        }
    }
}
