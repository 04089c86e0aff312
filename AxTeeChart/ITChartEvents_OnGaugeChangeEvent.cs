/*
 * Carries the index of the series behind a gauge-change callback as a read-only field.
 */
using System;
using System.Runtime.InteropServices.Expando;

namespace AxTeeChart
{
    public class ITChartEvents_OnGaugeChangeEvent : EventArgs
    {
        public readonly int SeriesIndex;

        public ITChartEvents_OnGaugeChangeEvent(int SeriesIndex)
        {
            this.SeriesIndex = SeriesIndex;
        }
    }

}
