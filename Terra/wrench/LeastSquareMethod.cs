/*
 * Fits a polynomial to x/y data by least squares and reports the linear correlation coefficient of
 * the data. compute builds the normal equations from power sums of x, with every weight fixed at
 * 1. calcLinearEquation then solves them by recursive elimination. n is the number of
 * coefficients, so the fitted polynomial has degree n - 1 and coefficient i multiplies x to the
 * power i.
 */
using System;

namespace wrench {
    class LeastSquareMethod {
        private double[] x = null;    // 説明変数（x軸）データ群
        private double[] y = null;    // 被説明変数（y軸）データ群
        private double[] weight = null;   // ウェイト係数データ群
        private int n = 0;        // 多項式の次数
        private double[] coefficient = null;

        public LeastSquareMethod(double[] x, double[] y, int n) {
            // 引数チェック＆例外スロー
            if (x == null || y == null || x.Length < 2 || x.Length != y.Length || n < 2) {
                // Rejects null or mismatched arrays, fewer than two points and n below 2; n = 2
                // fits a straight line c0 + c1·x.
                throw new System.ArgumentException("LeastSquareMethod occurred.");
            }

            // Member set
            this.x = x;
            this.y = y;
            this.n = n;

            // ウェイト係数は1固定
            this.weight = new double[x.Length];
            for (int i = 0; i < x.Length; i++) {
                this.weight[i] = 1.0;
            }
        }

        /// <summary>
        /// Correlation coefficient of x and y, independent of n, e.g. x=[1,2,3], y=[2,4,6] gives 1;
        /// constant x or y gives 0/0, i.e. NaN.
        /// </summary>
        public double getR() {
            double sumX2 = 0.0;
            double sumX = 0.0;
            double sumY = 0.0;
            double sumY2 = 0.0;
            double sumXY = 0.0;
            for (int i = 0; i < this.y.Length; i++) {
                sumX2 += Math.Pow(this.x[i], 2.0);
                sumX += this.x[i];
                sumY += this.y[i];
                sumXY += this.x[i] * this.y[i];
                sumY2 += Math.Pow(this.y[i], 2.0);
            }
            double sumX_2 = Math.Pow(sumX, 2.0);
            double sumY_2 = Math.Pow(sumY, 2.0);

            int count = this.y.Length;
            return (count * sumXY - sumX * sumY) / (Math.Sqrt(count * sumX2 - sumX_2) * Math.Sqrt(count * sumY2 - sumY_2));
        }

        public double[] getCoefficient() {
            this.compute();
            return this.coefficient;
        }

        /// <summary>
        /// Leaves coefficient unchanged, so still null before any successful fit, when there are
        /// fewer points than coefficients.
        /// </summary>
        private void compute() {
            if (this.x == null ||
                this.y == null ||
                this.x.Length <= 1 ||
                this.x.Length != this.y.Length ||
                this.x.Length < this.n ||
                this.n < 2) {
                return;
            }

            // a[k] is the sum of x^k for k up to 2(n-1), the highest power any normal-equation
            // entry needs; arrayA[i, j] then reuses a[i + j].
            double[] a = new double[(this.n - 1) * 2 + 1];
            for (int i = 0; i < a.Length; i++) {
                for (int j = 0; j < this.x.Length; j++) {
                    a[i] = a[i] + (Math.Pow(this.x[j], i) * this.weight[j]);
                }
            }

            double[] b = new double[this.n];
            for (int i = 0; i < b.Length; i++) {
                for (int j = 0; j < this.x.Length; j++) {
                    b[i] = b[i] + (Math.Pow(this.x[j], i) * this.y[j] * this.weight[j]);
                }
            }

            double[,] arrayA = new double[this.n, this.n];
            for (int i = 0; i < this.n; i++) {
                for (int j = 0; j < this.n; j++) {
                    arrayA[i, j] = a[i + j];
                }
            }

            coefficient = this.calcLinearEquation(arrayA, b);
        }

        private double[] calcLinearEquation(double[,] a, double[] b) {
            // Returns null for an empty system, a size mismatch, a non-square matrix or, further
            // down, an all-zero matrix; getCoefficient then yields null.
            if (a == null || b == null || a.GetLength(0) == 0 || a.GetLength(0) != b.Length) {
                return null;
            }

            for (int i = 0; i <= a.GetLength(0); i++) {
                if (a.GetLength(0) != a.GetLength(1)) return null;
            }

            int arrayNumMinus1 = a.GetLength(0) - 1;
            double[] x = new double[a.GetLength(0)];

            // A single equation is solved directly; this ends the recursion, which removes one
            // unknown per level.
            if (arrayNumMinus1 == 0) {
                x[0] = b[0] / a[0, 0];
                return x;
            }

            double[,] a1 = new double[arrayNumMinus1, arrayNumMinus1];
            double[] b1 = new double[arrayNumMinus1];

            int pivotRow = -1;
            int pivotCol = -1;
            // The pivot is the first non-zero entry of the first row that has one.
            for (int i = 0; i <= arrayNumMinus1; i++) {
                for (int j = 0; j <= arrayNumMinus1; j++) {
                    if (a[i, j] != 0) {
                        pivotCol = j;
                        break;
                    }
                }
                if (pivotCol != -1) {
                    pivotRow = i;
                    break;
                }
            }

            if (pivotRow == -1) {
                return null;
            }

            int i1 = 0;
            for (int i = 0; i <= arrayNumMinus1; i++) {
                if (i == pivotRow) continue;

                // Every other row is combined with the pivot row without division: scaled by the
                // pivot, minus the pivot row times that row's pivot-column entry, which zeroes the
                // pivot column so it can be dropped.
                b1[i1] = b[i] * a[pivotRow, pivotCol] - b[pivotRow] * a[i, pivotCol];

                int j1 = 0;
                for (int j = 0; j <= arrayNumMinus1; j++) {
                    if (j == pivotCol) continue;

                    a1[i1, j1] = a[i, j] * a[pivotRow, pivotCol] - a[pivotRow, j] * a[i, pivotCol];
                    j1++;
                }
                i1++;
            }

            double[] x1 = this.calcLinearEquation(a1, b1);
            if (x1 == null) return null;
            double bLine = b[pivotRow];
            i1 = 0;
            for (int i = 0; i <= arrayNumMinus1; i++) {
                if (i == pivotCol) continue;
                bLine = bLine - a[pivotRow, i] * x1[i1];
                x[i] = x1[i1];
                i1++;
            }

            // Back-substitution: the pivot row's right side minus the known terms, divided by the
            // pivot, gives the dropped unknown. E.g. [[2,1],[1,3]]·x = [3,4] reduces to 5·x1 = 5,
            // so x1 = 1, then x0 = (3 - 1)/2 = 1.
            x[pivotCol] = bLine / a[pivotRow, pivotCol];

            return x;
        }
    }
}
