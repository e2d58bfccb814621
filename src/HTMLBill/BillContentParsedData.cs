using System.Collections.Generic;

using com.aldalin.brasalor.FSCCommons.Classes.HTMLBill.Rows;

namespace com.aldalin.brasalor.FSCCommons.Classes.HTMLBill
{
    /// <summary>
    /// Container for parsed payment receipt data.
    /// </summary>
    public class BillContentParsedData
    {
        /// <summary>
        /// Parsed payment receipt data
        /// </summary>
        public List<AbstractBillContentRow> Data { get; set; }
    }
}
