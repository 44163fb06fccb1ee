namespace NeraDriveFunctionsPanels.V3.Personalisation
{
    using System.Drawing;
    using QRCoder;

    /// <summary>
    /// Keeps the code's older QRCoder call style working with the served QRCoder: there
    /// CreateQrCode gives the code's data, which QRCode draws.
    /// </summary>
    internal static class QRCoderCompatibility
    {
        public static Bitmap GetGraphic(this QRCodeData qrCodeData, int pixelsPerModule)
        {
            using (var qrCode = new QRCode(qrCodeData))
            {
                return qrCode.GetGraphic(pixelsPerModule);
            }
        }
    }
}
