using System.Text;

using MessagingToolkit.Barcode;

using com.aldalin.brasalor.FSCCommons.Classes.Configuration.Settings.Providers;
using com.aldalin.brasalor.FSCCommons.Classes.Helpers;
using com.aldalin.brasalor.FSCCommons.Classes.Placeholders;

namespace com.aldalin.brasalor.FSCCommons.Classes.HTMLBill.Rows
{
    /// <summary>
    /// Creates the rows of a payment receipt.
    /// </summary>
    public static class RowFactory
    {
        /// <summary>
        /// Creates the row of a text line: the QR code of the check link for the QR_CODE
        /// placeholder, a barcode for BARCODE metadata of a known format, else a text row.
        /// </summary>
        /// <param name="text">Text of the line.</param>
        /// <param name="billMetadata">Metadata of the line.</param>
        /// <param name="fiscalItem">The receipt.</param>
        /// <returns>The row.</returns>
        public static AbstractBillContentRow CreateRow(string text, string billMetadata, FiscalItemBillDetails fiscalItem)
        {
            if (text == BillContentPlaceholders.QR_CODE.Placeholder)
            {
                var checkLink = new OFDUrlProvider().GetValue() + Encoding.UTF8.GetString(fiscalItem.QRCode);
                return new ImageRow(new BarcodeEncoder().Encode(BarcodeFormat.QRCode, checkLink));
            }

            var metadataType = BillContentParseHelper.ParseBillMetadata(billMetadata);
            if (metadataType != BillMetadataType.BARCODE)
            {
                return new StringRow(text, metadataType);
            }

            var barcodeFormat = BillContentParseHelper.ParseBarcodeFormat(billMetadata);
            return barcodeFormat == BarcodeFormat.Unknown
                       ? (AbstractBillContentRow)new StringRow(text, BillMetadataType.NORMAL)
                       : new ImageRow(new BarcodeEncoder().Encode(barcodeFormat, text));
        }
    }
}
