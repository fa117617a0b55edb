/*
 * Public entry point for the library's image operations; each method builds a fresh internal
 * filter for that one call and forwards its arguments, moving region from last to second position.
 * Every filter gets this instance as owner and the delegate currently held in OnProgress, so
 * handlers see this object as sender. If the event args report Canceled after a handler runs, the
 * filter's Progress returns false, which the row loops use to stop early. With no handler attached
 * the delegate is null and progress checks always pass. Apart from the event, no state is kept
 * between calls.
 */
using System;
using System.Drawing.Imaging;

namespace RALNEZO .Drawing.Imaging.ImageProcess
{
	/// <summary>
	/// Provides image processing methods.
	/// </summary>
	public class ImageProcessing
	{
		/// <summary>
		/// Delegate for the OnProgress event.
		/// </summary>
		public delegate void Progress(object sender, ProgressEventArgs e);

		/// <summary>
		/// Occurs during long-running operations.
		/// </summary>
		public event Progress OnProgress = null;

        /// <summary>
        /// Specifies channel or master intensity channel.
        /// </summary>
        public enum Channel
        {
            /// <summary>
            /// Specifies the master intensity channel.
            /// </summary>
            Master,
            /// <summary>
            /// Specifies the red channel.
            /// </summary>
            Red,
            /// <summary>
            /// Specifies the green channel.
            /// </summary>
            Green,
            /// <summary>
            /// Specifies the blue channel.
            /// </summary>
            Blue
        };

		/// <summary>
        /// Specifies direction.
        /// </summary>
        public enum Direction
        {
            /// <summary>
            /// Specifies the north direction.
            /// </summary>
            North,
            /// <summary>
            /// Specifies the north-east direction.
            /// </summary>
            NorthEast,
            /// <summary>
            /// Specifies the east direction.
            /// </summary>
            East,
            /// <summary>
            /// Specifies the south-east direction.
            /// </summary>
            SouthEast,
            /// <summary>
            /// Specifies the south direction.
            /// </summary>
            South,
            /// <summary>
            /// Specifies the south-west direction.
            /// </summary>
            SouthWest,    
            /// <summary>
            /// Specifies the west direction.
            /// </summary>
            West,
            /// <summary>
            /// Specifies the north-west direction.
            /// </summary>
            NorthWest
        };

        /// <summary>
        /// Specifies method to use to do compression.
        /// </summary>
        public enum SizeFlags 
        { 
            /// <summary>
            /// Default mode.
            /// </summary>
            Default = 0,
            /// <summary>
            /// Resampling mode.
            /// </summary>
            Resample = 1,
            /// <summary>
            /// Bicubic resampling mode.
            /// </summary>
            Bicubic = 2
        }; 

		/// <summary>
        /// Specifies type of contour.
        /// </summary>
        public enum ContourType
        {
            /// <summary>
            /// Specifies thin.
            /// </summary>
            Thin,
            /// <summary>
            /// Specifies link black white.
            /// </summary>
            LinkBlackWhite,
            /// <summary>
            /// Specifies link gray.
            /// </summary>
            LinkGray,
            /// <summary>
            /// Specifies link color.
            /// </summary>
            LinkColor,
            /// <summary>
            /// Specifies approx color.
            /// </summary>
            ApproxColor
        };

		/// <summary>
		/// Public interface.
		/// </summary>
		public System.Drawing.Image Flip(System.Drawing.Image image, System.Drawing.Region region)
		{
			// The filter reads OnProgress when it is built, so handlers attached after this line
			// do not see this operation's progress.
			FlipFilter filter = new FlipFilter(this, OnProgress);
			return filter.Process(image, region);
		}
		
		public System.Drawing.Image Reverse(System.Drawing.Image image, System.Drawing.Region region)
		{
			ReverseFilter filter = new ReverseFilter(this, OnProgress);
			return filter.Process(image, region);
		}

		public int GetRowSize(System.Drawing.Image image)
		{
			RowFilter filter = new RowFilter(this, OnProgress);
			return filter.GetRowSize(image);
		}

		/// <summary>
		/// buffer is passed by ref, so the filter may hand back a different array than the one
		/// given.
		/// </summary>
		public void GetRow(System.Drawing.Image image, int row, ref byte[] buffer, System.Drawing.Region region)
		{
			RowFilter filter = new RowFilter(this, OnProgress);
			filter.GetRow(image, region, row, ref buffer);
		}

		/// <summary>
		/// Writes one row of pixel bytes and returns the resulting image rather than changing the
		/// caller's reference.
		/// </summary>
		public System.Drawing.Image PutRow(System.Drawing.Image image, int row,
			byte[] buffer, System.Drawing.Region region)
		{
			RowFilter filter = new RowFilter(this, OnProgress);
			return filter.PutRow(image, region, row, buffer);
		}

		/// <summary>
		/// angle, flags, resize and fillColor are passed through unchanged; the shear and deskew
		/// code elsewhere in this library use 9000 for a quarter turn with these angle units.
		/// </summary>
		public System.Drawing.Image Rotate(System.Drawing.Image image, int angle,
			ImageProcessing.SizeFlags flags, bool resize, System.Drawing.Color fillColor,
			System.Drawing.Region region)
		{
			RotateFilter filter = new RotateFilter(this, OnProgress);
			return filter.Process(image, region, angle, flags, resize, fillColor);
		}

		/// <summary>
		/// ShearFilter throws InvalidProgramException when angle is outside -4500..4500; vertical
		/// shears are done by rotating 9000, shearing horizontally and rotating back by -9000, and
		/// negative angles by reversing the image first.
		/// </summary>
		public System.Drawing.Image Shear(System.Drawing.Image image, int angle,
			bool horizontal, System.Drawing.Color fillColor,
			System.Drawing.Region region)
		{
			ShearFilter filter = new ShearFilter(this, OnProgress);
			return filter.Process(image, region, angle, horizontal, fillColor);
		}

		/// <summary>
		/// angle is an output only: it receives the detected skew correction, the negated table
		/// entry chosen by DeskewFilter, and the image is rotated by it without resizing.
		/// </summary>
		public System.Drawing.Image Deskew(System.Drawing.Image image, ref int angle,
			System.Drawing.Color fillColor, System.Drawing.Region region)
		{
			DeskewFilter filter = new DeskewFilter(this, OnProgress);
			return filter.Process(image, region, ref angle, fillColor);
		}

		/// <summary>
		/// Trim and AutoTrim reach different TrimFilter.Process overloads, chosen by passing a
		/// Rectangle or an int threshold.
		/// </summary>
		public System.Drawing.Image Trim(System.Drawing.Image image, System.Drawing.Rectangle rect,
			System.Drawing.Region region)
		{
			TrimFilter filter = new TrimFilter(this, OnProgress);
			return filter.Process(image, region, rect);
		}

		public System.Drawing.Image AutoTrim(System.Drawing.Image image, int threshold,
			System.Drawing.Region region)
		{
			TrimFilter filter = new TrimFilter(this, OnProgress);
			return filter.Process(image, region, threshold);
		}

		/// <summary>
		/// Returns only the rectangle that the threshold yields, with no image produced.
		/// </summary>
		public System.Drawing.Rectangle GetAutoTrimRectangle(System.Drawing.Image image, int threshold,
			System.Drawing.Region region)
		{
			TrimFilter filter = new TrimFilter(this, OnProgress);
			return filter.GetAutoTrimRect(image, region, threshold);
		}

		/// <summary>
		/// PosterizeFilter throws InvalidOperationException for fewer than 2 levels, then builds a
		/// 256-entry table and runs it through LUTFilter on the master channel.
		/// </summary>
		public System.Drawing.Image Posterize(System.Drawing.Image image, int levels, System.Drawing.Region region)
		{
			PosterizeFilter filter = new PosterizeFilter(this, OnProgress);
			return filter.Process(image, region, levels);
		}

		/// <summary>
		/// The caller's lut goes straight to LUTFilter together with the channel; Posterize uses
		/// the same LUTFilter path with a table it builds itself.
		/// </summary>
		public System.Drawing.Image RemapIntensity(System.Drawing.Image image, byte[] lut, ImageProcessing.Channel channel, System.Drawing.Region region)
		{
			LUTFilter filter = new LUTFilter(this, OnProgress);
			return filter.Process(image, region, lut, channel);
		}

		/// <summary>
		/// Solarize and the intensity methods below share LUTFilter, each calling a different
		/// LUTFilter method with its own parameter.
		/// </summary>
		public System.Drawing.Image Solarize(System.Drawing.Image image, int threshold, System.Drawing.Region region)
		{
			LUTFilter filter = new LUTFilter(this, OnProgress);
			return filter.Solarize(image, region, threshold);
		}

		public System.Drawing.Image ChangeContrast(System.Drawing.Image image, int change, System.Drawing.Region region)
		{
			LUTFilter filter = new LUTFilter(this, OnProgress);
			return filter.ChangeContrast(image, region, change);
		}

		public System.Drawing.Image ChangeIntensity(System.Drawing.Image image, int bright, System.Drawing.Region region)
		{
			LUTFilter filter = new LUTFilter(this, OnProgress);
			return filter.ChangeIntensity(image, region, bright);
		}
		
		public System.Drawing.Image GammaCorrect(System.Drawing.Image image, int gamma, System.Drawing.Region region)
		{
			LUTFilter filter = new LUTFilter(this, OnProgress);
			return filter.GammaCorrect(image, region, gamma);
		}

		public System.Drawing.Image HistoContrast(System.Drawing.Image image, int contrast, System.Drawing.Region region)
		{
			LUTFilter filter = new LUTFilter(this, OnProgress);
			return filter.HistoContrast(image, region, contrast);
		}

		public System.Drawing.Image HistoEqualize(System.Drawing.Image image, System.Drawing.Region region)
		{
			LUTFilter filter = new LUTFilter(this, OnProgress);
			return filter.HistoEqualize(image, region);
		}

		public System.Drawing.Image IntensityDetect(System.Drawing.Image image, int low, int high, System.Drawing.Region region)
		{
			LUTFilter filter = new LUTFilter(this, OnProgress);
			return filter.IntensityDetect(image, region, low, high);
		}

		public System.Drawing.Image Invert(System.Drawing.Image image, System.Drawing.Region region)
		{
			LUTFilter filter = new LUTFilter(this, OnProgress);
			return filter.Invert(image, region);
		}
		
		public System.Drawing.Image StretchIntensity(System.Drawing.Image image, System.Drawing.Region region)
		{
			LUTFilter filter = new LUTFilter(this, OnProgress);
			return filter.StretchIntensity(image, region);
		}

		public System.Drawing.Image Mosaic(System.Drawing.Image image, int dim, System.Drawing.Region region)
		{
			MosaicFilter filter = new MosaicFilter(this, OnProgress);
			return filter.Process(image, region, dim);
		}

		/// <summary>
		/// If the rectangle does not overlap the image, the input image object itself is returned;
		/// otherwise the result is a new bitmap the full size of rect.
		/// </summary>
		public System.Drawing.Image CopyRect(System.Drawing.Image image, System.Drawing.Rectangle rect, System.Drawing.Region region)
		{
			CopyRectFilter filter = new CopyRectFilter(this, OnProgress);
			return filter.Process(image, region, rect);
		}

		/// <summary>
		/// When width and height already match the image, the same image object comes back; any
		/// other size goes through SizeFilter's row and column stepping.
		/// </summary>
		public System.Drawing.Image Size(System.Drawing.Image image,
			int width, int height, ImageProcessing.SizeFlags flags, System.Drawing.Region region)
		{
			SizeFilter filter = new SizeFilter(this, OnProgress);
			return filter.Process(image, region, width, height, flags);
		}

		public System.Drawing.Image Average(System.Drawing.Image image, int dim, System.Drawing.Region region)
		{
			AverageFilter filter = new AverageFilter(this, OnProgress);
			return filter.Process(image, region, dim);
		}

		public System.Drawing.Image Median(System.Drawing.Image image, int dim, System.Drawing.Region region)
		{
			MedianFilter filter = new MedianFilter(this, OnProgress);
			return filter.Process(image, region, dim);
		}

		/// <summary>
		/// The caller builds and configures the SpatialFilter; this method only runs it through
		/// SpatialProcessFilter.
		/// </summary>
		public System.Drawing.Image Spatial(System.Drawing.Image image, SpatialFilter spatial, System.Drawing.Region region)
		{
			SpatialProcessFilter filter = new SpatialProcessFilter(this, OnProgress);
			return filter.Process(image, region, spatial);
		}

		public System.Drawing.Image Sharpen(System.Drawing.Image image, int sharpness, System.Drawing.Region region)
		{
			SharpenFilter filter = new SharpenFilter(this, OnProgress);
			return filter.Process(image, region, sharpness);
		}

		public System.Drawing.Image AddNoise(System.Drawing.Image image, int range, ImageProcessing.Channel channel,
			System.Drawing.Region region)
		{
			AddNoiseFilter filter = new AddNoiseFilter(this, OnProgress);
			return filter.Process(image, region, range, channel);
		}

		public System.Drawing.Image Emboss(System.Drawing.Image image, ImageProcessing.Direction direction, int depth,
			System.Drawing.Region region)
		{
			EmbossFilter filter = new EmbossFilter(this, OnProgress);
			return filter.Process(image, region, direction, depth);
		}

		public System.Drawing.Image Oilify(System.Drawing.Image image, int dim, System.Drawing.Region region)
		{
			OilifyFilter filter = new OilifyFilter(this, OnProgress);
			return filter.Process(image, region, dim);
		}

		/// <summary>
		/// Like Spatial, the BinaryFilter object comes from the caller and is run by
		/// BinaryProcessFilter.
		/// </summary>
		public System.Drawing.Image Binary(System.Drawing.Image image, BinaryFilter binary, System.Drawing.Region region)
		{
			BinaryProcessFilter filter = new BinaryProcessFilter(this, OnProgress);
			return filter.Process(image, region, binary);
		}

		/// <summary>
		/// Min and Max share MinMaxFilter and differ only in the final flag, false for Min and true
		/// for Max.
		/// </summary>
		public System.Drawing.Image Min(System.Drawing.Image image, int dim, System.Drawing.Region region)
		{
			MinMaxFilter filter = new MinMaxFilter(this, OnProgress);
			return filter.Process(image, region, dim, false);
		}

		public System.Drawing.Image Max(System.Drawing.Image image, int dim, System.Drawing.Region region)
		{
			MinMaxFilter filter = new MinMaxFilter(this, OnProgress);
			return filter.Process(image, region, dim, true);
		}

		/// <summary>
		/// All four tables go to HueSaturationFilter unchanged.
		/// </summary>
		public System.Drawing.Image RemapHue(System.Drawing.Image image,
			byte[] maskTable, byte[] hueTable, byte[] saturationTable, byte[] valueTable, System.Drawing.Region region)
		{
			HueSaturationFilter filter = new HueSaturationFilter(this, OnProgress);
			return filter.Process(image, region, maskTable, hueTable, saturationTable, valueTable);
		}

		/// <summary>
		/// ChangeHue and ChangeSaturation use the same HueSaturationFilter class as RemapHue,
		/// through separate methods.
		/// </summary>
		public System.Drawing.Image ChangeHue(System.Drawing.Image image, int angle, System.Drawing.Region region)
		{
			HueSaturationFilter filter = new HueSaturationFilter(this, OnProgress);
			return filter.ChangeHue(image, region, angle);
		}

		public System.Drawing.Image ChangeSaturation(System.Drawing.Image image, int change, System.Drawing.Region region)
		{
			HueSaturationFilter filter = new HueSaturationFilter(this, OnProgress);
			return filter.ChangeSaturation(image, region, change);
		}
	}
}
