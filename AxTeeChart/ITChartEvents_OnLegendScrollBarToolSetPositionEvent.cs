/*
 * Carries the single integer position reported by the legend scroll-bar tool, read-only after
 * construction.
 */
using System;
using System.Runtime.InteropServices.Expando;

namespace AxTeeChart
{
    public class ITChartEvents_OnLegendScrollBarToolSetPositionEvent : EventArgs
    {
        public readonly int Position;

        public ITChartEvents_OnLegendScrollBarToolSetPositionEvent(int Position)
        {
            this.Position = Position;
        }
    }

}
