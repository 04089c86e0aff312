/*
 * Calendar change args. Event, Date, WeekDay and Value are readonly, and Date is an int rather
 * than a DateTime.
 */
using System;
using System.Runtime.InteropServices.Expando;

namespace AxTeeChart
{
    public class ITChartEvents_OnCalendarSeriesChangeEvent : EventArgs
    {
        public readonly TeeChart.PointerEvent Event;
        public readonly int Date;
        public readonly int WeekDay;
        public readonly double Value;
        /// <summary>
        /// Color is the only writable field, so it is the only value a handler can change.
        /// </summary>
        public System.Drawing.Color Color;

        public ITChartEvents_OnCalendarSeriesChangeEvent(TeeChart.PointerEvent Event, int Date, int WeekDay, double Value, System.Drawing.Color Color)
        {
            this.Event = Event;
            this.Date = Date;
            this.WeekDay = WeekDay;
            this.Value = Value;
            this.Color = Color;
        }
    }

}
