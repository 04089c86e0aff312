/*
 * Carries only the index of the series the mouse left, fixed at construction.
 */
using System;
using System.Runtime.InteropServices.Expando;

namespace AxTeeChart
{
    public class ITChartEvents_OnMouseLeaveSeriesEvent : EventArgs
    {
        public readonly int SeriesIndex;

        public ITChartEvents_OnMouseLeaveSeriesEvent(int SeriesIndex)
        {
            this.SeriesIndex = SeriesIndex;
        }
    }

}
