/*
 * Carries the single series index for the after-draw-values event, read-only after construction.
 */
using System;
using System.Runtime.InteropServices.Expando;

namespace AxTeeChart
{
    public class ITChartEvents_OnSeriesAfterDrawValuesEvent : EventArgs
    {
        public readonly int SeriesIndex;

        public ITChartEvents_OnSeriesAfterDrawValuesEvent(int SeriesIndex)
        {
            this.SeriesIndex = SeriesIndex;
        }
    }

}
