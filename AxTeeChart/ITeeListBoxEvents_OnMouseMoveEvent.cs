/*
 * Holds the shift state and x and y position from OnMouseMove; unlike the other mouse events, it
 * has no button field.
 */
using TeeChart;

namespace AxTeeChart
{
	public class ITeeListBoxEvents_OnMouseMoveEvent
	{
		public EShiftState shift;

		public int x;

		public int y;

		public ITeeListBoxEvents_OnMouseMoveEvent(EShiftState shift, int x, int y)
		{
			this.shift = shift;
			this.x = x;
			this.y = y;
		}
	}
}
