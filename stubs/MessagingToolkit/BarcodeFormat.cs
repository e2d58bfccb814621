// Stand-in for MessagingToolkit.Barcode, which NuGet does not serve: the formats this library names.
namespace MessagingToolkit.Barcode
{
    /// <summary>
    /// Barcode formats.
    /// </summary>
    public enum BarcodeFormat
    {
        Unknown,
        EAN_13,
        QRCode,
        Code39,
        Code93,
        Code128,
        DataMatrix
    }
}
