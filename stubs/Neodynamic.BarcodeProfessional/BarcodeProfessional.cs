// Stand-in for the outside Neodynamic BarcodeProfessional control: the members the program
// calls, drawing through ZXing.Net. A symbology that ZXing cannot draw, or a code that its
// format rejects, is not valid.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ZXing;
using ZXing.Common;
using ZXing.Rendering;

namespace Neodynamic.BarcodeProfessional
{
    // The library's other namespace; the program imports it and uses none of its members.
    internal static class NamespaceMarker
    {
    }
}

namespace Neodynamic.WinControls.BarcodeProfessional
{
    public enum Symbology
    {
        AztecCode, Codabar, Code11, Code128, Code16K, Code32, Code39, Code93, DataMatrix, EAN13,
        EAN8, EAN99, FedExGround96, GS1DataBar14, HIBCLic39, IATA2Of5, IMBLabel, ISBN, ISMN, ISSN,
        ITF14, Imb, Industrial2Of5, Interleaved2Of5, JAN13, JAN8, KIX, Matrix2Of5, MaxiCode, Msi,
        NumlyNumber, OPC, PDF417, PDF417Micro, PZN, PharmacodeOneTrack, PlanetCode, PostNet, QR,
        RSS14, RSS14Stacked, RoyalMail, SCC14, SSCC18, Semacode, UCCEAN128, UPCA, UPCE,
        UPCEANADDON2, UPCEANADDON5, USPSOneCode, UspsPicUCCEAN128, VelocityCode
    }

    public enum MaxiCodeModes
    {
        Mode4
    }

    public class BarcodeProfessional : Control
    {
        // The symbologies that are, or are drawn the same as, a ZXing format.
        private static readonly Dictionary<Symbology, BarcodeFormat> _dicFormats = new Dictionary<Symbology, BarcodeFormat>
        {
            { Symbology.AztecCode, BarcodeFormat.AZTEC },
            { Symbology.Codabar, BarcodeFormat.CODABAR },
            { Symbology.Code128, BarcodeFormat.CODE_128 },
            { Symbology.Code39, BarcodeFormat.CODE_39 },
            { Symbology.Code93, BarcodeFormat.CODE_93 },
            { Symbology.DataMatrix, BarcodeFormat.DATA_MATRIX },
            { Symbology.Semacode, BarcodeFormat.DATA_MATRIX },
            { Symbology.EAN13, BarcodeFormat.EAN_13 },
            { Symbology.JAN13, BarcodeFormat.EAN_13 },
            { Symbology.EAN8, BarcodeFormat.EAN_8 },
            { Symbology.JAN8, BarcodeFormat.EAN_8 },
            { Symbology.Interleaved2Of5, BarcodeFormat.ITF },
            { Symbology.ITF14, BarcodeFormat.ITF },
            { Symbology.Msi, BarcodeFormat.MSI },
            { Symbology.PDF417, BarcodeFormat.PDF_417 },
            { Symbology.QR, BarcodeFormat.QR_CODE },
            { Symbology.UPCA, BarcodeFormat.UPC_A },
            { Symbology.UPCE, BarcodeFormat.UPC_E },
        };

        public static string LicenseOwner { get; set; }
        public static string LicenseKey { get; set; }

        public string Code { get; set; }
        public Symbology Symbology { get; set; }
        public bool DisplayCode { get; set; }
        public bool DisplayChecksum { get; set; }
        public MaxiCodeModes MaxiCodeMode { get; set; }

        public bool IsCodeValid
        {
            get { return Encode() != null; }
        }

        /// <summary>
        /// The barcode at the given resolution: about 0.17 mm a module, with the code under the
        /// bars of a linear symbology when DisplayCode is set; null when the code is not valid.
        /// </summary>
        public Image GetBarcodeImage(float dpi)
        {
            BitMatrix matrix = Encode();
            if (matrix == null)
                return null;
            int nScale = Math.Max(1, (int)Math.Round(dpi / 150f));
            bool b2D = matrix.Height > 1;
            int nWidth = matrix.Width * nScale;
            int nHeight = b2D ? matrix.Height * nScale : nWidth / 3;
            BitmapRenderer renderer = new BitmapRenderer();
            renderer.TextFont = new Font("Arial", Math.Max(8, nHeight / 8), GraphicsUnit.Pixel);
            BarcodeWriter writer = new BarcodeWriter
            {
                Format = _dicFormats[Symbology],
                Renderer = renderer,
                Options = new EncodingOptions { Width = nWidth, Height = nHeight, Margin = 0, PureBarcode = !DisplayCode }
            };
            Bitmap bmp = writer.Write(Code);
            bmp.SetResolution(dpi, dpi);
            return bmp;
        }

        // The code in its smallest form, or null when it can't be drawn.
        private BitMatrix Encode()
        {
            BarcodeFormat format;
            if (string.IsNullOrEmpty(Code) || !_dicFormats.TryGetValue(Symbology, out format))
                return null;
            try
            {
                return new MultiFormatWriter().encode(Code, format, 0, 0);
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
