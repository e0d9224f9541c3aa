/*
 * Central table of names and defaults for the settings store: section names, key names, the macro
 * identifier strings and default display parameters. SessionManager passes these section names to
 * ConfigStore.GetConfig and reads and writes values under these keys, so renaming any string here
 * changes where existing stored settings are found. Registry_h only holds constants and nested
 * enums, and its private constructor keeps it from being instantiated.
 */
namespace VFDConfig
{
	public class Registry_h
	{
        /// <summary>
        /// Explicit numbers fix each member's integer value, so reordering members does not change
        /// what a given number means.
        /// </summary>
        public enum PortHardwareType { LPT = 0, CrystalFontz632_634 = 1, MatrixOrbital = 2, Noritake = 3, CrystalFontz631 = 4, Unknown = 5 };
        public enum VFD_PORT_TYPES { Serial = 0, USB = 1, Parallel = 2 };

        private Registry_h() { }

        // ---------------------------------------------------
        // Base root
        // ---------------------------------------------------
        public const string REG_ROOT = "Software\\FrontView for Windows MCE";
        public const string REG_ROOT_KEY = "FrontView for Windows MCE";

        // ---------------------------------------------------
        // Registry Root Keys
        // ---------------------------------------------------
        public const string REG_PORT_SETTINGS = "PortSettings";
        /// <summary>
        /// REG_SESSIONS and REG_SESSION_GLOBAL hold the same string, so SessionGlobal's section and
        /// this root key share one name.
        /// </summary>
        public const string REG_SESSIONS = "Sessions";        

        // ---------------------------------------------------
        // Registry Session Keys
        // ---------------------------------------------------
        public const string REG_SESSION_GLOBAL = "Sessions";
        /// <summary>
        /// Section names for the per-medium sessions, passed as ConfigSection by session
        /// constructors such as SessionCallerId and SessionCD.
        /// </summary>
        public const string REG_SESSION_CD = "CD";
        public const string REG_SESSION_DVD = "DVD";
        public const string REG_SESSION_MUSIC = "Music";
        public const string REG_SESSION_PHOTOS = "Pictures";
        public const string REG_SESSION_RECORDINGS = "RecordedShows";
        public const string REG_SESSION_TV = "TV";
        public const string REG_SESSION_CALLERID = "CallerId";
        public const string REG_SESSION_RADIO = "Radio";
        public const string REG_SESSION_VIDEO = "Videos";

        // ---------------------------------------------------
        // Keys
        // ---------------------------------------------------
        public const string REGVAL_GLOBAL_NAME = "GlobalName";

        /// <summary>
        /// These must match the identifiers MacroManager registers, % delimiters included. Session
        /// constructors look macros up with these strings, and one with no registered macro gives a
        /// null lookup that makes SessionMacroCollection.Add fail.
        /// </summary>
        public const string SESSION_VAL_MEDIATIME = "%mediaTime%";
        public const string SESSION_VAL_TRACKNUM = "%trackNumber%";
        public const string SESSION_VAL_TOTALTRACKS = "%totalTracks%";
        public const string SESSION_VAL_TRACKDURATION = "%trackDuration%";
        public const string SESSION_VAL_TRACKTIME = "%trackTime%";
        public const string SESSION_VAL_TITLENUMBER = "%titleNumber%";
        public const string SESSION_VAL_VOLUME = "%volume%";
        public const string SESSION_VAL_MEDIANAME = "%mediaName%";
        public const string SESSION_VAL_ARTISTNAME = "%artistName%";
        public const string SESSION_VAL_TRACKNAME = "%trackName%";
        public const string SESSION_VAL_CURRENTPIC = "%currentPicture%";
        public const string SESSION_VAL_TRANSTIME = "%transitionTime%";
        public const string SESSION_VAL_RADIOFREQ = "%radioFrequency%";
        public const string SESSION_VAL_CALLERNUM = "%callingPartyNumber%";
        public const string SESSION_VAL_CALLERNAME = "%callingPartyName%";
        public const string SESSION_VAL_PARENTRATING = "%parentalAdvisoryRating%";
        public const string SESSION_VAL_CALLERID = "%callingParty%";
        public const string SESSION_VAL_TIME = "%time%";
        public const string SESSION_VAL_TRANSPORT = "%transport%";

        /// <summary>
        /// Initial GlobalName of SessionGlobal before anything is read from the store.
        /// </summary>
        public const string GLOBAL_DEFAULT_TITLE = "Media Center";

        // ---------------------------------------------------
        // Global Session Values : REG_SESSION_GLOBAL
        // ---------------------------------------------------
        public const string SESSION_GLOBAL_PRIORITIES = "Priority";

        // ---------------------------------------------------
        // VFD Parameters : REG_PORT_SETTINGS
        // ---------------------------------------------------
        public const string VFD_PARAM_PORTTYPE = "PortType";
        /// <summary>
        /// Key names under the REG_PORT_SETTINGS section for display and port settings.
        /// </summary>
        public const string VFD_PARAM_PORTADDRESS = "PortAddress";
		public const string VFD_PARAM_SCROLLDELAY = "ScrollDelay";
		public const string VFD_PARAM_SCROLLITERATIONS = "ScrollIterations";
		public const string VFD_PARAM_SCROLLPAUSETIME = "ScrollPauseTime";
		public const string VFD_PARAM_NOF_LINES = "NumberOfLines";
        public const string VFD_PARAM_NOF_COLUMNS = "NumberOfColumns";
        public const string VFD_PARAM_PORT_HARDWARE = "HWProduct";
        public const string VFD_PARAM_LPT_SLOW_CONTROLLER = "SlowController";
        public const string VFD_PARAM_SERIAL_BAUDRATE = "BaudRate";
        public const string VFD_PARAM_CRYSTAL_BACKLIGHTLEVEL = "BacklightLevel";

        // ---------------------------------------------------
        // VFD default registry Values
        // ---------------------------------------------------
        public const int VFD_NOF_LINES_DEF = 2;
        /// <summary>
        /// Defaults for the keys above; together with VFD_NOF_LINES_DEF this describes a 2-line,
        /// 16-column display.
        /// </summary>
        public const int VFD_NOF_COLUMNS_DEF = 16;
		public const int VFD_SCROLLDELAY_DEF = 5;
		public const int VFD_SCROLLITERATIONS_DEF = 3;
		public const int VFD_SCROLLITERATIONS_CONT = -1;
		public const int VFD_PAUSETIME_DEF = 8;
        public const int VFD_LPT_SLOW_CONTROLLER_DEF = 0;
        public const int VFD_SERIAL_BAUDRATE_DEF = 19200;
        public const int VFD_BACKLIGHTLEVEL_DEF = 100;
		/// <summary>
		/// Kept as a string in hexadecimal notation, unlike the integer defaults above.
		/// </summary>
		public const string VFD_PORT_DEF = "0x3F8";
	}
}
