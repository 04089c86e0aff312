/*
 * SeriesIndex is readonly, while the byte DrawLine can be reassigned by a handler.
 */
using System;
using System.Runtime.InteropServices.Expando;

namespace AxTeeChart
{
    public class ITChartEvents_OnDragPointToolDragPointEvent : EventArgs
    {
        public readonly int SeriesIndex;
        public byte DrawLine;

        public ITChartEvents_OnDragPointToolDragPointEvent(int SeriesIndex, byte DrawLine)
        {
            this.SeriesIndex = SeriesIndex;
            this.DrawLine = DrawLine;
        }
    }

}
