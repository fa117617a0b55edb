/*
 * Median filtering of 32-bit images. Process sends a size of 3 to Median3x3 and any other size to
 * MedianNxN. Median3x3 keeps three row buffers, builds one output row per source row with
 * MedianLine8, writes it to the destination and reports progress after each row.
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
	/// MedianFilter class.
	/// </summary>
	internal partial class MedianFilter : RALNEZO.Drawing.Imaging.Filter.Filter {
		public MedianFilter(object owner, ImageProcessing.Progress onProgress) : base(owner, onProgress) {}

		public Image Process(Image image, Region region, int dim) {
			if(dim == 3) return Median3x3(image, region);
			else return MedianNxN(image, region, dim);
		}

		// private methods

		private Image Median3x3(Image image, Region region) {
			Lock(image, region);

			// The 16 spare bytes leave room for MedianLine8's reads at +4 and +8 past the last
			// pixel.
			int arrayLength = SourceBitmapData.Stride + 16;
			byte[] outScan	= new byte[arrayLength];	
			byte[] inScan1	= new byte[arrayLength];
			byte[] inScan2	= new byte[arrayLength];
			byte[] inScan3	= new byte[arrayLength];
			byte[] save		= new byte[arrayLength];

			int height = SourceBitmapData.Height;
			bool abort = true;

			for(int y = 0; y < height && abort != false; y++) {
				// Row 0 is loaded into both upper buffers, and the lower buffer reads row Min(y +
				// 1, height - 1), so the top and bottom rows stand in for neighbours outside the
				// image.
				if(y == 0) {
					GetLine(SourceBitmapData, ref inScan1, SourceBitmapData.Width, 0);

					for(int i = 0; i < arrayLength; i++)
						inScan2[i] = inScan1[i];
				}

				GetLine(SourceBitmapData, ref inScan3, SourceBitmapData.Width, System.Math.Min(y + 1, height - 1));
				
				MedianLine8(SourceBitmapData.Width, ref outScan, inScan1, inScan2, inScan3);

				PutRow(DestinationBitmapData, y, outScan, DestinationBitmapData.Stride);

				for(int i = 0; i < arrayLength; i++) {
					save[i] = inScan1[i];
					inScan1[i] = inScan2[i];
					inScan2[i] = inScan3[i];
					inScan3[i] = save[i];
				}	

				abort = Progress(height > 1 ? 100 * y / (height - 1) : 100);
			}

			Unlock(abort);

			return DestinationBitmap;
		}

		private void MedianLine8(int width, ref byte[] outScan, byte[] inScan1, byte[] inScan2, byte[] inScan3) {
			// All four bytes of each pixel are filtered, including the fourth. Output pixel j
			// draws on buffer pixels j to j+2 of each row. Six values pass through mnmx6, then
			// each bottom-row value enters with a shrinking set, and b is written.
			for(int i = 0; i < 4; i++) {
				int out1 = i;
				int in1 = i;
				int in2 = i;
				int in3 = i;
				int j = width;

				while(j-- > 0) {
					byte a,b,c,d,e,f,g;

					a = inScan1[in1];
					b = inScan1[in1 + 4];
					c = inScan1[in1 + 8];
					d = inScan2[in2];
					e = inScan2[in2 + 4];
					f = inScan2[in2 + 8];

					mnmx6(ref a, ref b, ref c, ref d, ref e, ref f);

					g = inScan3[in3];

					mnmx5(ref g, ref b, ref c, ref d, ref e);

					g = inScan3[in3 + 4];

					mnmx4(ref g, ref b, ref c, ref d);
					
					g = inScan3[in3 + 8];

					mnmx3(ref g, ref b, ref c);

					outScan[out1] = b;

					out1 += 4;

					in1 += 4;
					in2 += 4;
					in3 += 4;
				}
			}
		}
	}
}
