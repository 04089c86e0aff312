/*
 * Evaluates a cubic spline through the stored points. The second derivatives are solved once on
 * the first call and cached, with both end second derivatives zero. Each call finds the bracketing
 * interval by bisection, which needs ascending xs. Points outside the table use the first or last
 * interval's cubic.
 */
using System;

namespace wrench.math
{
    /// <summary>
    /// Book: Numerical Recipes in C
    /// </summary>
    class Interpolation
    {
        private int n;
        private double[] xs, ys;
        private bool sp_initialized;
        private double[] sp_y2s;

        public Interpolation(double[] _xs, double[] _ys)
        {
            n = _xs.Length;
            xs = _xs;
            ys = _ys;
            sp_initialized = false;
        }

        public double spline(double x)
        {
            int kLow, kHigh, kMid;
            double h, a, b;

            if (!sp_initialized)
            {
                double sig, um, yp1, ypn;
                // A table needs at least two points; with one, us[0] is out of range.
                double[] us = new double[n - 1];
                sp_y2s = new double[n];
                us[0] = sp_y2s[0] = 0.0;
                for (int i = 1; i <= n - 2; i++)
                {
                    sig = (xs[i] - xs[i - 1]) / (xs[i + 1] - xs[i - 1]);
                    um = sig * sp_y2s[i - 1] + 2.0;
                    sp_y2s[i] = (sig - 1.0) / um;
                    us[i] = (ys[i + 1] - ys[i]) / (xs[i + 1] - xs[i]) - (ys[i] - ys[i - 1]) / (xs[i] - xs[i - 1]);
                    us[i] = (6.0 * us[i] / (xs[i + 1] - xs[i - 1]) - sig * us[i - 1]) / um;
                }
                yp1 = ypn = 0.0;
                // With both end values zero this yields 0, matching the zero first value.
                sp_y2s[n - 1] = (ypn - yp1 * us[n - 2]) / (yp1 * sp_y2s[n - 2] + 1.0);
                for (int i = n - 2; i >= 0; i--)
                {
                    sp_y2s[i] = sp_y2s[i] * sp_y2s[i + 1] + us[i];
                }

                sp_initialized = true;
            }

            kLow = 0;
            kHigh = n - 1;
            while (kHigh - kLow > 1)
            {
                kMid = kHigh + kLow >> 1;
                if (xs[kMid] > x) kHigh = kMid;
                else kLow = kMid;
            }

            h = xs[kHigh] - xs[kLow];
            // Equal x values at the bracket make the weights undefined, so ArithmeticException is
            // thrown.
            if (h == 0.0)
            {
                throw new ArithmeticException();
            }

            a = (xs[kHigh] - x) / h;
            b = (x - xs[kLow]) / h;
            return (a * ys[kLow] + b * ys[kHigh] 
                + ((a * a * a - a) * sp_y2s[kLow] + (b * b * b - b) * sp_y2s[kHigh]) * (h * h) / 6);
        }
    }
}
