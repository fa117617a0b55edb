using System;
using System.Drawing.Imaging;
using RALNEZO.Drawing.Imaging.Filter;

namespace RALNEZO.Drawing.Imaging.ImageProcess
{
	/*****************************************************//**
	 * Oilify filter
	 ********************************************************/
	internal partial class OilifyFilter : Filter
	{
		/// <summary>
		/// Forwards the owner and progress callback to the base.
		/// </summary>
		public OilifyFilter(object owner, ImageProcessing.Progress onProgress) :
			base(owner, onProgress)
		{ }
	}
}
