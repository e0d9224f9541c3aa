using VFDConfig.Macro;

namespace VFDConfig.Session
{
    /// <summary>
    /// Front-panel settings for radio playback.
    /// </summary>
    public class SessionRadio:SessionBase
    {
        public SessionRadio()
        {
            ConfigSection = "Radio";
            SessionType = SessionTypes.Radio;
            GlobalName = "Radio";

            // The frequency macro falls back to "Unknown Station".
            SessionMacros.Add(new SessionMacro(MacroManager.Macros["%radioFrequency%"], "Unknown Station"));
            SessionMacros.Add(new SessionMacro(MacroManager.Macros["%transport%"], null));
        }
    }
}
