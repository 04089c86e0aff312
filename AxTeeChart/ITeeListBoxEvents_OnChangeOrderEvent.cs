/*
 * Holds both series indices from OnChangeOrder, in the order the multicaster received them.
 */
namespace AxTeeChart
{
	public class ITeeListBoxEvents_OnChangeOrderEvent
	{
		public int seriesIndex1;

		public int seriesIndex2;

		public ITeeListBoxEvents_OnChangeOrderEvent(int seriesIndex1, int seriesIndex2)
		{
			this.seriesIndex1 = seriesIndex1;
			this.seriesIndex2 = seriesIndex2;
		}
	}
}
