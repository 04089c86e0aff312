/*
 * Holds only the readonly pointer event of a background click.
 */
using System;
using System.Runtime.InteropServices.Expando;

namespace AxTeeChart
{
    public class ITChartEvents_OnClickBackgroundEvent : EventArgs
    {
        public readonly TeeChart.PointerEvent Event;

        public ITChartEvents_OnClickBackgroundEvent(TeeChart.PointerEvent Event)
        {
            this.Event = Event;
        }
    }

}
