using System;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.Drawing.Printing;
using System.Drawing.Design;

using RALNEZO.Drawing.Imaging.Filter;

namespace RALNEZO.Drawing.Imaging.ImageProcess
{
	/// <summary>
	/// MosaicFilter class.
	/// </summary>
	internal class MosaicFilter : RALNEZO.Drawing.Imaging.Filter.Filter {
		/// <summary>
		/// Only forwards the owner and progress callback; this class adds no processing.
		/// </summary>
		public MosaicFilter(object owner, ImageProcessing.Progress onProgress) : base(owner, onProgress) {}
	}
}
