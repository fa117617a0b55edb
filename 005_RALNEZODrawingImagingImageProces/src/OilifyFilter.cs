using System;
using System.Drawing.Imaging;
using RALNEZO.Drawing.Imaging.Filter;

namespace RALNEZO.Drawing.Imaging.ImageProcess
{
	/*****************************************************//**
	 * Oilify filter
	 ********************************************************/
	internal class OilifyFilter : Filter
	{
		/// <summary>
		/// Has only a constructor; any processing comes from the Filter base.
		/// </summary>
		public OilifyFilter(object owner, ImageProcessing.Progress onProgress) :
			base(owner, onProgress)
		{ }
	}
}
