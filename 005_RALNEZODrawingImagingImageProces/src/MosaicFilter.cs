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
	internal partial class MosaicFilter : RALNEZO.Drawing.Imaging.Filter.Filter {
		/// <summary>
		/// Forwards the owner and progress callback to the base.
		/// </summary>
		public MosaicFilter(object owner, ImageProcessing.Progress onProgress) : base(owner, onProgress) {}
	}
}
