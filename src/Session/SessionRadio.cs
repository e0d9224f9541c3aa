/*
 * Defines the radio session with its registry section, type and name, and two macros: the
 * frequency, paired with "Unknown Station", and the transport, paired with null.
 */
using VFDConfig.Macro;

namespace VFDConfig.Session
{
    public class SessionRadio:SessionBase
    {
        public SessionRadio()
        {
            ConfigSection = Registry_h.REG_SESSION_RADIO;
            SessionType = SessionTypes.Radio;
            GlobalName = "Radio";

            SessionMacros.Add(new SessionMacro(MacroManager.Macros[Registry_h.SESSION_VAL_RADIOFREQ], "Unknown Station"));
            SessionMacros.Add(new SessionMacro(MacroManager.Macros[Registry_h.SESSION_VAL_TRANSPORT], null));
        }
    }
}
