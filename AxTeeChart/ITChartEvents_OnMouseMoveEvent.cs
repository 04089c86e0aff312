/*
 * Mouse-move arguments: shift state plus X and Y coordinates, all read-only; unlike the button
 * events, no mouse button is included.
 */
using System;
using System.Runtime.InteropServices.Expando;

namespace AxTeeChart
{
    public class ITChartEvents_OnMouseMoveEvent : EventArgs
    {
        public readonly TeeChart.EShiftState Shift;
        public readonly int X;
        public readonly int Y;

        public ITChartEvents_OnMouseMoveEvent(TeeChart.EShiftState Shift, int X, int Y)
        {
            this.Shift = Shift;
            this.X = X;
            this.Y = Y;
        }
    }

}
