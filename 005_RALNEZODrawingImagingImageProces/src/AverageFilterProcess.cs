/*
 * Makes each destination row the per-channel average of the dim x dim window around it, reading
 * that window's dim source rows for every output row.
 */
using System;
using System.Drawing;

namespace RALNEZO.Drawing.Imaging.ImageProcess
{
	/// <summary>
	/// AverageFilter: the box average over a dim x dim window.
	/// </summary>
	internal partial class AverageFilter
	{
		public Image Process(Image image, Region region, int dim) {
			if(dim <= 0) throw new System.InvalidOperationException();

			Lock(image, region);

			int width = SourceBitmapData.Width;
			int height = SourceBitmapData.Height;
			// For dim 3, preDim is 1 and postDim 2, and the window covers rows y-1 to y+1; for dim
			// 4 it covers y-2 to y+1.
			int preDim = dim / 2;
			int postDim = dim - preDim;

			// component[channel][window row][pixel] holds the horizontal sums of the window rows,
			// and row dim their vertical sum.
			int[][][] component = new int[4][][];
			for(int i = 0; i < 4; i++) {
				component[i] = new int[dim + 1][];
				for(int j = 0; j <= dim; j++) component[i][j] = new int[width];
			}

			byte[] scan = new byte[SourceBitmapData.Stride];
			bool abort = true;

			for(int y = 0; y < height && abort != false; y++) {
				for(int j = 0; j < dim; j++) {
					// Row indices outside the image clamp to the edge, so with dim 3 row 0 reads
					// rows 0, 0 and 1.
					GetRow(SourceBitmapData, Math.Max(0, Math.Min(height - 1, y - preDim + j)), ref scan, SourceBitmapData.Stride);
					AddLines8(ref component, scan, j, preDim, postDim);
				}
				for(int i = 0; i < 4; i++) {
					for(int k = 0; k < width; k++) {
						int sum = 0;
						for(int j = 0; j < dim; j++) sum += component[i][j][k];
						component[i][dim][k] = sum;
					}
				}

				AverageLines8(component, ref scan, dim, dim * dim);
				PutRow(DestinationBitmapData, y, scan, DestinationBitmapData.Stride);

				// Progress returns false once canceled, which ends the loop and makes Unlock drop
				// the destination, so null is returned.
				abort = Progress(height > 1 ? 100 * y / (height - 1) : 100);
			}

			Unlock(abort);

			return DestinationBitmap;
		}
	}
}
