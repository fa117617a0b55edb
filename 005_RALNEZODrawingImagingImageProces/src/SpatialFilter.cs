/*
 * Holds a square integer convolution kernel with a divisor and a bias; SpatialProcessFilter reads
 * it, and it is filled entry by entry or from a preset through SetType. Setting Dimension
 * allocates a fresh all-zero matrix, so it must come before any coefficient is written. Every
 * preset is 3x3 with divisor 1, and its coefficients sum to zero, so a uniform area yields just
 * the bias.
 */
using System;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.Drawing.Printing;
using System.Drawing.Design;

namespace RALNEZO.Drawing.Imaging.ImageProcess
{
	/// <summary>
	/// SpatialFilter class.
	/// </summary>
	public class SpatialFilter {
		private int m_divisor = 0;
		private int m_bias = 0;
		private int m_dimension = 0;

        /// <summary>
        /// Null until Dimension is set to a positive value; both indexers depend on it.
        /// </summary>
        private Int32[,] m_matrix = null;

		public SpatialFilter() {}

		/// <summary>
		/// Builds the kernel at once from a preset, whereas the default constructor leaves
		/// Dimension at 0 and no matrix.
		/// </summary>
		public SpatialFilter(Type type) {
			SetType(type);
		}

		// operators

		public int this[int row, int col] {
			get { return m_matrix[row, col]; }
			set { m_matrix[row, col] = value; }
		}

		/// <summary>
		/// Row-major flat index: with dimension 3, index 5 is [1, 2]. Both the 3x3 and the NxN
		/// paths in SpatialProcessFilter read coefficients this way.
		/// </summary>
		public int this[int index] {
			get { return m_matrix[index / m_dimension, index % m_dimension]; }
			set { m_matrix[index / m_dimension, index % m_dimension] = value; }
		}

		// public methods

		// matrix   0 1 2
		//          3 4 5
		//          6 7 8

		private void Construct3x3(int divisor, int bias, int[,] matrix) {
			// Setting Dimension replaces the matrix before the copy, so no earlier coefficients
			// survive.
			Divisor = divisor;
			Bias = bias;
			Dimension = 3;
	
			for(int row = 0; row < m_dimension; row++) {
				for(int col = 0; col < m_dimension; col++) {
					m_matrix[row, col] = matrix[row, col];
				}
			}
		}

		public void SetType(Type type) {
			// Type values not listed here leave the filter unchanged, since the switch has no
			// default case.
			switch(type) {
				case Type.EmbossN:
					{
                        // Emboss kernels subtract one neighbour from the opposite one, and bias
                        // 128 puts flat areas at mid grey. The other entries stay 0 from the array
                        // allocation.
                        int[,] matrix = new Int32[3, 3];

						matrix[0,1] = 1;
						matrix[2,1] = -1;
										
						Construct3x3(1, 128, matrix);
					}
					break;
				case Type.EmbossNE:
					{
                        int[,] matrix = new Int32[3, 3];
											
						matrix[0,2] = 1;
						matrix[2,0] = -1;
										
						Construct3x3(1, 128, matrix);
					}
					break;
				case Type.EmbossE:
					{
                        int[,] matrix = new Int32[3, 3];
											
						matrix[1,0] = -1;
						matrix[1,2] = 1;
										
						Construct3x3(1, 128, matrix);
					}
					break;
				case Type.EmbossSE:
					{
                        int[,] matrix = new Int32[3, 3];

						matrix[0,0] = -1;
						matrix[2,2] = 1;
										
						Construct3x3(1, 128, matrix);
					}
					break;
				case Type.EmbossS:
					{
                        int[,] matrix = new Int32[3, 3];

						matrix[0,1] = -1;
						matrix[2,1] = 1;
										
						Construct3x3(1, 128, matrix);
					}
					break;
				case Type.EmbossSW:
					{
                        int[,] matrix = new Int32[3, 3];

						matrix[0,2] = -1;
						matrix[2,0] = 1;
										
						Construct3x3(1, 128, matrix);
					}
					break;
				case Type.EmbossW:
					{
                        int[,] matrix = new Int32[3, 3];

						matrix[1,0] = 1;
						matrix[1,2] = -1;
										
						Construct3x3(1, 128, matrix);
					}
					break;
				case Type.EmbossNW:
					{
                        int[,] matrix = new Int32[3, 3];
											
						matrix[0,0] = 1;
						matrix[2,2] = -1;
										
						Construct3x3(1, 128, matrix);
					}
					break;
				case Type.GradientN:
					// Row 0 of each literal is the top kernel row, which is applied to the upper
					// source row. GradientN weights the top row +1 and the bottom row -1.
					Construct3x3(1,   0, new int[,] {{ 1,  1,  1}, { 1, -2,  1}, {-1, -1, -1}}); 
					break;
				case Type.GradientNE:
					Construct3x3(1,   0, new int[,] {{ 1,  1,  1}, {-1, -2,  1}, {-1, -1,  1}}); 
					break;
				case Type.GradientE:
					Construct3x3(1,   0, new int[,] {{-1,  1,  1}, {-1, -2,  1}, {-1,  1,  1}}); 
					break;
				case Type.GradientSE:
					Construct3x3(1,   0, new int[,] {{-1, -1,  1}, {-1, -2,  1}, { 1,  1,  1}}); 
					break;
				case Type.GradientS:
					Construct3x3(1,   0, new int[,] {{-1, -1, -1}, { 1, -2,  1}, { 1,  1,  1}}); 
					break;
				case Type.GradientSW:
					Construct3x3(1,   0, new int[,] {{ 1, -1, -1}, { 1, -2, -1}, { 1,  1,  1}}); 
					break;
				case Type.GradientW:
					Construct3x3(1,   0, new int[,] {{ 1,  1, -1}, { 1, -2, -1}, { 1,  1, -1}}); 
					break;
				case Type.GradientNW:
					Construct3x3(1,   0, new int[,] {{ 1,  1,  1}, { 1, -2, -1}, { 1, -1, -1}}); 
					break;
				// Laplace kernels weigh the centre against its neighbours with opposite sign, so
				// they give 0 on linear ramps as well as on flat areas.
				case Type.Laplace1:
					Construct3x3(1,   0, new int[,] {{ 0, -1,  0}, {-1,  4, -1}, { 0, -1,  0}}); 
					break;
				case Type.Laplace2:
					Construct3x3(1,   0, new int[,] {{-1, -1, -1}, {-1,  8, -1}, {-1, -1, -1}}); 
					break;
				case Type.Laplace3:
					Construct3x3(1,   0, new int[,] {{ 1, -2,  1}, {-2,  4, -2}, { 1, -2,  1}}); 
					break;
				case Type.LaplaceDiag:
					Construct3x3(1,   0, new int[,] {{-1,  0, -1}, { 0,  4,  0}, {-1,  0, -1}}); 
					break;
				case Type.LaplaceHorz:
					Construct3x3(1,   0, new int[,] {{ 0, -1,  0}, { 0,  2,  0}, { 0, -1,  0}}); 
					break;
				case Type.LaplaceVert:
					Construct3x3(1,   0, new int[,] {{ 0,  0,  0}, {-1,  2, -1}, { 0,  0,  0}}); 
					break;
				// The Horz kernels take the top row minus the bottom row (Prewitt the reverse),
				// and the Vert kernels take the left column minus the right.
				case Type.SobelHorz:
					Construct3x3(1,   0, new int[,] {{ 1,  2,  1}, { 0,  0,  0}, {-1, -2, -1}}); 
					break;
				case Type.SobelVert:
					Construct3x3(1,   0, new int[,] {{ 1,  0, -1}, { 2,  0, -2}, { 1,  0, -1}}); 
					break;
				case Type.PrewittHorz:
					Construct3x3(1,   0, new int[,] {{ -1, -1, -1}, { 0,  0,  0}, { 1,  1,  1}}); 
					break;
				case Type.PrewittVert:
					Construct3x3(1,   0, new int[,] {{ 1,  0, -1}, { 1,  0, -1}, { 1,  0, -1}});
					break;
				// Shift differences take the centre minus one neighbour: [0,0], [0,1] or [1,0].
				case Type.ShiftDiffDiag:
					{
                        int[,] matrix = new Int32[3, 3];
											
						matrix[0,0] = -1;
						matrix[1,1] = 1;
										
						Construct3x3(1,   0, matrix);
					}
					break;
				case Type.ShiftDiffHorz:
					{
                        int[,] matrix = new Int32[3, 3];
											
						matrix[0,1] = -1;
						matrix[1,1] = 1;
										
						Construct3x3(1,   0, matrix);
					}
					break;
				case Type.ShiftDiffVert:
					{
                        int[,] matrix = new Int32[3, 3];
											
						matrix[1,0] = -1;
						matrix[1,1] = 1;
										
						Construct3x3(1,   0, matrix);
					}
					break;
				// Line-segment kernels weight one line of three cells +2 and the other six cells
				// -1.
				case Type.LineSegHorz:
					Construct3x3(1,   0, new int[,] {{ -1, -1, -1}, { 2,  2,  2}, { -1, -1, -1}}); 
					break;
				case Type.LineSegVert:
					Construct3x3(1,   0, new int[,] {{ -1,  2, -1}, { -1, 2, -1}, { -1,   2, -1}}); 
					break;
				case Type.LineSegL2R:
					Construct3x3(1,   0, new int[,] {{ -1, -1, 2}, { -1, 2, -1}, { 2,   -1, -1}}); 
					break;
				case Type.LineSegR2L:
					Construct3x3(1,   0, new int[,] {{ 2, -1, -1}, { -1, 2, -1}, { -1, -1, 2}}); 
					break;
			}
		}
	
		// properties

		public int Divisor {
			get { return m_divisor; }
			set { m_divisor = value; }
		}

		public int Bias { 
			get { return m_bias; }
			set { m_bias = value; }
		}

		public int Dimension {
			get { return m_dimension; }
			// Any positive value replaces the matrix with a zeroed one, even if the value is
			// unchanged; zero or less drops the matrix.
			set {
				m_dimension = value;
				if(m_dimension > 0)
					m_matrix = new Int32[m_dimension, m_dimension];
				else
					m_matrix = null;
			}
		}

		// enumerations

		public enum Type {
			/// <summary>
			/// SetType has a case for each of these 33 values.
			/// </summary>
			EmbossN = 0,
			EmbossNE = 1,
			EmbossE = 2,
			EmbossSE = 3,
			EmbossS = 4,
			EmbossSW = 5,
			EmbossW = 6,
			EmbossNW = 7,
			GradientN = 8,
			GradientNE = 9,
			GradientE = 10,
			GradientSE = 11,
			GradientS = 12,
			GradientSW = 13,
			GradientW = 14,
			GradientNW = 15,
			Laplace1 = 16,
			Laplace2 = 17,
			Laplace3 = 18,
			LaplaceDiag = 19,
			LaplaceHorz = 20,
			LaplaceVert = 21,
			SobelHorz = 22,
			SobelVert = 23,
			PrewittHorz = 24,
			PrewittVert = 25,
			ShiftDiffDiag = 26,
			ShiftDiffHorz = 27,
			ShiftDiffVert = 28,
			LineSegHorz = 29,
			LineSegVert = 30,
			LineSegL2R = 31,
			LineSegR2L = 32,
		}
	}
}
