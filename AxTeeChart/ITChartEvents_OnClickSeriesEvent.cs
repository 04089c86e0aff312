/*
 * Series click args: the pointer event, the clicked TeeChart.Series and a ValueIndex, all
 * readonly.
 */
using System;
using System.Runtime.InteropServices.Expando;

namespace AxTeeChart
{
    public class ITChartEvents_OnClickSeriesEvent : EventArgs
    {
        public readonly TeeChart.PointerEvent Event;
        public readonly TeeChart.Series Series;
        public readonly int ValueIndex;

        public ITChartEvents_OnClickSeriesEvent(TeeChart.PointerEvent Event, TeeChart.Series Series, int ValueIndex)
        {
            this.Event = Event;
            this.Series = Series;
            this.ValueIndex = ValueIndex;
        }
    }

}
