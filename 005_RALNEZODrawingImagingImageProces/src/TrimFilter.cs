using System;
using System.Drawing;

namespace RALNEZO.Drawing.Imaging.ImageProcess
{
	/// <summary>
	/// Cuts a rectangle out of an image, or the border that has the colour of its top-left pixel.
	/// </summary>
	internal class TrimFilter : Filter
	{
		public TrimFilter(object owner, ImageProcessing.Progress onProgress) :
			base(owner, onProgress)
		{}

		public Image Process(Image image, Region region, Rectangle rect)
		{
			CopyRectFilter filter = new CopyRectFilter(Owner, OnProgress);
			return filter.Process(image, region, rect);
		}

		public Image Process(Image image, Region region, int threshold)
		{
			return Process(image, region, GetAutoTrimRect(image, region, threshold));
		}

		/// <summary>
		/// The smallest rectangle holding every pixel whose colour differs from the top-left pixel
		/// by more than threshold in a channel; the whole image when none does.
		/// </summary>
		public Rectangle GetAutoTrimRect(Image image, Region region, int threshold)
		{
			LockOriginalOnly(image, region);

			int width = SourceBitmapData.Width;
			int height = SourceBitmapData.Height;
			byte[] scan = new byte[SourceBitmapData.Stride];
			byte[] corner = new byte[4];
			Filter.GetRow(SourceBitmapData, 0, ref scan, SourceBitmapData.Stride);
			Array.Copy(scan, corner, 4);

			int left = width, top = height, right = -1, bottom = -1;
			for (int y = 0; y < height; y++)
			{
				Filter.GetRow(SourceBitmapData, y, ref scan, SourceBitmapData.Stride);
				for (int x = 0; x < width; x++)
				{
					for (int i = 0; i < 3; i++)
					{
						if (Math.Abs(scan[x * 4 + i] - corner[i]) > threshold)
						{
							left = Math.Min(left, x);
							right = Math.Max(right, x);
							top = Math.Min(top, y);
							bottom = Math.Max(bottom, y);
							break;
						}
					}
				}
			}

			Unlock(true);
			Progress(100);

			if (right < 0)
				return new Rectangle(0, 0, width, height);
			return Rectangle.FromLTRB(left, top, right + 1, bottom + 1);
		}
	}
}
