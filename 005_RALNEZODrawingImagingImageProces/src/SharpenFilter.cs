/*
 * Sharpens or softens an image with a 3x3 SpatialFilter whose weights come from sharpness in
 * -1000..1000, run through SpatialProcessFilter. A sharpness of zero reports 100% and returns the
 * input unchanged.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.Drawing.Printing;
using System.Drawing.Design;

using RALNEZO.Drawing.Imaging.Filter;

namespace RALNEZO.Drawing.Imaging.ImageProcess
{
	/// <summary>
	/// SharpenFilter class.
	/// </summary>
	internal class SharpenFilter : RALNEZO.Drawing.Imaging.Filter.Filter {
		public SharpenFilter(object owner, ImageProcessing.Progress onProgress) : base(owner, onProgress) {}

		public Image Process(Image image, Region region, int sharpness) {
			if(sharpness == 0) {
				ProgressEventArgs pe = new ProgressEventArgs();
				if(OnProgress != null) {
					pe.SetPercentage(100);
					OnProgress(Owner, pe);
				}
				return image;
			}

			if(sharpness < -1000 || sharpness > 1000) throw new System.InvalidOperationException("Invalid sharpness.");
			
			SpatialFilter s = new SpatialFilter();
			s.Bias = 0;
			s.Dimension = 3;

			if(sharpness < 0){
				// The weights sum to the divisor, so flat areas keep their value. -1000 gives
				// centre 1 and divisor 9, a plain mean; 1000 gives centre 9, surround -1 and
				// divisor 1, the strongest sharpening.
				int circle =  1 + (1000 + sharpness) * (80 - 9) / (1000 - 1);
				for(int i = 0; i < 3; i ++)
				for(int j = 0; j < 3; j ++) s[i, j] = 1;
				s[1, 1] = circle;
				s.Divisor = circle + 8;
			}
			else{
				int circle =  9 + (1000 - sharpness) * (80 - 9) / (1000 - 1);
				for(int i = 0; i < 3; i ++)
				for(int j = 0; j < 3; j ++) s[i, j] = -1;
				s[1, 1] = circle;
				s.Divisor = circle - 8;
			}

			SpatialProcessFilter f = new SpatialProcessFilter(Owner, OnProgress);

			return f.Process(image, region, s);
		}
	}
}
