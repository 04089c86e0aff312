/*
 * Carries the series index that the multicaster receives with OnChangeColor.
 */
namespace AxTeeChart
{
	public class ITeeListBoxEvents_OnChangeColorEvent
	{
		public int seriesIndex;

		public ITeeListBoxEvents_OnChangeColorEvent(int seriesIndex)
		{
			this.seriesIndex = seriesIndex;
		}
	}
}
