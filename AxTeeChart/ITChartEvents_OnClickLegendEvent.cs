/*
 * Holds only the readonly pointer event of a legend click, shaped like the background click args.
 */
using System;
using System.Runtime.InteropServices.Expando;

namespace AxTeeChart
{
    public class ITChartEvents_OnClickLegendEvent : EventArgs
    {
        public readonly TeeChart.PointerEvent Event;

        public ITChartEvents_OnClickLegendEvent(TeeChart.PointerEvent Event)
        {
            this.Event = Event;
        }
    }

}
