/*
 * Pairs a read-only value index with a writable LegendText, so a handler can supply different
 * legend text for that value.
 */
using System;
using System.Runtime.InteropServices.Expando;

namespace AxTeeChart
{
    public class ITChartEvents_OnGetLegendTextEvent : EventArgs
    {
        public readonly int ValueIndex;
        public string LegendText;

        public ITChartEvents_OnGetLegendTextEvent(int ValueIndex, string LegendText)
        {
            this.ValueIndex = ValueIndex;
            this.LegendText = LegendText;
        }
    }

}
