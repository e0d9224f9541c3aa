using System;
using System.Windows.Forms;
using Nini.Config;

namespace VFDConfig
{
    public class ConfigStore
    {
        private static RegistryConfigSource source;
        private ConfigStore()
        {
        }
        public static IConfig GetConfig( string name )
        {
            // Call only after Init has run, or source is null. Like a registry key, a section is
            // found whatever the case of its name (Mono's registry keeps key names lower-cased).
            foreach (IConfig config in source.Configs) {
                if (String.Compare( config.Name, name, true ) == 0)
                    return config;
            }
            return null;
        }

        public static bool Init()
        {
            source = new RegistryConfigSource();
            try {
                // The mapping fails with ArgumentException when the key is absent, and Init then
                // returns false, leaving source unmapped.
                source.AddMapping( Microsoft.Win32.Registry.CurrentUser,
                                Registry_h.REG_ROOT,
                                RegistryRecurse.Flattened );
            } catch (ArgumentException) {
                return false;
            }
            return true;
        }
    }
}
