/*
 * Defines the videos session, setting the registry section, type and display name, then adding
 * four macros taken from MacroManager.Macros by Registry_h key.
 */
using VFDConfig.Macro;

namespace VFDConfig.Session
{
    public class SessionVideos : SessionBase
    {
        public SessionVideos()
        {
            ConfigSection = Registry_h.REG_SESSION_VIDEO;
            SessionType = SessionTypes.Videos;
            GlobalName = "My Videos";

            // The media name is paired with "Video"; the media time, transport and track time
            // entries pass null.
            SessionMacros.Add(new SessionMacro(MacroManager.Macros[Registry_h.SESSION_VAL_MEDIANAME], "Video"));
            SessionMacros.Add(new SessionMacro(MacroManager.Macros[Registry_h.SESSION_VAL_MEDIATIME], null));
            SessionMacros.Add(new SessionMacro(MacroManager.Macros[Registry_h.SESSION_VAL_TRANSPORT], null));
            SessionMacros.Add(new SessionMacro(MacroManager.Macros[Registry_h.SESSION_VAL_TRACKTIME], null));
        }
    }
}
