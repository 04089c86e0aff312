/*
 * Snap change args: ValueIndex, PixelPos and two doubles X and Y, all readonly, so a handler can
 * read but not alter them.
 */
using System;
using System.Runtime.InteropServices.Expando;

namespace AxTeeChart
{
    public class ITChartEvents_OnCursorToolSnapChangeEvent : EventArgs
    {
        public readonly int ValueIndex;
        public readonly int PixelPos;
        public readonly double X;
        public readonly double Y;

        public ITChartEvents_OnCursorToolSnapChangeEvent(int ValueIndex, int PixelPos, double X, double Y)
        {
            this.ValueIndex = ValueIndex;
            this.PixelPos = PixelPos;
            this.X = X;
            this.Y = Y;
        }
    }

}
