using VFDConfig.Macro;


namespace VFDConfig.Session
{
    public class SessionMusic:SessionBase
    {
        /// <summary>
        /// Sets the session identity first, then lists the macros this session supports with their
        /// defaults.
        /// </summary>
        public SessionMusic()
        {
            //
            // Set some basic properties
            //
            ConfigSection = "Music";
            SessionType = SessionTypes.Music;
            GlobalName = "My Music";

            //
            // Add the macros that supported in this session
            //
            SessionMacros.Add(new SessionMacro(MacroManager.Macros["%artistName%"], "Unknown Artist"));
            SessionMacros.Add(new SessionMacro(MacroManager.Macros["%trackName%"], "CD Track"));
            SessionMacros.Add(new SessionMacro(MacroManager.Macros["%trackNumber%"], "1"));
            // Time, duration, track count and transport come from playback and get no default.
            SessionMacros.Add(new SessionMacro(MacroManager.Macros["%trackTime%"], null));
            SessionMacros.Add(new SessionMacro(MacroManager.Macros["%trackDuration%"], null));
            SessionMacros.Add(new SessionMacro(MacroManager.Macros["%totalTracks%"], null));
            SessionMacros.Add(new SessionMacro(MacroManager.Macros["%transport%"], null));
	    }
    }
}
