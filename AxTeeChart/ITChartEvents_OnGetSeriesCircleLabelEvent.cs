/*
 * Holds a read-only series index and Index plus a writable Text; whatever Text holds after the
 * raise becomes the circle label returned to the caller.
 */
using System;
using System.Runtime.InteropServices.Expando;

namespace AxTeeChart
{
    public class ITChartEvents_OnGetSeriesCircleLabelEvent : EventArgs
    {
        public readonly int SeriesIndex;
        public readonly int Index;
        public string Text;

        public ITChartEvents_OnGetSeriesCircleLabelEvent(int SeriesIndex, int Index, string Text)
        {
            this.SeriesIndex = SeriesIndex;
            this.Index = Index;
            this.Text = Text;
        }
    }

}
