/*
 * Reads storage settings from the application configuration and resolves the connection string
 * that CloudHelper.GetCloudStorageAccount parses. When the strgConnCryp flag is on, it decrypts
 * that string with CloudSecutityProvider.
 */
using System;
using System.Configuration;

namespace Dalrotro.CloudServices
{
    public static class StorageConfiguration
    {
        private const string _AZURE_STORAGE_NAME_KEY = "azureStorage";
        private const string _IS_STORAGE_CONNECTION_CRYPTED = "strgConnCryp";
        private const string _DEFAULT_STORAGE_CONNECTION_KEY = "defaultStorageConn";

        public static bool IsConnectionStringCrypted
        {
            // A missing or empty flag means false. Otherwise the text must parse as a boolean,
            // such as "true" or "False", or Convert.ToBoolean throws a FormatException on each
            // read.
            get { return !string.IsNullOrEmpty(ConfigurationManager.AppSettings[_IS_STORAGE_CONNECTION_CRYPTED]) && Convert.ToBoolean(ConfigurationManager.AppSettings[_IS_STORAGE_CONNECTION_CRYPTED]); }
        }

        /// <summary>
        /// Falls back to "dalrotro" when the setting is missing or empty.
        /// </summary>
        public static string AzureStorageName
        { get { return !string.IsNullOrEmpty(ConfigurationManager.AppSettings[_AZURE_STORAGE_NAME_KEY]) ? ConfigurationManager.AppSettings[_AZURE_STORAGE_NAME_KEY] : "dalrotro"; } }

        /// <summary>
        /// Holds the name of the connectionStrings entry to look up, not the connection string
        /// itself.
        /// </summary>
        public static string DefaultStorageConnection
        { get { return ConfigurationManager.AppSettings[_DEFAULT_STORAGE_CONNECTION_KEY]; } }

        /// <summary>
        /// Re-read from configuration on every access, so an encrypted entry is decrypted again
        /// each time CloudHelper needs the account.
        /// </summary>
        public static string StorageConnectionString
        {
            get
            {
                string connectionString = "";
                if (ConfigurationManager.ConnectionStrings[DefaultStorageConnection] != null && ConfigurationManager.ConnectionStrings[DefaultStorageConnection].ConnectionString.Length > 0)
                {
                    connectionString = ConfigurationManager.ConnectionStrings[DefaultStorageConnection].ConnectionString;
                    // When the flag is set, only the configured entry is decrypted; the fallback
                    // string below is plain text.
                    connectionString = IsConnectionStringCrypted ? CloudSecutityProvider.Decrypt(connectionString) : connectionString;
                }
                else
                {
                    // Used when no entry with the configured name exists or its connection string
                    // is empty.
                    connectionString = "DefaultEndpointsProtocol=https;AccountName=dalrotro;AccountKey=YOUR_ACCOUNT_KEY";
                }
                return connectionString;
            }
        }
    }
}
