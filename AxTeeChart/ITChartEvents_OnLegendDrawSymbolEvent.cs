/*
 * Reports which series and value index a legend symbol belongs to, and that symbol's rectangle as
 * four separate integer edges instead of one rectangle value. Every field is read-only, so a
 * handler can read the area but not change it.
 */
using System;
using System.Runtime.InteropServices.Expando;

namespace AxTeeChart
{
    public class ITChartEvents_OnLegendDrawSymbolEvent : EventArgs
    {
        public readonly int SeriesIndex;
        public readonly int ValueIndex;
        public readonly int RectLeft;
        public readonly int RectTop;
        public readonly int RectRight;
        public readonly int RectBottom;

        public ITChartEvents_OnLegendDrawSymbolEvent(int SeriesIndex, int ValueIndex, int RectLeft, int RectTop, int RectRight, int RectBottom)
        {
            this.SeriesIndex = SeriesIndex;
            this.ValueIndex = ValueIndex;
            this.RectLeft = RectLeft;
            this.RectTop = RectTop;
            this.RectRight = RectRight;
            this.RectBottom = RectBottom;
        }
    }

}
