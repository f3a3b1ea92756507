using System;
using System.Configuration;

namespace ConfigurationFile
{
    /// <summary>
    /// Keeps settings in the appSettings of the program's own configuration file (DEVARK.exe.config
    /// beside the executable).
    /// </summary>
    public class ConfigFileoperations
    {
        public static void SetConfig(String key, String value)
        {
            Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            // Remove first, because Add would append to an earlier value of the same key.
            config.AppSettings.Settings.Remove(key);
            config.AppSettings.Settings.Add(key, value);
            config.Save(ConfigurationSaveMode.Modified);
        }

        /// <summary>
        /// Returns the stored text of the key, or defaultValue when there is none, converted to type.
        /// </summary>
        public static Object GetConfig(String key, Type type, String defaultValue)
        {
            Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            KeyValueConfigurationElement setting = config.AppSettings.Settings[key];
            return Convert.ChangeType(setting == null ? defaultValue : setting.Value, type);
        }
    }
}
