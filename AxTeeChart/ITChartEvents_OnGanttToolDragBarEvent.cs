/*
 * Gantt drag args. aSeries is an int rather than a series object; it, aPointIndex, X and Y are all
 * readonly.
 */
using System;
using System.Runtime.InteropServices.Expando;

namespace AxTeeChart
{
    public class ITChartEvents_OnGanttToolDragBarEvent : EventArgs
    {
        public readonly int aSeries;
        public readonly int aPointIndex;
        public readonly int X;
        public readonly int Y;

        public ITChartEvents_OnGanttToolDragBarEvent(int aSeries, int aPointIndex, int X, int Y)
        {
            this.aSeries = aSeries;
            this.aPointIndex = aPointIndex;
            this.X = X;
            this.Y = Y;
        }
    }

}
