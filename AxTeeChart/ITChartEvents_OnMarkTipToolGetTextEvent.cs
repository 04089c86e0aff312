/*
 * Holds the sender object and the tip text; Text stays writable so a handler can substitute
 * different text.
 */
using System;
using System.Runtime.InteropServices.Expando;

namespace AxTeeChart
{
    public class ITChartEvents_OnMarkTipToolGetTextEvent : EventArgs
    {
        public readonly object Sender;
        public string Text;

        public ITChartEvents_OnMarkTipToolGetTextEvent(object Sender, string Text)
        {
            this.Sender = Sender;
            this.Text = Text;
        }
    }

}
