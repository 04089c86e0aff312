/*
 * Carries the series index that the multicaster receives with OnChangeActive.
 */
namespace AxTeeChart
{
	public class ITeeListBoxEvents_OnChangeActiveEvent
	{
		public int seriesIndex;

		public ITeeListBoxEvents_OnChangeActiveEvent(int seriesIndex)
		{
			this.seriesIndex = seriesIndex;
		}
	}
}
