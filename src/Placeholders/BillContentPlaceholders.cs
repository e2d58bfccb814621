namespace com.aldalin.brasalor.FSCCommons.Classes.Placeholders
{
    /// <summary>
    /// Placeholders of payment receipt content.
    /// </summary>
    public sealed class BillContentPlaceholders
    {
        /// <summary>
        /// The QR code of the check link.
        /// </summary>
        public static readonly BillContentPlaceholders QR_CODE = new BillContentPlaceholders("[QR_CODE]");

        /// <summary>
        /// The OFD document number.
        /// </summary>
        public static readonly BillContentPlaceholders OFD_DN = new BillContentPlaceholders("[OFD_DN]");

        /// <summary>
        /// The document number.
        /// </summary>
        public static readonly BillContentPlaceholders DN = new BillContentPlaceholders("[DN]");

        /// <summary>
        /// The mark of a receipt not synchronized with OFD.
        /// </summary>
        public static readonly BillContentPlaceholders IS_SYNC = new BillContentPlaceholders("[IS_SYNC]");

        /// <summary>
        /// Text of the placeholder in the content.
        /// </summary>
        public string Placeholder { get; private set; }

        private BillContentPlaceholders(string placeholder)
        {
            this.Placeholder = placeholder;
        }
    }
}
