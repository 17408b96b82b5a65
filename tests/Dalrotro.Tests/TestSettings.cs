using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Dalrotro.Tests
{
    /// <summary>
    /// Runs code in an application domain of its own whose config file is the test assembly's
    /// with some settings changed, since a config section once read is not read again.
    /// </summary>
    public static class TestSettings
    {
        /// <summary>
        /// keysAndValues pairs an appSettings key, or a connectionStrings name, with its new value.
        /// </summary>
        public static string Run(Func<string> code, params string[] keysAndValues)
        {
            var config = XDocument.Load(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile);
            for (int i = 0; i < keysAndValues.Length; i += 2)
            {
                var entry = config.Descendants("add").First(e => (string)e.Attribute("key") == keysAndValues[i] || (string)e.Attribute("name") == keysAndValues[i]);
                entry.SetAttributeValue(entry.Attribute("key") != null ? "value" : "connectionString", keysAndValues[i + 1]);
            }
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".config");
            config.Save(path);
            var setup = AppDomain.CurrentDomain.SetupInformation;
            setup.ConfigurationFile = path;
            var domain = AppDomain.CreateDomain("settings", null, setup);
            try
            {
                domain.SetData("code", code);
                domain.DoCallBack(RunCode);
                return (string)domain.GetData("result");
            }
            finally
            {
                AppDomain.Unload(domain);
                File.Delete(path);
            }
        }

        private static void RunCode()
        {
            var code = (Func<string>)AppDomain.CurrentDomain.GetData("code");
            AppDomain.CurrentDomain.SetData("result", code());
        }
    }
}
