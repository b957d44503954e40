using System;
using System.Configuration;

namespace priromex.ScreenParts {
    /// <summary>
    /// Reads and writes the appSettings of the program's application config. What was read is
    /// kept until ClearConfigFromMemory, so a written value is seen only after that call.
    /// </summary>
    public class ConfigHelper {
        static Configuration CONFIG;

        static Configuration OpenConfig() {
            ExeConfigurationFileMap MAP = new ExeConfigurationFileMap();
            MAP.ExeConfigFilename = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile;
            return ConfigurationManager.OpenMappedExeConfiguration(MAP, ConfigurationUserLevel.None);
        }

        /// <summary>
        /// Null for a key that is not in the file.
        /// </summary>
        public static string ReadValue(string KEY) {
            if (CONFIG == null) {
                CONFIG = OpenConfig();
            }
            KeyValueConfigurationElement SETTING = CONFIG.AppSettings.Settings[KEY];
            return SETTING == null ? null : SETTING.Value;
        }

        public static void WriteValue(string KEY, string VALUE) {
            Configuration FILE = OpenConfig();
            if (FILE.AppSettings.Settings[KEY] == null) {
                FILE.AppSettings.Settings.Add(KEY, VALUE);
            }
            else {
                FILE.AppSettings.Settings[KEY].Value = VALUE;
            }
            FILE.Save(ConfigurationSaveMode.Modified);
        }

        public static void ClearConfigFromMemory() {
            CONFIG = null;
        }
    }
}
