/*
 * Selection args with ints X and Y and a byte Hover, all readonly.
 */
using System;
using System.Runtime.InteropServices.Expando;

namespace AxTeeChart
{
    public class ITChartEvents_OnDrawLineToolSelectingEvent : EventArgs
    {
        public readonly int X;
        public readonly int Y;
        public readonly byte Hover;

        public ITChartEvents_OnDrawLineToolSelectingEvent(int X, int Y, byte Hover)
        {
            this.X = X;
            this.Y = Y;
            this.Hover = Hover;
        }
    }

}
