using System;
using System.Drawing;

namespace RALNEZO.Drawing.Imaging.ImageProcess
{
	/// <summary>
	/// MedianFilter: the general path and the sorting steps of the 3x3 path.
	/// </summary>
	internal partial class MedianFilter
	{
		/// <summary>
		/// Median of each colour channel over a dim x dim window; edge pixels repeat.
		/// </summary>
		private Image MedianNxN(Image image, Region region, int dim)
		{
			if(dim <= 0) throw new System.InvalidOperationException();

			Lock(image, region);

			int height = SourceBitmapData.Height;
			int width = SourceBitmapData.Width;
			int preDim = (dim - 1) / 2;

			byte[][] rows = new byte[dim][];
			byte[] outScan = new byte[SourceBitmapData.Stride];
			byte[] window = new byte[dim * dim];
			bool abort = true;

			for(int y = 0; y < height && abort != false; y++) {
				for(int j = 0; j < dim; j++)
					GetRow(SourceBitmapData, Math.Max(0, Math.Min(height - 1, y - preDim + j)), ref rows[j], SourceBitmapData.Stride);
				GetRow(SourceBitmapData, y, ref outScan, SourceBitmapData.Stride);

				for(int x = 0; x < width; x++) {
					for(int i = 0; i < 3; i++) {
						int n = 0;
						for(int j = 0; j < dim; j++)
							for(int k = 0; k < dim; k++)
								window[n++] = rows[j][Math.Max(0, Math.Min(width - 1, x - preDim + k)) * 4 + i];
						Array.Sort(window);
						outScan[x * 4 + i] = window[window.Length / 2];
					}
				}

				PutRow(DestinationBitmapData, y, outScan, DestinationBitmapData.Stride);
				abort = Progress(height > 1 ? 100 * y / (height - 1) : 100);
			}

			Unlock(abort);

			return DestinationBitmap;
		}

		// Each step moves the smallest value into the first argument and the largest into the
		// last one.

		private void mnmx3(ref byte a, ref byte b, ref byte c) {
			Order(ref a, ref b);
			Order(ref a, ref c);
			Order(ref b, ref c);
		}

		private void mnmx4(ref byte a, ref byte b, ref byte c, ref byte d) {
			Order(ref a, ref b);
			Order(ref c, ref d);
			Order(ref a, ref c);
			Order(ref b, ref d);
		}

		private void mnmx5(ref byte a, ref byte b, ref byte c, ref byte d, ref byte e) {
			mnmx4(ref a, ref b, ref c, ref e);
			Order(ref a, ref d);
			Order(ref d, ref e);
		}

		private void mnmx6(ref byte a, ref byte b, ref byte c, ref byte d, ref byte e, ref byte f) {
			mnmx4(ref a, ref b, ref c, ref f);
			Order(ref d, ref e);
			Order(ref a, ref d);
			Order(ref e, ref f);
		}

		private static void Order(ref byte low, ref byte high) {
			if(low > high) {
				byte t = low;
				low = high;
				high = t;
			}
		}
	}
}
