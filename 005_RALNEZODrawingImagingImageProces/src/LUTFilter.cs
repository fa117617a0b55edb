/*
 * Point operations on 32-bit rows. Each public method checks its argument, fills a 256-entry table
 * and passes it to Process. Process reads every row of the locked source, replaces channel bytes
 * through the table, writes the row to the destination and returns DestinationBitmap.
 * ChangeContrast and HistoContrast build their tables piecewise with RemapInterval and size the
 * stretch with Contrast. HistoContrast and StretchIntensity first read a histogram of the image.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.Drawing.Printing;
using System.Drawing.Design;

using RALNEZO.Drawing.Imaging.Filter;

namespace RALNEZO.Drawing.Imaging.ImageProcess
{
	/// <summary>
	/// LUTFilter class.
	/// </summary>
	internal partial class LUTFilter : RALNEZO.Drawing.Imaging.Filter.Filter {
		public LUTFilter(object owner, ImageProcessing.Progress onProgress) : base(owner, onProgress) {}

		public Image Process(Image image, Region region, Byte[] lut, ImageProcessing.Channel channel) {
			Lock(image, region);

			Byte[] scan = new byte[SourceBitmapData.Stride];

			int height = SourceBitmapData.Height;
			bool abort = true;
			
			// The loop runs while Progress returns true; a false return stops further rows, and
			// that last value is what Unlock receives.
			for(int y = 0; y < height && abort != false; y++) {
				GetRow(SourceBitmapData, y, ref scan, SourceBitmapData.Stride);
				// Master maps bytes 0 to 2 of each pixel and leaves the fourth byte alone. A
				// single channel maps only its own byte: blue at offset 0, green at 1 and red at
				// 2.
				if(channel == ImageProcessing.Channel.Master) {
					for(int i = 0; i < 4; i++) {
						int x = i;
						for(int j = 0; j < SourceBitmapData.Width; j++) {
							if(i != 3)
								scan[x] = lut[scan[x]];
							x += 4;
						}
					}
				} else {
					int x = 0;
					for(int j = 0; j < SourceBitmapData.Width; j++) {
						if(channel == ImageProcessing.Channel.Red) scan[x + 2] = lut[scan[x + 2]];
						if(channel == ImageProcessing.Channel.Green) scan[x + 1] = lut[scan[x + 1]];
						if(channel == ImageProcessing.Channel.Blue) scan[x] = lut[scan[x]];
						x += 4;
					}
				}

				PutRow(DestinationBitmapData, y, scan, DestinationBitmapData.Stride);
				
				abort = Progress(height > 1 ? 100 * y / (height - 1) : 100);
			}

			Unlock(abort);

			return DestinationBitmap;
		}

		public Image Solarize(Image image, Region region, int threshold) {
			if(threshold < 0 || threshold > 255) throw new System.InvalidOperationException();

			byte[] lut = new byte[256];

			for(int i = 0; i < 256; i++) {
                // Bytes at or above threshold are inverted: with threshold 128, 200 becomes 55 and
                // 100 stays 100. Threshold 0 inverts every value.
                if(i >= threshold)
					lut[i] = (byte)(i ^ 255);
				else
					lut[i] = (byte)i;
			}

			return Process(image, region, lut,ImageProcessing.Channel.Master);
		}

		public Image ChangeContrast(Image image, Region region, int change) {
			if(change < -1000 || change > 1000) throw new System.InvalidOperationException();

			// A zero change reports 100% and returns the input image itself, not a processed copy.
			if(change == 0) {
				Progress(100);
				return image;
			}

			// For change 1000, shadows = 1000 * 128 / 4000 = 32, and highlights = 256 -
			// Contrast(128) = 256 - (int)(5.34 * 1.5^7) = 256 - 91 = 165.
			int shadows = System.Math.Abs(change) * 128 / 4000;
            int highlights = 256 - ((int)Contrast(System.Math.Abs(change) * 128.0 / 1000.0));
			if(highlights < shadows) highlights = shadows;

			byte[] lut = new byte[256];

			// Raising contrast sends values below shadows to 0, stretches shadows..highlights over
			// 0..256 and sends the rest to 255. Lowering it squeezes all 256 inputs into
			// shadows..highlights.
			if(change > 0){
				RemapInterval(0, shadows, 0, 0, ref lut);
				RemapInterval(shadows, highlights, 0, 256, ref lut);
				RemapInterval(highlights, 256, 255, 255, ref lut);
			}else{
				RemapInterval(0, 256, shadows, highlights, ref lut);
			}

			return Process(image, region, lut, ImageProcessing.Channel.Master);
		}

		public Image ChangeIntensity(Image image, Region region, int bright) {
			if(bright < -1000 || bright > 1000) throw new System.InvalidOperationException();

			// Scales -1000..1000 to a byte offset with rounding: 500 gives (127500 + 500) / 1000 =
			// 128, and 1000 gives 255.
			bright = (bright * 255 + 500) / 1000;
			
			byte[] lut = new byte[256];

			for(int i = 0; i < 256; i++) {
				lut[i] = (byte)System.Math.Max(0, System.Math.Min(255, i + bright));
			}
			
			return Process(image, region, lut, ImageProcessing.Channel.Master);
		}

		public Image GammaCorrect(Image image, Region region, int gamma) {
			if(gamma <= 0) throw new System.InvalidOperationException();

            // gamma is in hundredths: 200 gives an exponent of 0.5, which maps 64 to sqrt(64/255)
            // * 255 + 0.5, truncated to 128.
            double invGamma = 100.0 / (double)gamma;

			byte[] lut = new byte[256];
	
			for(int i = 0; i < 256; i++) {
                lut[i] = (byte)(System.Math.Pow((double)i / 255.0, invGamma) * 255.0 + 0.5);
			}
			
			return Process(image, region, lut, ImageProcessing.Channel.Master);
		}

        public Image HistoContrast(Image image, Region region, int contrast) {
			if(contrast < -1000 || contrast > 1000) throw new System.InvalidOperationException();

			if(contrast == 0) {
				Progress(100);
				return image;
			}

			int[] histo = new int[256];
			byte[] lut = new byte[256];

			GetHistogram(image, region, ImageProcessing.Channel.Master, ref histo);

			int min, max;

			for(min = 0; min < 255; min++) if(histo[min] != 0) break;
			for(max = 255; max > 0; max--) if(histo[max] != 0) break;

			// These two checks widen the range to at least two levels, so mid - min and max - mid
			// below are never zero. A single value of 100 becomes min 98, max 100 and mid 99; a
			// single value of 0 becomes max 2.
			if(min >= max - 1) {
				if(min == 0) max++;
				else min--;
			}
			if(min == max - 1) {
				if(min == 0) max++;
				else min--;
			}
			int mid = (min + max) / 2;

			// With contrast 1000, min 50 and max 150: shadows = 62, highlights = 150 -
			// Contrast(50) = 98, raised to mid + 1 = 101. Rescaling these around mid onto 0..256
			// then gives sShadows 24 and sHighlights 103.
			int shadows = min + System.Math.Abs(contrast) * (max - min) / 8000;
            int highlights = max - (int)Contrast(System.Math.Abs(contrast) * (double)(max - min) / 2000.0);
			if(highlights <= mid) highlights = mid + 1;

			int sShadows = mid - mid * (mid - shadows) / (mid - min);
			int sHighlights = mid + (256 - mid) * (highlights - mid) / (max - mid);

			if(contrast > 0) {
				RemapInterval(0, sShadows, 0, 0, ref lut);
				RemapInterval(sShadows, sHighlights, 0, 256, ref lut);
				RemapInterval(sHighlights, 256, 255, 255, ref lut);
			} else {
				RemapInterval(0, 256, sShadows, sHighlights, ref lut);
			}
			
			return Process(image, region, lut, ImageProcessing.Channel.Master);
		}

		public Image IntensityDetect(Image image, Region region, int low, int high) {
			if(low < 0 || low > 255 || high < 0 || high > 255) throw new System.InvalidOperationException();

			byte[] lut = new byte[256];

			for(int i = 0; i < 256; i++) {
				lut[i] = (byte)(i >= low && i <= high ? 255 : 0);
			}
			
			return Process(image, region, lut, ImageProcessing.Channel.Master);
		}

		public Image Invert(Image image, Region region) {
			byte[] lut = new byte[256];

			for(int i = 0; i < 256; i++)
				lut[i] = (byte)(255 - i);

			return Process(image, region, lut, ImageProcessing.Channel.Master);
		}

		public Image StretchIntensity(Image image, Region region) {
			int[] histo = new int[256];
			byte[] lut = new byte[256];

			GetHistogram(image, region, ImageProcessing.Channel.Master, ref histo);

			int min, max;

			for(min = 0; min < 255; min++) if(histo[min] != 0) break;
			for(max = 255; max > 0; max--) if(histo[max] != 0) break;

			int mid = (min + max) / 2;
			// mid equals max only when min equals max, and returning here avoids dividing by max -
			// mid.
			if(mid == max) {
				Progress(100);
				return image;
			}

			for(int i = 0; i < 256; i++) {
				// Maps mid to 127 and max to 255. With min 50, max 150 and mid 100, input 150
				// gives 255, and input 50 gives -1, which is clamped to 0.
				lut[i] = (byte)System.Math.Max(0, System.Math.Min(255, (i - mid) * 128 / (max - mid) + 127));
			}

			return Process(image, region, lut, ImageProcessing.Channel.Master);
		}

		// private methods

		private void RemapInterval(int minSrc, int maxSrc, int minDest, int maxDest, ref byte[] lut) {	
			// Fills lut[minSrc..maxSrc) linearly from minDest towards maxDest. The clamp applies
			// to the offset before minDest is added. An empty range writes nothing, so it never
			// divides by zero.
			for(int i = minSrc; i < maxSrc; i++)
				lut[i] = (byte)(minDest + System.Math.Max(0, System.Math.Min(255, (i - minSrc) * (maxDest - minDest) / (maxSrc - minSrc))));
		}

		private double Contrast(double y) {
			return 5.34 * System.Math.Pow(1.5, System.Math.Log(y) / System.Math.Log(2));
		}

	}

}
