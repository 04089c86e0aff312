/*
 * Wraps one untyped Sender object, readonly, for an annotation tool click.
 */
using System;
using System.Runtime.InteropServices.Expando;

namespace AxTeeChart
{
    public class ITChartEvents_OnAnnotationToolClickEvent : EventArgs
    {
        public readonly object Sender;

        public ITChartEvents_OnAnnotationToolClickEvent(object Sender)
        {
            this.Sender = Sender;
        }
    }

}
