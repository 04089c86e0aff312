/*
 * Axis-label drawing args: the axis, a native surface handle, the label value and text, and the
 * label, axis and tick geometry as ints. Sender, aSurface, Val and Y are readonly. Everything
 * else, including DrawLabel, X, the Rect and Axis fields, LabelWidth, LabelHeight, TickLength and
 * TextValue, can be overwritten by a handler.
 */
using System;
using System.Runtime.InteropServices.Expando;
using TeeChart;

namespace AxTeeChart
{
    public class ITChartEvents_OnDrawAxisLabelEvent : EventArgs
    {
        public readonly Axis Sender;
        /// <summary>
        /// aSurface is a raw IntPtr, stored only; this class neither owns nor frees it.
        /// </summary>
        public readonly IntPtr aSurface;
        public byte DrawLabel;
        public readonly double Val;
        public int X;
        public readonly int Y;
        public int RectLeft;
        public int RectTop;
        public int RectRight;
        public int RectBottom;
        public int AxisX;
        public int AxisY;
        public int AxisX2;
        public int AxisY2;
        public int LabelWidth;
        public int LabelHeight;
        public int TickLength;
        /// <summary>
        /// TextValue is the only string here; nothing checks a replacement for null or empty.
        /// </summary>
        public string TextValue;

        public ITChartEvents_OnDrawAxisLabelEvent(Axis Sender, IntPtr aSurface, byte DrawLabel, double Val, int X, int Y, int RectLeft, int RectTop, int RectRight, int RectBottom, int AxisX, int AxisY, int AxisX2, int AxisY2, int LabelWidth, int LabelHeight, int TickLength, string TextValue)
        {
            this.Sender = Sender;
            this.aSurface = aSurface;
            this.DrawLabel = DrawLabel;
            this.Val = Val;
            this.X = X;
            this.Y = Y;
            this.RectLeft = RectLeft;
            this.RectTop = RectTop;
            this.RectRight = RectRight;
            this.RectBottom = RectBottom;
            this.AxisX = AxisX;
            this.AxisY = AxisY;
            this.AxisX2 = AxisX2;
            this.AxisY2 = AxisY2;
            this.LabelWidth = LabelWidth;
            this.LabelHeight = LabelHeight;
            this.TickLength = TickLength;
            this.TextValue = TextValue;
        }
    }

}
