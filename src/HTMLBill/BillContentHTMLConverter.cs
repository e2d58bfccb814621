using System;

using com.aldalin.brasalor.Commons.Helpers.Objects;
using com.aldalin.brasalor.Commons.Localization.Extensions;
using com.aldalin.brasalor.FSCCommons.Classes.HTMLBill.Renders;

namespace com.aldalin.brasalor.FSCCommons.Classes.HTMLBill
{
    /// <summary>
    /// Container for payment receipt data.
    /// </summary>
    public class FiscalItemBillDetails
    {
        /// <summary>
        /// Payment receipt content.
        /// </summary>
        public string BillContent { get; private set; }

        /// <summary>
        /// Payment receipt  metadata.
        /// </summary>
        public string BillMetaData { get; private set; }

        /// <summary>
        /// Metadata binding a QR code with OFD server path.
        /// </summary>
        public byte[] QRCode { get; private set; }

        /// <summary>
        /// Unique prefix of OFD.
        /// </summary>
        public string OFDDocumentNumber { get; private set; }

        /// <summary>
        /// Unique payment receipt number.
        /// </summary>
        public string DocumentNumber { get; private set; }

        /// <summary>
        /// Sync of payment receipt to OFD.
        /// </summary>
        public bool IsSynchronizedWithOFD { get; private set; }

        /// <summary>
        /// Register the check in the fiscal or in OFD.        
        /// </summary>
        public bool IsRegisteredInOFDOffilne { get; private set; }

        /// <summary>
        /// All properties have private setters, so the details cannot change after construction.
        /// </summary>
        public FiscalItemBillDetails(string billContent, string billMetaData, byte[] qrCode, string ofdDocumentNumber, string documentNumber, bool isSynchronizedWithOfd, bool isRegisteredInOfdOffilne)
        {
            this.BillContent = billContent;
            this.BillMetaData = billMetaData;
            this.QRCode = qrCode;
            this.OFDDocumentNumber = ofdDocumentNumber;
            this.DocumentNumber = documentNumber;
            this.IsSynchronizedWithOFD = isSynchronizedWithOfd;
            this.IsRegisteredInOFDOffilne = isRegisteredInOfdOffilne;
        }
    }

    /// <summary>
    /// Converter of payment receipts to HTML
    /// </summary>
    public class BillContentHTMLConverter
    {
        private readonly BillContentRendererFactoryManager rendererFactory;
        private readonly string defaultRowContainer;

        public BillContentHTMLConverter(BillContentRendererFactoryManager rendererFactory, string defaultRowContainer)
        {
            this.rendererFactory = rendererFactory;
            this.defaultRowContainer = defaultRowContainer;
        }

        /// <summary>
        /// This method parses each row from fiscalItemContext.BillContent
        /// and generates a new string based on that information.
        /// </summary>
        /// <param name="fiscalItemContext">The object that holds all relevant information about the bill.</param>
        /// <returns>A string that holds the HTML representation of the bill.</returns>
        public string ConvertBillContentToHTML(FiscalItemBillDetails fiscalItemContext)
        {
            // Missing details yield an empty string, while details with empty content yield a
            // localized message. Callers can tell the two cases apart.
            if (fiscalItemContext.IsEmpty())
            {
                return String.Empty;
            }

            if (fiscalItemContext.BillContent.IsEmpty())
            {
                return "Чек платежа пуст".Localize();
            }

            var rowRenderer = new BillContentRowRenderer(rendererFactory);
            // Rows are parsed and wrapped before rendering, so long rows already contain <br/>
            // breaks when each row is rendered.
            var parsedData = BillContentParser.Parse(fiscalItemContext).NormalizeStringRows();

            // defaultRowContainer becomes the single outer element around all rows.
            return new BillContentRenderer(rowRenderer).Render(parsedData, defaultRowContainer);
        }
    }
}
