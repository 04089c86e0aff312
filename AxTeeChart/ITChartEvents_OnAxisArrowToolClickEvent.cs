/*
 * Carries the TeeChart.Axis of an axis arrow tool click, set once and readonly.
 */
using System;
using System.Runtime.InteropServices.Expando;

namespace AxTeeChart
{
    public class ITChartEvents_OnAxisArrowToolClickEvent : EventArgs
    {
        public readonly TeeChart.Axis The_Axis;

        public ITChartEvents_OnAxisArrowToolClickEvent(TeeChart.Axis The_Axis)
        {
            this.The_Axis = The_Axis;
        }
    }

}
