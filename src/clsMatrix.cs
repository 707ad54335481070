using System;

namespace LorviBex
{
    /// <summary>
    /// Small dense matrix operations for the colour and lux calibration (3x3 and 3x1 / 1x3).
    /// </summary>
    public static class clsMatrix
    {
        /// <summary>
        /// Product A·B; the columns of A must match the rows of B.
        /// </summary>
        public static double[,] Multiply(double[,] A, double[,] B)
        {
            int rows = A.GetLength(0), inner = A.GetLength(1), cols = B.GetLength(1);
            if (B.GetLength(0) != inner)
                throw new ArgumentException("Matrix sizes do not match");

            double[,] result = new double[rows, cols];
            for (int i = 0; i < rows; i++)
                for (int j = 0; j < cols; j++)
                    for (int k = 0; k < inner; k++)
                        result[i, j] += A[i, k] * B[k, j];
            return result;
        }

        /// <summary>
        /// Inverse of a square matrix by Gauss-Jordan elimination with partial pivoting.
        /// </summary>
        public static double[,] Inverse(double[,] A)
        {
            int n = A.GetLength(0);
            double[,] a = (double[,])A.Clone();
            double[,] inv = new double[n, n];
            for (int i = 0; i < n; i++) inv[i, i] = 1.0;

            for (int col = 0; col < n; col++)
            {
                int pivot = col;
                for (int r = col + 1; r < n; r++)
                    if (Math.Abs(a[r, col]) > Math.Abs(a[pivot, col])) pivot = r;
                if (a[pivot, col] == 0.0)
                    throw new ArgumentException("Matrix is singular");

                for (int k = 0; k < n; k++)
                {
                    double t = a[col, k]; a[col, k] = a[pivot, k]; a[pivot, k] = t;
                    t = inv[col, k]; inv[col, k] = inv[pivot, k]; inv[pivot, k] = t;
                }
                double d = a[col, col];
                for (int k = 0; k < n; k++) { a[col, k] /= d; inv[col, k] /= d; }

                for (int r = 0; r < n; r++)
                {
                    if (r == col) continue;
                    double f = a[r, col];
                    for (int k = 0; k < n; k++) { a[r, k] -= f * a[col, k]; inv[r, k] -= f * inv[col, k]; }
                }
            }
            return inv;
        }
    }
}
