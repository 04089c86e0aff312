/*
 * All four legend-rectangle edges are writable, so a handler can resize or shift the legend; the
 * multicaster copies each field back after raising the event.
 */
using System;
using System.Runtime.InteropServices.Expando;

namespace AxTeeChart
{
    public class ITChartEvents_OnGetLegendRectEvent : EventArgs
    {
        public int Left;
        public int Top;
        public int Right;
        public int Bottom;

        public ITChartEvents_OnGetLegendRectEvent(int Left, int Top, int Right, int Bottom)
        {
            this.Left = Left;
            this.Top = Top;
            this.Right = Right;
            this.Bottom = Bottom;
        }
    }

}
