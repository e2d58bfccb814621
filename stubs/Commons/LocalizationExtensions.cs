// Stand-in for the maker's localization (namespace com.aldalin.brasalor.Commons.Localization.Extensions),
// which is not available here. No translations ship, so a text comes back in its source language.
namespace com.aldalin.brasalor.Commons.Localization.Extensions
{
    /// <summary>
    /// Localization of texts.
    /// </summary>
    public static class LocalizationExtensions
    {
        /// <summary>
        /// Returns the text in the current language: the source text, as no translations ship.
        /// </summary>
        public static string Localize(this string text)
        {
            return text;
        }
    }
}
