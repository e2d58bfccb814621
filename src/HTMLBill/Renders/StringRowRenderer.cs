using com.aldalin.brasalor.FSCCommons.Classes.HTMLBill.Rows;
using com.aldalin.brasalor.FSCCommons.Classes.Helpers;

namespace com.aldalin.brasalor.FSCCommons.Classes.HTMLBill.Renders
{
    /// <summary>
    /// Renders a text row as a div whose class is its type's code in lower case.
    /// </summary>
    public class StringRowRenderer : IRowRenderer
    {
        public string Render(AbstractBillContentRow row)
        {
            var stringRow = (StringRow)row;
            // Spaces become &nbsp; so the receipt's columns stay aligned; the <br/> of the
            // normalizer stay as they are.
            return stringRow.Text
                            .ReplaceSymbolWith(" ", "&nbsp;")
                            .WrapHTMLIntoContainer("div", stringRow.StringType.Code.ToLowerInvariant());
        }
    }
}
