/*
 * Identifies a contour series by index and the level about to be drawn by its level index, both
 * read-only.
 */
using System;
using System.Runtime.InteropServices.Expando;

namespace AxTeeChart
{
    public class ITChartEvents_OnSeriesContourBeforeDrawLevelEvent : EventArgs
    {
        public readonly int SeriesIndex;
        public readonly int LevelIndex;

        public ITChartEvents_OnSeriesContourBeforeDrawLevelEvent(int SeriesIndex, int LevelIndex)
        {
            this.SeriesIndex = SeriesIndex;
            this.LevelIndex = LevelIndex;
        }
    }

}
