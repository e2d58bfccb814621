namespace com.aldalin.brasalor.FSCCommons.Classes.HTMLBill.Rows
{
    /// <summary>
    /// Base of every row of a parsed payment receipt.
    /// </summary>
    public abstract class AbstractBillContentRow
    {
    }
}
