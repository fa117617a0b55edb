/*
 * Box averaging over rows of four bytes per pixel. AddLines8 turns one row into per-channel sums
 * of a horizontal window and stores them at component[channel][scan2]. AverageLines8 divides the
 * sum row at index dim by dim2, clamps the result to 0..255 and writes 255 into the fourth byte.
 */
using System;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.Drawing.Printing;
using System.Drawing.Design;

using RALNEZO.Drawing.Imaging.Filter;

namespace RALNEZO.Drawing.Imaging.ImageProcess
{
	/// <summary>
	/// AverageFilter class.
	/// </summary>
	internal partial class AverageFilter : RALNEZO.Drawing.Imaging.Filter.Filter {
		public AverageFilter(object owner, ImageProcessing.Progress onProgress) : base(owner, onProgress) {}

		private void AddLines8(ref int[][][] component, byte[] scan, int scan2, int preDim, int postDim) {
			int width = SourceBitmapData.Width;
			int width2 = width - 1;

			for(int i = 0; i < 4; i++) {
				int k = 0;
				int component1 = 0;
				int pre = i;
				int post = i;

				// Edges repeat because post and pre stay on the first or last pixel while outside
				// the row: with preDim 1 and postDim 2, pixel 0 sums p0+p0+p1 and pixel 1 sums
				// p0+p1+p2.
				for(int l = -preDim, m = -preDim, n = 0; n < width;) {
					component1 += scan[post];

					if(m >= 0 && m < width2) post += 4;

					if(++m >= postDim) {
						component[i][scan2][k++] = component1;
						n++;
					
						component1 -= scan[pre];

						if(l >= 0 && l < width2) pre += 4;
						l++;
					}
				}
			}
		}
		
		private void AverageLines8(int[][][] component, ref byte[] scan, int dim, int dim2) {
			int width = SourceBitmapData.Width;

			for(int i = 0; i < 4; i++) {
				int x = i;
				int k = 0;

				for(int j = 0; j < width; j++) {
					if(i != 3)
						scan[x] = (byte)System.Math.Max(0, System.Math.Min(255, component[i][dim][k] / dim2));
					else
						scan[x] = (byte)255;

					x += 4;
					k++;
				}
			}
		}
	}
}
