using System.Configuration;

namespace Commom.Helper
{
    /// <summary>
    /// Reads the appSettings of the running program's config file.
    /// </summary>
    public static class ConfigurationHelper
    {
        /// <summary>
        /// The value of key, or null when the key is missing.
        /// </summary>
        public static string Get(string key)
        {
            return ConfigurationManager.AppSettings[key];
        }
    }
}
