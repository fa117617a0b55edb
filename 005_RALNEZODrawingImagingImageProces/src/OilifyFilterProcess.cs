/*
 * For each pixel, groups the dim x dim window around it, with edge pixels repeated, by gray value,
 * and writes the average colour of the pixels that share the most common gray value. count holds
 * how many window pixels have each gray value, and sum holds their channel totals; both are
 * cleared for every pixel. outScan starts as a copy of the source row, so its fourth bytes stay as
 * they were. Rows are done one at a time, and the loop stops once Progress returns false.
 */
using System;
using System.Drawing;

namespace RALNEZO.Drawing.Imaging.ImageProcess
{
	/// <summary>
	/// OilifyFilter: each pixel takes the average colour of the most frequent intensity in its
	/// dim x dim window; edge pixels repeat.
	/// </summary>
	internal partial class OilifyFilter
	{
		public Image Process(Image image, Region region, int dim)
		{
			if (dim <= 0) throw new InvalidOperationException();

			Lock(image, region);

			int width = SourceBitmapData.Width;
			int height = SourceBitmapData.Height;
			int preDim = (dim - 1) / 2;

			byte[][] rows = new byte[dim][];
			byte[] outScan = new byte[SourceBitmapData.Stride];
			int[] count = new int[256];
			int[][] sum = new int[3][] { new int[256], new int[256], new int[256] };
			bool abort = true;

			for (int y = 0; y < height && abort != false; y++)
			{
				for (int j = 0; j < dim; j++)
					Filter.GetRow(SourceBitmapData, Math.Max(0, Math.Min(height - 1, y - preDim + j)), ref rows[j], SourceBitmapData.Stride);
				Filter.GetRow(SourceBitmapData, y, ref outScan, SourceBitmapData.Stride);

				for (int x = 0; x < width; x++)
				{
					Array.Clear(count, 0, 256);
					for (int i = 0; i < 3; i++) Array.Clear(sum[i], 0, 256);
					int mode = 0;
					for (int j = 0; j < dim; j++)
					{
						for (int k = 0; k < dim; k++)
						{
							int p = Math.Max(0, Math.Min(width - 1, x - preDim + k)) * 4;
							int gray = Filter.CalcGrayValue(rows[j][p + 2], rows[j][p + 1], rows[j][p]);
							for (int i = 0; i < 3; i++) sum[i][gray] += rows[j][p + i];
							// On a tie the gray value reached first keeps the mode, since only a
							// larger count replaces it; mode always names a value already counted,
							// so count[mode] is at least 1 for the division below.
							if (++count[gray] > count[mode]) mode = gray;
						}
					}
					for (int i = 0; i < 3; i++)
						outScan[x * 4 + i] = (byte)(sum[i][mode] / count[mode]);
				}

				Filter.PutRow(DestinationBitmapData, y, outScan, DestinationBitmapData.Stride);
				abort = Progress(height > 1 ? 100 * y / (height - 1) : 100);
			}

			Unlock(abort);

			return DestinationBitmap;
		}
	}
}
