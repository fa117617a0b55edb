/*
 * Builds a 3x3 kernel with bias 128 that has one +factor cell and one -factor cell on opposite
 * sides of the centre. It then passes the kernel to SpatialProcessFilter. Depth runs from 0 to
 * 1000: below 500 it raises the divisor, and above 500 it raises the factor.
 */
using System;
using System.Drawing;
using RALNEZO.Drawing.Imaging.Filter;

namespace RALNEZO.Drawing.Imaging.ImageProcess
{
	/********************************************************
	 * Emboss Filter
	 ********************************************************/
	internal class EmbossFilter : Filter
	{
		public EmbossFilter(
		object owner,
		ImageProcessing.Progress onProgress) :
		base(owner, onProgress)
		{ }

		public Image Process(
		Image image,
		Region region,
		ImageProcessing.Direction direction,
		int depth
		)
		{
			if (depth < 0 || depth > 1000)
			{
				throw new InvalidOperationException();
			}

			// construct spatial filter
			SpatialFilter filter = new SpatialFilter();

			filter.Bias = 128;
			filter.Dimension = 3;

			int factor;
			if (depth <= 500)
			{
				// Rounded mapping: depth 0 gives 1 + 8250/500 = 17, and depth 500 gives 1.
				filter.Divisor = 1 + ((500 - depth) * 16 + 500 / 2) / 500;
				factor = 1;
			}
			else
			{
				filter.Divisor = 1;
				// Depth 750 gives 1 + 4250/500 = 9, and depth 1000 gives 17.
				factor = 1 + ((depth - 500) * 16 + 500 / 2) / 500;
			}

			// construct the core
			int i, j;
			for (i = 0; i < 3; ++i)
			{
				for (j = 0; j < 3; ++j)
				{
					filter[i, j] = 0;
				}
			}

			// Flat indices are row-major, so North puts +factor at the top centre (1) and -factor
			// at the bottom centre (7). An unlisted direction leaves every tap at zero.
			switch (direction)
			{
				case ImageProcessing.Direction.North:
					filter[1] = factor;
					filter[7] = -factor;
					break;
				case ImageProcessing.Direction.NorthEast:
					filter[2] = factor;
					filter[6] = -factor;
					break;
				case ImageProcessing.Direction.East:
					filter[5] = factor;
					filter[3] = -factor;
					break;
				case ImageProcessing.Direction.SouthEast:
					filter[8] = factor;
					filter[0] = -factor;
					break;
				case ImageProcessing.Direction.South:
					filter[7] = factor;
					filter[1] = -factor;
					break;
				case ImageProcessing.Direction.SouthWest:
					filter[6] = factor;
					filter[2] = -factor;
					break;
				case ImageProcessing.Direction.West:
					filter[3] = factor;
					filter[5] = -factor;
					break;
				case ImageProcessing.Direction.NorthWest:
					filter[0] = factor;
					filter[8] = -factor;
					break;
			}

			// process the image
			SpatialProcessFilter ImageProcess = new SpatialProcessFilter(
				Owner, OnProgress);

			return ImageProcess.Process(image, region, filter);
		}
	}
}
