/*
 * Filter args in which Sender is readonly, but a handler may reassign ValueIndex and the byte
 * IgnoreValue.
 */
using System;
using System.Runtime.InteropServices.Expando;

namespace AxTeeChart
{
    public class ITChartEvents_OnDataTableToolFilterSeriesEvent : EventArgs
    {
        public readonly TeeChart.Series Sender;
        public int ValueIndex;
        public byte IgnoreValue;

        public ITChartEvents_OnDataTableToolFilterSeriesEvent(TeeChart.Series Sender, int ValueIndex, byte IgnoreValue)
        {
            this.Sender = Sender;
            this.ValueIndex = ValueIndex;
            this.IgnoreValue = IgnoreValue;
        }
    }

}
