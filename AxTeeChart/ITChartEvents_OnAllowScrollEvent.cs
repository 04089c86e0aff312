/*
 * Scroll-limit args. MaxVal is readonly, but a handler may reassign MinVal and the byte Allow.
 */
using System;
using System.Runtime.InteropServices.Expando;

namespace AxTeeChart
{
    public class ITChartEvents_OnAllowScrollEvent : EventArgs
    {
        public readonly int MaxVal;
        public int MinVal;
        public byte Allow;

        /// <summary>
        /// The parameters come as MinVal, MaxVal, Allow, which is not the field order.
        /// </summary>
        public ITChartEvents_OnAllowScrollEvent(int MinVal, int MaxVal, byte Allow)
        {
            this.MinVal = MinVal;
            this.MaxVal = MaxVal;
            this.Allow = Allow;
        }
    }

}
