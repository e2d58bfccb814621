/*
 * Wraps HTML in an element named by container, and its class attribute holds the given CSS classes
 * joined by spaces.
 */
using com.aldalin.brasalor.Commons.Helpers.CommonObjects;

namespace com.aldalin.brasalor.FSCCommons.Classes.Helpers
{
    public static class HTMLHelper
    {
        public static string WrapHTMLIntoContainer(this string html, string container, params string[] cssClasses)
        {
            return "<{1} class=\"{2}\">{0}</{1}>".FillWith(html, container, string.Join(" ", cssClasses));
        }
    }
}
