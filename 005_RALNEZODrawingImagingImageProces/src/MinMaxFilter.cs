using System;
using System.Drawing;
using System.Drawing.Imaging;

namespace RALNEZO.Drawing.Imaging.ImageProcess
{
	/*********************************************************
	 * Erosion and dilation filter
	 ********************************************************/
	internal class MinMaxFilter : Filter
	{
		// constructor
		public MinMaxFilter(
		object owner,
		ImageProcessing.Progress onProgress) :
		base(owner, onProgress)
		{ }

		// method to process image - applies erosion/dilation to the image
		public Image Process(
		Image image,
		Region region,
		int dim,
		Boolean max
		)
		{
			// Dimension must be positive; non-3 sizes take the NxN path.
			if (dim <= 0)
			{
				throw new InvalidOperationException();
			}

			// construct min or max filter
			BinaryFilter filter = new BinaryFilter();

			filter.Max = max;
			filter.Dimension = dim;

			// construct the process filter
			BinaryProcessFilter ImageProcess = new BinaryProcessFilter(
				Owner, OnProgress);

			// convolve the image
			return ImageProcess.Process(image, region, filter);
		}
	}
}
