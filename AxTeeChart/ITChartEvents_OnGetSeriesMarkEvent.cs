/*
 * Read-only series and value indices locate the point. MarkText is writable, and its final value
 * is copied back as that point's mark text.
 */
using System;
using System.Runtime.InteropServices.Expando;

namespace AxTeeChart
{
    public class ITChartEvents_OnGetSeriesMarkEvent : EventArgs
    {
        public readonly int SeriesIndex;
        public readonly int ValueIndex;
        public string MarkText;

        public ITChartEvents_OnGetSeriesMarkEvent(int SeriesIndex, int ValueIndex, string MarkText)
        {
            this.SeriesIndex = SeriesIndex;
            this.ValueIndex = ValueIndex;
            this.MarkText = MarkText;
        }
    }

}
