/*
 * Uses the same four read-only fields as the mouse-down and mouse-up arguments (button, shift
 * state, X and Y), here for a click on the rectangle tool.
 */
using System;
using System.Runtime.InteropServices.Expando;

namespace AxTeeChart
{
    public class ITChartEvents_OnRectangleToolClickEvent : EventArgs
    {
        public readonly TeeChart.EMouseButton Button;
        public readonly TeeChart.EShiftState Shift;
        public readonly int X;
        public readonly int Y;

        public ITChartEvents_OnRectangleToolClickEvent(TeeChart.EMouseButton Button, TeeChart.EShiftState Shift, int X, int Y)
        {
            this.Button = Button;
            this.Shift = Shift;
            this.X = X;
            this.Y = Y;
        }
    }

}
