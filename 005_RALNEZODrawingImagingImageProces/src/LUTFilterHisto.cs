using System;
using System.Drawing;

namespace RALNEZO.Drawing.Imaging.ImageProcess
{
	/// <summary>
	/// LUTFilter: histogram equalization.
	/// </summary>
	internal partial class LUTFilter
	{
		/// <summary>
		/// Spreads the intensities so that their cumulative histogram grows evenly over 0..255.
		/// </summary>
		public Image HistoEqualize(Image image, Region region) {
			int[] histo = new int[256];
			byte[] lut = new byte[256];

			GetHistogram(image, region, ImageProcessing.Channel.Master, ref histo);

			int total = 0;
			int first = 0;
			for(int i = 0; i < 256; i++) total += histo[i];
			while(first < 255 && histo[first] == 0) first++;

			// A single intensity cannot be spread; the image is returned unchanged.
			if(histo[first] == total) {
				Progress(100);
				return image;
			}

			int cumulated = 0;
			for(int i = 0; i < 256; i++) {
				cumulated += histo[i];
				lut[i] = (byte)(i < first ? 0 : (long)(cumulated - histo[first]) * 255 / (total - histo[first]));
			}

			return Process(image, region, lut, ImageProcessing.Channel.Master);
		}
	}
}
