/*
 * Packages a key-down event as an integer key code and the shift state, both read-only once
 * constructed.
 */
using System;
using System.Runtime.InteropServices.Expando;

namespace AxTeeChart
{
    public class ITChartEvents_OnKeyDownEvent : EventArgs
    {
        public readonly int KeyCode;
        public readonly TeeChart.EShiftState Shift;

        public ITChartEvents_OnKeyDownEvent(int KeyCode, TeeChart.EShiftState Shift)
        {
            this.KeyCode = KeyCode;
            this.Shift = Shift;
        }
    }

}
