/*
 * Finds how far an image is skewed by comparing each row with rows above and below it at a fixed
 * horizontal distance, then straightens it with RotateFilter. For every vertical offset from -23
 * to +23 rows it sums the products of gray values of pixel pairs 128 pixels apart, one pair member
 * in each row. The offset with the largest sum picks an entry from a 24-value angle table, and the
 * negated entry is the rotation applied. Rows are held in a small ring of buffers so each source
 * row is read once per offset.
 */
using System;
using System.Drawing.Imaging;
using System.Drawing;
using RALNEZO.Drawing.Imaging.Filter;

namespace RALNEZO.Drawing.Imaging.ImageProcess
{
	/// <summary>
	/// Implements a spatial filter.
	/// </summary>
	internal class DeskewFilter : Filter
	{
		/// <summary>
		/// Constructor.
		/// </summary>
		public DeskewFilter(object owner, ImageProcessing.Progress onProgress) :
			base(owner, onProgress)
		{}

		/// <summary>
		/// Public API.
		/// </summary>
		public System.Drawing.Image Process(System.Drawing.Image image,
			System.Drawing.Region region, ref int angle, System.Drawing.Color fillColor)
		{
			// The incoming value of angle is ignored; it is overwritten with the detected angle so
			// the caller learns what rotation was applied.
			angle = DetectSkewAngle(image, region);				
			RotateFilter rotate = new RotateFilter(this.Owner, OnProgress);
			return rotate.Process(image, region, angle, ImageProcessing.SizeFlags.Default, false, fillColor);
		}

		/// <summary>
		/// Private members.
		/// </summary>
		private int DetectSkewAngle(System.Drawing.Image image, System.Drawing.Region region)
		{
			Lock(image, region);
			// Rows 0..22 and the last 23 rows are only read as partners, so scanLine + angle
			// always stays inside the image for angle in -23..23.
			int highestY = (image.Height - m_deskewYRange);
			// Leaves 128 pixels at the right so the partner pixel, 128 pixels to the right, is
			// always inside the row.
			int highestX = (image.Width - m_deskewXRange);

			// Ring of up to 24 row buffers; an offset of k rows needs |k| + 1 of them at once.
			byte[][]  scanLines = new byte[m_deskewYRange + 1][];
			
			int n = 0;
			for (n = 0; n <= m_deskewYRange; n++)
			{
				scanLines[n] = new byte[SourceBitmapData.Stride];
			}
			
			// Marks which ring slots already hold the row they are supposed to hold for the
			// current scan line.
			bool [] needScanLine = new bool[m_deskewYRange + 1];
			
			int maxCorrelation = 0;
			int maxCorrelationOffset = 0;			
			
			// Each candidate offset is the vertical shift, in rows, between a pixel and its
			// partner 128 pixels to the right.
			for (int angle = -m_deskewYRange; angle <= m_deskewYRange; angle++)
			{
				int thisCorrelation = 0;
				int numberScanLines = Math.Abs(angle) + 1;
				int t;
				for (t = 0; t < numberScanLines; t++)
						needScanLine[t] = false;
				
				int firstScanLine;
				int secondScanLine;

				// For a negative offset the partner row lies above, so the current row goes in the
				// last slot and the partner in slot 0; for a positive offset the roles swap.
				if(angle < 0)
				{
					firstScanLine = numberScanLines - 1;
					secondScanLine = 0;
				}
				else
				{
					firstScanLine = 0;
					secondScanLine = numberScanLines - 1;
				}
				
				// scan each line
				for (int scanLine = m_deskewYRange; scanLine < highestY; scanLine++)
				{
					// always fill in the first scan line
					if (!needScanLine[firstScanLine])
					{
						GetRow(SourceBitmapData, scanLine, ref scanLines[firstScanLine], SourceBitmapData.Stride);											
						needScanLine[firstScanLine] = true;
					}
					// Partner row for this offset; for offset 0 both slots are slot 0 and the row
					// is already loaded.
					if (!needScanLine[secondScanLine])
					{
						GetRow(SourceBitmapData, scanLine + angle, ref scanLines[secondScanLine], SourceBitmapData.Stride);						
						needScanLine[secondScanLine] = true;
					}					
					
					// find correlation for each pixel on the line
					int thisScanLine = firstScanLine;
					int thisScanLineOffset = 0;
					int rowCorrelation = 0;
					int nextScanLine = secondScanLine;
					// Partner pixels start 128 pixels (4 bytes each) to the right of the current
					// pixel.
					int nextScanLineOffset = 4*m_deskewXRange;
					
					for (int pixel = 0; pixel < highestX; pixel++)
					{
						rowCorrelation += ImageProcess.Filter.CalcGrayValue(scanLines[thisScanLine][thisScanLineOffset + 2], scanLines[thisScanLine][thisScanLineOffset + 1], scanLines[thisScanLine][thisScanLineOffset ]) *
							ImageProcess.Filter.CalcGrayValue(scanLines[nextScanLine][nextScanLineOffset + 2], scanLines[nextScanLine][nextScanLineOffset + 1], scanLines[nextScanLine][nextScanLineOffset]);
						thisScanLineOffset += 4;
						nextScanLineOffset += 4;
					}
					// add this row's correlation to the accumulated one
					// the following division by 65025 is done to increase max valid size to accommodate large images
					// 65025 = 255 * 255
					thisCorrelation += rowCorrelation / 65025;
					
					// get ready for next one by clearing off lowest scan line
					firstScanLine++;										
					// Both indices move one slot forward around the ring, so the slot holding the
					// oldest row becomes free for the next row to be read into.
					if (firstScanLine >= numberScanLines)
						firstScanLine = 0;
					
					secondScanLine++;					
					if (secondScanLine >= numberScanLines)
						secondScanLine = 0;
					
					// Only the slot that now has to receive a new row is cleared; the other slot
					// already holds the next scan line, read earlier as a partner.
					if (angle < 0)
						needScanLine[firstScanLine] = false;
					else
						needScanLine[secondScanLine] = false;

				}// scan each line
				
				// Strict comparison keeps the first, most negative offset on ties; if every sum is
				// 0, the offset stays 0 and no rotation is chosen.
				if (thisCorrelation > maxCorrelation)
				{
					maxCorrelation = thisCorrelation;
					maxCorrelationOffset = angle;
				}
			}
			
			int angleOut;
			if (maxCorrelationOffset < 0)
				angleOut = -m_angles[(-maxCorrelationOffset)];
			else
				angleOut = m_angles[maxCorrelationOffset];

			angleOut *= -1;

			// This pass only reads SourceBitmapData, and Unlock is given false rather than a
			// progress result.
			Unlock(false);
			return angleOut;
		}
		/// <summary>
		/// Used to lookup angles.
		/// </summary>
		private static int[] m_angles =  {0, 45, 90, 134, 179, 224, 268, 313, 358, 402, 447, 491, 536, 580, 624, 668, 713, 757, 800, 844, 888, 932, 975, 1019};
		private const int m_deskewYRange = 23;
		private const int m_deskewXRange = 128;
	}
}
