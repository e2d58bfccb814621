using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace com.aldalin.brasalor.FSCCommons.Classes.Helpers
{
    /// <summary>
    /// Helper class for payment receipt content rendering.
    /// </summary>
    public static class BillContentRendererHelper
    {
        /// <summary>
        /// Converts image to base64 string.
        /// </summary>
        /// <param name="img">The image.</param>
        /// <returns>The base64 string.</returns>
        public static string BitmapToBase64String(this Image img)
        {
            return Convert.ToBase64String(BitmapToBytes(img));
        }

        /// <summary>
        /// Converts image to bytes.
        /// </summary>
        /// <param name="img">The image.</param>
        /// <returns>The image bytes.</returns>
        private static byte[] BitmapToBytes(Image img)
        {
            using (var stream = new MemoryStream())
            {
                // The Base64 output is always PNG, whatever format the image was loaded from.
                img.Save(stream, ImageFormat.Png);

                // ToArray copies the buffer, so the returned bytes stay valid after the stream is
                // disposed.
                return stream.ToArray();
            }
        }

        /// <summary>
        /// Replaces symbol with value.
        /// </summary>
        /// <param name="source">The string to process.</param>
        /// <param name="symbol">The symbol to replace.</param>
        /// <param name="value">The replacement for symbol.</param>
        /// <returns>The resulting string.</returns>
        public static string ReplaceSymbolWith(this string source, string symbol, string value)
        {
            // The result is unchanged when the symbol is absent; the Contains check only skips the
            // Replace call.
            return source.Contains(symbol)
                       ? source.Replace(symbol, value)
                       : source;
        }
    }
}
