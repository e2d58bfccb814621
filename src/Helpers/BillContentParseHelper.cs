/*
 * Maps receipt metadata strings to metadata types, and barcode-type attributes to barcode library
 * formats. Input that matches nothing falls back to the normal type or to an unknown format
 * instead of failing.
 */
using System;

using MessagingToolkit.Barcode;

using com.aldalin.brasalor.Commons.Helpers.CommonObjects;
using com.aldalin.brasalor.Commons.Helpers.Objects;
using com.aldalin.brasalor.FSCCommons.Classes.HTMLBill;
using com.aldalin.brasalor.FSCCommons.Classes.HTMLBill.Rows;
using com.aldalin.brasalor.FSCCommons.Classes.Placeholders;

namespace com.aldalin.brasalor.FSCCommons.Classes.Helpers
{
    /// <summary>
    /// Helper for payment receipt metadata parsing.
    /// </summary>
    public static class BillContentParseHelper
    {
        /// <summary>
        /// Parse metadata
        /// </summary>
        /// <param name="billMetadata">metadata</param>
        /// <returns>type of metadata</returns>
        public static BillMetadataType ParseBillMetadata(string billMetadata)
        {
            if (billMetadata.IsEmpty())
            {
                return BillMetadataType.NORMAL;
            }

            // A code that GetByCode cannot resolve to a type also falls back to NORMAL.
            var res = BillMetadataType.GetByCode(billMetadata);

            return res ?? BillMetadataType.NORMAL;
        }

        /// <summary>
        /// This method handles possible values of 'barcodeType' attribute of payment
        /// receipts template.
        /// </summary>
        /// <param name="barcodeType"></param>
        /// <returns></returns>
        public static BarcodeFormat ParseBarcodeFormat(string barcodeType)
        {
            // Drops a prefix as long as the BARCODE metadata code plus one character, without
            // checking what that prefix contains. For example, with a 7-character code, a
            // 14-character input keeps its last 6 characters. Input shorter than the prefix makes
            // Substring throw.
            barcodeType = barcodeType.Substring(BillMetadataType.BARCODE.Code.Length + 1);
            
            // Each comparison ignores case, and the checks run in order, so the first match wins.
            if (barcodeType.Equals(BarcodeType.EAN13.Code, StringComparison.OrdinalIgnoreCase))
            {
                return BarcodeFormat.EAN_13;
            }
            
            if (barcodeType.Equals(BarcodeType.QRCODE.Code, StringComparison.OrdinalIgnoreCase))
            {
                return BarcodeFormat.QRCode;
            }
            
            if (barcodeType.Equals(BarcodeType.CODE39.Code, StringComparison.OrdinalIgnoreCase))
            {
                return BarcodeFormat.Code39;
            }
            
            if (barcodeType.Equals(BarcodeType.CODE93.Code, StringComparison.OrdinalIgnoreCase))
            {
                return BarcodeFormat.Code93;
            }
            
            if (barcodeType.Equals(BarcodeType.CODE128.Code, StringComparison.OrdinalIgnoreCase))
            {
                return BarcodeFormat.Code128;
            }

            if (barcodeType.Equals(BarcodeType.DATAMATRIX.Code, StringComparison.OrdinalIgnoreCase))
            {
                return BarcodeFormat.DataMatrix;
            }

            // Any other remainder, including an empty one, maps to Unknown instead of throwing.
            return BarcodeFormat.Unknown;
        }
    }
}
