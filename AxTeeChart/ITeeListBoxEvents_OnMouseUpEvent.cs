/*
 * Holds the button, the shift state and the x and y position from OnMouseUp, in public fields set
 * by the constructor.
 */
using TeeChart;

namespace AxTeeChart
{
	public class ITeeListBoxEvents_OnMouseUpEvent
	{
		public EMouseButton button;

		public EShiftState shift;

		public int x;

		public int y;

		public ITeeListBoxEvents_OnMouseUpEvent(EMouseButton button, EShiftState shift, int x, int y)
		{
			this.button = button;
			this.shift = shift;
			this.x = x;
			this.y = y;
		}
	}
}
