using com.aldalin.brasalor.Commons.Helpers.CommonObjects;
using com.aldalin.brasalor.FSCCommons.Classes.HTMLBill.Rows;
using com.aldalin.brasalor.FSCCommons.Classes.Helpers;

namespace com.aldalin.brasalor.FSCCommons.Classes.HTMLBill.Renders
{
    /// <summary>
    /// Renders an image row as a PNG image inside a div of the "barcode" class.
    /// </summary>
    public class ImageRowRenderer : IRowRenderer
    {
        public string Render(AbstractBillContentRow row)
        {
            return "<img src=\"data:image/png;base64,{0}\" />"
                       .FillWith(((ImageRow)row).Image.BitmapToBase64String())
                       .WrapHTMLIntoContainer("div", "barcode");
        }
    }
}
