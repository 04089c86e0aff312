/*
 * Holds two untyped objects, Sender and Target, both readonly.
 */
using System;
using System.Runtime.InteropServices.Expando;

namespace AxTeeChart
{
    public class ITChartEvents_OnEndDragEvent : EventArgs
    {
        public readonly object Sender;
        public readonly object Target;

        public ITChartEvents_OnEndDragEvent(object Sender, object Target)
        {
            this.Sender = Sender;
            this.Target = Target;
        }
    }

}
