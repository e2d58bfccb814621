using System;
using System.Collections.Generic;

using com.aldalin.brasalor.FSCCommons.Classes.HTMLBill.Rows;

namespace com.aldalin.brasalor.FSCCommons.Classes.HTMLBill.Renders
{
    /// <summary>
    /// Gives the renderer for a row's class.
    /// </summary>
    public class BillContentRendererFactoryManager
    {
        private readonly Dictionary<Type, IRowRenderer> renderers = new Dictionary<Type, IRowRenderer>
            {
                { typeof(StringRow), new StringRowRenderer() },
                { typeof(ImageRow), new ImageRowRenderer() }
            };

        /// <summary>
        /// Gives the renderer for rows of the class.
        /// </summary>
        /// <param name="rowType">Class of the row.</param>
        /// <returns>The renderer.</returns>
        public IRowRenderer GetRenderer(Type rowType)
        {
            return renderers[rowType];
        }
    }
}
