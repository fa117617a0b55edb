using System;
using System.Drawing;
using System.Drawing.Imaging;

using RALNEZO.Drawing.Imaging.Filter;

namespace RALNEZO.Drawing.Imaging.ImageProcess
{
	/*******************************************************
	 * Binary image process filter
	 ******************************************************/
	internal class BinaryProcessFilter :
		Filter
	{
		// constructor
		public BinaryProcessFilter(
		object owner,
		ImageProcessing.Progress onProgress) :
		base(owner, onProgress)
		{ }

		// apply binary filter of specified dimension and behavior
		public Image Process(
			Image image,
			Region region,
			BinaryFilter binary)
		{
			// Dimension 3 takes the fast path; any other size goes to BinaryNxN.
			return (binary.Dimension == 3) ?
				Binary3x3(image, region, binary) :
				BinaryNxN(image, region, binary);
		}

		// it should be of nice efficiency
		private Image Binary3x3(
		Image image,
		Region region,
		BinaryFilter binary
		)
		{
			// open the bitmap for filtering
			Lock(image, region);

			// find out the buffer
			int padding = 8;
			// The eight spare bytes leave room for the reads at i + 4 and i + 8 past the last
			// pixel of a row.
			int outOffset = padding;
			int buffLength = (int)SourceBitmapData.Stride + outOffset;

			// these are scanline buffers
			byte[] scan0 = new byte[buffLength];
			byte[] scan1 = new byte[buffLength];
			byte[] scan2 = new byte[buffLength];
			byte[] scan3 = new byte[buffLength];
			byte[] scan4 = new byte[buffLength];

			// work with the data directly we have in scan buffer
			int height = SourceBitmapData.Height;
			int width = SourceBitmapData.Width;

			// cycle thru the scan lines
			bool abort = true;

			for (int y = 0; y < height && abort != false; ++y)
			{
				// The first row is loaded into both the top and middle buffers, which repeats it
				// as the row above line 0.
				if (y == 0)
				{
					// we need 1st scan both in the top and in the middle
					// scaning buffers
					Filter.GetLine(SourceBitmapData, ref scan1, width, 0);

					for (int i = 0; i < buffLength; ++i)
					{
						scan2[i] = scan1[i];
					}
				}

				// get next scan in the bottom scaning buffer
				Filter.GetLine(SourceBitmapData, ref scan3, width, Math.Min(y + 1, height - 1));

				// prepare destination buffer
				if (binary.Max)
				{
					// erosion operator
					for (int i = 0; i < buffLength; ++i)
					{
						scan0[i] = 0;
					}
				}
				else
				{
					// dilation operator
					for (int i = 0; i < buffLength; ++i)
					{
						scan0[i] = 255;
					}
				}

				// apply binary filter to the scan buffers
				Apply3x3BinaryFilter8(width, binary, ref scan0, scan1, scan2, scan3);

				// output data from the buffers back to source
				Filter.PutRow(DestinationBitmapData, y, scan0, DestinationBitmapData.Stride);

				// circulate the scaning buffers for next iteration
				for (int i = 0; i < buffLength; ++i)
				{
					// Rotates the rows upward one step, using scan4 as temporary storage, so each
					// source row is read only once.
					scan4[i] = scan1[i];
					scan1[i] = scan2[i];
					scan2[i] = scan3[i];
					scan3[i] = scan4[i];
				}

				// advance progress
				abort = Progress(height > 1 ? 100 * y / (height - 1) : 100);
			}

			// close the bitmap
			Unlock(abort);

			// done
			return DestinationBitmap;
		}

		// Applies 3x3 rank menas either min or max binary filter to the image.
		// Scan buffers contains pixels where each byte represents one color component
		private void Apply3x3BinaryFilter8(
		int width,
		BinaryFilter binary,
		ref byte[] outScan,
		byte[] inScan1,
		byte[] inScan2,
		byte[] inScan3
		)
		{
			// go thru each Red, Green and Blue component
			for (int mask = 0; mask < 4; ++mask)
			{
				// offset to the left
				int i = mask;

				// cycle thru pixels
				if (binary.Max)
				{
					// GetLine puts pixel x at 4 * x + 4, so the reads at i, i + 4 and i + 8 are the
					// pixels x - 1, x and x + 1, with the edge pixels repeated.
					int widthLoop = width;

					while (widthLoop-- > 0)
					{
						if (mask != 3)
						{
							// max erosion
							CalcFilterValueMax8(binary[0], inScan1[i], ref outScan[i]);
							CalcFilterValueMax8(binary[1], inScan1[i + 4], ref outScan[i]);
							CalcFilterValueMax8(binary[2], inScan1[i + 8], ref outScan[i]);
							CalcFilterValueMax8(binary[3], inScan2[i], ref outScan[i]);
							CalcFilterValueMax8(binary[4], inScan2[i + 4], ref outScan[i]);
							CalcFilterValueMax8(binary[5], inScan2[i + 8], ref outScan[i]);
							CalcFilterValueMax8(binary[6], inScan3[i], ref outScan[i]);
							CalcFilterValueMax8(binary[7], inScan3[i + 4], ref outScan[i]);
							CalcFilterValueMax8(binary[8], inScan3[i + 8], ref outScan[i]);
						}
						else
						{
							// The alpha byte is copied from the top row and not filtered.
							outScan[i] = inScan1[i];
						}

						// next pixel; one step is 4 bytes
						i += 4;
					}
				}
				else
				{
					int widthLoop = width;

					while (widthLoop-- > 0)
					{
						if (mask != 3)
						{
							CalcFilterValueMin8(binary[0], inScan1[i], ref outScan[i]);
							CalcFilterValueMin8(binary[1], inScan1[i + 4], ref outScan[i]);
							CalcFilterValueMin8(binary[2], inScan1[i + 8], ref outScan[i]);
							CalcFilterValueMin8(binary[3], inScan2[i], ref outScan[i]);
							CalcFilterValueMin8(binary[4], inScan2[i + 4], ref outScan[i]);
							CalcFilterValueMin8(binary[5], inScan2[i + 8], ref outScan[i]);
							CalcFilterValueMin8(binary[6], inScan3[i], ref outScan[i]);
							CalcFilterValueMin8(binary[7], inScan3[i + 4], ref outScan[i]);
							CalcFilterValueMin8(binary[8], inScan3[i + 8], ref outScan[i]);

						}
						else
						{
							outScan[i] = inScan1[i];
						}

						// next pixel; one step is 4 bytes
						i += 4;
					}
				}
			}
		}

		// calculates resultant value of the binary operion with max operator; works in 8 bit
		private void CalcFilterValueMax8(
		int matrix,
		byte inScan,
		ref byte outScan
		)
		{
			// Zero means compare directly, DontCare skips the cell, and any other value is added
			// to the input and clamped to 0..255 before comparing.
			switch (matrix)
			{
				case 0:
					outScan = (byte)Math.Max(outScan, (int)inScan);
					break;
				case BinaryFilter.DontCare:
					break;
				default:
					outScan = (byte)Math.Max((int)outScan, Math.Max(0, Math.Min(255, inScan + matrix)));
					break;
			}
		}

		// calculates resultant value of the binary operion with min operator; works in 8 bit
		private void CalcFilterValueMin8(
		int matrix,
		byte inScan,
		ref byte outScan
		)
		{
			switch (matrix)
			{
				case 0:
					outScan = (byte)Math.Min(outScan, (int)inScan);
					break;
				case BinaryFilter.DontCare:
					break;
				default:
					outScan = (byte)Math.Min((int)outScan, Math.Max(0, Math.Min(255, inScan + matrix)));
					break;
			}
		}

		// binary filter of undetermined size; the edge pixels repeat
		private Image BinaryNxN(
		Image image,
		Region region,
		BinaryFilter binary
		)
		{
			// open the bitmap for filtering
			Lock(image, region);

			int height = SourceBitmapData.Height;
			int width = SourceBitmapData.Width;
			int dim = binary.Dimension;
			int preDim = (dim - 1) / 2;

			// the rows under the window, and the output row
			byte[][] rows = new byte[dim][];
			byte[] outScan = new byte[SourceBitmapData.Stride];

			// cycle thru the scan lines
			bool abort = true;

			for (int y = 0; y < height && abort != false; ++y)
			{
				for (int j = 0; j < dim; ++j)
				{
					GetRow(SourceBitmapData, Math.Max(0, Math.Min(height - 1, y - preDim + j)), ref rows[j], SourceBitmapData.Stride);
				}
				// the alpha bytes are kept from the source row
				GetRow(SourceBitmapData, y, ref outScan, SourceBitmapData.Stride);

				for (int x = 0; x < width; ++x)
				{
					// go thru each Blue, Green and Red component
					for (int mask = 0; mask < 3; ++mask)
					{
						// erosion operator starts from 0, dilation operator from 255
						byte value = binary.Max ? (byte)0 : (byte)255;

						for (int j = 0; j < dim; ++j)
						{
							for (int k = 0; k < dim; ++k)
							{
								byte inScan = rows[j][Math.Max(0, Math.Min(width - 1, x - preDim + k)) * 4 + mask];

								if (binary.Max)
									CalcFilterValueMax8(binary[j, k], inScan, ref value);
								else
									CalcFilterValueMin8(binary[j, k], inScan, ref value);
							}
						}
						outScan[x * 4 + mask] = value;
					}
				}

				// output data from the buffers back to source
				PutRow(DestinationBitmapData, y, outScan, DestinationBitmapData.Stride);

				// advance progress
				abort = Progress(height > 1 ? 100 * y / (height - 1) : 100);
			}

			// close the bitmap
			Unlock(abort);

			// done
			return DestinationBitmap;
		}
	}
}
