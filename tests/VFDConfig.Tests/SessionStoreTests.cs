/*
 * Tests SessionManager against the registry. Each test rebuilds the store with WriteStore, and
 * Initialize must succeed before ReadFromStore loads names, numbered text lines, placeholder
 * defaults and the space-separated priorities. The tests cover an unknown placeholder throwing,
 * WriteToStore edits surviving a fresh read that replaces unsaved ones, and how SessionMacro picks
 * its default.
 */
using System;
using Microsoft.Win32;
using VFDConfig.Macro;
using VFDConfig.Session;
using Xunit;

namespace VFDConfig.Tests
{
    /// <summary>
    /// Each test writes its own store under Registry_h.REG_ROOT in the test host's own HOME.
    /// </summary>
    public class SessionStoreTests
    {
        /// <summary>
        /// The nine screen sections other than Sessions; WriteStore places CD differently from the
        /// rest.
        /// </summary>
        private static readonly string[] Sections = {
            Registry_h.REG_SESSION_CALLERID, Registry_h.REG_SESSION_CD, Registry_h.REG_SESSION_DVD,
            Registry_h.REG_SESSION_MUSIC, Registry_h.REG_SESSION_PHOTOS, Registry_h.REG_SESSION_RADIO,
            Registry_h.REG_SESSION_RECORDINGS, Registry_h.REG_SESSION_TV, Registry_h.REG_SESSION_VIDEO };

        /// <summary>
        /// A fresh store: "Sessions" with a name and priorities, CD nested under it, the other
        /// screens beside it.
        /// </summary>
        private static void WriteStore()
        {
            // Passing false means no throw when the tree is absent; deleting first means each test
            // sees only what it writes.
            Registry.CurrentUser.DeleteSubKeyTree(Registry_h.REG_ROOT, false);
            Section(Registry_h.REG_SESSIONS, "GlobalName", "Front", "Priority", "CD TV");
            foreach (string section in Sections)
            {
                // CD is nested under Sessions, while every other screen sits directly under the
                // root.
                string path = section == Registry_h.REG_SESSION_CD ? Registry_h.REG_SESSIONS + "\\" + section : section;
                Section(path, "GlobalName", section + " screen");
            }
        }

        /// <summary>
        /// namesAndValues is read as name/value pairs, so it needs an even length; for example
        /// ("GlobalName", "Front", "Priority", "CD TV") sets two values.
        /// </summary>
        private static void Section(string path, params string[] namesAndValues)
        {
            // CreateSubKey also opens an existing key, so later calls on a path WriteStore made
            // add to or overwrite its values.
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(Registry_h.REG_ROOT + "\\" + path))
            {
                for (int i = 0; i < namesAndValues.Length; i += 2)
                    key.SetValue(namesAndValues[i], namesAndValues[i + 1]);
            }
        }

        [Fact]
        public void Initialize_IsTrueOnlyWhenTheSettingsKeyExists()
        {
            Registry.CurrentUser.DeleteSubKeyTree(Registry_h.REG_ROOT, false);
            Assert.False(SessionManager.Initialize());

            WriteStore();
            Assert.True(SessionManager.Initialize());
        }

        [Fact]
        public void ReadFromStore_LoadsNamesLinesPlaceholdersAndPriorities()
        {
            WriteStore();
            // Numeric names are line indexes and %…% names are placeholders. The test expects five
            // lines, with index 2 filled and the value named 10 not stretching the list.
            Section(Registry_h.REG_SESSIONS + "\\" + Registry_h.REG_SESSION_CD,
                "GlobalName", "Discs", "2", "line two", "10", "not a line",
                "%artistName%", "Nobody", "%volume%", "11");
            Section(Registry_h.REG_SESSION_RECORDINGS, "GlobalName", "Shows", "0", "first");

            Assert.True(SessionManager.Initialize());
            SessionManager.ReadFromStore();

            Assert.Equal("Front", SessionManager.SessionGlobal.GlobalName);
            // The stored "CD TV" is split on the space into two priorities.
            Assert.Equal(new[] { "CD", "TV" }, SessionManager.SessionGlobal.Priorities);

            SessionCD cd = SessionManager.SessionCD;
            Assert.Equal("Discs", cd.GlobalName);
            Assert.Equal("line two", cd.TextLines[2]);
            Assert.Equal(5, cd.TextLines.Count);
            Assert.Equal("Nobody", cd.SessionMacros["%artistName%"].RealDefaultValue);
            Assert.Equal("11", cd.SessionMacros["%volume%"].RealDefaultValue);

            Assert.Equal("Shows", SessionManager.SessionRecordedTV.GlobalName);
            Assert.Equal("first", SessionManager.SessionRecordedTV.TextLines[0]);
        }

        [Fact]
        public void ReadFromStore_ThrowsOnAnUnregisteredPlaceholder()
        {
            WriteStore();
            Section(Registry_h.REG_SESSION_TV, "%noSuchMacro%", "x");

            Assert.True(SessionManager.Initialize());
            // Assert.Throws requires the exact type, so ReadFromStore must throw a plain
            // Exception, not a subclass.
            Exception e = Assert.Throws<Exception>(() => SessionManager.ReadFromStore());
            Assert.Equal("Unknown Macro: %noSuchMacro%", e.Message);
        }

        [Fact]
        public void WriteToStore_IsReadBackUnchanged()
        {
            WriteStore();
            Assert.True(SessionManager.Initialize());
            SessionManager.ReadFromStore();

            SessionCD cd = SessionManager.SessionCD;
            cd.GlobalName = "Changed";
            cd.TextLines[1] = "new line";
            cd.SessionMacros["%trackName%"].UserDefaultValue = "Song";
            SessionManager.SessionGlobal.Priorities = new[] { "TV", "CD", "DVD" };
            SessionManager.WriteToStore();

            // Priorities are stored as one space-joined string.
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(Registry_h.REG_ROOT + "\\" + Registry_h.REG_SESSIONS))
                Assert.Equal("TV CD DVD", key.GetValue(Registry_h.SESSION_GLOBAL_PRIORITIES));

            // These edits are never saved. Because cd is the reference taken before the re-read,
            // the assertions below require ReadFromStore to refill the same objects with the
            // stored values.
            cd.GlobalName = "unsaved";
            cd.TextLines[1] = "unsaved";
            cd.SessionMacros["%trackName%"].UserDefaultValue = "unsaved";
            SessionManager.SessionGlobal.Priorities = new string[0];
            Assert.True(SessionManager.Initialize());
            SessionManager.ReadFromStore();

            Assert.Equal("Changed", cd.GlobalName);
            Assert.Equal("new line", cd.TextLines[1]);
            // The UserDefaultValue written earlier comes back as RealDefaultValue.
            Assert.Equal("Song", cd.SessionMacros["%trackName%"].RealDefaultValue);
            Assert.Equal(new[] { "TV", "CD", "DVD" }, SessionManager.SessionGlobal.Priorities);
        }

        [Fact]
        public void Placeholders_ScreenDefaultWinsAndUnknownIdentifiersAreNull()
        {
            Macro.Macro volume = new Macro.Macro("%volume%", "50", true);
            // A null screen value falls back to the macro's own default of 50, while an empty
            // string counts as a value and wins.
            Assert.Equal("50", new SessionMacro(volume, null).RealDefaultValue);
            Assert.Equal("", new SessionMacro(volume, "").RealDefaultValue);
            Assert.Equal("70", new SessionMacro(volume, "70").RealDefaultValue);

            Assert.Equal("%volume%", MacroManager.Macros[Registry_h.SESSION_VAL_VOLUME].Identifier);
            // The Macros indexer returns null for an unknown identifier rather than throwing.
            Assert.Null(MacroManager.Macros["%noSuchMacro%"]);
        }
    }
}
