/*
 * Holds one readonly ValueIndex for a cursor tool change.
 */
using System;
using System.Runtime.InteropServices.Expando;

namespace AxTeeChart
{
    public class ITChartEvents_OnCursorToolChangeEvent : EventArgs
    {
        public readonly int ValueIndex;

        public ITChartEvents_OnCursorToolChangeEvent(int ValueIndex)
        {
            this.ValueIndex = ValueIndex;
        }
    }

}
