/*
 * Defines the pictures session: registry section, type and display name, plus two macros, the
 * current picture paired with "Photo" and the transition time paired with null.
 */
using VFDConfig.Macro;

namespace VFDConfig.Session
{
    public class SessionPictures:SessionBase
    {
        public SessionPictures()
        {
            ConfigSection = Registry_h.REG_SESSION_PHOTOS;
            SessionType = SessionTypes.Pictures;
            GlobalName = "My Pictures";

            SessionMacros.Add(new SessionMacro(MacroManager.Macros[Registry_h.SESSION_VAL_CURRENTPIC], "Photo"));
            SessionMacros.Add(new SessionMacro(MacroManager.Macros[Registry_h.SESSION_VAL_TRANSTIME], null));
	    }
    }
}
