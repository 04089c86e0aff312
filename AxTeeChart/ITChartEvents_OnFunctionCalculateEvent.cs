using System;
using System.Runtime.InteropServices.Expando;

namespace AxTeeChart
{
    /// <summary>
    /// Function calculation args. Function and Source are readonly, and StartIndex and EndIndex are
    /// writable.
    /// </summary>
    public class ITChartEvents_OnFunctionCalculateEvent : EventArgs
    {
        public readonly TeeChart.SeriesFunction Function;
        public readonly TeeChart.Series Source;
        public int StartIndex;
        public int EndIndex;

        public ITChartEvents_OnFunctionCalculateEvent(TeeChart.SeriesFunction Function, TeeChart.Series Source, int StartIndex, int EndIndex)
        {
            this.Function = Function;
            this.Source = Source;
            this.StartIndex = StartIndex;
            this.EndIndex = EndIndex;
        }

        /// <summary>
        /// Handled is not set by the constructor, so it starts at 0 until a handler assigns it.
        /// </summary>
        public int Handled;
    }

}
