using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using RALNEZO.Drawing.Imaging.ImageProcess;

namespace RALNEZO.Drawing.Imaging.Filter
{
	/// <summary>
	/// Base of all filters: locks the source and the destination as 32-bit BitmapData (blue,
	/// green, red, alpha per pixel) and moves rows, columns and pixels between them and byte
	/// buffers.
	/// </summary>
	internal abstract class Filter
	{
		private object m_owner = null;
		private ImageProcessing.Progress m_onProgress = null;
		private ProgressEventArgs m_progressEventArgs = new ProgressEventArgs();

		private Region m_region = null;
		private Bitmap m_source = null;
		private Bitmap m_destination = null;
		private BitmapData m_sourceData = null;
		private BitmapData m_destinationData = null;

		/// <summary>
		/// Sine of 0 to 90 degrees in hundredths of a degree, scaled by 16384.
		/// </summary>
		protected static int[] m_sinTable = CreateSinTable();

		protected Filter()
		{
		}

		protected Filter(object owner, ImageProcessing.Progress onProgress)
		{
			m_owner = owner;
			m_onProgress = onProgress;
		}

		public object Owner { get { return m_owner; } }
		public ImageProcessing.Progress OnProgress { get { return m_onProgress; } }

		/// <summary>
		/// Reports progress; false once the handler has set Canceled.
		/// </summary>
		public bool Progress(int percentage)
		{
			if (m_onProgress == null)
				return true;
			m_progressEventArgs.SetPercentage(percentage);
			m_onProgress(m_owner, m_progressEventArgs);
			return !m_progressEventArgs.Canceled;
		}

		protected BitmapData SourceBitmapData { get { return m_sourceData; } }
		protected BitmapData DestinationBitmapData { get { return m_destinationData; } }
		protected Image DestinationBitmap { get { return m_destination; } }

		/// <summary>
		/// Locks the image and a destination that starts as a copy of it.
		/// </summary>
		protected void Lock(Image image, Region region)
		{
			Lock(image, region, new Bitmap(image));
		}

		/// <summary>
		/// Locks the image and a blank destination of the given size.
		/// </summary>
		protected void Lock(Image image, Region region, Size size)
		{
			Lock(image, region, new Bitmap(size.Width, size.Height, PixelFormat.Format32bppArgb));
		}

		protected void LockOriginalOnly(Image image, Region region)
		{
			Lock(image, region, (Bitmap)null);
		}

		private void Lock(Image image, Region region, Bitmap destination)
		{
			m_region = region;
			m_source = new Bitmap(image);
			m_sourceData = LockBits(m_source);
			m_destination = destination;
			m_destinationData = destination == null ? null : LockBits(destination);
		}

		/// <summary>
		/// With proceed, the destination is kept, and where a region was given and the size is
		/// unchanged, the pixels outside it are taken back from the source. Without it, the
		/// destination is dropped and DestinationBitmap is null.
		/// </summary>
		protected void Unlock(bool proceed)
		{
			if (m_destinationData != null)
			{
				if (proceed && m_region != null && m_destinationData.Width == m_sourceData.Width
					&& m_destinationData.Height == m_sourceData.Height)
				{
					RestoreOutsideRegion();
				}
				m_destination.UnlockBits(m_destinationData);
				m_destinationData = null;
				if (!proceed)
				{
					m_destination.Dispose();
					m_destination = null;
				}
			}
			m_source.UnlockBits(m_sourceData);
			m_source.Dispose();
			m_source = null;
			m_sourceData = null;
		}

		private void RestoreOutsideRegion()
		{
			int width = m_sourceData.Width;
			int height = m_sourceData.Height;
			bool[] inside = new bool[width * height];
			using (Matrix matrix = new Matrix())
			{
				foreach (RectangleF scan in m_region.GetRegionScans(matrix))
				{
					int top = Math.Max(0, (int)scan.Top), bottom = Math.Min(height, (int)scan.Bottom);
					int left = Math.Max(0, (int)scan.Left), right = Math.Min(width, (int)scan.Right);
					for (int y = top; y < bottom; y++)
						for (int x = left; x < right; x++)
							inside[y * width + x] = true;
				}
			}

			byte[] src = new byte[m_sourceData.Stride];
			byte[] dst = new byte[m_destinationData.Stride];
			for (int y = 0; y < height; y++)
			{
				GetRow(m_sourceData, y, ref src, m_sourceData.Stride);
				GetRow(m_destinationData, y, ref dst, m_destinationData.Stride);
				for (int x = 0; x < width; x++)
					if (!inside[y * width + x])
						Array.Copy(src, x * 4, dst, x * 4, 4);
				PutRow(m_destinationData, y, dst, m_destinationData.Stride);
			}
		}

		/// <summary>
		/// Counts the pixels of each value of the channel; the master channel counts gray values.
		/// Only pixels inside the region are counted when one is given.
		/// </summary>
		protected void GetHistogram(Image image, Region region, ImageProcessing.Channel channel, ref int[] histo)
		{
			LockOriginalOnly(image, region);
			Array.Clear(histo, 0, histo.Length);
			byte[] scan = new byte[SourceBitmapData.Stride];
			for (int y = 0; y < SourceBitmapData.Height; y++)
			{
				GetRow(SourceBitmapData, y, ref scan, SourceBitmapData.Stride);
				for (int x = 0, p = 0; x < SourceBitmapData.Width; x++, p += 4)
				{
					if (region != null && !region.IsVisible(x, y))
						continue;
					switch (channel)
					{
						case ImageProcessing.Channel.Red: histo[scan[p + 2]]++; break;
						case ImageProcessing.Channel.Green: histo[scan[p + 1]]++; break;
						case ImageProcessing.Channel.Blue: histo[scan[p]]++; break;
						default: histo[CalcGrayValue(scan[p + 2], scan[p + 1], scan[p])]++; break;
					}
				}
			}
			Unlock(true);
		}

		// row, column and pixel helpers

		protected static void GetRow(BitmapData data, int row, ref byte[] buffer, int length)
		{
			if (buffer == null || buffer.Length < length)
				buffer = new byte[length];
			Marshal.Copy(RowAddress(data, row, 0), buffer, 0, length);
		}

		protected static void PutRow(BitmapData data, int row, byte[] buffer, int length)
		{
			Marshal.Copy(buffer, 0, RowAddress(data, row, 0), length);
		}

		/// <summary>
		/// Reads a row as width pixels starting at offset 4, with the first and the last pixel
		/// repeated on either side, so that a 3-pixel kernel at offset 4*x sees x-1, x and x+1.
		/// </summary>
		protected static void GetLine(BitmapData data, ref byte[] buffer, int width, int row)
		{
			Marshal.Copy(RowAddress(data, row, 0), buffer, 4, width * 4);
			Array.Copy(buffer, 4, buffer, 0, 4);
			Array.Copy(buffer, width * 4, buffer, (width + 1) * 4, 4);
		}

		/// <summary>
		/// Reads up to length bytes of a row from column col on, no further than the row's end.
		/// </summary>
		protected static void GetRowCol(BitmapData data, ref byte[] buffer, int row, int col, int length)
		{
			int count = Math.Min(Math.Min(length, buffer.Length), (data.Width - col) * 4);
			if (count > 0)
				Marshal.Copy(RowAddress(data, row, col), buffer, 0, count);
		}

		/// <summary>
		/// Writes up to length bytes into a row from column col on, no further than the row's end.
		/// </summary>
		protected static void PutRowCol(BitmapData data, byte[] buffer, int row, int col, int length)
		{
			int count = Math.Min(Math.Min(length, buffer.Length), (data.Width - col) * 4);
			if (count > 0)
				Marshal.Copy(buffer, 0, RowAddress(data, row, col), count);
		}

		/// <summary>
		/// Writes the line's pixels down column col, from the bottom up when reverse is set.
		/// </summary>
		protected void PutCol(BitmapData data, int col, int height, byte[] line, bool reverse)
		{
			for (int i = 0; i < height; i++)
				Marshal.Copy(line, i * 4, RowAddress(data, reverse ? height - 1 - i : i, col), 4);
		}

		/// <summary>
		/// Reverses the order of the first width pixels.
		/// </summary>
		protected static void Mirror(int width, ref byte[] line)
		{
			for (int left = 0, right = width - 1; left < right; left++, right--)
			{
				for (int i = 0; i < 4; i++)
				{
					byte b = line[left * 4 + i];
					line[left * 4 + i] = line[right * 4 + i];
					line[right * 4 + i] = b;
				}
			}
		}

		protected static void Fill(BitmapData data, Color color)
		{
			byte[] row = new byte[data.Width * 4];
			for (int x = 0; x < data.Width; x++)
			{
				row[x * 4] = color.B;
				row[x * 4 + 1] = color.G;
				row[x * 4 + 2] = color.R;
				row[x * 4 + 3] = color.A;
			}
			for (int y = 0; y < data.Height; y++)
				PutRow(data, y, row, row.Length);
		}

		/// <summary>
		/// Copies pixel (x, y) into pixel[offset..offset+3], or fillColor where it lies outside.
		/// </summary>
		protected static void GetPixel(BitmapData data, Color fillColor, ref byte[] pixel, int offset, int y, int x)
		{
			if (x < 0 || y < 0 || x >= data.Width || y >= data.Height)
			{
				pixel[offset] = fillColor.B;
				pixel[offset + 1] = fillColor.G;
				pixel[offset + 2] = fillColor.R;
				pixel[offset + 3] = fillColor.A;
			}
			else
				Marshal.Copy(RowAddress(data, y, x), pixel, offset, 4);
		}

		protected static int CalcGrayValue(byte red, byte green, byte blue)
		{
			return (red * 299 + green * 587 + blue * 114) / 1000;
		}

		/// <summary>
		/// Second differences at the second and third of four pixels, per sample: temp[0..3] and
		/// temp[4..7].
		/// </summary>
		protected static void CalcHorizDeriv8(byte[] data, ref float[] temp, int samples)
		{
			for (int i = 0; i < samples; i++)
			{
				temp[i] = data[i] - 2f * data[i + 4] + data[i + 8];
				temp[i + 4] = data[i + 4] - 2f * data[i + 8] + data[i + 12];
			}
		}

		private static IntPtr RowAddress(BitmapData data, int row, int col)
		{
			return new IntPtr(data.Scan0.ToInt64() + (long)row * data.Stride + col * 4);
		}

		private static BitmapData LockBits(Bitmap bitmap)
		{
			return bitmap.LockBits(new Rectangle(0, 0, bitmap.Width, bitmap.Height),
				ImageLockMode.ReadWrite, PixelFormat.Format32bppArgb);
		}

		private static int[] CreateSinTable()
		{
			int[] table = new int[9001];
			for (int i = 0; i <= 9000; i++)
				table[i] = (int)Math.Round(Math.Sin(i * Math.PI / 18000.0) * 16384.0);
			return table;
		}
	}
}
