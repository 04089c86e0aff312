using System;
using System.Runtime.InteropServices.Expando;

namespace AxTeeChart
{
    /// <summary>
    /// Mark-dragging args. Series, MarkIndex, ValueIndex, X and Y are readonly ints, and Series is
    /// again an int.
    /// </summary>
    public class ITChartEvents_OnDragMarksToolDraggingMarkEvent : EventArgs
    {
        public readonly int Series;
        public readonly int MarkIndex;
        public readonly int ValueIndex;
        public readonly int X;
        public readonly int Y;
        /// <summary>
        /// DrawingTextA and StartDrag are the only writable fields, each held as a byte rather than
        /// a bool.
        /// </summary>
        public byte DrawingTextA;
        public byte StartDrag;

        public ITChartEvents_OnDragMarksToolDraggingMarkEvent(int Series, int MarkIndex, int ValueIndex, int X, int Y, byte DrawingTextA, byte StartDrag)
        {
            this.Series = Series;
            this.MarkIndex = MarkIndex;
            this.ValueIndex = ValueIndex;
            this.X = X;
            this.Y = Y;
            this.DrawingTextA = DrawingTextA;
            this.StartDrag = StartDrag;
        }
    }

}
