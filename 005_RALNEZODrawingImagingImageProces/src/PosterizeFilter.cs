/*
 * Reduces each intensity to a fixed number of evenly spaced levels by building a 256-entry lookup
 * table and applying it with LUTFilter to the master channel.
 */
using System;
using System.Drawing.Imaging;
using System.Drawing;
using RALNEZO.Drawing.Imaging.Filter;

namespace RALNEZO.Drawing.Imaging.ImageProcess
{
	/// <summary>
	/// Posterization filter.
	/// </summary>
	internal class PosterizeFilter : Filter
	{
		/// <summary>
		/// Constructor.
		/// </summary>
		public PosterizeFilter(object owner, ImageProcessing.Progress onProgress) :
			base(owner, onProgress)
		{}

		/// <summary>
		/// Public API.
		/// </summary>
		public System.Drawing.Image Process(System.Drawing.Image image,
			System.Drawing.Region region, int levels)
		{	
			// Fewer than two levels cannot map the range 0..255 and is rejected with
			// InvalidOperationException.
			if(levels < 2)
			{
				throw new System.InvalidOperationException("Invalid levels.");
			}
			
			levels--;
			int divisor = levels / 2;
			byte[] lut = new byte[256];
			
			for(int i = 0; i < 256; i++) 
			{ 
				// Rounds i to the nearest of levels + 1 steps, then scales the step back to
				// 0..255. Example with 4 levels (levels now 3, divisor 1): i = 100 gives (428 /
				// 255) = 1 step, then (255 + 1) / 3 = 85, and i = 255 gives 3 steps, then 766 / 3
				// = 255.
				lut[i] = (byte)((((i * levels + 128) / 255 * 255 + divisor) / levels) & 0xFF);
			}
 
			LUTFilter lutFilter = new LUTFilter(Owner, OnProgress);
			return lutFilter.Process(image, region, lut, ImageProcessing.Channel.Master);
		}
	}
}
