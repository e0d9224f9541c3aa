/*
 * Defines the music session, setting its registry section, type and display name, then adding
 * seven macros, each looked up in MacroManager.Macros by its Registry_h key and paired with text
 * or null.
 */
using VFDConfig.Macro;


namespace VFDConfig.Session
{
    public class SessionMusic:SessionBase
    {
        public SessionMusic()
        {
            //
            // Set some basic properties
            //
            ConfigSection = Registry_h.REG_SESSION_MUSIC;
            SessionType = SessionTypes.Music;
            GlobalName = "My Music";

            //
            // Add the macros that supported in this session
            //
            SessionMacros.Add(new SessionMacro(MacroManager.Macros[Registry_h.SESSION_VAL_ARTISTNAME], "Unknown Artist"));
            SessionMacros.Add(new SessionMacro(MacroManager.Macros[Registry_h.SESSION_VAL_TRACKNAME], "CD Track"));
            SessionMacros.Add(new SessionMacro(MacroManager.Macros[Registry_h.SESSION_VAL_TRACKNUM], "1"));
            SessionMacros.Add(new SessionMacro(MacroManager.Macros[Registry_h.SESSION_VAL_TRACKTIME], null));
            SessionMacros.Add(new SessionMacro(MacroManager.Macros[Registry_h.SESSION_VAL_TRACKDURATION], null));
            SessionMacros.Add(new SessionMacro(MacroManager.Macros[Registry_h.SESSION_VAL_TOTALTRACKS], null));
            SessionMacros.Add(new SessionMacro(MacroManager.Macros[Registry_h.SESSION_VAL_TRANSPORT], null));
	    }
    }
}
