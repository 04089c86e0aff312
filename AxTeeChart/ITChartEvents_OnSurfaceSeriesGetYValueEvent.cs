/*
 * Carries a series index and integer X and Z grid positions, all read-only, with a writable double
 * Y that a handler can set for that position.
 */
using System;
using System.Runtime.InteropServices.Expando;

namespace AxTeeChart
{
    public class ITChartEvents_OnSurfaceSeriesGetYValueEvent : EventArgs
    {
        public readonly int SeriesIndex;
        public readonly int X;
        public readonly int Z;
        public double Y;

        public ITChartEvents_OnSurfaceSeriesGetYValueEvent(int SeriesIndex, int X, int Z, double Y)
        {
            this.SeriesIndex = SeriesIndex;
            this.X = X;
            this.Z = Z;
            this.Y = Y;
        }
    }

}
