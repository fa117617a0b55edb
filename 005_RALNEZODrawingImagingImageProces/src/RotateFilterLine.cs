using System;
using System.Drawing;

namespace RALNEZO.Drawing.Imaging.ImageProcess
{
	/// <summary>
	/// RotateFilter: one destination row of the general rotation.
	/// </summary>
	internal partial class RotateFilter
	{
		/// <summary>
		/// Fills width pixels of line from the source, starting at (xSource, ySource) plus the
		/// remainders over 16384 and moving (cos, sin) per pixel; nearest pixel, or bicubic.
		/// </summary>
		private void RotateLine(ref byte[] line, int width, int xSource, int xSourceR, int ySource, int ySourceR, int cos, int sin, Color fillColor, ImageProcessing.SizeFlags flags)
		{
			bool doRead = true;
			// brings the remainders within half a pixel
			IncXrYr(ref xSource, ref xSourceR, 0, ref ySource, ref ySourceR, 0, ref doRead);
			for (int x = 0; x < width; ++x)
			{
				if (flags == ImageProcessing.SizeFlags.Bicubic)
				{
					int xStart = xSource, xr = xSourceR, yStart = ySource, yr = ySourceR;
					if (xr < 0) { --xStart; xr += 16384; }
					if (yr < 0) { --yStart; yr += 16384; }
					BicubicInterpolate8(SourceBitmapData, fillColor, ref line, x * 4, xStart, yStart, xr, yr, 4);
				}
				else
					GetPixel(SourceBitmapData, fillColor, ref line, x * 4, ySource, xSource);
				IncXrYr(ref xSource, ref xSourceR, cos, ref ySource, ref ySourceR, sin, ref doRead);
			}
		}
	}
}
