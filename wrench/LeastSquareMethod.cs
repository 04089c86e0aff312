using System;

namespace wrench
{
    /// <summary>
    /// Polynomial least-squares fit solved through the normal equations, with every weight equal to
    /// 1.
    /// </summary>
    class LeastSquareMethod
    {
        // To store the (x, y) of the point at which you want to interpolate.
        private double[] x;
        private double[] y;

        // Weight for each points.
        private double[] weight;

        // For polynomial expression, stand for the M in Polynomial expression.
        private int n;

        private double[] coefficient;

        /// <summary>
        /// n is the number of coefficients, so the polynomial has degree n - 1. Fewer than n points
        /// pass this check, but compute then leaves the coefficients null.
        /// </summary>
        public LeastSquareMethod(double[] x, double[] y, int n)
        {
            if (x == null || y == null || x.Length < 2 || x.Length != y.Length || n < 2)
            {
                throw new ArgumentException("LeastSquareMethod occurred.");
            }
            this.x = x;
            this.y = y;
            this.n = n;

            // At default, weight is only 1
            weight = new double[x.Length];
            for (int i = 0; i < x.Length; i++)
            {
                weight[i] = 1.0;
            }
        }

        /// <summary>
        /// to compute proper the R, namely to assess the quality of the fitting.
        /// </summary>
        public double getR()
        {
            // This is the linear correlation coefficient of x and y; it ignores n and the fitted
            // polynomial. A constant x or y makes a denominator zero.
            double sumX2 = 0;
            double sumX = 0;
            double sumY = 0;
            double sumY2 = 0;
            double sumXY = 0;
            int count = y.Length;

            for (int i = 0; i < y.Length; i++)
            {
                sumX2 += Math.Pow(x[i], 2);
                sumX += x[i];
                sumY += y[i];
                sumXY += x[i] * y[i];
                sumY2 += Math.Pow(y[i], 2);
            }

            double sumX_2 = Math.Pow(sumX, 2);
            double sumY_2 = Math.Pow(sumY, 2);

            return ((count * sumXY - sumX * sumY) / Math.Sqrt(count * sumX2 - sumX_2) / Math.Sqrt(count * sumY2 - sumY_2));
        }

        public double[] getCoefficient()
        {
            compute();
            return coefficient;
        }

        /// <summary>
        /// Leaves coefficient null on unusable input instead of throwing.
        /// </summary>
        private void compute()
        {
            if (x == null || y == null || x.Length <= 1
                || x.Length != y.Length || x.Length < n || n < 2)
            {
                return;
            }
            // Parallel with each other
            double[] X = new double[2 * n - 1];
            // X[k] is the sum of x^k over all points for k = 0..2n-2, which covers every power the
            // normal matrix needs.
            for (int i = 0; i < X.Length; i++)
            {
                for (int j = 0; j < x.Length; j++)
                {
                    X[i] = X[i] + Math.Pow(x[j], i) * weight[j];
                }
            }

            // Independent
            double[] Y = new double[n];
            for (int i = 0; i < Y.Length; i++)
            {
                for (int j = 0; j < x.Length; j++)
                {
                    Y[i] = Y[i] + Math.Pow(x[j], i) * y[j] * weight[j];
                }
            }

            // Restore the equation as (n*n 's Matrix) = (n 's Matrix)
            double[,] A = new double[n, n];
            for (int i = 0; i < n; i++)
            {
                for (int j = 0; j < n; j++)
                {
                    A[i, j] = X[i + j];
                }
            }

            // Solve the equation (n*n 's Matrix) = (n 's Matrix),
            // and the n is the number of coefficient.
            coefficient = calcLinearEquation(A, Y);
        }

        /// <summary>
        /// To solve the equation as a*X = b
        /// Enter a, b, output X
        /// </summary>
        private double[] calcLinearEquation(double[,] a, double[] b)
        {
            // To solve the equation as a*X = Y, to find the X
            // Example:
            // a = (1, 0,
            //      0, 1)
            //  ‘2’ denote the dimension of matrix (2 * 2)
            // b = (2,3)   ‘2’ denote the size of dimension of matrix (2 * 2)
            // So: (1 * x[0]) + (0 * x[1]) = 2
            //     (0 * x[0]) + (1 * x[1]) = 3

            if (a == null || b == null || a.GetLength(0) == 0 || a.GetLength(0) != b.Length)
            {
                return null;
            }
            for (int i = 0; i <= a.GetLength(0); i++)
            {
                if (a.GetLength(0) != a.GetLength(1)) return null; // To ensure the matrix 'a' is a square matrix.
            }

            // Here n is the last index, not the size. The solver picks a non-zero pivot, removes
            // its row and column by cross-multiplying, solves the smaller system by recursion,
            // then back-substitutes the pivot unknown. It returns null when a subsystem is all
            // zero. Example: a = (2, 1; 1, 3), b = (3, 5). Pivot 2 leaves 5 * x[1] = 5 * 2 - 3 * 1
            // = 7, so x[1] = 1.4 and x[0] = (3 - 1.4) / 2 = 0.8.
            int n = a.GetLength(0) - 1;

            double[] x = new double[a.GetLength(0)];

            if (n == 0)
            {
                x[0] = b[0] / a[0, 0];
                return x;
            }

            // generate dimension minus 1's matrix
            double[,] a1 = new double[n, n];
            double[] b1 = new double[n];

            // find a not zero element in a
            int pivotRow = -1;
            int pivotCol = -1;

            for (int kk = 0; kk <= n; kk++)
            {
                for (int ll = 0; ll <= n; ll++)
                {
                    if (a[kk, ll] != 0.0)
                    {
                        pivotCol = ll;
                        break;
                    }
                }
                if (pivotCol != -1)
                {
                    pivotRow = kk;
                    break;
                }
            }

            if (pivotRow == -1)
            {
                return null;
            }

            // pivotRow is not rows to use, pivotCol is not cols to use
            int ak = 0;
            for (int k = 0; k <= n; k++)
            {
                if (k == pivotRow)
                {
                    continue;
                }
                // Each other row becomes row * pivot - pivot row * a[k, pivotCol]. This zeroes the
                // pivot column so it can be dropped; values grow by one pivot factor per level.
                b1[ak] = b[k] * a[pivotRow, pivotCol] - b[pivotRow] * a[k, pivotCol];

                int al = 0;
                for (int l = 0; l <= n; l++)
                {
                    if (l == pivotCol)
                    {
                        continue;
                    }
                    a1[ak, al] = a[k, l] * a[pivotRow, pivotCol] - a[pivotRow, l] * a[k, pivotCol];
                    al = al + 1;
                }
                ak = ak + 1;
            }

            double[] x1 = calcLinearEquation(a1, b1); // use recursion algorithm
            if (x1 == null)
            {
                return null;
            }

            // The pivot unknown is b of the pivot row, minus the row's other terms with the solved
            // unknowns, divided by the pivot.
            double x3 = b[pivotRow];

            ak = 0;
            for (int k = 0; k <= n; k++)
            {
                if (k == pivotCol)
                {
                    continue;
                }
                x3 = x3 - a[pivotRow, k] * x1[ak];
                x[k] = x1[ak];
                ak++;
            }

            x[pivotCol] = x3 / a[pivotRow, pivotCol];
            return x;
        }
    }
}
