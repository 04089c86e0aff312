/*
 * Receives list-box events from the COM control and relays each one to the owning AxTeeListBox.
 * Each callback packs its arguments into the matching ITeeListBoxEvents_…Event object, or into a
 * plain EventArgs when it has none. It then passes that object to the parent's RaiseOnOn… method
 * with the parent as sender, so handlers see the wrapper control as sender rather than this
 * object.
 */
using System;
using System.Runtime.InteropServices;
using TeeChart;

namespace AxTeeChart
{
	/// <summary>
	/// ClassInterfaceType.None keeps COM from generating a class interface, so the control sees
	/// this object only through ITeeListBoxEvents.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	public class AxTeeListBoxEventMulticaster : ITeeListBoxEvents
	{
		/// <summary>
		/// Set once by the constructor and used as both target and sender; a null parent makes
		/// every callback throw NullReferenceException.
		/// </summary>
		private AxTeeListBox parent;

		public AxTeeListBoxEventMulticaster(AxTeeListBox parent)
		{
			this.parent = parent;
		}

		public virtual void OnDblClickSeries(int seriesIndex)
		{
			ITeeListBoxEvents_OnDblClickSeriesEvent e = new ITeeListBoxEvents_OnDblClickSeriesEvent(seriesIndex);
			parent.RaiseOnOnDblClickSeries(parent, e);
		}

		public virtual void OnClick()
		{
			EventArgs e = new EventArgs();
			parent.RaiseOnOnClick(parent, e);
		}

		public virtual void OnChangeActive(int seriesIndex)
		{
			ITeeListBoxEvents_OnChangeActiveEvent e = new ITeeListBoxEvents_OnChangeActiveEvent(seriesIndex);
			parent.RaiseOnOnChangeActive(parent, e);
		}

		public virtual void OnMouseUp(EMouseButton button, EShiftState shift, int x, int y)
		{
			ITeeListBoxEvents_OnMouseUpEvent e = new ITeeListBoxEvents_OnMouseUpEvent(button, shift, x, y);
			parent.RaiseOnOnMouseUp(parent, e);
		}

		public virtual void OnMouseDown(EMouseButton button, EShiftState shift, int x, int y)
		{
			ITeeListBoxEvents_OnMouseDownEvent e = new ITeeListBoxEvents_OnMouseDownEvent(button, shift, x, y);
			parent.RaiseOnOnMouseDown(parent, e);
		}

		public virtual void OnMouseMove(EShiftState shift, int x, int y)
		{
			ITeeListBoxEvents_OnMouseMoveEvent e = new ITeeListBoxEvents_OnMouseMoveEvent(shift, x, y);
			parent.RaiseOnOnMouseMove(parent, e);
		}

		public virtual void OnChangeColor(int seriesIndex)
		{
			ITeeListBoxEvents_OnChangeColorEvent e = new ITeeListBoxEvents_OnChangeColorEvent(seriesIndex);
			parent.RaiseOnOnChangeColor(parent, e);
		}

		public virtual void OnChangeOrder(int seriesIndex1, int seriesIndex2)
		{
			// The two indices are passed on in the order the control supplied them.
			ITeeListBoxEvents_OnChangeOrderEvent e = new ITeeListBoxEvents_OnChangeOrderEvent(seriesIndex1, seriesIndex2);
			parent.RaiseOnOnChangeOrder(parent, e);
		}

		public virtual void OnOtherItemsChange()
		{
			EventArgs e = new EventArgs();
			parent.RaiseOnOnOtherItemsChange(parent, e);
		}

		public virtual void OnRefresh()
		{
			EventArgs e = new EventArgs();
			parent.RaiseOnOnRefresh(parent, e);
		}

		public virtual void OnRemovedSeries(int seriesIndex)
		{
			ITeeListBoxEvents_OnRemovedSeriesEvent e = new ITeeListBoxEvents_OnRemovedSeriesEvent(seriesIndex);
			parent.RaiseOnOnRemovedSeries(parent, e);
		}
	}
}
