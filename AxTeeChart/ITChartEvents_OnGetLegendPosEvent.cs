/*
 * Holds a legend item's index as read-only input, and its X and Y as writable fields that a
 * handler may move.
 */
using System;
using System.Runtime.InteropServices.Expando;

namespace AxTeeChart
{
    public class ITChartEvents_OnGetLegendPosEvent : EventArgs
    {
        public readonly int ItemIndex;
        public int X;
        public int Y;

        public ITChartEvents_OnGetLegendPosEvent(int ItemIndex, int X, int Y)
        {
            this.ItemIndex = ItemIndex;
            this.X = X;
            this.Y = Y;
        }
    }

}
