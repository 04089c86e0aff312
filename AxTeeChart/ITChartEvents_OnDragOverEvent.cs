/*
 * Drag-over args with the same readonly fields as the drop args, plus a readonly State.
 */
using System;
using System.Runtime.InteropServices.Expando;

namespace AxTeeChart
{
    public class ITChartEvents_OnDragOverEvent : EventArgs
    {
        public readonly object Source;
        public readonly TeeChart.Series Series;
        public readonly int SerieIndex;
        public readonly int ValueIndex;
        public readonly int X;
        public readonly int Y;
        public readonly int State;
        /// <summary>
        /// CanDrop is the only writable field, an int a handler may reassign.
        /// </summary>
        public int CanDrop;

        public ITChartEvents_OnDragOverEvent(object Source, TeeChart.Series Series, int SerieIndex, int ValueIndex, int X, int Y, int State, int CanDrop)
        {
            this.Source = Source;
            this.Series = Series;
            this.SerieIndex = SerieIndex;
            this.ValueIndex = ValueIndex;
            this.X = X;
            this.Y = Y;
            this.State = State;
            this.CanDrop = CanDrop;
        }
    }

}
