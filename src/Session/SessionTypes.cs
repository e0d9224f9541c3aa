/*
 * Lists the session kinds with fixed int values, so (int)SessionTypes.Music is always 4.
 */
namespace VFDConfig.Session
{
    public enum SessionTypes : int { 
        Global = 0, 
        CallerID = 1, 
        CD = 2, 
        DVD = 3, 
        Music = 4, 
        Pictures = 5, 
        Radio = 6, 
        RecordedTV = 7, 
        TV = 8, 
        Videos = 9, 
    }; 
}
