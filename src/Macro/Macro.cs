/*
 * Defines the fixed set of placeholder macros the configuration works with, and a keyed store for
 * them. MacroManager's static constructor fills the shared Macros collection once. Each entry is
 * keyed by its full identifier, % delimiters included, so a lookup such as Macros["%time%"] finds
 * it, and session code later looks macros up there by the same strings. Every macro registered
 * here starts with an empty default and is not built-in.
 */
using System.Collections;

namespace VFDConfig.Macro
{
    public class MacroManager
    {
        public static MacroCollection Macros = new MacroCollection();        

        static MacroManager()
        {
            Initialize();
        }

        /// <summary>
        /// Calling this again re-adds the same 19 identifiers. Add overwrites by key, so the count
        /// stays 19, but the entries become new Macro objects, distinct from any already held by
        /// sessions.
        /// </summary>
        public static void Initialize()
        {
            Macros.Add(new Macro("%artistName%"));
            Macros.Add(new Macro("%callingParty%"));
            Macros.Add(new Macro("%callingPartyName%"));
            Macros.Add(new Macro("%callingPartyNumber%"));
            Macros.Add(new Macro("%currentPicture%"));            
            Macros.Add(new Macro("%mediaName%"));
            Macros.Add(new Macro("%mediaTime%"));
            Macros.Add(new Macro("%parentalAdvisoryRating%"));
            Macros.Add(new Macro("%radioFrequency%"));
            Macros.Add(new Macro("%time%"));
            Macros.Add(new Macro("%titleNumber%"));
            Macros.Add(new Macro("%totalTracks%"));
            Macros.Add(new Macro("%trackDuration%"));
            Macros.Add(new Macro("%trackName%"));
            Macros.Add(new Macro("%trackNumber%"));
            Macros.Add(new Macro("%trackTime%"));
            Macros.Add(new Macro("%transport%"));
            Macros.Add(new Macro("%transitionTime%"));
            Macros.Add(new Macro("%volume%"));
        }
    }

    public class Macro
    {
        /// <summary>
        /// Identifiers begin with this character, which is how stored keys are recognised as
        /// macros.
        /// </summary>
        public const string MACRO_DELIMITER = "%";

        private string _Identifier;
        private string _DefaultValue;
        private bool _IsBuiltIn = false;

        private Macro() { }
        public Macro(string identifier, bool isBuiltIn) : this(identifier, "", isBuiltIn) { }
        public Macro(string identifier) : this(identifier, "", false) { }
        public Macro(string identifier, string defaultValue, bool isBuiltIn)
        {
            _Identifier = identifier;
            _DefaultValue = defaultValue;
            _IsBuiltIn = isBuiltIn;
        }

        public bool IsBuiltIn
        {
            get { return _IsBuiltIn; }
            set { _IsBuiltIn = value; }
        }

        public string Identifier
        {
            get { return _Identifier; }
            set { _Identifier = value; }
        }

        public string DefaultValue
        {
            get { return _DefaultValue; }
            set { _DefaultValue = value; }
        }

        public override string ToString()
        {
            // With the empty default given by MacroManager this yields, for example, "%time% ()".
            return _Identifier + " (" + DefaultValue + ")";
        }
    }
    
    /// <summary>
    /// A generic container for Macro objects
    /// </summary>
    public class MacroCollection
    {
        /// <summary>
        /// Keyed by Macro.Identifier; a Hashtable gives no fixed enumeration order.
        /// </summary>
        private IDictionary list = new Hashtable();

        /// <summary>
        /// Indexer for accessing collections using the string keys
        /// </summary>
        public Macro this[string key]
        {
            // Returns null rather than throwing when the key is absent.
            get { return (Macro)list[key]; }
            set { list[key] = value; }
        }

        /// <summary>
        /// Adds a Macro to the collection
        /// </summary>
        /// <param name="m">Macro to add to collection</param>
        public void Add(Macro m)
        {
            // A second macro with the same identifier replaces the first instead of throwing.
            list[m.Identifier] = m;
        }

        /// <summary>
        /// Gets an enumerator on the collection
        /// </summary>
        public IEnumerator GetEnumerator()
        {
            // Items come out as DictionaryEntry pairs, so callers read .Value to get the Macro.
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
}
