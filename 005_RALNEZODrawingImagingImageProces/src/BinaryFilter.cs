/*
 * BinaryFilter holds a square integer matrix and a Max flag that BinaryProcessFilter reads to run
 * either a neighbourhood maximum or minimum over each colour byte. SetType loads one of eight 3x3
 * presets through Construct3x3, which sets Max and Dimension before copying the cells. In the
 * matrix, 0 takes the neighbour as is, DontCare skips it, and any other value is added to the
 * neighbour and clamped to 0..255. The Erosion presets set Max to true and the Dilation presets
 * set it to false.
 */
using System;

namespace RALNEZO.Drawing.Imaging.ImageProcess
{
	public class BinaryFilter
	{
		/****************************************************************
		 * Enumerators
		 ***************************************************************/

		// Binary filter type
		public enum Type
		{
			ErosionOmni,
			ErosionHorz,
			ErosionVert,
			ErosionDiag,
			DilationOmni,
			DilationHorz,
			DilationVert,
			DilationDiag,
		}

		/// <summary>
		/// 256 lies outside the 0..255 range of a pixel byte and marks a cell that the processing
		/// step skips.
		/// </summary>
		public const int DontCare = 256;

		/// <summary>
		/// Leaves Dimension at 0 and the matrix null, so the indexers throw until Dimension is set.
		/// </summary>
		public BinaryFilter()
		{ }

		public BinaryFilter(BinaryFilter.Type type)
		{
			SetType(type);
		}

		// Sets particular binary filter
		public void SetType(BinaryFilter.Type type)
		{
			switch (type)
			{
				case BinaryFilter.Type.ErosionOmni:
					Construct3x3(true, new int[,] { 
					{ 0, 0, 0 },
					{ 0, 0, 0 },
					{ 0, 0, 0 } 
				});
					break;

				case BinaryFilter.Type.ErosionHorz:
					Construct3x3(true, new int[,] { 
					{ DontCare, DontCare, DontCare },
					{ 0, 0, 0 },
					{ DontCare, DontCare, DontCare } 
				});
					break;

				case BinaryFilter.Type.ErosionVert:
					Construct3x3(true, new int[,] { 
					{ DontCare, 0, DontCare },
					{ DontCare, 0, DontCare },
					{ DontCare, 0, DontCare } 
				});
					break;

				case BinaryFilter.Type.ErosionDiag:
					Construct3x3(true, new int[,] { 
					{ 0, DontCare, 0 },
					{ DontCare, 0, DontCare },
					{ 0, DontCare, 0 } 
				});
					break;

				case BinaryFilter.Type.DilationOmni:
					Construct3x3(false, new int[,] { 
					{ 0, 0, 0 },
					{ 0, 0, 0 },
					{ 0, 0, 0 } 
				});
					break;

				case BinaryFilter.Type.DilationHorz:
					Construct3x3(false, new int[,] { 
					{ DontCare, DontCare, DontCare },
					{ 0, 0, 0 },
					{ DontCare, DontCare, DontCare } 
				});
					break;

				case BinaryFilter.Type.DilationVert:
					Construct3x3(false, new int[,] { 
					{ DontCare, 0, DontCare },
					{ DontCare, 0, DontCare },
					{ DontCare, 0, DontCare } 
				});
					break;

				case BinaryFilter.Type.DilationDiag:
					Construct3x3(false, new int[,] { 
					{ 0, DontCare, 0 },
					{ DontCare, 0, DontCare },
					{ 0, DontCare, 0 } 
				});
					break;

				// An unlisted type leaves the current matrix and Max unchanged.
				default:
					break;
			}
		}

		private void Construct3x3(Boolean max, int[,] matrix)
		{
			// Dimension has to be set before the copy, because setting it allocates a new zeroed
			// matrix; the argument must be at least 3x3.
			Max = max;
			Dimension = 3;
			for (int i = 0; i < m_dimension; ++i)
			{
				for (int j = 0; j < m_dimension; ++j)
				{
					m_matrix[i, j] = matrix[i, j];
				}
			}
		}

		// Max or min filter
		public Boolean Max
		{
			get { return m_max; }
			set { m_max = value; }
		}

		// matrix dimension
		public int Dimension
		{
			get { return m_dimension; }


			// Every assignment drops the previous cells, even one that keeps the same size.
			set
			{
				m_dimension = value;
				if (m_dimension > 0)
				{
					// allocate spatial matrix
					m_matrix = new int[m_dimension, m_dimension];
				}
				else
				{
					m_matrix = null;
				}
			}
		}

		// matrix access method
		public int this[int row, int col]
		{
			get { return m_matrix[row, col]; }

			// set value
			set { m_matrix[row, col] = value; }
		}

		// another matrix access method
		public int this[int index]
		{
			// Row-major flat index; with Dimension 3, index 5 maps to row 1, column 2.
			get { return m_matrix[index / m_dimension, index % m_dimension]; }

			// set value
			set { m_matrix[index / m_dimension, index % m_dimension] = value; }
		}
		private Boolean m_max;			// Max or Min filter
		private int m_dimension;		// matrix dimension
		private int[,] m_matrix = null;	// spatial matrix

	} // class BinaryFilter

}
