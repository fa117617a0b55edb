/*
 * Sets each dim x dim block of the locked area to the average of its pixels, per byte, with blocks
 * at the right and bottom edges cut to what is left. A band of up to dim rows is read, averaged in
 * place, written to the destination, and then progress is reported. The loop stops once Progress
 * returns false, and that result goes to Unlock.
 */
using System;
using System.Drawing;

namespace RALNEZO.Drawing.Imaging.ImageProcess
{
	/// <summary>
	/// MosaicFilter: each dim x dim block takes its average colour.
	/// </summary>
	internal partial class MosaicFilter
	{
		public Image Process(Image image, Region region, int dim) {
			if(dim <= 0) throw new System.InvalidOperationException();

			Lock(image, region);

			int width = SourceBitmapData.Width;
			int height = SourceBitmapData.Height;
			byte[][] rows = new byte[dim][];
			bool abort = true;

			for(int top = 0; top < height && abort != false; top += dim) {
				int count = Math.Min(dim, height - top);
				for(int j = 0; j < count; j++)
					GetRow(SourceBitmapData, top + j, ref rows[j], SourceBitmapData.Stride);

				for(int left = 0; left < width; left += dim) {
					int right = Math.Min(width, left + dim);
					// All four bytes of a pixel are averaged, the fourth one too.
					for(int i = 0; i < 4; i++) {
						int sum = 0;
						for(int j = 0; j < count; j++)
							for(int x = left; x < right; x++) sum += rows[j][x * 4 + i];
						// The divisor is the clipped block area: with width 10 and dim 4, the last
						// block spans x 8..9, so it is count * 2 pixels.
						byte average = (byte)(sum / (count * (right - left)));
						for(int j = 0; j < count; j++)
							for(int x = left; x < right; x++) rows[j][x * 4 + i] = average;
					}
				}

				for(int j = 0; j < count; j++)
					PutRow(DestinationBitmapData, top + j, rows[j], DestinationBitmapData.Stride);

				abort = Progress(height > 1 ? 100 * Math.Min(height - 1, top + count - 1) / (height - 1) : 100);
			}

			Unlock(abort);

			return DestinationBitmap;
		}
	}
}
