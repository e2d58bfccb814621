namespace com.aldalin.brasalor.FSCCommons.Classes.HTMLBill.Rows
{
    /// <summary>
    /// Text row of a payment receipt.
    /// </summary>
    public class StringRow : AbstractBillContentRow
    {
        /// <summary>
        /// Text of the row.
        /// </summary>
        public string Text { get; set; }

        /// <summary>
        /// Type of the row, from its metadata.
        /// </summary>
        public BillMetadataType StringType { get; private set; }

        public StringRow(string text, BillMetadataType stringType)
        {
            this.Text = text;
            this.StringType = stringType;
        }
    }
}
