using System;
using System.Drawing;
using System.Drawing.Imaging;
using RALNEZO.Drawing.Imaging;
using RALNEZO.Drawing.Imaging.Filter;

namespace RALNEZO.Drawing.Imaging.ImageProcess
{
	/// <summary>
	/// Implements the image rotation processing algorithm.
	/// </summary>
	internal partial class RotateFilter : RALNEZO.Drawing.Imaging.Filter.Filter
	{
		/// <summary>
		/// RotateFilter constructor.
		/// </summary>
		public RotateFilter(object owner, ImageProcessing.Progress onProgress) : base(owner, onProgress)
		{
		}

		/// <summary>
		/// Rotates the specified region of src counterclock with filling the appropriate areas in dest
		/// using fillColor. The implementation does not perform any validity checks of input parameters.
		/// </summary>
		public Image Process(Image image, Region region, int angle, ImageProcessing.SizeFlags flags, bool resize, Color fillColor)
		{
			// do appropriate rotation
			angle = -angle;
			// Negating and wrapping maps any input into 0..35999, so -9000 and 27000 reach the
			// same branch and the table lookups below stay in range.
			angle %= 36000;
			if (angle < 0)
			{
				angle += 36000;
			}
			
			bool doRotateInternal = false;
			Image dest = null;
			// Zero turns return the source image itself, not a copy.
			if (angle == 0)
			{
				Progress(100);
				dest = image;
				doRotateInternal = true;
			}
			else if (angle == 9000)
			{
				// a non-square source without resizing goes through the general rotation
				if (resize || image.Width == image.Height)
				{
					dest = Rotate90(image, region, false);
					doRotateInternal = true;
				}
			}
			else if (angle == 27000)
			{
				// a non-square source without resizing goes through the general rotation
				if (resize || image.Width == image.Height)
				{
					dest = Rotate90(image, region, true);
					doRotateInternal = true;
				}
			}
			else if (angle == 18000)
			{
				dest = Rotate180(image, region);
				doRotateInternal = true;
			}

			// Every angle not handled by a fast path, including non-square quarter turns without
			// resizing, falls through to the general rotation.
			if (!doRotateInternal)
			{
				dest = RotateInternal(image, region, angle, flags, resize, fillColor);
			}

			return dest;
		}

		/// <summary>
		/// Rotates source 90 or 270 degrees clockwise.
		/// </summary>
		private Image Rotate90(Image image, Region region, bool clockwise)
		{	
			// A quarter turn swaps width and height, so the destination is locked with transposed
			// dimensions.
			Size newSize = new Size(image.Height, image.Width);
			Lock(image, region, newSize);
			byte[] line = new byte[SourceBitmapData.Stride];
			int height = SourceBitmapData.Height;
			bool doRead = true;
			for (int lineIndex = 0; lineIndex < height && doRead != false; ++lineIndex)
			{
				// Each source row becomes one destination column. Clockwise reads rows bottom-up,
				// so the last source row lands in column 0.
				GetRow(SourceBitmapData, clockwise ? height - lineIndex - 1 : lineIndex, ref line, SourceBitmapData.Stride);
				PutCol(DestinationBitmapData, lineIndex, DestinationBitmapData.Height, line, !clockwise);
				// One-row images report 100 directly to avoid dividing by zero.
				doRead = Progress(height > 1 ? 100 * lineIndex / (height - 1) : 100);
			}
			
			Unlock(doRead);
			return DestinationBitmap;
		}

		/// <summary>
		/// Rotates source 180 degrees clockwise.
		/// </summary>
		private Image Rotate180(Image image, Region region)
		{
			Lock(image, region);
			int height = SourceBitmapData.Height;
			int hIndex1 = 0;
			int hIndex2 = height - 1;
			byte[] line1 = new byte[SourceBitmapData.Stride];
			byte[] line2 = new byte[SourceBitmapData.Stride];
			bool doRead = true;
			// The two indices move toward each other, and each pass swaps a mirrored top row with
			// a mirrored bottom row.
			for (; hIndex1 <= hIndex2 && doRead != false; ++hIndex1, --hIndex2)
			{
				GetRow(SourceBitmapData, hIndex1, ref line1, SourceBitmapData.Stride);
				Mirror(SourceBitmapData.Width, ref line1);
				// For an odd height the middle row is only mirrored and written back once.
				if (hIndex1 != hIndex2)
				{
					GetRow(SourceBitmapData, hIndex2, ref line2, SourceBitmapData.Stride);
					Mirror(SourceBitmapData.Width, ref line2);
					PutRow(DestinationBitmapData, hIndex1, line2, DestinationBitmapData.Stride);
				}

				PutRow(DestinationBitmapData, hIndex2, line1, DestinationBitmapData.Stride);
				doRead = Progress(height > 1 ? 100 * (hIndex1 + 1) / (height / 2) : 100);
			}

			Unlock(doRead);
			return DestinationBitmap;
		}

		/// <summary>
		/// Rotates the specified rectangle of src by angle degrees counterclockwise with fillColor.
		/// </summary>
		private Image RotateInternal(Image image, Region region, int angle, ImageProcessing.SizeFlags flags, bool resize, Color fillColor)
		{
			Rectangle sourceRect = Rectangle.Empty;
			int xSrcCenter, ySrcCenter;
			int xDstCenter, yDstCenter;
			Point[] rect = null;
			if (resize)
			{
				// Corners are rotated about a centre rounded up, e.g. width 5 gives 3.
				xSrcCenter = (image.Width + 1) / 2;
				ySrcCenter = (image.Height + 1) / 2;
				rect = new Point[4];
				rect[0].X = 0;
				rect[0].Y = 0;
				rect[1].X = image.Width - 1;
				rect[1].Y = 0;
				rect[2].X = 0;
				rect[2].Y = image.Height - 1;
				rect[3].X = image.Width - 1;
				rect[3].Y = image.Height - 1;
				RotatePoint(ref rect[0], xSrcCenter, ySrcCenter, angle);
				RotatePoint(ref rect[1], xSrcCenter, ySrcCenter, angle);
				RotatePoint(ref rect[2], xSrcCenter, ySrcCenter, angle);
				RotatePoint(ref rect[3], xSrcCenter, ySrcCenter, angle);
				sourceRect.X = Math.Min(rect[3].X, Math.Min(rect[2].X, Math.Min(rect[0].X, rect[1].X)));
				sourceRect.Y = Math.Min(rect[3].Y, Math.Min(rect[2].Y, Math.Min(rect[0].Y, rect[1].Y)));
				// Corners are inclusive pixel indices, so the span needs +1. Corners at x -2 and 7
				// give width 10.
				sourceRect.Width = Math.Max(rect[3].X, Math.Max(rect[2].X, Math.Max(rect[0].X, rect[1].X))) + 1 - sourceRect.Left;
				sourceRect.Height = Math.Max(rect[3].Y, Math.Max(rect[2].Y, Math.Max(rect[0].Y, rect[1].Y))) + 1 - sourceRect.Top;
				// The box is moved to the origin, so only its size defines the new canvas.
				sourceRect.Offset(-sourceRect.Left, -sourceRect.Top);
			}
			else
			{
				sourceRect.X = 0;
				sourceRect.Y = 0;
				sourceRect.Width = image.Width;
				sourceRect.Height = image.Height;
			}

			Size newSize = new Size(sourceRect.Width, sourceRect.Height);
			Lock(image, region, newSize);
			byte[] line = new byte[DestinationBitmapData.Stride];
			xSrcCenter = SourceBitmapData.Width / 2;
			ySrcCenter = SourceBitmapData.Height / 2;
			xDstCenter = DestinationBitmapData.Width / 2;
			yDstCenter = DestinationBitmapData.Height / 2;
			
			int cos = CosValue(angle);
			int sin = SinValue(angle);
			// The source position of destination pixel (0,0) is its offset from the destination
			// centre, rotated back. The result is scaled by 16384.
			int xnFirst = -xDstCenter * cos - (-yDstCenter) * sin;
			// The fixed-point value is split into a whole pixel and a remainder. C# % keeps the
			// dividend's sign, so the remainder lies in -16383..16383.
			int xSource = xSrcCenter + xnFirst / 16384;
			int xSourceR = xnFirst % 16384;
			int ynFirst = -xDstCenter * sin + (-yDstCenter) * cos;
			int ySource = ySrcCenter + ynFirst / 16384;
			int ySourceR = ynFirst % 16384;
			int height = DestinationBitmapData.Height;
			bool doRead = true;
			for (int hIndex = 0; hIndex < height && doRead != false; ++hIndex)
			{
				RotateLine(ref line, DestinationBitmapData.Width, xSource, xSourceR, ySource, ySourceR, cos, sin, fillColor, flags);
				PutRow(DestinationBitmapData, hIndex, line, DestinationBitmapData.Stride);
				// Each destination row moves the source position by (-sin, cos). Here -sin and cos
				// are passed to parameters named cos and sin.
				IncXrYr(ref xSource, ref xSourceR, -sin, ref ySource, ref ySourceR, cos, ref doRead);
				doRead = Progress(height > 1 ? 100 * hIndex / (height - 1) : 100);
			}
			
			Unlock(doRead);
			return DestinationBitmap;
		}

		/// <summary>
		/// Rotates a point around the given center by the angle in 100ths of a degree.
		/// </summary>
		private void RotatePoint(ref Point point, int xCenter, int yCenter, int angle)
		{
			int x = point.X - xCenter;
			// Y is flipped so rotation uses upward y, and it is flipped back after rotating.
			int y = yCenter - point.Y;
			int sin = SinValue(angle);
			int cos = CosValue(angle);
			// Sine and cosine are fixed-point values scaled by 16384, so the products are divided
			// back down.
			point.X = ((x * cos) - (y * sin)) / 16384 + xCenter;
			point.Y = yCenter - ((x * sin) + (y * cos)) / 16384;
		}

		/// <summary>
		/// Increments both the x axis source position and the y axis source position
		/// and returns the corresponding x and y axis image indices.
		/// </summary>
		private void IncXrYr(ref int x, ref int xr, int cos, ref int y, ref int yr, int sin, ref bool doRead)
		{
			// increments the x axis source position
			xr += cos;
			// The remainder is kept between -8192 and 8192, half a pixel, so x stays the nearest
			// whole pixel. For example, 8000 + 500 gives 8500, which moves x up by 1 and leaves
			// -7884.
			if (xr >= 8192)
			{
				doRead = true;
				++x;
				xr -= 16384;
			}
			else if (xr <= -8192)
			{
				doRead = true;
				--x;
				xr += 16384;
			}

			// increments the y axis source position
			yr += sin;
			if (yr >= 8192)
			{
				doRead = true;
				++y;
				yr -= 16384;
			}
			else if (yr <= -8192)
			{
				doRead = true;
				--y;
				yr += 16384;
			}
		}

		/// <summary>
		/// Operates as sin but takes an angle in 100ths of a degree.
		/// </summary>
		private static int SinValue(int angle)
		{
			int val;
			// The table covers only 0..9000, and the other quadrants come from symmetry. For
			// example, sin(12000) uses table[6000], and sin(21000) uses -table[3000].
			if (angle <= 9000)
				val = m_sinTable[angle];
			else if (angle <= 18000)
				val = m_sinTable[18000 - angle];
			else if (angle <= 27000)
				val = -m_sinTable[angle - 18000];
			else
				val = -m_sinTable[36000 - angle];
			return val;
		}

		/// <summary>
		/// Operates as cos but takes an angle in 100ths of a degree.
		/// </summary>
		private static int CosValue(int angle)
		{
			int val;
			// The cosine uses cos(a) = sin(9000 - a) with the same quadrant folding.
			if (angle <= 9000)
				val = m_sinTable[9000 - angle];
			else if (angle <= 18000)
				val = -m_sinTable[angle - 9000];
			else if (angle <= 27000)
				val = -m_sinTable[27000 - angle];
			else
				val = m_sinTable[angle - 27000];
			return val;
		}

		/// <summary>
		/// Bicubic interpolation 8 function.
		/// </summary>
		private static void BicubicInterpolate8(BitmapData bitmapData, Color fillColor, ref byte[] line, int index, int xStart, int yStart, int xr, int yr, int samples)
		{
			// This gathers a 4x4 neighbourhood at offsets -1..+2 around the start pixel, with four
			// bytes per pixel.
			byte[][] data = new byte[4][];
			byte[] data2 = new byte[16];
			for (int i = 0; i < 4; ++i)
			{
				data[i] = new byte[16];
				for (int j = 0; j < 4; ++j)
					GetPixel(bitmapData, fillColor, ref data[i], j * 4, yStart - 1 + i, xStart - 1 + j);
			}

			// Each of the four rows is interpolated horizontally, and the four results are then
			// interpolated vertically using yr.
			for (int i = 0; i < 4; ++i)
				BicubicInterpolateLinear8(samples, data[i], ref data2, i * 4, xr);
			
			BicubicInterpolateLinear8(samples, data2, ref line, index, yr);
		}

		/// <summary>
		/// Bicubic interpolation linear 8 function.
		/// </summary>
		private static void BicubicInterpolateLinear8(int samples, byte[] data, ref byte[] line, int index, int xr)
		{
			float[] temp = new float[8];
			CalcHorizDeriv8(data, ref temp, samples);
			
			// u is the fractional pixel offset, 0..1, taken from the 16384-scaled remainder. w and
			// w1 weight the derivative terms of the cubic spline.
			float u = xr / 16384F;
			float w = (u * u * u - u) / 6;
			float u1 = 1 - u;
			float w1 = (u1 * u1 * u1 - u1) / 6;
			
			// Samples are taken from the second and third pixels, at offsets 4 and 8, which
			// bracket the interpolation point.
			int sampleIndex = 4;
			int lineIndex = index;
			int tempIndex = 0;
			while (samples-- > 0)
			{
				line[lineIndex] = FloatToByte(data[sampleIndex] * u1 + data[sampleIndex + 4] * u + temp[tempIndex] * w1 + temp[tempIndex + 4] * w);
				++lineIndex;
				++sampleIndex;
				++tempIndex;
			}
		}

		/// <summary>
		/// Converts a float to a byte.
		/// </summary>
		private static byte FloatToByte(float exp)
		{
			byte res;
			// Adding 0.5 rounds to the nearest value, and the result is then clamped to 0..255.
			// For example, 255.6 gives 255 and -3.2 gives 0.
			int tmp = (int)(exp + 0.5);
			if (tmp < 0)
				res = 0;
			else if (tmp > 255)
				res = 255;
			else
				res = (byte)tmp;
			return res;
		}
	}
}
