/*
 * Carries the single series index for the before-add event, read-only after construction.
 */
using System;
using System.Runtime.InteropServices.Expando;

namespace AxTeeChart
{
    public class ITChartEvents_OnSeriesBeforeAddEvent : EventArgs
    {
        public readonly int SeriesIndex;

        public ITChartEvents_OnSeriesBeforeAddEvent(int SeriesIndex)
        {
            this.SeriesIndex = SeriesIndex;
        }
    }

}
