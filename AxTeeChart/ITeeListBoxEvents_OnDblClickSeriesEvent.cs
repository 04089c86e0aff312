/*
 * Double-click argument with one public, writable series index and no EventArgs base class.
 */
namespace AxTeeChart
{
	public class ITeeListBoxEvents_OnDblClickSeriesEvent
	{
		public int seriesIndex;

		public ITeeListBoxEvents_OnDblClickSeriesEvent(int seriesIndex)
		{
			this.seriesIndex = seriesIndex;
		}
	}
}
