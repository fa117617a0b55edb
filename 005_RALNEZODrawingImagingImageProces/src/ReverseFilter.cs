using System;
using System.Drawing;

namespace RALNEZO.Drawing.Imaging.ImageProcess
{
	/*******************************************
	 * Reverse filter
	 *******************************************/
	internal class ReverseFilter : Filter
	{
		public ReverseFilter(object owner, ImageProcessing.Progress onProgress) :
			base(owner, onProgress)
		{ }

		////////////////////////////////////////////////////////////
		// method to reverse image - changes left to right
		////////////////////////////////////////////////////////////
		public Image Process(
		Image image,
		Region region
		)
		{
			// open the bitmap for filtering
			Lock(image, region);

			byte[] scan = new byte[(int)SourceBitmapData.Stride];

			// work with the data directly we have in scan buffer
			int height = SourceBitmapData.Height;

			// process each scanline
			bool abort = true;

			for (int y = 0; y < height && abort != false; ++y)
			{
				Filter.GetRow(SourceBitmapData, y, ref scan, SourceBitmapData.Stride);

				// rearrange
				Filter.Mirror(SourceBitmapData.Width, ref scan);

				// put processed scanline back to the buffer
				Filter.PutRow(DestinationBitmapData, y, scan, DestinationBitmapData.Stride);

				// advance progress
				abort = Progress(height > 1 ? 100 * y / (height - 1) : 100);
			}

			// close the bitmap
			Unlock(abort);

			return DestinationBitmap;
		}
	}
}
