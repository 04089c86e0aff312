/*
 * Hosts a COM control through AxHost in the same way as AxTeeEditor. AttachInterfaces casts the
 * created instance to ITeePreviewer and stores it in ocx, and each member forwards to it after
 * throwing InvalidActiveXStateException if ocx is null. Chart and ChartLink can only be set, while
 * PreviewerLink and Options can only be read. PaperColor is the one member that converts its value
 * on the way through.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Runtime.InteropServices;
using TeeChart;
using System.Windows.Forms;
using AxHost = System.Windows.Forms.AxHost;

namespace AxTeeChart
{
	[AxHost.ClsidAttribute("{d436cc3d-299f-45b9-99fa-094d55052dba}")]
	[DesignTimeVisible(true)]
	public class AxTeePreviewer : AxHost
	{
		/// <summary>
		/// Stays null before attachment or when the created instance does not implement
		/// ITeePreviewer.
		/// </summary>
		private ITeePreviewer ocx;

		public AxTeePreviewer()
			: base("d436cc3d-299f-45b9-99fa-094d55052dba")
		{
			SetAboutBoxDelegate(AboutBox);
		}

		/// <summary>
		/// Write-only, and hidden from both the property grid and designer serialization.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		[DispId(44)]
		public virtual TChart Chart
		{
			set
			{
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("Chart", AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.Chart = value;
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		[DispId(1)]
		public virtual int ChartLink
		{
			set
			{
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("ChartLink", AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.ChartLink = value;
			}
		}

		[DispId(2)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual string PreviewTitle
		{
			get
			{
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("PreviewTitle", AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.PreviewTitle;
			}
			set
			{
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("PreviewTitle", AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.PreviewTitle = value;
			}
		}

		/// <summary>
		/// On the COM side the colour is an unsigned 32-bit OLE colour. GetColorFromOleColor and
		/// GetOleColorFromColor convert it on every get and set, so .NET code works with a Color.
		/// </summary>
		[ComAliasName("System.UInt32")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DispId(4)]
		public virtual Color PaperColor
		{
			get
			{
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("PaperColor", AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return AxHost.GetColorFromOleColor(ocx.PaperColor);
			}
			set
			{
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("PaperColor", AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.PaperColor = AxHost.GetOleColorFromColor(value);
			}
		}

		/// <summary>
		/// Read-only integer; it has no setter.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DispId(5)]
		public virtual int PreviewerLink
		{
			get
			{
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("PreviewerLink", AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.PreviewerLink;
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DispId(6)]
		public virtual bool Maximized
		{
			get
			{
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("Maximized", AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.Maximized;
			}
			set
			{
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("Maximized", AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.Maximized = value;
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DispId(7)]
		[Browsable(false)]
		public virtual ITeePreviewerOptions Options
		{
			get
			{
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("Options", AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.Options;
			}
		}

		/// <summary>
		/// Registered as the about-box delegate in the constructor; throws if called before the COM
		/// interface is attached.
		/// </summary>
		public virtual void AboutBox()
		{
			if (ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("AboutBox", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			ocx.AboutBox();
		}

		public virtual void ShowPreview()
		{
			if (ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("ShowPreview", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			ocx.ShowPreview();
		}

		/// <summary>
		/// GetOcx returns the created ActiveX instance. A failed cast is swallowed and leaves ocx
		/// null, so later calls throw InvalidActiveXStateException.
		/// </summary>
		protected override void AttachInterfaces()
		{
			try
			{
				ocx = (ITeePreviewer)GetOcx();
			}
			catch (Exception)
			{
			}
		}
	}
}
