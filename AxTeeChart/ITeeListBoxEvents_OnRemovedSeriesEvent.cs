/*
 * Carries the index of the series reported by OnRemovedSeries.
 */
namespace AxTeeChart
{
	public class ITeeListBoxEvents_OnRemovedSeriesEvent
	{
		public int seriesIndex;

		public ITeeListBoxEvents_OnRemovedSeriesEvent(int seriesIndex)
		{
			this.seriesIndex = seriesIndex;
		}
	}
}
