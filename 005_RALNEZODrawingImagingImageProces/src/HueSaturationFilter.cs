using System;
using System.Drawing;
using System.Drawing.Imaging;

using RALNEZO.Drawing.Imaging.Filter;

namespace RALNEZO.Drawing.Imaging.ImageProcess
{
	/*************************************************************
	 * Hue/Saturation filters
	 ************************************************************/
	internal class HueSaturationFilter : Filter
	{
		// constructor
		public HueSaturationFilter(
		object owner,
		ImageProcessing.Progress onProgress) :
		base(owner, onProgress)
		{ }

		// method to process image by HSV mapping tables
		public Image Process(
		Image image,
		Region region,
		byte[] maskTable,
		byte[] hueTable,
		byte[] saturationTable,
		byte[] valueTable
		)
		{
			byte[] maskTableBuff = new byte[256];
			int i, j;		// loop control

			// Missing or short tables are replaced: the mask becomes all 1s so every hue is
			// mapped, and the other tables become the identity.
			if (maskTable != null && maskTable.Length >= 256)
			{
				for (i = 0; i < 256; ++i)
				{
					maskTableBuff[i] = maskTable[i];
				}
			}
			else
			{
				for (j = 0; j < 256; ++j)
				{
					maskTableBuff[j] = 1;
				}
			}


			byte[] hueTableBuff = new byte[256];
			if (hueTable != null && hueTable.Length >= 256)
			{
				for (i = 0; i < 256; ++i)
				{
					hueTableBuff[i] = hueTable[i];
				}
			}
			else
			{
				for (j = 0; j < 256; ++j)
				{
					hueTableBuff[j] = (byte)j;
				}
			}


			byte[] saturationTableBuff = new byte[256];
			if (saturationTable != null && saturationTable.Length >= 256)
			{
				for (i = 0; i < 256; ++i)
				{
					saturationTableBuff[i] = saturationTable[i];
				}
			}
			else
			{
				for (j = 0; j < 256; ++j)
				{
					saturationTableBuff[j] = (byte)j;
				}
			}


			byte[] valueTableBuff = new byte[256];
			if (valueTable != null && valueTable.Length >= 256)
			{
				for (i = 0; i < 256; ++i)
				{
					valueTableBuff[i] = valueTable[i];
				}
			}
			else
			{
				for (j = 0; j < 256; ++j)
				{
					valueTableBuff[j] = (byte)j;
				}
			}

			// open the bitmap for filtering
			Lock(image, region);

			byte[] scan = new byte[(int)SourceBitmapData.Stride];

			// work with the data directly we have in scan buffer
			int width = SourceBitmapData.Width;
			int height = SourceBitmapData.Height;

			// process each scanline
			bool abort = true;
			for (int y = 0; y < height && abort != false; ++y)
			{
				Filter.GetRow(SourceBitmapData, y, ref scan, SourceBitmapData.Stride);

				int p = 0;
				for (int x = 0; x < width; ++x)
				{
					// RGB to HSV
					int hsv = RGB2HSV(
						(int)scan[p + 2],
						(int)scan[p + 1],
						(int)scan[p]);

					// f(pixel)
					byte hue = GetHValue(hsv);
					byte sat = GetSValue(hsv);
					byte val = GetVValue(hsv);

					// F = map( hue, maskTable, hueTable, saturationTable, valueTable )			
					if (maskTableBuff[hue] != 0)
					{
						hsv = HSV2RGB(
							(int)hueTableBuff[hue],
							(int)saturationTableBuff[sat],
							(int)valueTableBuff[val]);
					}
					else
					{
						hsv = HSV2RGB(
							(int)hue,
							(int)sat,
							(int)val);
					}

					// convert HSV color back to RGB
					scan[p + 2] = GetRValue(hsv);
					scan[p + 1] = GetGValue(hsv);
					scan[p] = GetBValue(hsv);

					p += 4;
				}

				// put processed scanline back to the buffer
				Filter.PutRow(DestinationBitmapData, y, scan, DestinationBitmapData.Stride);

				// advance progress
				abort = Progress(height > 1 ? 100 * y / (height - 1) : 100);
			}

			// close the bitmap
			Unlock(abort);

			return DestinationBitmap;
		}

		////////////////////////////////////////////////////////////
		// method to change hue
		////////////////////////////////////////////////////////////
		public Image ChangeHue(
		Image image,
		Region region,
		int angle		// [ - 360, 360]
		)
		{
			// normalize angle to [ -256, 256)
			angle = angle * 256 / 360;

			// open the bitmap for filtering
			Lock(image, region);

			byte[] scan = new byte[(int)SourceBitmapData.Stride];

			// work with the data directly we have in scan buffer
			int width = SourceBitmapData.Width;
			int height = SourceBitmapData.Height;

			// process each scanline
			bool abort = true;
			for (int y = 0; y < height && abort != false; ++y)
			{
				Filter.GetRow(SourceBitmapData, y, ref scan, SourceBitmapData.Stride);

				int p = 0;
				for (int x = 0; x < width; ++x)
				{
					// RGB to HSV
					int hsv = RGB2HSV(
						(int)scan[p + 2],
						(int)scan[p + 1],
						(int)scan[p]);

					hsv = HSV2RGB(
						// H value will be in the range [0, 255]
						(byte)((int)GetHValue(hsv) + angle & 0x000000ff),
						(int)GetSValue(hsv),
						(int)GetVValue(hsv));

					// convert HSV color back to RGB
					scan[p + 2] = GetRValue(hsv);
					scan[p + 1] = GetGValue(hsv);
					scan[p] = GetBValue(hsv);


					p += 4;
				}

				// put processed scanline back to the buffer
				Filter.PutRow(DestinationBitmapData, y, scan, DestinationBitmapData.Stride);

				// advance progress
				abort = Progress(height > 1 ? 100 * y / (height - 1) : 100);
			}

			// close the bitmap
			Unlock(abort);

			return DestinationBitmap;
		}


		////////////////////////////////////////////////////////////
		// in RGB domain; in HLS domain change oly S (saturation)
		////////////////////////////////////////////////////////////	
		public Image ChangeSaturation(
		Image image,
		Region region,
		int change
		)
		{
			if (change < -1000 || change > 1000)
			{
				throw new InvalidOperationException();
			}

			// ok, cannot pass [-1000, 1000], but need [-255, 255]
			change = (change * 255 + 500) / 1000;

			// open the bitmap for filtering
			Lock(image, region);

			// right now, buffer in RGB is 32bits
			byte[] scan = new byte[(int)SourceBitmapData.Stride];

			// work with the data directly we have in scan buffer
			int width = SourceBitmapData.Width;
			int height = SourceBitmapData.Height;

			// for color convertion vars
			int red, green, blue;
			int hue, light, sat;
			hue = light = sat = 0;

			// process each scanline
			bool abort = true;
			for (int y = 0; y < height && abort != false; ++y)
			{
				Filter.GetRow(SourceBitmapData, y, ref scan, SourceBitmapData.Stride);

				int p = 0;
				for (int x = 0; x < width; ++x)
				{
					red = (int)scan[p + 2];
					green = (int)scan[p + 1];
					blue = (int)scan[p];

					// adjust saturation in HSL color space!
					RGB2HLS(red, green, blue, ref hue, ref light, ref sat);
					// Adds sat*change/256, so change 255 nearly doubles saturation and -255 nearly
					// removes it; the result is clamped to 0..255.
					sat = (byte)Math.Max(0, Math.Min(255, sat + (sat * change >> 8)));
					HLS2RGB(hue, light, sat, ref red, ref green, ref blue);

					scan[p + 2] = (byte)red;
					scan[p + 1] = (byte)green;
					scan[p] = (byte)blue;

					p += 4;
				}

				// put processed scanline back to the buffer
				Filter.PutRow(DestinationBitmapData, y, scan, DestinationBitmapData.Stride);

				// advance progress
				abort = Progress(height > 1 ? 100 * y / (height - 1) : 100);
			}

			// close the bitmap
			Unlock(abort);

			return DestinationBitmap;
		}

		////////////////////////////////////////////////////////////
		// converts color given in RGB range [0, 255] to HSV
		// returns HSV combinewith H in [0, 256], S and V ranges [0, 255]
		////////////////////////////////////////////////////////////
		private int RGB2HSV(int red, int green, int blue)
		{
			int min = Math.Min(Math.Min(red, green), blue);
			int max = Math.Max(Math.Max(red, green), blue);

			int hue;
			int sat;

			if (max == min)
			{
				hue = 0;
				sat = 0;
			}
			else
			{
				// The minimum component picks the sector base: 0 when blue is smallest, 120 when
				// red is, 240 when green is.
				if (min == blue)
				{
					hue = CalcHue(0, green, red, min);
				}
				else if (min == red)
				{
					hue = CalcHue(120, blue, green, min);
				}
				else
				{
					hue = CalcHue(240, red, blue, min);
				}

				// Division by max is safe here because max equals min when max is 0, and that case
				// is handled above.
				sat = (255 * (max - min) / max);
			}

			// Packed as hue in bits 0-7, saturation in bits 8-15 and value in bits 16-23.
			return HSV(hue, sat, max);
		}

		// extracts H - value [0 - 255]
		private byte GetHValue(int hsv)
		{
			return (byte)hsv;
		}

		// extracts S - value [0 - 255]
		private byte GetSValue(int hsv)
		{
			return (byte)(hsv >> 8);
		}

		// extracts V - value [0 - 255]
		private byte GetVValue(int hsv)
		{
			return (byte)(hsv >> 16);
		}

		// extracts R - value [0 - 255]
		private byte GetRValue(int rgb)
		{
			return (byte)rgb;
		}

		// extracts G - value [0 - 255]
		private byte GetGValue(int rgb)
		{
			return (byte)(rgb >> 8);
		}

		// extracts B - value [0 - 255]
		private byte GetBValue(int rgb)
		{
			return (byte)(rgb >> 16);
		}

		////////////////////////////////////////////////////////////
		// converts color given in HSV range [0, 256], [0, 255] and [0, 255] to RGB
		// returns RGB in the ranges [0, 255], [0, 255] and [0, 255]
		////////////////////////////////////////////////////////////
		private int HSV2RGB(
		int hue,
		int sat,
		int val)
		{
			// Converts 0..255 hue back to degrees; 128 becomes 180.
			hue = (360 * hue >> 8);

			int red, green, blue;

			if (sat == 0)
			{
				int gray = val;

				red = gray;
				green = gray;
				blue = gray;
			}
			else
			{
				// The smallest component is val*(255-sat)/255; with sat 255 it is 0.
				int min = (255 * val - (val * sat)) / 255;		// min(r, g, b)

				if (hue <= 120)
				{
					blue = min;

					if (hue <= 60)
					{
						red = val;
						// The divisors go to zero only at hue 120, 0, 240, 120, 360 and 240, and
						// the branch boundaries route those cases away from each formula.
						green = min + hue * (val - min) / (120 - hue);
					}
					else
					{
						green = val;
						red = min + (120 - hue) * (val - min) / hue;
					}
				}
				else if (hue <= 240)
				{
					red = min;

					if (hue <= 180)
					{
						green = val;
						blue = min + (hue - 120) * (val - min) / (240 - hue);
					}
					else
					{
						blue = val;
						green = min + (240 - hue) * (val - min) / (hue - 120);
					}
				}
				else
				{
					green = min;

					if (hue <= 300)
					{
						blue = val;
						red = min + (hue - 240) * (val - min) / (360 - hue);
					}
					else
					{
						red = val;
						blue = min + (360 - hue) * (val - min) / (hue - 240);
					}
				}
			}

			return RGB(red, green, blue);
		}

		// combines R, G and B
		private int RGB(int r, int g, int b)
		{
			// Red goes in the low byte and blue in bits 16-23, the same layout the Get*Value
			// extractors read.
			return (int)((byte)(int)r | ((byte)(int)g << 8) | ((byte)(int)b << 16));
		}

		// combines H, S and V
		private int HSV(int h, int s, int v)
		{
			return (int)((byte)(int)h | ((short)(short)s << 8) | ((byte)(int)v << 16));
		}

		// helper
		private int CalcHue(int a, int c1, int c2, int m)
		{
			// Hue in 1/256 turn with rounding: 30720 is 120 x 256 spread across one 120-degree
			// sector, and +180 rounds the division by 360.
			return ((a << 8) + 30720 * (c1 - m) / (c1 + c2 - (m << 1)) + 180) / 360;
		}

		private void RGB2HLS(
		int red,
		int green,
		int blue,
		ref int h,
		ref int l,
		ref int s)
		{
			int max = Math.Max(Math.Max(blue, green), red);
			int min = Math.Min(Math.Min(blue, green), red);

			// All HLS parts use a 0..255 scale, because m_HLSMAX is 255.
			l = (max + min) / 2;

			if (max == min)
			{
				s = 0;
			}
			else if (l <= m_HLSMAX / 2)
			{
				s = ((max - min)) * m_HLSMAX / (max + min);
			}
			else
			{
				// 510 is 2 x 255, the complement of max+min for lightness above the midpoint.
				s = ((max - min)) * m_HLSMAX / (510 - max - min);
			}

			if (s == 0)
			{
				h = 0;
				return;
			}


			int Delta = max - min;
			if (max == red)
			{
				h = (green - blue) * m_HLSMAX / (6 * Delta);
			}
			else if (max == green)
			{
				h = m_HLSMAX / 3 + (blue - red) * m_HLSMAX / (6 * Delta);
			}
			else
			{
				h = 2 * m_HLSMAX / 3 + (red - green) * m_HLSMAX / (6 * Delta);
			}

			if (h < 0)
			{
				// When red is the maximum and green is below blue the hue comes out negative, so
				// it is wrapped into 0..255.
				h = h + m_HLSMAX;
			}
		}

		private void HLS2RGB(
		int h,
		int l,
		int s,
		ref int red,
		ref int green,
		ref int blue)
		{
			int temp1, temp2;

			if (s == 0)
			{
				red = (byte)l;
				green = (byte)l;
				blue = (byte)l;
				return;
			}

			if (l <= m_HLSMAX / 2)
			{
				temp2 = l * (m_HLSMAX + s) / m_HLSMAX;
			}
			else
			{
				temp2 = l + s - (l * s / m_HLSMAX);
			}

			// The cap keeps the upper intermediate at or below 255; temp1 is the lower value that
			// mirrors it around l.
			temp2 = Math.Min(temp2, m_HLSMAX);
			temp1 = 2 * l - temp2;

			// Blue, green and red sample the hue a third of a turn apart (85 steps).
			blue = RGBValueFromHLS(temp1, temp2, h - m_HLSMAX / 3);
			green = RGBValueFromHLS(temp1, temp2, h);
			red = RGBValueFromHLS(temp1, temp2, h + m_HLSMAX / 3);
		}

		private byte RGBValueFromHLS(int n1, int n2, int h)
		{
			// Wraps only once, which covers the ±85 shifts from HLS2RGB applied to hue in 0..255.
			if (h > m_HLSMAX)
			{
				h -= m_HLSMAX;
			}
			else if (h < 0)
			{
				h += m_HLSMAX;
			}


			// Piecewise profile: rising ramp up to 1/6 turn, flat at n2 to 1/2, falling ramp to
			// 2/3, then n1.
			if (h < m_HLSMAX / 6)
			{
				return (byte)Math.Min(0xff, n1 + ((n2 - n1) * h * 6 / m_HLSMAX));
			}
			else if (h < m_HLSMAX / 2)
			{
				return (byte)n2;
			}
			else if (h < m_HLSMAX * 2 / 3)
			{
				return (byte)Math.Min(0xff, n1 + ((n2 - n1) * (m_HLSMAX * 2 / 3 - h) * 6 / m_HLSMAX));
			}
			else
			{
				return (byte)n1;
			}
		}


		private int m_HLSMAX = 0x000000ff;
	}
}
