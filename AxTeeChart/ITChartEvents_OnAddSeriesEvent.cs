/*
 * Holds the TeeChart.Series passed with an add-series event, fixed at construction.
 */
using System;
using System.Runtime.InteropServices.Expando;

namespace AxTeeChart
{
    public class ITChartEvents_OnAddSeriesEvent : EventArgs
    {
        public readonly TeeChart.Series NewSeries;

        public ITChartEvents_OnAddSeriesEvent(TeeChart.Series NewSeries)
        {
            this.NewSeries = NewSeries;
        }
    }

}
