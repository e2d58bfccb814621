/*
 * Checks that barcode metadata turns lines into images. The helper pulls each base64 PNG out of
 * the barcode divs and decodes it with ZXing, so tests compare decoded texts in page order instead
 * of pixels.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

using Xunit;
using ZXing;

namespace com.aldalin.brasalor.FSCCommons.Tests
{
    public class BarcodeRowTests
    {
        internal static string[] DecodeImages(string html)
        {
            return Regex.Matches(html, "<div class=\"barcode\"><img src=\"data:image/png;base64,([^\"]+)\" /></div>")
                        .Cast<Match>()
                        .Select(match => new BarcodeReader().Decode(new Bitmap(new MemoryStream(System.Convert.FromBase64String(match.Groups[1].Value)))).Text)
                        .ToArray();
        }

        [Fact]
        public void BarcodeLinesRenderAsImagesOfTheirTextAndUnknownTypesAsText()
        {
            var html = BillContentHTMLConverterTests.Convert("4006381333931\nABC-123\nFOO 1", "BARCODE:ean13\nBARCODE:CODE128\nBARCODE:FOO");

            // The lower-case ean13 format still gives an image, while the unknown FOO format falls
            // back to a normal text row.
            Assert.Equal(new[] { "4006381333931", "ABC-123" }, DecodeImages(html));
            Assert.Contains("<div class=\"normal\">FOO&nbsp;1</div>", html);
        }
    }
}
