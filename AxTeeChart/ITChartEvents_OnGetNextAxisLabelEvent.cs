/*
 * Describes a next-axis-label request. The axis and the label index are read-only. LabelValue and
 * the MoreLabels byte are writable, and the multicaster copies them back after the handlers run.
 */
using System;
using System.Runtime.InteropServices.Expando;

namespace AxTeeChart
{
    public class ITChartEvents_OnGetNextAxisLabelEvent : EventArgs
    {
        public readonly TeeChart.Axis Sender;
        public readonly int LabelIndex;
        public double LabelValue;
        public byte MoreLabels;

        public ITChartEvents_OnGetNextAxisLabelEvent(TeeChart.Axis Sender, int LabelIndex, double LabelValue, byte MoreLabels)
        {
            this.Sender = Sender;
            this.LabelIndex = LabelIndex;
            this.LabelValue = LabelValue;
            this.MoreLabels = MoreLabels;
        }
    }

}
