/*
 * Identifies one point by read-only series and value indices. BarStyle starts as the caller's
 * style, and a handler may overwrite it with another EBarStyle value.
 */
using System;
using System.Runtime.InteropServices.Expando;

namespace AxTeeChart
{
    public class ITChartEvents_OnGetSeriesBarStyleEvent : EventArgs
    {
        public readonly int SeriesIndex;
        public readonly int ValueIndex;
        public TeeChart.EBarStyle BarStyle;

        public ITChartEvents_OnGetSeriesBarStyleEvent(int SeriesIndex, int ValueIndex, TeeChart.EBarStyle BarStyle)
        {
            this.SeriesIndex = SeriesIndex;
            this.ValueIndex = ValueIndex;
            this.BarStyle = BarStyle;
        }
    }

}
