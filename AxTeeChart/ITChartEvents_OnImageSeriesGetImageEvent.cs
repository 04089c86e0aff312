/*
 * Holds the series and value index of one point with an Image object; only Image is writable, so a
 * handler can assign a different object.
 */
using System;
using System.Runtime.InteropServices.Expando;

namespace AxTeeChart
{
    public class ITChartEvents_OnImageSeriesGetImageEvent : EventArgs
    {
        public readonly int SeriesIndex;
        public readonly int ValueIndex;
        public object Image;

        public ITChartEvents_OnImageSeriesGetImageEvent(int SeriesIndex, int ValueIndex, object Image)
        {
            this.SeriesIndex = SeriesIndex;
            this.ValueIndex = ValueIndex;
            this.Image = Image;
        }
    }

}
