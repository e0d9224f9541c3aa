/*
 * Holds the in-memory configuration for each media session and moves it to and from the settings
 * store. SessionManager keeps one static instance per session type, built by its static
 * constructor; each session constructor sets its section name, display name and macros, with
 * defaults taken from MacroManager's shared collection. SessionBase.ReadFromStore and WriteToStore
 * handle the common parts (the global name, %-prefixed macro keys and numbered text lines) and
 * then call the InternalRead or InternalWrite hook, which SessionGlobal overrides for its priority
 * list. Initialize forwards to ConfigStore.Init, and ReadFromStore and WriteToStore visit every
 * session in a fixed order.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using Nini.Config;

namespace VFDConfig.Session
{
    public class SessionManager
    {
        private static SessionGlobal _glb;
        private static SessionCallerId _cid;
        private static SessionCD _cd;
        private static SessionDVD _dvd;
        private static SessionMusic _mus;
        private static SessionPictures _pic;
        private static SessionRadio _rdo;
        private static SessionRecordedTV _rec;
        private static SessionTV _tv;
        private static SessionVideos _vid;

        private static SessionBase _CurrentSession;

        public static SessionGlobal SessionGlobal
        {
            get { return SessionManager._glb; }
        }

        public static SessionCallerId SessionCallerId
        {
            get { return SessionManager._cid; }
        }

        public static SessionCD SessionCD
        {
            get { return SessionManager._cd; }
        }

        public static SessionDVD SessionDVD
        {
            get { return SessionManager._dvd; }
        }

        public static SessionMusic SessionMusic
        {
            get { return SessionManager._mus; }
        }

        public static SessionPictures SessionPictures
        {
            get { return SessionManager._pic; }
        }

        public static SessionRadio SessionRadio
        {
            get { return SessionManager._rdo; }
        }

        public static SessionRecordedTV SessionRecordedTV
        {
            get { return SessionManager._rec; }
        }

        public static SessionTV SessionTV
        {
            get { return SessionManager._tv; }
        }

        public static SessionVideos SessionVideos
        {
            get { return SessionManager._vid; }
        }
        
        /// <summary>
        /// Each session constructor looks macros up in MacroManager.Macros, so MacroManager's
        /// static constructor has filled that collection before these run.
        /// </summary>
        static SessionManager()
        {
            _glb = new SessionGlobal();
            _cid = new SessionCallerId();
            _cd = new SessionCD();
            _dvd = new SessionDVD();
            _mus = new SessionMusic();
            _pic = new SessionPictures();
            _rdo = new SessionRadio();
            _rec = new SessionRecordedTV();
            _tv = new SessionTV();
            _vid = new SessionVideos();
            _CurrentSession = null;
        }

        public static bool Initialize()
        {
            // Only forwards to ConfigStore.Init and returns its result; the session reads and
            // writes below fetch their sections through ConfigStore.
            return ConfigStore.Init();
        }

        public static void ReadFromStore()
        {   
            // Each session reads its own section. An exception from one, such as an unknown macro
            // key, stops the sessions after it from being read.
            SessionGlobal.ReadFromStore();
            SessionCallerId.ReadFromStore();
            SessionCD.ReadFromStore();
            SessionDVD.ReadFromStore();
            SessionMusic.ReadFromStore();
            SessionPictures.ReadFromStore();
            SessionRadio.ReadFromStore();
            SessionRecordedTV.ReadFromStore();
            SessionTV.ReadFromStore();
            SessionVideos.ReadFromStore();
        }

        public static void WriteToStore()
        {
            // Each session's WriteToStore saves the config source itself, so a failure part way
            // through leaves the earlier sessions already saved.
            SessionGlobal.WriteToStore();
            SessionCallerId.WriteToStore();
            SessionCD.WriteToStore();
            SessionDVD.WriteToStore();
            SessionMusic.WriteToStore();
            SessionPictures.WriteToStore();
            SessionRadio.WriteToStore();
            SessionRecordedTV.WriteToStore();
            SessionTV.WriteToStore();
            SessionVideos.WriteToStore();
        }

        /// <summary>
        /// Null until assigned from outside SessionManager, so readers must allow for that.
        /// </summary>
        public static SessionBase CurrentSession
        {
            get { return SessionManager._CurrentSession; }
            set { SessionManager._CurrentSession = value; }
        }
    }

    public class SessionMacro
    {
        private string _UserDefaultValue; // if this is null, the default value will be used.
        private Macro.Macro _Macro;

        public string UserDefaultValue
        {
            get { return _UserDefaultValue; }
            set { _UserDefaultValue = value; }
        }

        public Macro.Macro Macro
        {
            get { return _Macro; }
            set { _Macro = value; }
        }

        public SessionMacro(Macro.Macro macro, string userDefaultValue)
        {
            _Macro = macro;
            _UserDefaultValue = userDefaultValue;
        }

        /// <summary>
        /// A null user value falls back to the macro's own default, but an empty string counts as
        /// set. E.g. CallerId's %callingPartyName% holds null and yields the macro's "", while
        /// %callingParty% yields "Unknown Caller".
        /// </summary>
        public string RealDefaultValue
        {
            get
            {
                if (_UserDefaultValue == null)
                {
                    return _Macro.DefaultValue;
                }
                else
                {
                    return _UserDefaultValue;
                }
            }
        }

        public override string ToString()
        {
            // Gives, e.g., "%callingParty% (Unknown Caller)".
            return this.Macro.Identifier + " (" + RealDefaultValue + ")";
        }
    }

    public class SessionMacroCollection
    {        
        /// <summary>
        /// Keyed by the wrapped Macro's identifier; as in MacroCollection, a missing key reads as
        /// null and a duplicate replaces the earlier entry.
        /// </summary>
        private IDictionary list = new Hashtable();

        /// <summary>
        /// Indexer for accessing collections using the string keys
        /// </summary>
        public SessionMacro this[string key]
        {
            get { return (SessionMacro)list[key]; }
            set { list[key] = value; }
        }

        /// <summary>
        /// Adds a Macro to the collection
        /// </summary>
        /// <param name="m">Macro to add to collection</param>
        public void Add(SessionMacro m)
        {
            // Throws if m.Macro is null, which happens when a session constructor asks
            // MacroManager for an identifier it does not have.
            list[m.Macro.Identifier] = m;
        }

        /// <summary>
        /// Gets an enumerator on the collection
        /// </summary>
        public IEnumerator GetEnumerator()
        {
            return list.GetEnumerator();
        }

        /// <summary>
        /// Gets the count of items in the collection
        /// </summary>
        public int Count
        {
            get { return list.Count; }
        }
    }

    public abstract class SessionBase
    {
        private SessionTypes _SessionType;
        private string _GlobalName;        
        private ArrayList _TextLines = new ArrayList(); // Of type string
        private string _ConfigSection = string.Empty;
        private SessionMacroCollection _SessionMacros = new SessionMacroCollection();

        public SessionBase()
        {
            // Pads the list to five entries, indices 0 to 4, since AssureTextlines grows it until
            // the given index exists.
            AssureTextlines(4);
        }

        public ArrayList TextLines
        {
            get { return _TextLines; }
        }

        /// <summary>
        /// Falls back to the session type's name while no section has been set.
        /// </summary>
        protected virtual string ConfigSection
        {
            get
            {
                if (_ConfigSection == string.Empty)
                { 
                    return _SessionType.ToString();
                }
                else
                {
                    return _ConfigSection;
                }
            }
            set
            {
                _ConfigSection = value;
            }
        }

        public SessionTypes SessionType
        {
            get { return _SessionType; }
            set { _SessionType = value; }
        }

        public string GlobalName
        {
            get { return _GlobalName; }
            set { _GlobalName = value; }
        }

        public SessionMacroCollection SessionMacros
        {
            get { return _SessionMacros; }
            set { _SessionMacros = value; }
        }        

        private void ReadMacrosFromStore(IConfig config)
        {
            // Only keys starting with % are taken as macros; others, such as GlobalName or the
            // digit text-line keys, are skipped here.
            string[] keys = config.GetKeys();
            for (int i = 0; i < keys.Length; i++)
            {                
                if (keys[i].StartsWith(Macro.Macro.MACRO_DELIMITER))
                {
                    string macroName = keys[i];
                    string value = config.GetString(macroName);
                    // A macro the session did not register in its constructor is adopted from
                    // MacroManager if known; an unknown identifier throws and stops the whole
                    // read.
                    if (this.SessionMacros[macroName] == null)
                    {
                        VFDConfig.Macro.Macro m = VFDConfig.Macro.MacroManager.Macros[macroName];
                        if (m != null)
                        {
                            SessionMacros.Add(new SessionMacro(m, value));
                        }
                        else
                        {
                            throw new Exception("Unknown Macro: " + macroName);
                        }
                    }

                    // The stored value always replaces the constructor default, including for a
                    // macro that was just added.
                    SessionMacros[macroName].UserDefaultValue = value;
                }
            }            
        }

        private void WriteMacrosToStore(IConfig config)
        {
            SessionMacro m;
            foreach (DictionaryEntry eMacro in this.SessionMacros)
            {
                m = eMacro.Value as SessionMacro;
                // Writes the effective value, so a null user default is saved as the macro
                // default. On the next read it comes back as a non-null user value and no longer
                // follows the macro default.
                config.Set(m.Macro.Identifier, m.RealDefaultValue);
            }
        }

        private void AssureTextlines(int lineNo)
        {
            // E.g. lineNo 7 with 5 lines adds three "" entries, leaving Count at 8; an index
            // already present adds nothing.
            while (_TextLines.Count <= lineNo)
            {
                _TextLines.Add("");
            }
        }

        private void ReadTextFromStore(IConfig config)
        {
            string[] keys = config.GetKeys();
            for (int i = 0; i < keys.Length; i++)
            { 
                if ((keys[i].Length == 1) && (Char.IsDigit(keys[i][0])))
                {
                    int lineNo = int.Parse(keys[i]);
                    string v = config.GetString(keys[i]);
                    AssureTextlines(lineNo);
                    _TextLines[lineNo] = v;
                }
            }
        }

        private void WriteTextToStore(IConfig config)
        {
            for (int line = 0; line < _TextLines.Count; line++)
            {
                // Every line is written under its index as the key, empty lines included.
                config.Set(line.ToString(), _TextLines[line].ToString());
            }
        }

        public void ReadFromStore()
        {
            // Uses the field, not the ConfigSection property, so the section is whatever the
            // subclass constructor assigned.
            IConfig config = ConfigStore.GetConfig(_ConfigSection);

            _GlobalName = config.GetString(Registry_h.REGVAL_GLOBAL_NAME);
            
            ReadMacrosFromStore(config);
            ReadTextFromStore(config);
            
            // The subclass hook runs last, after GlobalName, the macros and the text lines are
            // loaded.
            InternalRead(config);
        }

        protected virtual void InternalRead(IConfig config) { }

        public void WriteToStore()
        {
            IConfig config = ConfigStore.GetConfig(_ConfigSection);            
            config.Set(Registry_h.REGVAL_GLOBAL_NAME, this.GlobalName);

            WriteMacrosToStore(config);
            WriteTextToStore(config);

            InternalWrite(config);

            // Saving after InternalWrite makes the subclass values part of the same save.
            config.ConfigSource.Save();
        }

        protected virtual void InternalWrite(IConfig config) { }
    }

    public class SessionCallerId : SessionBase
    {
        public SessionCallerId()
            : base()
        {
            // Section, type and display name set here are starting values; ReadFromStore later
            // overwrites GlobalName and the macro values from the store.
            ConfigSection = Registry_h.REG_SESSION_CALLERID;
            SessionType = SessionTypes.CallerID;
            GlobalName = "Incoming Call";

            // Only %callingParty% gets its own default; the name and number fall back through
            // RealDefaultValue to their macros' empty defaults.
            SessionMacros.Add(new SessionMacro(Macro.MacroManager.Macros[Registry_h.SESSION_VAL_CALLERID], "Unknown Caller"));
            SessionMacros.Add(new SessionMacro(Macro.MacroManager.Macros[Registry_h.SESSION_VAL_CALLERNAME], null));
            SessionMacros.Add(new SessionMacro(Macro.MacroManager.Macros[Registry_h.SESSION_VAL_CALLERNUM], null));
        }
    }

    public class SessionGlobal : SessionBase
    {
        /// <summary>
        /// Space-separated list stored under SESSION_GLOBAL_PRIORITIES; it is null until read or
        /// assigned.
        /// </summary>
        private string[] _priorities;

        public string[] Priorities
        {
            get { return _priorities; }
            set { _priorities = value; }
        }

        public SessionGlobal()
            : base()
        {
            // No macros are registered here, so any %-keys found in this section on read are
            // adopted from MacroManager.
            ConfigSection = Registry_h.REG_SESSIONS;
            SessionType = SessionTypes.Global;
            GlobalName = Registry_h.GLOBAL_DEFAULT_TITLE;
        }

        protected override void InternalRead(IConfig config)
        {
            string p = config.GetString(Registry_h.SESSION_GLOBAL_PRIORITIES);
            // Splits on single spaces, so "CD DVD Music" gives three entries, and a doubled space
            // gives an empty entry between them.
            Priorities = p.Split(' ');
        }

        protected override void InternalWrite(IConfig config)
        {
            // Joins with one space, the inverse of the split in InternalRead.
            config.Set(Registry_h.SESSION_GLOBAL_PRIORITIES, String.Join(" ", Priorities));
        }
    }

    public class SessionCD : SessionBase
    {
        public SessionCD()
            : base()
        {
            ConfigSection = Registry_h.REG_SESSION_CD;
            SessionType = SessionTypes.CD;
            GlobalName = "Audio CDs";

            // Registers seven macros, three with session-specific defaults; e.g. %trackNumber%
            // starts as "1", while those given null read as "".
            SessionMacros.Add(new SessionMacro(Macro.MacroManager.Macros[Registry_h.SESSION_VAL_ARTISTNAME], "Unknown Artist"));
            SessionMacros.Add(new SessionMacro(Macro.MacroManager.Macros[Registry_h.SESSION_VAL_TRACKNAME], "CD Track"));
            SessionMacros.Add(new SessionMacro(Macro.MacroManager.Macros[Registry_h.SESSION_VAL_TRACKNUM], "1"));            
            SessionMacros.Add(new SessionMacro(Macro.MacroManager.Macros[Registry_h.SESSION_VAL_TRACKTIME], null));
            SessionMacros.Add(new SessionMacro(Macro.MacroManager.Macros[Registry_h.SESSION_VAL_TRACKDURATION], null));
            SessionMacros.Add(new SessionMacro(Macro.MacroManager.Macros[Registry_h.SESSION_VAL_TOTALTRACKS], null));
            SessionMacros.Add(new SessionMacro(Macro.MacroManager.Macros[Registry_h.SESSION_VAL_TRANSPORT], null));
        }
    }
}
