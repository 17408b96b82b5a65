using System;
using System.Configuration;

namespace Dalrotro.Sync
{
    /// <summary>
    /// Settings of the sync program read from the config file.
    /// </summary>
    public static class LxSyncConfiguration
    {
        /// <summary>
        /// The diagnostic mode setting key
        /// </summary>
        private const string _DIAGNOSTIC_MODE_KEY = "diagnosticMode";

        /// <summary>
        /// Gets a value indicating whether the program starts the diagnostic window.
        /// </summary>
        public static bool DiagnosticMode
        {
            get
            {
                if (String.IsNullOrEmpty(ConfigurationManager.AppSettings[_DIAGNOSTIC_MODE_KEY]))
                {
                    return false;
                }

                return Convert.ToBoolean(ConfigurationManager.AppSettings[_DIAGNOSTIC_MODE_KEY]);
            }
        }
    }
}
