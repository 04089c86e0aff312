/*
 * Evaluates a cubic spline through the given points with zero second derivative at both ends. The
 * first spline call solves for the second derivative at every point and caches it, and later calls
 * reuse that cache, so xs and ys must not change afterwards.
 */
using System;

namespace wrench.math {
    internal class Interpolation {
        private int n;
        private double[] xs;
        private double[] ys;
        private bool sp_initialized;
        private double[] sp_y2s;

        public Interpolation(double[] _xs, double[] _ys) {
            n = _xs.Length;
            xs = _xs;
            ys = _ys;
            sp_initialized = false;
        }

        public double spline(double x) {
            double[] u;

            if (!this.sp_initialized) {
                // Needs at least two points; with exactly two, every second derivative is 0 and
                // the spline is a straight line.
                u = new double[this.n - 1];
                this.sp_y2s = new double[this.n];
                this.sp_y2s[0] = 0.0;
                u[0] = this.sp_y2s[0];
                for (int i = 1; i <= this.n - 2; i++) {
                    double sig = (this.xs[i] - this.xs[i - 1]) / (this.xs[i + 1] - this.xs[i - 1]);
                    double p = sig * this.sp_y2s[i - 1] + 2.0;
                    this.sp_y2s[i] = (sig - 1.0) / p;
                    u[i] = (this.ys[i + 1] - this.ys[i]) / (this.xs[i + 1] - this.xs[i]) - (this.ys[i] - this.ys[i - 1]) / (this.xs[i] - this.xs[i - 1]);
                    u[i] = (6.0 * u[i] / (this.xs[i + 1] - this.xs[i - 1]) - sig * u[i - 1]) / p;
                }

                double qn = 0.0, un = 0.0;
                this.sp_y2s[this.n - 1] = (un - qn * u[this.n - 2]) / (qn * this.sp_y2s[this.n - 2] + 1.0);
                for (int i = this.n - 2; i >= 0; i--) {
                    this.sp_y2s[i] = this.sp_y2s[i] * this.sp_y2s[i + 1] + u[i];
                }
                this.sp_initialized = true;
            }

            int klo = 0;
            int khi = this.n - 1;
            int k;
            // Bisection assumes ascending xs; an x outside the table is extrapolated from the
            // first or last interval.
            while (khi - klo > 1) {
                k = (khi + klo) >> 1;
                if (this.xs[k] > x) khi = k;
                else klo = k;
            }
            double h = this.xs[khi] - this.xs[klo];
            // Two equal neighbouring x values make the interval width zero and throw.
            if (h == 0.0) {
                throw new ArithmeticException();
            }

            double a = (this.xs[khi] - x) / h;
            double b = (x - this.xs[klo]) / h;
            return a * this.ys[klo] + b * this.ys[khi] + ((a * a * a - a) * this.sp_y2s[klo] + (b * b * b - b) * this.sp_y2s[khi]) * (h * h) / 6.0;
        }
    }
}
