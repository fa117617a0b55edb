/*
 * Copies the part of an image that lies under a rectangle into a new bitmap the size of that
 * rectangle, keeping each pixel at the same offset from the rectangle's corner. The rectangle is
 * first clipped to the image; if nothing is left, the input image itself is returned. Otherwise
 * one source row segment at a time goes through a shared buffer into the destination, with
 * progress reported after each row and the loop stopping when progress reports a cancel.
 */
using System;
using System.Drawing.Imaging;
using System.Drawing;
using RALNEZO.Drawing.Imaging.Filter;

namespace RALNEZO.Drawing.Imaging.ImageProcess
{
	/// <summary>
	/// Copys part of the source image into the dest image.
	/// </summary>
	internal class CopyRectFilter : Filter
	{
		/// <summary>
		/// Constructor.
		/// </summary>
		public CopyRectFilter(object owner, ImageProcessing.Progress onProgress) :
			base(owner, onProgress)
		{}

		/// <summary>
		/// Public API.
		/// </summary>
		public System.Drawing.Image Process(System.Drawing.Image image,
			System.Drawing.Region region, Rectangle rect)
		{
			// calc width and height clipping left and top to image's bounds
			int left = Math.Max(rect.Left, 0);
			// Clip the rectangle to the image. Example: rect (-10, -5, 100, 50) on an 80x40 image
			// gives left 0, top 0, width min(90, 80) - 0 = 80 and height min(45, 40) - 0 = 40.
			int top = Math.Max(rect.Top, 0);			
			int width = Math.Min(rect.Left + rect.Width, image.Width) - left;			
			int height = Math.Min(rect.Top + rect.Height, image.Height) - top;
			// A rectangle that misses the image, or has no size, returns the same image object
			// rather than a copy, after a final 100% progress report.
			if ((width <= 0) || (height <= 0))
			{
				Progress(100);
				return image;
			}			
			
			// The destination takes the full rectangle size, not the clipped one, so clipped-off
			// parts of the rectangle keep their place in the output.
			Size destSize = new Size(rect.Width, rect.Height);
			Lock(image, region, destSize);

			// Where the clipped area starts inside the destination; in the example above, srcLeft
			// 10 and srcTop 5.
			int srcLeft = left - rect.Left;
			int srcTop = top - rect.Top;
			
			int srcLineSize = SourceBitmapData.Stride;
			int destLineSize = DestinationBitmapData.Stride;
			
			// One buffer sized to the wider stride serves both the read and the write of every
			// row.
			byte[] buffer = new byte[Math.Max(destLineSize, srcLineSize)];
			bool proceed = true;
			for(int i = 0; i < height && proceed != false; i++)
			{
				ImageProcess.Filter.GetRowCol(SourceBitmapData, ref buffer, i + top, left, srcLineSize);
				ImageProcess.Filter.PutRowCol(DestinationBitmapData, buffer, i + srcTop, srcLeft, destLineSize);
				// Percent of rows done, reaching 100 on the last row (height 5 gives 0, 25, 50,
				// 75, 100); a false result ends the loop and is passed to Unlock.
				proceed = Progress((height > 1) ? (100 * i / (height - 1)) : 100);
			}
			
			Unlock(proceed);
			return DestinationBitmap;
		}
	}
}
