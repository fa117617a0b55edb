using System;
using System.Drawing.Imaging;
using System.Drawing;
using RALNEZO.Drawing.Imaging.Filter;

namespace RALNEZO.Drawing.Imaging.ImageProcess
{
	/// <summary>
	/// Implements the spatial shear filter.
	/// </summary>
	internal class ShearFilter : Filter
	{
		/// <summary>
		/// Constructor.
		/// </summary>
		public ShearFilter(object owner, ImageProcessing.Progress onProgress) :
			base(owner, onProgress)
		{}

				/// <summary>
		/// Public API.
		/// </summary>
		public System.Drawing.Image Process(System.Drawing.Image image,
			System.Drawing.Region region, int angle, bool horizontal, System.Drawing.Color fillColor)
		{
			// horizontal shears are easier to calculate, so to do vertical
			// shears, we just rotate the image 90 degrees and perform the
			// shear, then rotate it back.  I chose this so the code for
			// here and the Rotate() code are simplified.

			if(angle > 4500 || angle < -4500)
			{
				// Shear is limited to plus or minus 45 degrees in hundredths of a degree, which
				// keeps table lookups at 9000 minus angle within range.
				throw new System.InvalidProgramException("Invalid angle.");
			}
	
			Image temp = image;

			// rotate image if this is a vertical shear op.
			if(!horizontal)
			{
				// Vertical shears are done as horizontal shears on an image turned a quarter turn.
				temp = Rotate(image, region, 9000, fillColor);
			}
			
			// anddle negative shear angles.  We'll just reverse the image
			// pixels and shear by the absolute value of the angle.
			if(temp != null && angle < 0)
			{
				angle = -angle;
				// Negative angles are handled by mirroring the row and shearing by the magnitude.
				temp = Reverse(temp, region);
				
				// if we rotated to do this vert shear, the result is rotated back after the shear.
			}

			if(temp == null)
				return temp;

			// calculate the new image size and buffer
			int cot = ImageProcess.Filter.m_sinTable[9000 - angle];
			// Integer pixel shift per row is sin over cos, and the remainder is kept for a
			// fractional carry; at 45 degrees both table values match, so divisor is 1 and
			// remainder 0.
			int divisor = ImageProcess.Filter.m_sinTable[angle] / cot;
			int remainder = ImageProcess.Filter.m_sinTable[angle] % cot;
			// Total horizontal growth is the height times the tangent, added to the width below.
			int offsetA = (ImageProcess.Filter.m_sinTable[angle] * temp.Height) / cot;
			
			int width = offsetA + temp.Width;
			
			// ok, if width is greater than GDI+'s highest supported image size,
			// then we have to reverse the image, perform the shear, and then
			// do some extra trim code to adjust to the other end of the picture.
			if((width * 4) > (32768))
			{
				temp = Reverse(temp, region);
			}

			if(temp == null)
				return temp;

			// just calculate this once for a little speed
			int destStride = temp.Width * 4; 

			Size destSize = new Size(width, temp.Height);
			Lock(temp, region, destSize);
			
			byte[] srcBuffer =  new byte[SourceBitmapData.Stride];
			byte[] destBuffer = new byte[DestinationBitmapData.Stride];

			// make sure that the background color is what was wanted by the user.
			ImageProcess.Filter.Fill(DestinationBitmapData, fillColor);

			int state = 0;
			int cycle = 0;
			int lines = SourceBitmapData.Height;

			bool proceed = true;
			// go through the lines...
			for(int y = 0; y < lines && proceed != false; y++)
			{
				// get the destination row and buffer for it
				GetRow(DestinationBitmapData, y, ref destBuffer, DestinationBitmapData.Stride);
				// get the row to shear in
				GetRow(SourceBitmapData, y, ref srcBuffer, SourceBitmapData.Stride);

				// Each source row is written at a byte offset that grows down the image, producing
				// the slant.
				for(int n = 0; n < destStride; n++)
					destBuffer[n + state] = srcBuffer[n];

				state += (divisor * 4);
				cycle += remainder;
				// Once the accumulated remainder exceeds one cos unit, the row shifts one extra
				// pixel.
				if(cycle > cot)
				{
					cycle -= cot;
					state += 4;
				}

				PutRow(DestinationBitmapData, y, destBuffer, DestinationBitmapData.Stride);
				proceed = Progress((lines > 1) ? (100 * y / (lines - 1)) : 100);
			}
			
			Unlock(proceed);
			// if we rotated to do this vert shear, need to rotate back.
			if(!horizontal && DestinationBitmap != null)
				return Rotate(DestinationBitmap, region, -9000, fillColor);
			return DestinationBitmap;		
		}

		private System.Drawing.Image Rotate(System.Drawing.Image image, System.Drawing.Region region,
			int angle, System.Drawing.Color fillColor)
		{
			// Internal rotate and reverse steps run without progress reports and cannot be
			// cancelled.
			RotateFilter rotate = new RotateFilter(null, null);
			return rotate.Process(image, region, angle, ImageProcessing.SizeFlags.Default, true, fillColor);
		}

		private System.Drawing.Image Reverse(System.Drawing.Image image, System.Drawing.Region region)
		{
			ReverseFilter reverse = new ReverseFilter(null, null);
			return reverse.Process(image, region);
		}
	}
}
