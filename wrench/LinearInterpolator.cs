/*
 * Gives piecewise-linear values from a table of x and y points, finding the bracketing segment by
 * bisection. After a lookup lands within dj segments of the previous one, the next lookup starts
 * from that segment with an expanding search instead. The segment index is clamped to 0..n-2, so
 * queries outside the table extrapolate along the first or last segment. Ascending and descending
 * x tables both work. A separate method performs polynomial interpolation through arbitrary points
 * without using the stored table.
 */
namespace wrench
{
    using System;

    class LinearInterpolator
    {
        private double[] yy;
        private int n;
        /// <summary>
        /// Segment found by the latest lookup; hunt starts its search from it.
        /// </summary>
        private int jsav;
        /// <summary>
        /// Nonzero when the last two lookups were close, which makes the next lookup use hunt.
        /// </summary>
        private int cor;
        private int dj;
        private double[] xx;
        /// <summary>
        /// Points per interpolation; with 2 the returned index lies in 0..n-2, so j + 1 is always
        /// valid.
        /// </summary>
        private int mm = 2;

        public LinearInterpolator(double[] xValues, double[] yValues)
        {
            this.yy = yValues;
            this.n = xValues.Length;
            this.jsav = 0;
            this.cor = 0;
            this.xx = xValues;
            // For any table with at least one point this is 1, so hunt is chosen only when
            // successive segments differ by at most one.
            this.dj = Math.Min(1, (int)Math.Pow(n, 0.25));
        }

        private double rawInterpolate(int j, double x)
        {
            // Two equal x values would divide by zero, so the left y value is returned.
            if (xx[j] == xx[j + 1])
            {
                return yy[j];
            }
            else
            {
                return yy[j] + (x - xx[j]) / (xx[j + 1] - xx[j]) * (yy[j + 1] - yy[j]);
            }
        }

        public double getInterpolateValue(double x)
        {
            int jlo = cor != 0 ? hunt(x) : locate(x);
            return rawInterpolate(jlo, x);
        }

        private int locate(double x)
        {
            // With fewer than two points this prints a message and returns 0. rawInterpolate then
            // reads xx[1] and throws for a one-point table.
            if (n < 2 || mm < 2 || mm > n)
            {
                Console.WriteLine(this + " Locate size error");
                return 0;
            }
            bool ascnd = xx[n - 1] >= xx[0];
            int jm;
            int jl = 0;
            int ju = n - 1;
            while (ju - jl > 1)
            {
                jm = (ju + jl) >> 1;
                // Comparing with ascnd makes one test move the lower bound correctly for both
                // ascending and descending tables.
                if (x >= xx[jm] == ascnd)
                {
                    jl = jm;
                }
                else
                {
                    ju = jm;
                }
            }

            cor = Math.Abs(jl - jsav) > dj ? 0 : 1;
            jsav = jl;
            return Math.Max(0,
                    Math.Min(n - mm, jl - ((mm - 2) >> 1)));
        }

        private int hunt(double x)
        {
            int jl = jsav, jm, ju, inc = 1;
            if (n < 2 || mm < 2 || mm > n)
            {
                Console.WriteLine(this + " Hunt size error");
                return 0;
            }
            bool ascnd = xx[n - 1] > xx[0];
            if (jl < 0 || jl > n - 1)
            {
                jl = 0;
                ju = n - 1;
            }
            else if (x >= xx[jl] == ascnd)
            {
                // Steps forward by 1, 2, 4, ... segments until x is bracketed or the table end is
                // reached; the loop below then narrows the bracket by bisection.
                for (; ; )
                {
                    ju = jl + inc;
                    if (ju >= n - 1)
                    {
                        ju = n - 1;
                        break;
                    }

                    if (x < xx[ju] == ascnd)
                    {
                        break;
                    }

                    jl = ju;
                    inc += inc;
                }
            }
            else
            {
                // Same doubling search, moving toward index 0 when x lies before the saved
                // segment.
                ju = jl;
                for (; ; )
                {
                    jl = jl - inc;
                    if (jl <= 0)
                    {
                        jl = 0;
                        break;
                    }

                    if (x >= xx[jl] == ascnd)
                    {
                        break;
                    }

                    ju = jl;
                    inc += inc;
                }
            }

            while (ju - jl > 1)
            {
                jm = (ju + jl) >> 1;
                if (x >= xx[jm] == ascnd)
                {
                    jl = jm;
                }
                else
                {
                    ju = jm;
                }
            }

            cor = Math.Abs(jl - jsav) > dj ? 0 : 1;
            jsav = jl;
            return Math.Max(0, 
                    Math.Min(this.n - mm, jl - ((mm - 2) >> 1)));
        }

        /// <summary>
        /// Lagrange Interpolation
        /// 
        /// Polynomial interpolation and extrapolation.
        /// Given point pairs (xPoints[i], yPoints[i]) this function gives the f(z) interpolated at z.
        /// </summary>
        public double interpolate(double[] xPoints, double[] yPoints, double z)
        {
            int i;
            int j;
            int index = 0;
            int n;
            double diff;
            double dif_o;
            double calc;
            double hpf;
            double hmf;
            double den;
            
            n = xPoints.Length;
            double[] c = new double[n];
            double[] d = new double[n];

            // find the closest index to z
            diff = double.PositiveInfinity;

            // Neville's scheme: c and d hold the upward and downward corrections of the tableau,
            // and the start is the y value of the point nearest z.
            for (i = 0; i < n; i++)
            {
                c[i] = yPoints[i];
                d[i] = yPoints[i];
                dif_o = Math.Abs(z - xPoints[i]);

                if (dif_o < diff)
                {
                    index = i;
                    diff = dif_o;
                }
            }
            calc = yPoints[index];

            for (i = 1; i < n; i++)
            {
                for (j = 0; j < n - i; j++)
                {
                    hpf = xPoints[j] - z;
                    hmf = xPoints[i + j] - z;
                    den = xPoints[j] - xPoints[i + j];

                    // Duplicate x values make a divisor zero, so NaN is returned.
                    if (den == 0.0)
                    {
                        return double.NaN;
                    }
                    
                    den = (c[j + 1] - d[j]) / den;
                    c[j] = hpf * den;
                    d[j] = hmf * den;
                }

                // Picks the correction path that stays central in the tableau. E.g. points
                // (0,0),(1,1),(2,4) with z = 3 start from 4, add d[1] = 3 and then d[0] = 2,
                // giving 9.
                if (index < 0.5 * (n - i + 1))
                {
                    calc += c[index];
                }
                else
                {
                    index--;
                    calc += d[index];
                }
            }

            return calc;
        }
    }
}
