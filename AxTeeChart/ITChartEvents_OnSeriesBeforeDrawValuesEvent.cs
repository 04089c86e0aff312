/*
 * Carries the single series index for the before-draw-values event, read-only after construction.
 */
using System;
using System.Runtime.InteropServices.Expando;

namespace AxTeeChart
{
    public class ITChartEvents_OnSeriesBeforeDrawValuesEvent : EventArgs
    {
        public readonly int SeriesIndex;

        public ITChartEvents_OnSeriesBeforeDrawValuesEvent(int SeriesIndex)
        {
            this.SeriesIndex = SeriesIndex;
        }
    }

}
