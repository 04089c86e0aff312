using System;
using System.Runtime.InteropServices.Expando;

namespace AxTeeChart
{
    /// <summary>
    /// All five fields are readonly ints. Series is an int here, not a TeeChart.Series object as in
    /// most other args classes.
    /// </summary>
    public class ITChartEvents_OnDragMarksToolDraggedMarkEvent : EventArgs
    {
        public readonly int Series;
        public readonly int MarkIndex;
        public readonly int ValueIndex;
        public readonly int X;
        public readonly int Y;

        public ITChartEvents_OnDragMarksToolDraggedMarkEvent(int Series, int MarkIndex, int ValueIndex, int X, int Y)
        {
            this.Series = Series;
            this.MarkIndex = MarkIndex;
            this.ValueIndex = ValueIndex;
            this.X = X;
            this.Y = Y;
        }
    }

}
