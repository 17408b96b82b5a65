using Dalrotro.Plugins.WebService;
using Xunit;

namespace Dalrotro.Tests
{
    /// <summary>
    /// The web service client against the stand-in of stubs/LxServiceStandIn (job 21).
    /// </summary>
    public class WebServiceTests
    {
        [Fact]
        public void ServiceUrlFollowsSandBoxModeAndFallsBackToTheDefault()
        {
            Assert.Equal("http://127.0.0.1:5080/ws/LxServices.svc/", AppConfig.ServiceUrl);
            Assert.Equal("http://127.0.0.1:5080/test/LxServices.svc/", TestSettings.Run(() => AppConfig.ServiceUrl, "sandBoxMode", "true"));
            Assert.Equal("https://app.docservice.example/ws/LxServices.svc/", TestSettings.Run(() => AppConfig.ServiceUrl, "prodEndPoint", ""));
        }
    }
}
