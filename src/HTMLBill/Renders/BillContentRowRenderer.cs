using com.aldalin.brasalor.FSCCommons.Classes.HTMLBill.Rows;

namespace com.aldalin.brasalor.FSCCommons.Classes.HTMLBill.Renders
{
    /// <summary>
    /// Renders a row with the renderer for its class.
    /// </summary>
    public class BillContentRowRenderer
    {
        private readonly BillContentRendererFactoryManager rendererFactory;

        public BillContentRowRenderer(BillContentRendererFactoryManager rendererFactory)
        {
            this.rendererFactory = rendererFactory;
        }

        /// <summary>
        /// Renders the row to HTML.
        /// </summary>
        public string Render(AbstractBillContentRow row)
        {
            return rendererFactory.GetRenderer(row.GetType()).Render(row);
        }
    }
}
