/*
 * Identifies the series and value index of one tag-cloud entry being drawn, both read-only after
 * construction.
 */
using System;
using System.Runtime.InteropServices.Expando;

namespace AxTeeChart
{
    public class ITChartEvents_OnTagCloudSeriesDrawTagEvent : EventArgs
    {
        public readonly int SeriesIndex;
        public readonly int ValueIndex;

        public ITChartEvents_OnTagCloudSeriesDrawTagEvent(int SeriesIndex, int ValueIndex)
        {
            this.SeriesIndex = SeriesIndex;
            this.ValueIndex = ValueIndex;
        }
    }

}
