/*
 * Drop args. Every field is readonly: the untyped Source, the TeeChart.Series, SerieIndex and
 * ValueIndex, and the ints X and Y.
 */
using System;
using System.Runtime.InteropServices.Expando;

namespace AxTeeChart
{
    public class ITChartEvents_OnDragDropEvent : EventArgs
    {
        public readonly object Source;
        public readonly TeeChart.Series Series;
        public readonly int SerieIndex;
        public readonly int ValueIndex;
        public readonly int X;
        public readonly int Y;

        public ITChartEvents_OnDragDropEvent(object Source, TeeChart.Series Series, int SerieIndex, int ValueIndex, int X, int Y)
        {
            this.Source = Source;
            this.Series = Series;
            this.SerieIndex = SerieIndex;
            this.ValueIndex = ValueIndex;
            this.X = X;
            this.Y = Y;
        }
    }

}
