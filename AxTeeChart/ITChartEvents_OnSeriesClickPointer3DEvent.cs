/*
 * Holds the series and value index of a clicked 3D pointer together with the X and Y coordinates
 * of the click, all read-only.
 */
using System;
using System.Runtime.InteropServices.Expando;

namespace AxTeeChart
{
    public class ITChartEvents_OnSeriesClickPointer3DEvent : EventArgs
    {
        public readonly int SeriesIndex;
        public readonly int ValueIndex;
        public readonly int X;
        public readonly int Y;

        public ITChartEvents_OnSeriesClickPointer3DEvent(int SeriesIndex, int ValueIndex, int X, int Y)
        {
            this.SeriesIndex = SeriesIndex;
            this.ValueIndex = ValueIndex;
            this.X = X;
            this.Y = Y;
        }
    }

}
