/*
 * Pairs the pointer event with the clicked axis; both fields are readonly.
 */
using System;
using System.Runtime.InteropServices.Expando;

namespace AxTeeChart
{
    public class ITChartEvents_OnClickAxisEvent : EventArgs
    {
        public readonly TeeChart.PointerEvent Event;
        public readonly TeeChart.Axis The_Axis;

        public ITChartEvents_OnClickAxisEvent(TeeChart.PointerEvent Event, TeeChart.Axis The_Axis)
        {
            this.Event = Event;
            this.The_Axis = The_Axis;
        }
    }

}
