/*
 * Describes one contour level. The series and level indices are read-only. LevelValue and
 * LevelColor are writable, so a handler can change the level's value and color, and the
 * multicaster copies both back.
 */
using System;
using System.Runtime.InteropServices.Expando;

namespace AxTeeChart
{
    public class ITChartEvents_OnGetSeriesContourLevelEvent : EventArgs
    {
        public readonly int SeriesIndex;
        public readonly int LevelIndex;
        public double LevelValue;
        public System.Drawing.Color LevelColor;

        public ITChartEvents_OnGetSeriesContourLevelEvent(int SeriesIndex, int LevelIndex, double LevelValue, System.Drawing.Color LevelColor)
        {
            this.SeriesIndex = SeriesIndex;
            this.LevelIndex = LevelIndex;
            this.LevelValue = LevelValue;
            this.LevelColor = LevelColor;
        }
    }

}
