using VFDConfig.Macro;

namespace VFDConfig.Session
{
    /// <summary>
    /// Front-panel settings for the picture viewer.
    /// </summary>
    public class SessionPictures:SessionBase
    {
        public SessionPictures()
        {
            ConfigSection = "Pictures";
            SessionType = SessionTypes.Pictures;
            GlobalName = "My Pictures";

            // Only the current picture name has default text.
            SessionMacros.Add(new SessionMacro(MacroManager.Macros["%currentPicture%"], "Photo"));
            SessionMacros.Add(new SessionMacro(MacroManager.Macros["%transitionTime%"], null));
	    }
    }
}
