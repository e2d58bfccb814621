using com.aldalin.brasalor.FSCCommons.Classes.Helpers;

namespace com.aldalin.brasalor.FSCCommons.Classes.HTMLBill.Rows
{
    /// <summary>
    /// Creates the rows of a payment receipt.
    /// </summary>
    public static class RowFactory
    {
        /// <summary>
        /// Creates the row of a text line.
        /// </summary>
        /// <param name="text">Text of the line.</param>
        /// <param name="billMetadata">Metadata of the line.</param>
        /// <param name="fiscalItem">The receipt.</param>
        /// <returns>The row.</returns>
        public static AbstractBillContentRow CreateRow(string text, string billMetadata, FiscalItemBillDetails fiscalItem)
        {
            return new StringRow(text, BillContentParseHelper.ParseBillMetadata(billMetadata));
        }
    }
}
