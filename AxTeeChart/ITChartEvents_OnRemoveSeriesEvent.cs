/*
 * Holds the series object named for removal as a reference rather than an integer series index,
 * read-only.
 */
using System;
using System.Runtime.InteropServices.Expando;

namespace AxTeeChart
{
    public class ITChartEvents_OnRemoveSeriesEvent : EventArgs
    {
        public readonly TeeChart.Series SeriesToRemove;

        public ITChartEvents_OnRemoveSeriesEvent(TeeChart.Series SeriesToRemove)
        {
            this.SeriesToRemove = SeriesToRemove;
        }
    }

}
