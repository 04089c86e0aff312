/*
 * Carries only the index of the series the mouse entered, fixed at construction.
 */
using System;
using System.Runtime.InteropServices.Expando;

namespace AxTeeChart
{
    public class ITChartEvents_OnMouseEnterSeriesEvent : EventArgs
    {
        public readonly int SeriesIndex;

        public ITChartEvents_OnMouseEnterSeriesEvent(int SeriesIndex)
        {
            this.SeriesIndex = SeriesIndex;
        }
    }

}
