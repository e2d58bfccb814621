using com.aldalin.brasalor.FSCCommons.Classes.HTMLBill.Rows;

namespace com.aldalin.brasalor.FSCCommons.Classes.HTMLBill.Renders
{
    /// <summary>
    /// Renderer of one class of rows to HTML.
    /// </summary>
    public interface IRowRenderer
    {
        /// <summary>
        /// Renders the row to HTML.
        /// </summary>
        string Render(AbstractBillContentRow row);
    }
}
