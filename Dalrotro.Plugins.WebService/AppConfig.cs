namespace Dalrotro.Plugins.WebService
{
    using System;
    using System.Configuration;

    /// <summary>
    /// Each property reads appSettings at the time it is called; this class keeps no values of its
    /// own.
    /// </summary>
    public static class AppConfig
    {
        /// <summary>
        /// The sandbox mode setting key
        /// </summary>
        private const string _SAND_BOX_MODE_KEY = "sandBoxMode";

        /// <summary>
        /// The production end point setting key
        /// </summary>
        private const string _PRODUCTION_URL_KEY = "prodEndPoint";

        /// <summary>
        /// The test end point setting key
        /// </summary>
        private const string _TEST_URL_KEY = "testEndPoint";

        /// <summary>
        /// The hub proxy setting key
        /// </summary>
        private const string _HUB_PROXY_URL = "hubProxy";

        /// <summary>
        /// The service name
        /// </summary>
        private const string _SERVICE_NAME = "LxServices.svc/";

        /// <summary>
        /// The default production end point
        /// </summary>
        private const string _PRODUCTION_END_POINT = @"https://app.docservice.example/ws/";

        /// <summary>
        /// The default test end point
        /// </summary>
        private const string _TEST_END_POINT = @"https://test.docservice.example/ws/";

        /// <summary>
        /// Gets a value indicating whether [sand box mode].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [sand box mode]; otherwise, <c>false</c>.
        /// </value>
        public static bool SandBoxMode
        {
            get
            {
                // A missing or empty key means production mode.
                if (String.IsNullOrEmpty(ConfigurationManager.AppSettings[AppConfig._SAND_BOX_MODE_KEY]))
                {
                    return false;
                }

                // Accepts only "true" or "false" in any letter case; text such as "1" or "yes"
                // throws FormatException instead of falling back to false.
                return Convert.ToBoolean(ConfigurationManager.AppSettings[AppConfig._SAND_BOX_MODE_KEY]);
            }
        }

        /// <summary>
        /// Gets the production service URL.
        /// </summary>
        /// <value>
        /// The production service URL.
        /// </value>
        public static string ProdServiceUrl
        {
            get
            {
                string serviceUrl = ConfigurationManager.AppSettings[AppConfig._PRODUCTION_URL_KEY];

                // An empty value is treated like a missing key and falls back to the default
                // endpoint.
                if (!String.IsNullOrEmpty(serviceUrl))
                {
                    return serviceUrl;
                }

                return AppConfig._PRODUCTION_END_POINT;
            }
        }  

        /// <summary>
        /// Gets the test service URL.
        /// </summary>
        /// <value>
        /// The test service URL.
        /// </value>
        public static string TestServiceUrl
        {
            get
            {
                string serviceUrl = ConfigurationManager.AppSettings[AppConfig._TEST_URL_KEY];

                // Same fallback rule as ProdServiceUrl.
                if (!String.IsNullOrEmpty(serviceUrl))
                {
                    return serviceUrl;
                }

                return AppConfig._TEST_END_POINT;
            }
        }

        /// <summary>
        /// Gets the service URL.
        /// </summary>
        /// <value>
        /// The service URL.
        /// </value>
        public static string ServiceUrl
        {
            get
            {
                if (!AppConfig.SandBoxMode)
                {
                    // The service name is appended with no separator, so a configured base URL
                    // needs a trailing "/"; "…/ws/" gives "…/ws/LxServices.svc/".
                    return AppConfig.ProdServiceUrl + AppConfig._SERVICE_NAME;

                }
                return AppConfig.TestServiceUrl + AppConfig._SERVICE_NAME;
            }
        }

        /// <summary>
        /// Gets the Hub Proxy application path.
        /// </summary>
        /// <value>
        /// The Hub Proxy application path.
        /// </value>
        public static string HubProxy
        {
            get
            {
                // There is no default here; this returns null when the key is absent.
                return ConfigurationManager.AppSettings[AppConfig._HUB_PROXY_URL];
            }
        }
    }
}
