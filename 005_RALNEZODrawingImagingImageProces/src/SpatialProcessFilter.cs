/*
 * Convolves an image with a SpatialFilter, one output row per source row between Lock and Unlock,
 * and returns DestinationBitmap. A 3x3 kernel takes Spatial3x3, which rotates three row buffers
 * and evaluates nine products per byte. Any other size goes through SpatialNxN, which caches dim
 * source rows in a ring, accumulates per-channel sums one kernel row at a time, then divides and
 * adds the bias. Results are clamped to 0..255, and the fourth byte is copied in the 3x3 path but
 * set to 255 in the NxN path.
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
	/// SpatialProcessFilter class.
	/// </summary>
	internal class SpatialProcessFilter : RALNEZO.Drawing.Imaging.Filter.Filter {
		public SpatialProcessFilter(object owner, ImageProcessing.Progress onProgress) : base(owner, onProgress) {}

		// public methods

		public Image Process(Image image, Region region, SpatialFilter spatial) {
			if(spatial.Dimension == 3) return Spatial3x3(image, region, spatial);
			else return SpatialNxN(image, region, spatial);
		}

		private Image Spatial3x3(Image image, Region region, SpatialFilter spatial) {
			Lock(image, region);

			// Buffers and edges work as in Median3x3: row 0 fills both upper buffers, the bottom
			// row repeats, and the 16 spare bytes cover the reads at +8.
			int arrayLength = SourceBitmapData.Stride + 16;
			byte[] outScan	= new byte[arrayLength];	
			byte[] inScan1	= new byte[arrayLength];
			byte[] inScan2	= new byte[arrayLength];
			byte[] inScan3	= new byte[arrayLength];
			byte[] save		= new byte[arrayLength];

			int height = SourceBitmapData.Height;
			int width = SourceBitmapData.Width;

			bool abort = true;

			for(int y = 0; y < height && abort != false; y++) {
				if(y == 0) {
					GetLine(SourceBitmapData, ref inScan1, width, 0);

					for(int i = 0; i < arrayLength; i++)
						inScan2[i] = inScan1[i];
				}

				GetLine(SourceBitmapData, ref inScan3, width, System.Math.Min(y + 1, height - 1));
				
				Apply3x3SpatialFilter8(width, spatial, ref outScan, inScan1, inScan2, inScan3);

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

		// 8bit spatial filter

		private void Apply3x3SpatialFilter8(int width, SpatialFilter spatial, ref byte[] outScan, byte[] inScan1, byte[] inScan2, byte[] inScan3) {
			for(int i = 0; i < 4; i++) {
				int k = i;

				for(int j = width; j-- > 0;) {
					if(i != 3) {
						int component = 0;

						// spatial[0..2] pair with inScan1, the row above, so kernel row 0 applies
						// to the upper neighbour.
						CalcMatrixValue8(spatial[0], inScan1[k], ref component);
						CalcMatrixValue8(spatial[1], inScan1[k + 4], ref component);
						CalcMatrixValue8(spatial[2], inScan1[k + 8], ref component);

                        CalcMatrixValue8(spatial[3], inScan2[k], ref component);
						CalcMatrixValue8(spatial[4], inScan2[k + 4], ref component);
						CalcMatrixValue8(spatial[5], inScan2[k + 8], ref component);

						CalcMatrixValue8(spatial[6], inScan3[k], ref component);
						CalcMatrixValue8(spatial[7], inScan3[k + 4], ref component);
						CalcMatrixValue8(spatial[8], inScan3[k + 8], ref component);

						int divisor = spatial.Divisor;

						if(divisor == 1)
							outScan[k] = (byte)System.Math.Max(0, System.Math.Min(255, component + spatial.Bias));
						else				
							outScan[k] = (byte)System.Math.Max(0, System.Math.Min(255, component / spatial.Divisor + spatial.Bias));
					}
					else
						outScan[k] = inScan1[k];
					k += 4;
				}
			}
		}

		/// <summary>
		/// Gives the same result as component += matrix * inScan; weights from -2 to 2 are handled
		/// by adding, subtracting and shifting.
		/// </summary>
		private void CalcMatrixValue8(int matrix, byte inScan, ref int component) {
			switch(matrix) {
				case -2:
					component -= (inScan << 1);
					break;
				case -1:
					component -= inScan;
					break;
				case 1:
					component += inScan;
					break;
				case 2:
					component += (inScan << 1);
					break;
				case 0:
					break;
				default:
					component += matrix * inScan;
					break;
			}
		}

		// NxN filter

		private Image SpatialNxN(Image image, Region region, SpatialFilter spatial) {
			int dim = spatial.Dimension;

			// A zero dimension or divisor throws before anything is locked.
			if(dim == 0 || spatial.Divisor == 0) throw new System.InvalidOperationException();
			
			// The window spans preDim rows and columns before the centre and postDim - 1 after it.
			// dim 5 gives 2 and 3, so rows y-2..y+2; an even dim of 4 gives 1 and 3, reaching two
			// past the centre.
			int preDim = (dim - 1) >> 1;
			int postDim = (dim >> 1) + 1;

			int[][] componentBuf = new int[4][];
			for (int i = 0; i < 4; i++) {
				componentBuf[i] = new int[image.Width];
			}

			Lock(image, region);

			byte[][] aScan = new byte[dim][];
			for(int i = 0; i < dim; i++)
				aScan[i] =  new byte[SourceBitmapData.Stride];

			byte[] outScan	= new byte[SourceBitmapData.Stride];	

			int height = SourceBitmapData.Height;
			int width = SourceBitmapData.Width;

			// xCached is the highest source row already read. yCaching and yPointer give the first
			// source row of the current window and its slot in aScan, so each row is read once and
			// reused by later windows.
			int xCached = -1;
			int yCaching = 0;
			int yPointer = 0;
			int height2 = height - 1;
			int width2 = width - 1;

			bool abort = true;
			for(int y = 0; y < height && abort != false; y++) {
				int matrixRow = 0;

				for(int i = 0; i < 4; i++) for(int j = 0; j < width; j++) componentBuf[i][j] = 0;

				int row = yCaching;
				int ptr = yPointer;
				int y1 = y - preDim;
				// They advance only once y - preDim is a real row before the last one, so early
				// windows keep starting at row 0.
				if(y1 >= 0 && y1 < height2) {
					yCaching++;
					if(++yPointer >= dim) yPointer = 0;
				}

				// Rows above the image, and rows at or past the last row, do not move row or ptr,
				// so the edge row is summed again. With dim 5 at y = 0, row 0 is used three times,
				// then rows 1 and 2.
				while(y1 < y + postDim) {
					if(row > xCached) {
						GetRow(SourceBitmapData, row, ref aScan[ptr], SourceBitmapData.Stride);
						xCached = row;
					}

					SumNxNSpatialFilter8(width, spatial, matrixRow, ref componentBuf, aScan[ptr], preDim, postDim, width2);

					if(y1 >= 0 && y1 < height2) {
						row++;
						if(++ptr >= dim) ptr = 0;
					}

					// matrixRow is the flat index of the current kernel row's first coefficient.
					matrixRow += dim;
					y1++;	
				}

				DivNxNSpatialFilter8(width, componentBuf, ref outScan, spatial.Divisor, spatial.Bias);

				PutRow(DestinationBitmapData, y, outScan, DestinationBitmapData.Stride);

				abort = Progress(height > 1 ? 100 * y / (height - 1) : 100);
			}

			Unlock(abort);

			return DestinationBitmap;
		}

		private void SumNxNSpatialFilter8(int width, SpatialFilter spatial, int matrixRow, ref int[][] componentBuf, byte[] aScan, int preDim, int postDim, int xEnd) {
			for(int i = 0; i < 4; i++) {
				int x = i;
				int k = 0;

				for(int j = 0; j < width; j++) {
					int row = matrixRow;
					int i2 = x;
					// Columns repeat at the edges the same way: x and i2 move only while i1 lies
					// inside 0..width-2, so the first and last pixels stand in for neighbours
					// outside the row.
					int i1 = j - preDim;

					if(i1 >= 0 && i1 < xEnd) x += 4;

					while(i1 < j + postDim) {
						CalcMatrixValue8(spatial[row], aScan[i2], ref componentBuf[i][k]);

						row++;

						if(i1 >= 0 && i1 < xEnd) i2 += 4;

						i1++;
					}

					k++;
				}
			}
		}

		private void DivNxNSpatialFilter8(int width, int[][] componentBuf, ref byte[] outScan, int divisor, int bias) {
			for(int i = 0; i < 4; i++) {
				int j = 0;
				int k = i;
				int i1 = width;

				while(i1-- > 0) {
					if(i != 3) {
						if(divisor == 1)
							outScan[k] = (byte)System.Math.Max(0, System.Math.Min(255, componentBuf[i][j] + bias));
						else				
							outScan[k] = (byte)System.Math.Max(0, System.Math.Min(255, componentBuf[i][j] / divisor + bias));
					} else outScan[k] = (byte)255;

					j++;
					k += 4;
				}
			}
		}
	}
}
