/*
 * Carries the series and value index of one point, both fixed at construction, plus a pointer
 * style that stays writable so a handler can replace it.
 */
using System;
using System.Runtime.InteropServices.Expando;

namespace AxTeeChart
{
    public class ITChartEvents_OnGetSeriesPointerStyleEvent : EventArgs
    {
        public readonly int SeriesIndex;
        public readonly int ValueIndex;
        public TeeChart.EPointerStyle AStyle;

        public ITChartEvents_OnGetSeriesPointerStyleEvent(int SeriesIndex, int ValueIndex, TeeChart.EPointerStyle AStyle)
        {
            this.SeriesIndex = SeriesIndex;
            this.ValueIndex = ValueIndex;
            this.AStyle = AStyle;
        }
    }

}
