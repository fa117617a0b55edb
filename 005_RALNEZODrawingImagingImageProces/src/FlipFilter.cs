using System;
using System.Drawing;
using System.Drawing.Imaging;

namespace RALNEZO.Drawing.Imaging.ImageProcess
{
	/*****************************************************
	 * Flip filter
	 *****************************************************/
	internal class FlipFilter :
		Filter
	{
		public FlipFilter(
		object owner,
		ImageProcessing.Progress onProgress) :
		base(owner, onProgress)
		{ }

		////////////////////////////////////////////////////////////
		// method to flip image - changes top to bottom
		////////////////////////////////////////////////////////////
		public Image Process(
		Image image,
		Region region
		)
		{
			// open the bitmap for filtering
			Lock(image, region);

			byte[] scanCurr = new byte[(int)SourceBitmapData.Stride];
			byte[] scanLast = new byte[(int)SourceBitmapData.Stride];

			// work with the data directly we have in scan buffer
			int height = SourceBitmapData.Height;

			int currLine = 0;
			// Rows are swapped in pairs from both ends toward the middle; with an odd height the
			// middle row is never touched.
			int lastLine = height - 1;

			// process each scanline
			bool abort = true;

			// A height of 0 or 1 skips the loop and Unlock receives true.
			while (currLine < lastLine && abort != false)
			{
				Filter.GetRow(SourceBitmapData, currLine, ref scanCurr, SourceBitmapData.Stride);
				Filter.GetRow(SourceBitmapData, lastLine, ref scanLast, SourceBitmapData.Stride);

				// put processed scanline back to the buffer
				Filter.PutRow(DestinationBitmapData, lastLine, scanCurr, DestinationBitmapData.Stride);
				Filter.PutRow(DestinationBitmapData, currLine, scanLast, DestinationBitmapData.Stride);

				++currLine;
				--lastLine;

				// advance progress
				abort = Progress(height > 1 ? 100 * currLine / (height / 2) : 100);
			}

			// close the bitmap
			Unlock(abort);

			return DestinationBitmap;
		}
	}

}
