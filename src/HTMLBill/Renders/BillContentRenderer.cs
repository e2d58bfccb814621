/*
 * Turns parsed bill rows into one HTML string. Each row goes through the row renderer in list
 * order, the results are joined, and the whole is wrapped in a container element with the bill CSS
 * class.
 */
using System.Text;

using com.aldalin.brasalor.Commons.Helpers.Objects;
using com.aldalin.brasalor.FSCCommons.Classes.HTMLBill.Rows;
using com.aldalin.brasalor.FSCCommons.Classes.Helpers;

namespace com.aldalin.brasalor.FSCCommons.Classes.HTMLBill.Renders
{
    /// <summary>
    /// Convert payment receipt to HTML
    /// </summary>
    public class BillContentRenderer
    {
        private readonly BillContentRowRenderer renderer;

        public BillContentRenderer(BillContentRowRenderer renderer)
        {
            this.renderer = renderer;
        }

        public string Render(BillContentParsedData parsedData, string htmlRowContainer)
        {
            // An empty row list gives an empty string, not an empty container element.
            if (parsedData.Data.IsEmpty())
            {
                return string.Empty;
            }

            var result = new StringBuilder();

            foreach (var rowContent in parsedData.Data)
            {
                var renderedRow = renderer.Render(rowContent);
                result.Append(renderedRow);
            }

            return result.ToString().WrapHTMLIntoContainer(htmlRowContainer, "bill");
        }
    }
}
