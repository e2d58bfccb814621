using System.Drawing;

namespace com.aldalin.brasalor.FSCCommons.Classes.HTMLBill.Rows
{
    /// <summary>
    /// Image row of a payment receipt: a barcode or the QR code of the check link.
    /// </summary>
    public class ImageRow : AbstractBillContentRow
    {
        /// <summary>
        /// The image, made when the row is created.
        /// </summary>
        public Image Image { get; private set; }

        public ImageRow(Image image)
        {
            this.Image = image;
        }
    }
}
