using System;
using System.Drawing;
using System.Drawing.Imaging;

namespace RALNEZO.Drawing.Imaging.ImageProcess
{
	/***********************************************
	 * Row access filter
	 ***********************************************/
	internal class RowFilter : Filter
	{
		// constructor
		public RowFilter(
		object owner,
		ImageProcessing.Progress onProgress) :
		base(owner, onProgress)
		{ }

		// returns size of the row buffer in bytes
		public int GetRowSize(Image image)
		{
			// Four bytes per pixel; this assumes the 32-bit layout the filters read.
			return image.Width * 4;
		}

		// get the row data from the image
		public void GetRow(
		Image image,
		Region region,
		int row,
		ref byte[] buffer
		)
		{
			// Reading only locks the original, and Unlock(true) is passed because there is nothing
			// to cancel.
			LockOriginalOnly(image, region);
			Filter.GetRow(SourceBitmapData, row, ref buffer, SourceBitmapData.Stride);
			Unlock(true);
		}

		// put the row data into the image
		public Image PutRow(
		Image image,
		Region region,
		int row,
		byte[] buffer
		)
		{
			Lock(image, region);
			Filter.PutRow(DestinationBitmapData, row, buffer, DestinationBitmapData.Stride);
			// Progress is reported once at 100%, and its return value decides what Unlock
			// receives.
			bool abort = Progress(100);
			Unlock(abort);

			return DestinationBitmap;
		}
	}
}
