/*
 * Hosts an ActiveX list-box control through AxHost and republishes its callbacks as .NET events.
 * AttachInterfaces casts the created control to ITeeListBox and stores it in ocx. CreateSink then
 * connects an AxTeeListBoxEventMulticaster to the control's ITeeListBoxEvents connection point,
 * and DetachSink disconnects it. The multicaster calls the internal RaiseOnOn methods, which fire
 * the matching events. Exceptions in all three steps are caught and ignored.
 */
using System;
using System.ComponentModel;
using TeeChart;
using System.Windows.Forms;
using AxHost = System.Windows.Forms.AxHost;

namespace AxTeeChart
{
	/// <summary>
	/// The CLSID in this attribute and the string passed to the base constructor name the same COM
	/// class, so they must be changed together.
	/// </summary>
	[DesignTimeVisible(true)]
	[AxHost.ClsidAttribute("{b7e42576-1813-4124-ae9b-30efc4ed4212}")]
	public class AxTeeListBox : AxHost
	{
		private ITeeListBox ocx;

		private AxTeeListBoxEventMulticaster eventMulticaster;

		/// <summary>
		/// Kept so that DetachSink can disconnect the sink; it stays null if CreateSink failed.
		/// </summary>
		private AxHost.ConnectionPointCookie cookie;

		public event ITeeListBoxEvents_OnDblClickSeriesEventHandler OnDblClickSeries;
		public event EventHandler OnClick;
		public event ITeeListBoxEvents_OnChangeActiveEventHandler OnChangeActive;
		public event ITeeListBoxEvents_OnMouseUpEventHandler OnMouseUp;
		public event ITeeListBoxEvents_OnMouseDownEventHandler OnMouseDown;
		public event ITeeListBoxEvents_OnMouseMoveEventHandler OnMouseMove;
		public event ITeeListBoxEvents_OnChangeColorEventHandler OnChangeColor;
		public event ITeeListBoxEvents_OnChangeOrderEventHandler OnChangeOrder;
		public event EventHandler OnOtherItemsChange;
		public event EventHandler OnRefresh;
		public event ITeeListBoxEvents_OnRemovedSeriesEventHandler OnRemovedSeries;

		public AxTeeListBox()
			: base("b7e42576-1813-4124-ae9b-30efc4ed4212")
		{
		}

		/// <summary>
		/// This method reads ocx, so it depends on AttachInterfaces having set it. On any exception
		/// the control raises no events, and no error is reported.
		/// </summary>
		protected override void CreateSink()
		{
			try
			{
				eventMulticaster = new AxTeeListBoxEventMulticaster(this);
				cookie = new AxHost.ConnectionPointCookie(ocx, eventMulticaster, typeof(ITeeListBoxEvents));
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// If CreateSink failed, cookie is null and the resulting exception is caught, so detaching
		/// never throws.
		/// </summary>
		protected override void DetachSink()
		{
			try
			{
				cookie.Disconnect();
			}
			catch (Exception)
			{
			}
		}

		protected override void AttachInterfaces()
		{
			try
			{
				ocx = (ITeeListBox)GetOcx();
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Invokes the event only when at least one handler is subscribed; with none, the call does
		/// nothing.
		/// </summary>
		internal void RaiseOnOnDblClickSeries(object sender, ITeeListBoxEvents_OnDblClickSeriesEvent e)
		{
			if (OnDblClickSeries != null)
			{
				OnDblClickSeries(sender, e);
			}
		}

		internal void RaiseOnOnClick(object sender, EventArgs e)
		{
			if (OnClick != null)
			{
				OnClick(sender, e);
			}
		}

		internal void RaiseOnOnChangeActive(object sender, ITeeListBoxEvents_OnChangeActiveEvent e)
		{
			if (OnChangeActive != null)
			{
				OnChangeActive(sender, e);
			}
		}

		internal void RaiseOnOnMouseUp(object sender, ITeeListBoxEvents_OnMouseUpEvent e)
		{
			if (OnMouseUp != null)
			{
				OnMouseUp(sender, e);
			}
		}

		internal void RaiseOnOnMouseDown(object sender, ITeeListBoxEvents_OnMouseDownEvent e)
		{
			if (OnMouseDown != null)
			{
				OnMouseDown(sender, e);
			}
		}

		internal void RaiseOnOnMouseMove(object sender, ITeeListBoxEvents_OnMouseMoveEvent e)
		{
			if (OnMouseMove != null)
			{
				OnMouseMove(sender, e);
			}
		}

		internal void RaiseOnOnChangeColor(object sender, ITeeListBoxEvents_OnChangeColorEvent e)
		{
			if (OnChangeColor != null)
			{
				OnChangeColor(sender, e);
			}
		}

		internal void RaiseOnOnChangeOrder(object sender, ITeeListBoxEvents_OnChangeOrderEvent e)
		{
			if (OnChangeOrder != null)
			{
				OnChangeOrder(sender, e);
			}
		}

		internal void RaiseOnOnOtherItemsChange(object sender, EventArgs e)
		{
			if (OnOtherItemsChange != null)
			{
				OnOtherItemsChange(sender, e);
			}
		}

		internal void RaiseOnOnRefresh(object sender, EventArgs e)
		{
			if (OnRefresh != null)
			{
				OnRefresh(sender, e);
			}
		}

		internal void RaiseOnOnRemovedSeries(object sender, ITeeListBoxEvents_OnRemovedSeriesEvent e)
		{
			if (OnRemovedSeries != null)
			{
				OnRemovedSeries(sender, e);
			}
		}
	}
}
