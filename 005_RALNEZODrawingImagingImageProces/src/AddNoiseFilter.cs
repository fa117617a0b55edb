using System;
using System.Drawing;
using System.Drawing.Imaging;
using RALNEZO.Drawing.Imaging.Filter;

namespace RALNEZO.Drawing.Imaging.ImageProcess
{
	/*************************************************************
	 * Image filter to add noise - offset the RBG values of each
	 * pixel by a random value in -range, range
	 ************************************************************/
	internal class AddNoiseFilter : Filter
	{
		/// <summary>
		/// Fixed starting seed, so every new filter object produces the same noise pattern for the
		/// same image and range.
		/// </summary>
		private int m_seed = 1001;

		public AddNoiseFilter(
		object owner,
		ImageProcessing.Progress onProgress) :
		base(owner, onProgress)
		{ }

		////////////////////////////////////////////////////////////
		// Method to add noise to the image
		////////////////////////////////////////////////////////////
		public Image Process(
		Image image,
		Region region,
		int range,
		ImageProcessing.Channel channel
		)
		{
			// Range is accepted on a 0..1000 scale; anything outside throws before the bitmap is
			// locked.
			if (range < 0 || range > 1000)
			{
				throw new InvalidOperationException("Invalid range.");
			}

			// ok, cannot pass [-1000, 1000], but need [-255, 255]
			range = (range * 255 + 500) / 1000;

			// randomize
			int randRange = range * 2 + 1;

			// open the bitmap for filtering
			Lock(image, region);

			// work with the data directly we have in scan buffer
			int height = SourceBitmapData.Height;
			int width = SourceBitmapData.Width;

			// One row buffer of Stride bytes is reused for every scanline, four bytes per pixel in
			// blue, green, red, alpha order.
			byte[] scan = new byte[(int)SourceBitmapData.Stride];

			// process each scanline
			bool abort = true;

			// The loop keeps going only while Progress returns true; a false return stops after
			// the current row is written.
			for (int y = 0; y < height && abort != false; ++y)
			{
				Filter.GetRow(SourceBitmapData, y, ref scan, SourceBitmapData.Stride);

				int p = 0;
				// One random offset is drawn per pixel, so in Master mode red, green and blue all
				// move by the same amount.
				for (int x = 0; x < width; p += 4, ++x)
				{
					// get the random value to offset for
					int r = LargeRand() % randRange - range;


					switch (channel)
					{
						case ImageProcessing.Channel.Master:
							for (int i = 0; i < 4; i++)
							{
								// NOTE: purposely not do Alpha, which is 4th byte in the pixel
								if (i != 3)
								{
									// The sum is clamped to 0..255 before the byte cast so a large
									// offset saturates instead of wrapping.
									scan[p + i] = (byte)System.Math.Max(0, System.Math.Min(0x000000ff, (int)scan[p + i] + r));
								}
								else
								{
									scan[p + i] = scan[p + i];
								}
							}
							break;
						case ImageProcessing.Channel.Red:
							scan[p + 2] = (byte)System.Math.Max(0, System.Math.Min(0x000000ff, (int)scan[p + 2] + r));
							break;
						case ImageProcessing.Channel.Green:
							scan[p + 1] = (byte)System.Math.Max(0, System.Math.Min(0x000000ff, (int)scan[p + 1] + r));
							break;
						case ImageProcessing.Channel.Blue:
							scan[p + 0] = (byte)System.Math.Max(0, System.Math.Min(0x000000ff, (int)scan[p + 0] + r));
							break;
					}


				}

				// put processed scanline back to the buffer
				Filter.PutRow(DestinationBitmapData, y, scan, DestinationBitmapData.Stride);

				// advance progress
				abort = Progress(height > 1 ? 100 * y / (height - 1) : 100);
			}

			// close the bitmap
			Unlock(abort);

			return DestinationBitmap;
		}

		// get next pseudo random number
		private int LargeRand()
		{
			// Linear congruential step kept in 0..714024; the uint cast keeps the modulo
			// non-negative even if the multiply wraps.
			m_seed = unchecked((int)(((uint)(m_seed * 1366 + 150889)) % 714025));
			return m_seed;
		}
	}

}
