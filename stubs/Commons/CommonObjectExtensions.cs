// Stand-in for the maker's Commons library (namespace com.aldalin.brasalor.Commons.Helpers.CommonObjects),
// which is not available here: only the members this library calls.
using System;
using System.Linq;

namespace com.aldalin.brasalor.Commons.Helpers.CommonObjects
{
    /// <summary>
    /// String helpers.
    /// </summary>
    public static class CommonObjectExtensions
    {
        /// <summary>
        /// Formats the string with the arguments, as string.Format does.
        /// </summary>
        public static string FillWith(this string format, params object[] args)
        {
            return string.Format(format, args);
        }

        /// <summary>
        /// True when the source contains any of the values.
        /// </summary>
        public static bool ContainsAny(this string source, params string[] values)
        {
            return values.Any(source.Contains);
        }

        /// <summary>
        /// Puts the value where the placeholder stands, padded on the right with the symbol to the
        /// placeholder's length, so the row keeps its width.
        /// </summary>
        public static string ReplacePlaceholder(this string source, string placeholder, string value, char paddingSymbol)
        {
            return source.Replace(placeholder, value.PadRight(placeholder.Length, paddingSymbol));
        }

        /// <summary>
        /// Splits the string at the separator.
        /// </summary>
        public static string[] Split(this string source, char separator, StringSplitOptions options)
        {
            return source.Split(new[] { separator }, options);
        }

        /// <summary>
        /// Splits the string at any of the separators, keeping empty parts.
        /// </summary>
        public static string[] Split(this string source, string[] separators)
        {
            return source.Split(separators, StringSplitOptions.None);
        }
    }
}
