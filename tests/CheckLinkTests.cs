/*
 * Checks where the check link points. The consumer site comes from the ConsumerOFDUrl app setting,
 * with a default when it is empty, and a check-link line renders as a QR code of that site
 * followed by the receipt's QR data.
 */
using System;
using System.IO;
using System.Text;

using com.aldalin.brasalor.FSCCommons.Classes.Configuration.Settings.Providers;

using Xunit;

namespace com.aldalin.brasalor.FSCCommons.Tests
{
    public class CheckLinkTests
    {
        [Fact]
        public void ConsumerSiteIsTheConfiguredOneOrTheDefaultWhenEmpty()
        {
            Assert.Equal("http://localhost/consumer/", new OFDUrlProvider().GetValue());

            // A configuration file is bound to an AppDomain, so the empty setting is read in a
            // fresh domain and the result comes back through SetData and GetData.
            var emptyConfig = Path.GetTempFileName();
            File.WriteAllText(emptyConfig, "<configuration><appSettings><add key=\"ConsumerOFDUrl\" value=\"\" /></appSettings></configuration>");
            var domain = AppDomain.CreateDomain("EmptyConsumerOFDUrl", null, new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory, ConfigurationFile = emptyConfig });
            domain.DoCallBack(ReadConsumerSite);
            Assert.Equal("https://consumer.oofd.kz/", domain.GetData("ConsumerSite"));
            AppDomain.Unload(domain);
            File.Delete(emptyConfig);
        }

        private static void ReadConsumerSite()
        {
            AppDomain.CurrentDomain.SetData("ConsumerSite", new OFDUrlProvider().GetValue());
        }

        [Fact]
        public void CheckLinkLineRendersAsQRCodeOfTheCheckLinkAndEndsTheReceipt()
        {
            var html = BillContentHTMLConverterTests.Convert("Итого 100\n[Ссылка для проверки чека:]\nДальше", "TOTAL", "1", "2", Encoding.UTF8.GetBytes("i=1&f=2"));

            Assert.Equal(new[] { "http://localhost/consumer/i=1&f=2" }, BarcodeRowTests.DecodeImages(html));
            // Lines after the check-link line are expected to be dropped, even though the metadata
            // covers only the first line.
            Assert.DoesNotContain("Дальше", html);
        }
    }
}
