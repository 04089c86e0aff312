/*
 * Pairs the sending TeeChart.Series with a RecordIndex; both are readonly.
 */
using System;
using System.Runtime.InteropServices.Expando;

namespace AxTeeChart
{
    public class ITChartEvents_OnDatabaseRecordEvent : EventArgs
    {
        public readonly TeeChart.Series Sender;
        public readonly int RecordIndex;

        public ITChartEvents_OnDatabaseRecordEvent(TeeChart.Series Sender, int RecordIndex)
        {
            this.Sender = Sender;
            this.RecordIndex = RecordIndex;
        }
    }

}
