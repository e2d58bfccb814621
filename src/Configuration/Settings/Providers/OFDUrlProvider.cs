using System.Configuration;

using com.aldalin.brasalor.Commons.Helpers.Objects;

namespace com.aldalin.brasalor.FSCCommons.Classes.Configuration.Settings.Providers
{
    /// <summary>
    /// Set the server parameters for sending documents to OFD
    /// </summary>
    public class OFDUrlProvider
    {
        private const string DEFAULT_VALUE = "https://consumer.oofd.kz/";

        /// <summary>
        /// Get the path to receiving consumer`s bills
        /// </summary>
        /// <returns>The URL path</returns>
        public string GetValue()
        {
            string configValue = ConfigurationManager.AppSettings["ConsumerOFDUrl"];
            // When the ConsumerOFDUrl setting is empty, DEFAULT_VALUE is returned instead, so the
            // service address always has a value.
            return configValue.IfEmpty(DEFAULT_VALUE);
        }
    }
}
