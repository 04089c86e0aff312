/*
 * Carries the integer step number of the series animation tool, read-only after construction.
 */
using System;
using System.Runtime.InteropServices.Expando;

namespace AxTeeChart
{
    public class ITChartEvents_OnSeriesAnimationToolStepEvent : EventArgs
    {
        public readonly int Step;

        public ITChartEvents_OnSeriesAnimationToolStepEvent(int Step)
        {
            this.Step = Step;
        }
    }

}
