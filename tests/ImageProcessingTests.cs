/*
 * Pins the results of ImageProcessing on small bitmaps whose pixels are known: turns, resizing,
 * cropping, shearing, tone and histogram remaps, rank, spatial and block filters, row access,
 * regions and cancelling. Each test builds its input with Draw, reads the result with At and
 * compares it with Same. The last argument of most calls is a region, null for the whole image.
 */
using System;
using System.Drawing;
using System.Linq;
using RALNEZO.Drawing.Imaging.ImageProcess;
using Xunit;

namespace DigiPrint3.Tests
{
    public class ImageProcessingTests
    {
        /// <summary>
        /// xUnit makes a new test class instance for each test, so the progress handler added in
        /// ACanceledOperationGivesNoImage reaches no other test.
        /// </summary>
        private readonly ImageProcessing _ip = new ImageProcessing();

        // A w x h bitmap of one colour with optional single pixels set.
        private static Bitmap Draw(int w, int h, Color back, params object[] aryPixels)
        {
            Bitmap bmp = new Bitmap(w, h);
            for (int y = 0; y < h; y++)
                for (int x = 0; x < w; x++)
                    bmp.SetPixel(x, y, back);
            // aryPixels holds triples of x, y and Color; a length that is not a multiple of three
            // throws IndexOutOfRangeException.
            for (int i = 0; i < aryPixels.Length; i += 3)
                bmp.SetPixel((int)aryPixels[i], (int)aryPixels[i + 1], (Color)aryPixels[i + 2]);
            return bmp;
        }

        private static Color At(Image img, int x, int y)
        {
            return ((Bitmap)img).GetPixel(x, y);
        }

        private static void Same(Color exp, Color act, int tolerance = 0)
        {
            // Alpha is not compared; tolerance is allowed on each of R, G and B.
            Assert.True(Math.Abs(exp.R - act.R) <= tolerance && Math.Abs(exp.G - act.G) <= tolerance
                && Math.Abs(exp.B - act.B) <= tolerance, "expected " + exp + ", got " + act);
        }

        [Fact]
        public void FlipReverseAndQuarterTurnsMovePixels()
        {
            Bitmap bmp = Draw(4, 3, Color.White, 0, 0, Color.Red);
            // With red at (0,0) of a 4×3 image, a flip puts it at the bottom row (0,2) and a
            // reverse at the right end (3,0).
            Same(Color.Red, At(_ip.Flip(bmp, null), 0, 2));
            Same(Color.Red, At(_ip.Reverse(bmp, null), 3, 0));
            // Angles are in hundredths of a degree, so 9000 is a quarter turn. That swaps the size
            // to 3×4 and moves (0,0) to (2,0); -9000 moves it to (0,3), and 18000 moves it to the
            // opposite corner (3,2).
            Image rot = _ip.Rotate(bmp, 9000, ImageProcessing.SizeFlags.Default, true, Color.Black, null);
            Assert.Equal(new Size(3, 4), rot.Size);
            Same(Color.Red, At(rot, 2, 0));
            rot = _ip.Rotate(bmp, -9000, ImageProcessing.SizeFlags.Default, true, Color.Black, null);
            Same(Color.Red, At(rot, 0, 3));
            Same(Color.Red, At(_ip.Rotate(bmp, 18000, ImageProcessing.SizeFlags.Default, false, Color.Black, null), 3, 2));
        }

        [Theory]
        [InlineData(ImageProcessing.SizeFlags.Default)]
        [InlineData(ImageProcessing.SizeFlags.Bicubic)]
        public void FreeRotationGrowsTheCanvasAndFillsCorners(ImageProcessing.SizeFlags flags)
        {
            Bitmap bmp = Draw(20, 20, Color.Blue);
            // A 20×20 square turned 45° is 20×√2 ≈ 28.3 wide, hence the 27 to 30 range. The corner
            // (0,0) lies outside the turned square and takes the fill colour; the centre keeps
            // blue within 2 for interpolation.
            Image rot = _ip.Rotate(bmp, 4500, flags, true, Color.Yellow, null);
            Assert.InRange(rot.Width, 27, 30);
            Same(Color.Yellow, At(rot, 0, 0));
            Same(Color.Blue, At(rot, rot.Width / 2, rot.Height / 2), 2);
        }

        [Fact]
        public void SizeScalesByNearestPixelAndKeepsAnUnchangedSize()
        {
            Bitmap bmp = Draw(4, 4, Color.White, 2, 2, Color.Red);
            // Doubling makes each source pixel a 2×2 block: red (2,2) covers (4,4) to (5,5), and
            // (6,6) comes from white (3,3). Halving reads (1,1) from (2,2), which is red.
            Image big = _ip.Size(bmp, 8, 8, ImageProcessing.SizeFlags.Resample, null);
            Assert.Equal(new Size(8, 8), big.Size);
            Same(Color.Red, At(big, 4, 4));
            Same(Color.Red, At(big, 5, 5));
            Same(Color.White, At(big, 6, 6));
            Image small = _ip.Size(bmp, 2, 2, ImageProcessing.SizeFlags.Default, null);
            Same(Color.Red, At(small, 1, 1));
            Same(Color.White, At(small, 0, 0));
            // An unchanged size returns the very same object, not a copy.
            Assert.Same(bmp, _ip.Size(bmp, 4, 4, ImageProcessing.SizeFlags.Bicubic, null));
        }

        [Fact]
        public void CropTrimAndAutoTrimCutTheRectangle()
        {
            Bitmap bmp = Draw(10, 8, Color.White, 3, 2, Color.Red, 6, 5, Color.Blue);
            // The rectangle spans x 3 to 6 and y 2 to 5, so red (3,2) lands at (0,0) and blue
            // (6,5) at (3,3).
            Image crop = _ip.CopyRect(bmp, new Rectangle(3, 2, 4, 4), null);
            Assert.Equal(new Size(4, 4), crop.Size);
            Same(Color.Red, At(crop, 0, 0));
            Same(Color.Blue, At(crop, 3, 3));
            // The rectangle starts one pixel off the image, so (1,1) reads source (0,0), which is
            // white, while (0,0) lies outside the source and comes out black.
            Image trim = _ip.Trim(bmp, new Rectangle(-1, -1, 3, 3), null);
            Same(Color.White, At(trim, 1, 1));
            Same(Color.Black, At(trim, 0, 0));
            // The expected box is the tightest one around the two coloured pixels, with right and
            // bottom exclusive: (3,2) to (6,5) gives LTRB 3, 2, 7, 6.
            Assert.Equal(Rectangle.FromLTRB(3, 2, 7, 6), _ip.GetAutoTrimRectangle(bmp, 10, null));
            Image auto = _ip.AutoTrim(bmp, 10, null);
            Assert.Equal(new Size(4, 4), auto.Size);
            Same(Color.Blue, At(auto, 3, 3));
        }

        [Fact]
        public void ShearSlantsRowsAndDeskewKeepsTheSize()
        {
            Bitmap bmp = Draw(10, 10, Color.Red);
            // At 45° each row moves by one pixel per row down, adding 10 to the width. The top row
            // stays at x 0, while the bottom row starts at x 9, leaving (0,9) white and (18,9)
            // red. With false the columns move instead, giving 10×20 for either sign, and 50° is
            // expected to throw.
            Image sheared = _ip.Shear(bmp, 4500, true, Color.White, null);
            Assert.Equal(new Size(20, 10), sheared.Size);
            Same(Color.Red, At(sheared, 0, 0));
            Same(Color.White, At(sheared, 0, 9));
            Same(Color.Red, At(sheared, 18, 9));
            Assert.Equal(new Size(10, 20), _ip.Shear(bmp, 4500, false, Color.White, null).Size);
            Assert.Equal(new Size(10, 20), _ip.Shear(bmp, -4500, false, Color.White, null).Size);
            Assert.Throws<InvalidProgramException>(() => _ip.Shear(bmp, 5000, true, Color.White, null));

            // Starting at 99 shows that Deskew writes the angle: a blank image gives 0 and keeps
            // its size.
            int nAngle = 99;
            Image desk = _ip.Deskew(Draw(60, 60, Color.White), ref nAngle, Color.White, null);
            Assert.Equal(0, nAngle);
            Assert.Equal(new Size(60, 60), desk.Size);
        }

        [Fact]
        public void ToneOperationsRemapEachChannel()
        {
            Color c = Color.FromArgb(40, 100, 200);
            Bitmap bmp = Draw(2, 2, c, 1, 1, Color.FromArgb(10, 10, 10));
            // For (40,100,200): invert gives 255 minus each channel. Solarize at 128 inverts only
            // 200, giving 55. Intensity 50 adds 13, about 255×50/1000. Two posterize levels send
            // 40 and 100 to 0 and 200 to 255. Detecting 50 to 255 drops only 40 to 0. Gamma 100
            // leaves the pixel as it is.
            Same(Color.FromArgb(215, 155, 55), At(_ip.Invert(bmp, null), 0, 0));
            Same(Color.FromArgb(40, 100, 55), At(_ip.Solarize(bmp, 128, null), 0, 0));
            Same(Color.FromArgb(53, 113, 213), At(_ip.ChangeIntensity(bmp, 50, null), 0, 0));
            Same(Color.FromArgb(0, 0, 255), At(_ip.Posterize(bmp, 2, null), 0, 0));
            Same(Color.FromArgb(0, 255, 255), At(_ip.IntensityDetect(bmp, 50, 255, null), 0, 0));
            Same(Color.FromArgb(40, 100, 200), At(_ip.GammaCorrect(bmp, 100, null), 0, 0));
            Assert.True(At(_ip.ChangeContrast(bmp, 500, null), 0, 0).B > 200);
            byte[] lut = new byte[256]; lut[40] = 77;
            // Only the red channel goes through the table, and lut[40] is 77.
            Same(Color.FromArgb(77, 100, 200), At(_ip.RemapIntensity(bmp, lut, ImageProcessing.Channel.Red, null), 0, 0));
            Assert.Throws<InvalidOperationException>(() => _ip.Posterize(bmp, 1, null));
        }

        [Fact]
        public void HistogramOperationsSpreadTheIntensities()
        {
            Bitmap bmp = Draw(2, 1, Color.FromArgb(100, 100, 100), 1, 0, Color.FromArgb(150, 150, 150));
            // With just 100 and 150 in the image, equalizing, stretching and contrast 500 push the
            // darker pixel down and the lighter one to white. An image of one grey is returned
            // unchanged as the same object.
            Image eq = _ip.HistoEqualize(bmp, null);
            Same(Color.Black, At(eq, 0, 0));
            Same(Color.White, At(eq, 1, 0));
            Image st = _ip.StretchIntensity(bmp, null);
            Assert.True(At(st, 0, 0).R < 10 && At(st, 1, 0).R > 245);
            Image hc = _ip.HistoContrast(bmp, 500, null);
            Assert.NotEqual(100, At(hc, 0, 0).R);
            Same(Color.White, At(hc, 1, 0));
            Bitmap flat = Draw(2, 2, Color.Gray);
            Assert.Same(flat, _ip.HistoEqualize(flat, null));
        }

        [Fact]
        public void HueAndSaturationChangeColoursButNotGreys()
        {
            Bitmap bmp = Draw(2, 1, Color.FromArgb(200, 50, 50), 1, 0, Color.FromArgb(90, 90, 90));
            // Saturation -1000 turns the red pixel grey and leaves the grey one within 2; a hue
            // change of 120 makes green exceed red.
            Image desat = _ip.ChangeSaturation(bmp, -1000, null);
            Color c = At(desat, 0, 0);
            Assert.True(Math.Abs(c.R - c.G) < 10 && Math.Abs(c.G - c.B) < 10);
            Same(Color.FromArgb(90, 90, 90), At(desat, 1, 0), 2);
            Image hue = _ip.ChangeHue(bmp, 120, null);
            Assert.True(At(hue, 0, 0).G > At(hue, 0, 0).R);
            byte[] aryId = Enumerable.Range(0, 256).Select(i => (byte)i).ToArray(), aryAll = Enumerable.Repeat((byte)1, 256).ToArray();
            // With these tables the pixel (200,50,50) comes out as grey at its brightest channel,
            // 200.
            Image gray = _ip.RemapHue(bmp, aryAll, aryId, new byte[256], aryId, null);
            Same(Color.FromArgb(200, 200, 200), At(gray, 0, 0), 2);
        }

        [Fact]
        public void RankFiltersRemoveOrSpreadASpeck()
        {
            // A one-pixel black speck in a 7×7 white image: median 3 or 5 and max remove it. Min 3
            // spreads it over the 3×3 block (2..4), so (2,2) is black and (1,1) stays white. Min 5
            // covers 1..5, so (1,5) is black and (0,3) is white.
            Bitmap bmp = Draw(7, 7, Color.White, 3, 3, Color.Black);
            Same(Color.White, At(_ip.Median(bmp, 3, null), 3, 3));
            Same(Color.White, At(_ip.Median(bmp, 5, null), 3, 3));
            Image min = _ip.Min(bmp, 3, null);
            Same(Color.Black, At(min, 2, 2));
            Same(Color.White, At(min, 1, 1));
            Same(Color.White, At(_ip.Max(bmp, 3, null), 3, 3));
            Image min5 = _ip.Min(bmp, 5, null);
            Same(Color.Black, At(min5, 1, 5));
            Same(Color.White, At(min5, 0, 3));
            Same(Color.White, At(_ip.Max(bmp, 5, null), 3, 3));
            // Omni erosion removes the speck; horizontal dilation widens it to (2,3) but not up to
            // (3,2).
            Same(Color.White, At(_ip.Binary(bmp, new BinaryFilter(BinaryFilter.Type.ErosionOmni), null), 3, 3));
            Same(Color.Black, At(_ip.Binary(bmp, new BinaryFilter(BinaryFilter.Type.DilationHorz), null), 2, 3));
            Same(Color.White, At(_ip.Binary(bmp, new BinaryFilter(BinaryFilter.Type.DilationHorz), null), 3, 2));
        }

        [Fact]
        public void SpatialFiltersWeighTheNeighbours()
        {
            Bitmap flat = Draw(5, 5, Color.FromArgb(60, 60, 60));
            // A flat image has no edges, so emboss gives mid grey 128, sharpen leaves 60 within 1
            // and Laplace gives 0. On the speck, Laplace keeps the centre white and clips its
            // negative neighbour (1,2) to black.
            Same(Color.FromArgb(128, 128, 128), At(_ip.Emboss(flat, ImageProcessing.Direction.North, 500, null), 2, 2));
            Same(Color.FromArgb(60, 60, 60), At(_ip.Sharpen(flat, 500, null), 2, 2), 1);
            Bitmap speck = Draw(5, 5, Color.Black, 2, 2, Color.White);
            Assert.True(At(_ip.Sharpen(speck, -500, null), 2, 2).R < 255);
            Same(Color.Black, At(_ip.Spatial(flat, new SpatialFilter(SpatialFilter.Type.Laplace2), null), 2, 2));
            Image lap = _ip.Spatial(speck, new SpatialFilter(SpatialFilter.Type.Laplace2), null);
            Same(Color.White, At(lap, 2, 2));
            Same(Color.Black, At(lap, 1, 2));
            SpatialFilter shift = new SpatialFilter();
            // A 5×5 kernel with a single weight of 1 off its centre and divisor 1 moves the image
            // by one pixel, so the speck at (2,2) shows at (1,2).
            shift.Dimension = 5; shift.Divisor = 1; shift[2, 3] = 1;
            Same(Color.White, At(_ip.Spatial(speck, shift, null), 1, 2));
            // Noise 200 is expected to stay within ±51 (255×200/1000) of 60 and to change more
            // than 10 of the 25 pixels.
            Image noisy = _ip.AddNoise(flat, 200, ImageProcessing.Channel.Master, null);
            int nChanged = 0;
            for (int y = 0; y < 5; y++)
                for (int x = 0; x < 5; x++)
                {
                    Color c = At(noisy, x, y);
                    Assert.InRange(c.R, 60 - 51, 60 + 51);
                    if (c.R != 60) nChanged++;
                }
            Assert.True(nChanged > 10);
        }

        [Fact]
        public void BlockFiltersAverageTheirNeighbourhood()
        {
            Bitmap bmp = Draw(4, 4, Color.Black, 0, 0, Color.White);
            // Blocks of 2: the top-left block averages one white and three black pixels, 255/4 =
            // 63.75, shown as 63, while the other blocks stay black.
            Image mosaic = _ip.Mosaic(bmp, 2, null);
            Same(Color.FromArgb(63, 63, 63), At(mosaic, 1, 1));
            Same(Color.Black, At(mosaic, 2, 2));
            Bitmap speck = Draw(5, 5, Color.Black, 2, 2, Color.FromArgb(90, 90, 90));
            // A 3×3 average at (1,1) is 90/9 = 10; (4,4) is more than one pixel from the speck.
            // Oilify keeps the neighbourhood's most common value, black.
            Image avg = _ip.Average(speck, 3, null);
            Same(Color.FromArgb(10, 10, 10), At(avg, 1, 1));
            Same(Color.Black, At(avg, 4, 4));
            Same(Color.Black, At(_ip.Oilify(speck, 3, null), 2, 2));
        }

        [Fact]
        public void RowsAreReadAndWrittenAndARegionLimitsTheChange()
        {
            Bitmap bmp = Draw(3, 2, Color.White, 1, 1, Color.Red);
            byte[] row = new byte[_ip.GetRowSize(bmp)];
            _ip.GetRow(bmp, 1, ref row, null);
            // The new Bitmap is 32 bits a pixel in blue, green, red, alpha order, so pixel 1
            // starts at byte 4 and red reads 0, 0, 255; swapping bytes 4 and 6 and writing the row
            // to row 0 makes (1,0) blue.
            Assert.Equal(new byte[] { 0, 0, 255 }, new[] { row[4], row[5], row[6] });
            row[4] = 255; row[6] = 0;
            Same(Color.Blue, At(_ip.PutRow(bmp, 0, row, null), 1, 0));

            // The region covers only column 0, so (0,0) inverts to black and (2,0) stays white.
            Image inv = _ip.Invert(bmp, new Region(new Rectangle(0, 0, 1, 2)));
            Same(Color.Black, At(inv, 0, 0));
            Same(Color.White, At(inv, 2, 0));
        }

        [Fact]
        public void ACanceledOperationGivesNoImage()
        {
            int nCalls = 0;
            // The handler cancels at the first progress report, so the result is null after
            // exactly one call.
            _ip.OnProgress += (s, e) => { nCalls++; e.Canceled = true; };
            Assert.Null(_ip.Invert(Draw(3, 3, Color.White), null));
            Assert.Equal(1, nCalls);
        }
    }
}
