/*
 * Drives the whole conversion from raw content and metadata strings to HTML and checks the exact
 * markup: row typing, width wrapping, empty input and placeholder filling.
 */
using com.aldalin.brasalor.FSCCommons.Classes.HTMLBill;
using com.aldalin.brasalor.FSCCommons.Classes.HTMLBill.Renders;

using Xunit;

namespace com.aldalin.brasalor.FSCCommons.Tests
{
    public class BillContentHTMLConverterTests
    {
        /// <summary>
        /// Marks the receipt as synchronized exactly when an OFD document number is given, as the
        /// example program does.
        /// </summary>
        internal static string Convert(string content, string metadata, string documentNumber = "1", string ofdDocumentNumber = null, byte[] qrCode = null)
        {
            var details = new FiscalItemBillDetails(content, metadata, qrCode, ofdDocumentNumber, documentNumber, ofdDocumentNumber != null, false);
            return new BillContentHTMLConverter(new BillContentRendererFactoryManager(), "div").ConvertBillContentToHTML(details);
        }

        [Fact]
        public void TextRowsAreTypedAlignedAndWrappedToTheWidthOfTheIINRow()
        {
            // The ИИН row has 8 characters, so normal rows are expected to break after 8
            // ("01234567<br/>89") and the total row after 4. The unknown FOO metadata still gives
            // the normal class.
            var html = Convert("ИИН 1234\r\n0123456789\nA B\nTotal 100\nS 2", "NORMAL\nNORMAL\nFOO\nTOTAL\nSHTRIH_2");

            Assert.Equal(
                "<div class=\"bill\">" +
                "<div class=\"normal\">ИИН&nbsp;1234</div>" +
                "<div class=\"normal\">01234567<br/>89</div>" +
                "<div class=\"normal\">A&nbsp;B</div>" +
                "<div class=\"total\">Tota<br/>l&nbsp;10<br/>0</div>" +
                "<div class=\"shtrih_2\">S&nbsp;2</div>" +
                "</div>",
                html);
        }

        [Fact]
        public void MissingDetailsGiveNothingAndEmptyContentAMessage()
        {
            Assert.Equal("", new BillContentHTMLConverter(new BillContentRendererFactoryManager(), "div").ConvertBillContentToHTML(null));
            Assert.Equal("Чек платежа пуст", Convert("", ""));
        }

        [Theory]
        [InlineData("777", "Чек 12   777     |         ")]
        [InlineData(null, "Чек 12   автономный|(автономный)")]
        public void PlaceholdersSplitOverLinesAreFilledFromTheDetails(string ofdDocumentNumber, string expected)
        {
            // "[OFD_" and "DN]" join into one placeholder across the line break. Each value is
            // padded with spaces to its placeholder's length, so "12" fills the 4 characters of
            // [DN], while the 10-letter offline mark is longer than [OFD_DN] and stays whole.
            var html = Convert("Чек [DN] [OFD_\nDN]|[IS_SYNC]", "NORMAL\nNORMAL", "12", ofdDocumentNumber);

            Assert.Equal("<div class=\"bill\"><div class=\"normal\">" + expected + "</div></div>", html.Replace("&nbsp;", " "));
        }
    }
}
