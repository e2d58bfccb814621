// Stand-in for the maker's Commons library (namespace com.aldalin.brasalor.Commons.Helpers.Objects),
// which is not available here: only the members this library calls.
using System.Collections.Generic;
using System.Linq;

namespace com.aldalin.brasalor.Commons.Helpers.Objects
{
    /// <summary>
    /// Emptiness checks for strings, objects and collections.
    /// </summary>
    public static class ObjectExtensions
    {
        /// <summary>
        /// Returns the fallback when the value is null or "".
        /// </summary>
        public static string IfEmpty(this string value, string fallback)
        {
            return string.IsNullOrEmpty(value) ? fallback : value;
        }

        /// <summary>
        /// True when the string is null or "".
        /// </summary>
        public static bool IsEmpty(this string value)
        {
            return string.IsNullOrEmpty(value);
        }

        /// <summary>
        /// True when the string has at least one character.
        /// </summary>
        public static bool IsNotEmpty(this string value)
        {
            return !value.IsEmpty();
        }

        /// <summary>
        /// True when the object is null.
        /// </summary>
        public static bool IsEmpty(this object value)
        {
            return value == null;
        }

        /// <summary>
        /// True when the collection is null or has no items.
        /// </summary>
        public static bool IsEmpty<T>(this IEnumerable<T> collection)
        {
            return collection == null || !collection.Any();
        }
    }
}
