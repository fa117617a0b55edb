/*
 * Checks ImageProcessor against JPEGs drawn on the fly: scaling, rotation and brightness into
 * files or buffers, placing a user photo under a border through a mask, reading the Exif date
 * taken and overlaying it, and pixel-level shadow and grey conversion. Helpers build two-colour
 * JPEGs in one temporary directory shared by every test in the class. Colours are compared with a
 * tolerance because JPEG compression shifts values, and samples are taken well away from colour
 * boundaries.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text;
using Mellatec.Server.Image;
using Xunit;

namespace DigiPrint3.Tests
{
    public class ServerImageTests
    {
        /// <summary>
        /// Created once when the class is initialised; each test uses distinct file names within
        /// it.
        /// </summary>
        private static readonly string _sDir = Directory.CreateDirectory(
            Path.Combine(Path.GetTempPath(), "ServerImageTests_" + Guid.NewGuid())).FullName;

        // Saves a w x h JPEG whose left half is cLeft and right half cRight.
        private static string MakeJpeg(string sName, int w, int h, Color cLeft, Color cRight)
        {
            using (Bitmap bmp = new Bitmap(w, h))
            {
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    g.Clear(cLeft);
                    // The right part starts at w / 2 and takes the rest, so for w = 80 each half
                    // is 40 wide, and for an odd width such as 5 the right part gets 3 columns.
                    g.FillRectangle(new SolidBrush(cRight), w / 2, 0, w - w / 2, h);
                }
                string sPname = Path.Combine(_sDir, sName);
                ImageProcessor.SaveImageToJpeg(bmp, sPname, 95);
                return sPname;
            }
        }

        private static Bitmap Load(byte[] aryJpg)
        {
            return new Bitmap(new MemoryStream(aryJpg));
        }

        private static void Near(Color exp, Color act)
        {
            // Each channel must differ by less than 40 to absorb JPEG loss.
            Assert.True(Math.Abs(exp.R - act.R) < 40 && Math.Abs(exp.G - act.G) < 40 && Math.Abs(exp.B - act.B) < 40,
                "expected " + exp + ", got " + act);
        }

        [Fact]
        public void NativeJpegRoutinesWriteFilesAndBuffers()
        {
            string sSrc = MakeJpeg("src.jpg", 80, 40, Color.Red, Color.Blue);

            int nW = 0, nH = 0;
            byte[] aryJpg = null;
            // 80x40 fitted into 40x40 scales by 0.5 to 40x20; the size comes back through the ref
            // arguments and also in the decoded buffer.
            Assert.True(ImageProcessor.ReadJpgWithSizeToJpgBuf(sSrc, 40, 40, ref nW, ref nH, ref aryJpg, 90));
            Assert.Equal(new Size(40, 20), new Size(nW, nH));
            Assert.Equal(new Size(40, 20), Load(aryJpg).Size);

            string sRot = Path.Combine(_sDir, "rot.jpg");
            // Turned 90 degrees the image is 40x80, and fitting it into 100x100 gives 50x100; red
            // ending at the top and blue at the bottom shows the left half moves to the top.
            Assert.True(ImageProcessor.RotateImage(sSrc, 90, 100, 100, sRot, 90));
            using (Bitmap rot = new Bitmap(sRot))
            {
                Assert.Equal(new Size(50, 100), rot.Size);
                Near(Color.Red, rot.GetPixel(25, 5));
                Near(Color.Blue, rot.GetPixel(25, 95));
            }
            Assert.True(ImageProcessor.RotateImage(sSrc, 180, 80, 80, ref aryJpg, 90));
            // After 180 degrees the blue right half lies on the left.
            Near(Color.Blue, Load(aryJpg).GetPixel(5, 5));

            string sGrey = MakeJpeg("grey.jpg", 20, 20, Color.FromArgb(100, 100, 100), Color.FromArgb(100, 100, 100));
            Assert.True(ImageProcessor.ChangeImageBright(sGrey, 100, 0, 20, 20, ref aryJpg, 90));
            // Grey at 100 with a brightness of 100 comes out near 200.
            Near(Color.FromArgb(200, 200, 200), Load(aryJpg).GetPixel(10, 10));
            // A missing source file returns false instead of throwing.
            Assert.False(ImageProcessor.ChangeImageBright(Path.Combine(_sDir, "none.jpg"), 0, 0, 20, 20, ref aryJpg, 90));
        }

        [Fact]
        public void UserPhotoIsPutUnderTheBorderThroughTheMask()
        {
            string sUsr = MakeJpeg("usr.jpg", 30, 30, Color.Red, Color.Red);
            string sBdr = MakeJpeg("bdr.jpg", 60, 60, Color.Blue, Color.Blue);
            string sMask = MakeJpeg("mask.jpg", 60, 60, Color.White, Color.Black);

            byte[] aryJpg = null;
            // With zero offsets and scale 1 the 30x30 photo covers only the top-left corner of the
            // 60x60 output.
            Assert.True(ImageProcessor.RenderUserBorder(sUsr, sBdr, sMask, ref aryJpg, 60, 60, 0f, 0f, 1f, 90));
            Bitmap res = Load(aryJpg);
            Near(Color.Red, res.GetPixel(10, 10));      // photo, mask white
            // Where the mask is white but the photo does not reach, the result is white rather
            // than the border.
            Near(Color.White, res.GetPixel(10, 45));    // outside the photo, mask white
            Near(Color.Blue, res.GetPixel(50, 10));     // mask black: border

            string sDst = Path.Combine(_sDir, "auto.jpg");
            Assert.True(ImageProcessor.RenderUserBorderAutoPos(sUsr, sBdr, sMask, sDst, 60, 60, 90));
            using (Bitmap auto = new Bitmap(sDst))
            {
                // The automatic placement must reach (10,45), which the fixed placement above left
                // white.
                Near(Color.Red, auto.GetPixel(10, 45));
                Near(Color.Blue, auto.GetPixel(50, 45));
            }
        }

        // A JPEG with an APP1 Exif segment holding DateTimeOriginal (0x9003) in the Exif IFD.
        private static string MakeJpegWithExifDate(string sName, string sDate)
        {
            string sPlain = MakeJpeg("plain_" + sName, 800, 600, Color.Gray, Color.Gray);
            byte[] aryTiff = new byte[64];
            byte[] aryHead = { 0x49, 0x49, 0x2A, 0, 8, 0, 0, 0,
                1, 0, 0x69, 0x87, 4, 0, 1, 0, 0, 0, 26, 0, 0, 0, 0, 0, 0, 0,
                1, 0, 0x03, 0x90, 2, 0, 20, 0, 0, 0, 44, 0, 0, 0, 0, 0, 0, 0 };
            aryHead.CopyTo(aryTiff, 0);
            // The date text goes in at offset 44 of the block.
            Encoding.ASCII.GetBytes(sDate).CopyTo(aryTiff, 44);
            byte[] aryApp1 = new byte[] { 0xFF, 0xE1, 0, 72 }.Concat(Encoding.ASCII.GetBytes("Exif\0\0")).Concat(aryTiff).ToArray();
            byte[] aryJpg = File.ReadAllBytes(sPlain);
            string sPname = Path.Combine(_sDir, sName);
            // The segment is inserted right after the two-byte start-of-image marker, ahead of the
            // rest of the JPEG.
            File.WriteAllBytes(sPname, aryJpg.Take(2).Concat(aryApp1).Concat(aryJpg.Skip(2)).ToArray());
            return sPname;
        }

        [Fact]
        public void DateTakenIsReadFromExifAndOverlaid()
        {
            string sSrc = MakeJpegWithExifDate("exif.jpg", "2021:03:04 05:06:07");
            using (Image img = Image.FromFile(sSrc))
                Assert.Equal(new DateTime(2021, 3, 4, 5, 6, 7), ImageProcessor.GetImageDateTaken(sSrc, img));

            string sDst = Path.Combine(_sDir, "dated.jpg");
            ImageProcessor.OverlayDateOnImage(1, sSrc, sDst, 90);
            using (Bitmap res = new Bitmap(sDst))
            {
                Assert.Equal(new Size(800, 600), res.Size);
                bool bWhite = false, bBlack = false;
                // Scans the bottom-right 200x60 region, where the overlaid date must leave both
                // near-white and near-black pixels.
                for (int y = 540; y < 600; y++)
                    for (int x = 600; x < 800; x++)
                    {
                        Color c = res.GetPixel(x, y);
                        bWhite |= c.R > 220 && c.G > 220 && c.B > 220;
                        bBlack |= c.R < 40 && c.G < 40 && c.B < 40;
                    }
                Assert.True(bWhite && bBlack);
                // Far from the overlay the image keeps its grey.
                Near(Color.Gray, res.GetPixel(50, 50));
            }
        }

        [Fact]
        public void ShadowAndGreyChangeThePixels()
        {
            Bitmap bmp = new Bitmap(10, 10, PixelFormat.Format24bppRgb);
            using (Graphics g = Graphics.FromImage(bmp)) g.Clear(Color.White);
            // The asserts show the shadow darkening the band just below and right of the
            // rectangle, lighter one row further out, while the rectangle itself and column 0
            // below it stay white.
            ImageProcessor.MakeImageShadow(bmp, new Rectangle(0, 0, 5, 5), 2);
            Assert.Equal(5, bmp.GetPixel(2, 5).R);
            Assert.Equal(5, bmp.GetPixel(5, 2).R);
            Assert.Equal(75, bmp.GetPixel(3, 6).R);
            Assert.Equal(255, bmp.GetPixel(0, 6).R);
            Assert.Equal(255, bmp.GetPixel(2, 2).R);

            // A new bitmap starts black, with one red pixel set.
            Bitmap red = new Bitmap(3, 2, PixelFormat.Format24bppRgb);
            red.SetPixel(1, 1, Color.Red);
            ImageProcessor cProc = new ImageProcessor();
            // GetPixelSize reports width and height as a Point.
            Assert.Equal(new Point(3, 2), cProc.GetPixelSize(red));
            cProc.MakeGreyUnsafeFaster(red);
            // Red (255, 0, 0) becomes 85 in each channel, that is 255 / 3, so the three channels
            // are averaged with equal weight.
            Assert.Equal(Color.FromArgb(85, 85, 85).ToArgb(), red.GetPixel(1, 1).ToArgb());
        }
    }
}
