namespace com.aldalin.brasalor.FSCCommons.Classes.HTMLBill.Rows
{
    /// <summary>
    /// Barcode types that the metadata of a barcode row names ("BARCODE:EAN13").
    /// </summary>
    public sealed class BarcodeType
    {
        public static readonly BarcodeType EAN13 = new BarcodeType("EAN13");
        public static readonly BarcodeType QRCODE = new BarcodeType("QRCODE");
        public static readonly BarcodeType CODE39 = new BarcodeType("CODE39");
        public static readonly BarcodeType CODE93 = new BarcodeType("CODE93");
        public static readonly BarcodeType CODE128 = new BarcodeType("CODE128");
        public static readonly BarcodeType DATAMATRIX = new BarcodeType("DATAMATRIX");

        /// <summary>
        /// Code of the type in the metadata.
        /// </summary>
        public string Code { get; private set; }

        private BarcodeType(string code)
        {
            this.Code = code;
        }
    }
}
