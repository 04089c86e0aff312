using System;
using System.Runtime.InteropServices.Expando;

namespace AxTeeChart
{
    public class ITChartEvents_OnCompressFunctionGetDateEvent : EventArgs
    {
        public readonly int I;
        public DateTime Date;
        public readonly TeeChart.Series SeriesOf;

        public ITChartEvents_OnCompressFunctionGetDateEvent(int I, DateTime Date, TeeChart.Series SeriesOf)
        {
            this.I = I;
            this.Date = Date;
            this.SeriesOf = SeriesOf;
        }
    }

}
