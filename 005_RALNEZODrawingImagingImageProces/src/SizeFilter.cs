/*
 * Scales an image to a new width and height by stepping through source pixels and rows with
 * integer whole-and-remainder counters, copying the nearest source pixel without blending. Process
 * returns the input object when the size already matches and otherwise picks a path by SizeFlags.
 * ResizeInternal walks destination rows, reads a source row only when the source row index
 * advances, and has GetResizedScanLine build a destination row from it, reusing the last built row
 * when enlarging repeats a source row.
 */
using System;
using System.Drawing.Imaging;
using System.Drawing;
using RALNEZO.Drawing.Imaging.Filter;

namespace RALNEZO.Drawing.Imaging.ImageProcess
{
	/// <summary>
	/// Implements the spatial size filter.
	/// </summary>
	internal class SizeFilter : Filter
	{
		/// <summary>
		/// Constructor.
		/// </summary>
		public SizeFilter(object owner, ImageProcessing.Progress onProgress) :
			base(owner, onProgress)
		{}

		/// <summary>
		/// Public API.
		/// </summary>
		public System.Drawing.Image Process(System.Drawing.Image image, System.Drawing.Region region,
			int width, int height, ImageProcessing.SizeFlags flags)
		{
			// An unchanged size skips all work and returns the same image object after a single
			// 100% progress report.
			bool done = false;
			Image destImg = null;
			if(image.Width == width && image.Height == height)
			{
				Progress(100);
				destImg = image;
				done = true;
			}
			if(!done)
			{
				// Bicubic is only given its own path when the image grows in at least one
				// dimension; otherwise it is handled the same as Resample.
				if(flags == ImageProcessing.SizeFlags.Resample
					|| (flags == ImageProcessing.SizeFlags.Bicubic
					&& height <= image.Height && width <= image.Width))
				{
					destImg = ResampleBitmap(image, region, width, height);	
				}
				else if(flags == ImageProcessing.SizeFlags.Bicubic)
				{
					destImg = BicubicResampleBitmap(image, region, width, height);
				}
				else
				{
					destImg = ResizeInternal(image, region, width, height);
				}
			}
			return destImg;
		}

		/// <summary>
		/// Private implementation.
		/// </summary>
		private System.Drawing.Image ResampleBitmap(System.Drawing.Image image,
			System.Drawing.Region region, int width, int height)
		{
			return ResizeInternal(image, region, width, height);
		}

		private System.Drawing.Image BicubicResampleBitmap(System.Drawing.Image image,
			System.Drawing.Region region, int width, int height)
		{
			return ResizeInternal(image, region, width, height);
		}

		private System.Drawing.Image ResizeInternal(System.Drawing.Image image,
			System.Drawing.Region region, int width, int height)
		{
			Size destSize = new Size(width, height);
			Lock(image, region, destSize);
			
			byte[] srcBuffer =  new byte[SourceBitmapData.Stride];
			byte[] destBuffer = new byte[DestinationBitmapData.Stride];

			int x0 = 0; 
			// Step per destination pixel as a whole part and a remainder over the destination
			// width. Example: 250 source pixels to 100 gives xS 2 and xR 50, so the steps
			// alternate 2 and 3 and average 2.5.
			int xS = SourceBitmapData.Width / DestinationBitmapData.Width;
			int xR = SourceBitmapData.Width % DestinationBitmapData.Width; 
			int xr0 = 0; 

			int y0 = 0; 
			int yS = SourceBitmapData.Height / DestinationBitmapData.Height; 
			int yR = SourceBitmapData.Height % DestinationBitmapData.Height; 
			int yr0 = 0; 

			int lastIndex = -1;
			bool xEnlarge = (DestinationBitmapData.Width >= SourceBitmapData.Width);
			bool yEnlarge = (DestinationBitmapData.Height >= SourceBitmapData.Height);

			// When enlarging, a zero remainder only happens when the widths are equal; the step
			// then becomes 0 whole pixels plus a remainder of a full destination width, which
			// still advances exactly one pixel each time.
			if(xEnlarge && xR == 0)
			{
				xS = 0;
				xR = DestinationBitmapData.Width;
			}

			if(yEnlarge && yR == 0)
			{
				yS = 0;
				yR = DestinationBitmapData.Height;
			}

			bool proceed = true;
			for(int y=0; y < DestinationBitmapData.Height && proceed != false; y++)
			{
				// A source row is read and rescaled only when y0 moves past the last row used;
				// otherwise destBuffer still holds that row and is written again. Example: 2
				// source rows to 4 gives yS 0 and yR 2, so source rows 0, 0, 1, 1.
				if(y0 > lastIndex)
				{
					GetRow(SourceBitmapData, y0, ref srcBuffer, SourceBitmapData.Stride);

					lastIndex = y0;

					GetResizedScanLine(
						DestinationBitmapData.Stride, x0, xS, xr0, xR, srcBuffer, ref destBuffer,
						DestinationBitmapData.Width, DestinationBitmapData.Width, xEnlarge);
				}
				
				y0 += yS;
				yr0 += yR;

				// The remainder accumulator carries one extra source row whenever it reaches the
				// destination height, keeping the total over all rows equal to the source height.
				if (yr0 >= DestinationBitmapData.Height)
				{
					yr0 -= DestinationBitmapData.Height;
					y0++;
				}
				
				PutRow(DestinationBitmapData, y, destBuffer, DestinationBitmapData.Stride);

				// A cancel reported by Progress stops the loop after this row, and the flag goes
				// to Unlock.
				proceed = Progress((height > 1) ? (100 * y / (DestinationBitmapData.Height - 1)) : 100);
			}
			
			Unlock(proceed);
			return DestinationBitmap;
		}

		/// <summary>
		/// Private members.
		/// </summary>
		private void GetResizedScanLine(
			int outBytes, int x0, int xS, int xr0, int xrS,
			byte[] srcBuffer, ref byte[] destBuffer, 
			int destPixelsNeeded, int destWidth, bool xEnlarge)
		{
			// Each destination pixel moves the source by xS whole 4-byte pixels plus one more
			// whenever the remainder accumulator reaches destWidth.
			int srcOffset = xS*4;

			int srcIndex = 0;
			int destIndex = 0;

			while (destPixelsNeeded-- > 0)
			{	// copy the sourceBuffer pixel by pixel to the destBuffer.
				// Four bytes per pixel are copied as they are, so the destination holds an exact
				// copy of the chosen source pixel.
				destBuffer[destIndex  ] = (byte)srcBuffer[srcIndex  ];
				destBuffer[destIndex+1] = (byte)srcBuffer[srcIndex+1];
				destBuffer[destIndex+2] = (byte)srcBuffer[srcIndex+2];
				destBuffer[destIndex+3] = (byte)srcBuffer[srcIndex+3];
				destIndex += 4;
				srcIndex += srcOffset;
				xr0 += xrS;

				if (xr0 >= destWidth)
				{
					xr0 -= destWidth;
					srcIndex += 4;
				}
			}

			return;
		}
	}
}
