/*
 * Carries an axis-label request. The axis and the series and value indices are read-only inputs.
 * LabelText is writable, so a handler can replace the text the multicaster returns.
 */
using System;
using System.Runtime.InteropServices.Expando;

namespace AxTeeChart
{
    public class ITChartEvents_OnGetAxisLabelEvent : EventArgs
    {
        public readonly TeeChart.Axis Sender;
        public readonly int SeriesIndex;
        public readonly int ValueIndex;
        public string LabelText;

        public ITChartEvents_OnGetAxisLabelEvent(TeeChart.Axis Sender, int SeriesIndex, int ValueIndex, string LabelText)
        {
            this.Sender = Sender;
            this.SeriesIndex = SeriesIndex;
            this.ValueIndex = ValueIndex;
            this.LabelText = LabelText;
        }
    }

}
