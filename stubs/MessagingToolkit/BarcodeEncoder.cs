// Stand-in for MessagingToolkit.Barcode, which NuGet does not serve: its barcode encoder, handing on
// to ZXing.Net's BarcodeWriter.
using System.Collections.Generic;
using System.Drawing;

using ZXing;
using ZXing.Common;

namespace MessagingToolkit.Barcode
{
    /// <summary>
    /// Draws barcodes.
    /// </summary>
    public class BarcodeEncoder
    {
        private static readonly Dictionary<BarcodeFormat, ZXing.BarcodeFormat> Formats = new Dictionary<BarcodeFormat, ZXing.BarcodeFormat>
            {
                { BarcodeFormat.EAN_13, ZXing.BarcodeFormat.EAN_13 },
                { BarcodeFormat.QRCode, ZXing.BarcodeFormat.QR_CODE },
                { BarcodeFormat.Code39, ZXing.BarcodeFormat.CODE_39 },
                { BarcodeFormat.Code93, ZXing.BarcodeFormat.CODE_93 },
                { BarcodeFormat.Code128, ZXing.BarcodeFormat.CODE_128 },
                { BarcodeFormat.DataMatrix, ZXing.BarcodeFormat.DATA_MATRIX }
            };

        /// <summary>
        /// Draws the content as a barcode of the format.
        /// </summary>
        /// <param name="format">Format of the barcode.</param>
        /// <param name="content">Content of the barcode.</param>
        /// <returns>The image of the barcode.</returns>
        public Image Encode(BarcodeFormat format, string content)
        {
            var isTwoDimensional = format == BarcodeFormat.QRCode || format == BarcodeFormat.DataMatrix;
            var writer = new BarcodeWriter
                {
                    Format = Formats[format],
                    Options = new EncodingOptions { Width = 200, Height = isTwoDimensional ? 200 : 80 }
                };
            return writer.Write(content);
        }
    }
}
