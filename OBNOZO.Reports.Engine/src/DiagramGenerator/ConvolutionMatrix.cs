/*
 * Holds the weights of a square convolution filter together with a factor and an offset, and can
 * fill the weights with one value.
 */
using System.Drawing.Imaging;

namespace OBNOZO.Reports.Engine.DiagramGenerator
{
    /// <summary>
    /// Matrix parameters container class.
    /// </summary>
    public class ConvolutionMatrix
    {
        /// <summary>
        /// Matrix.
        /// </summary>
        public double[,] Matrix;
    
        /// <summary>
        /// Matrix size (square matrix with the size given to the constructor).
        /// </summary>
        public int MatrixSize = 3;

        /// <summary>
        /// Matrix factor.
        /// </summary>
        public double Factor = 1;

        /// <summary>
        /// Matrix offset value.
        /// </summary>
        public double Offset = 1;

        /// <summary>
        /// Contructor.
        /// </summary>
        /// <param name="size">Matrix size.</param>
        public ConvolutionMatrix( int size )
        {
            MatrixSize = size;
            Matrix = new double[size, size];
        }

        /// <summary>
        /// Writes value into every cell whose row and column are below MatrixSize, which the
        /// constructor sets to the requested size; for a 3 by 3 matrix, all nine cells get it.
        /// </summary>
        public void SetAll( double value )
        {
            for ( int i = 0; i < MatrixSize; i++ )
            {
                for ( int j = 0; j < MatrixSize; j++ )
                {
                    Matrix[i, j] = value;
                }
            }
        }
	}    
}
