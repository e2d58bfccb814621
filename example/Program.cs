using System;
using System.IO;
using System.Text;

using com.aldalin.brasalor.FSCCommons.Classes.HTMLBill;
using com.aldalin.brasalor.FSCCommons.Classes.HTMLBill.Renders;

namespace com.aldalin.brasalor.FSCCommons.Example
{
    /// <summary>
    /// Prints the HTML of a receipt:
    /// Example.exe CONTENT_FILE METADATA_FILE DOC_NUMBER [OFD_DOC_NUMBER [QR_DATA]]
    /// </summary>
    internal static class Program
    {
        private static int Main(string[] args)
        {
            if (args.Length < 3)
            {
                Console.Error.WriteLine("usage: Example.exe CONTENT_FILE METADATA_FILE DOC_NUMBER [OFD_DOC_NUMBER [QR_DATA]]");
                return 2;
            }

            // The receipt counts as synchronized with OFD when its OFD document number is given.
            var ofdDocumentNumber = args.Length > 3 ? args[3] : null;
            var qrCode = Encoding.UTF8.GetBytes(args.Length > 4 ? args[4] : "");
            var details = new FiscalItemBillDetails(File.ReadAllText(args[0]), File.ReadAllText(args[1]), qrCode, ofdDocumentNumber, args[2], ofdDocumentNumber != null, false);

            Console.OutputEncoding = new UTF8Encoding(false);
            Console.WriteLine(new BillContentHTMLConverter(new BillContentRendererFactoryManager(), "div").ConvertBillContentToHTML(details));
            return 0;
        }
    }
}
