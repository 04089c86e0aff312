/*
 * Hosts a COM editor control in Windows Forms. AxHost creates the ActiveX instance from the class
 * ID given to the base constructor, then AttachInterfaces casts it to ITeeEditor and stores it in
 * ocx, and every property and method forwards straight to that interface. Each member first checks
 * ocx and throws InvalidActiveXStateException when the control is not attached or the cast failed;
 * the exception is tagged with the member's name and whether it was a get, a set or a call. Chart
 * and ChartLink can only be set, while ShowPages, EditorLink and Options can only be read.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
using TeeChart;
using System.Windows.Forms;
using AxHost = System.Windows.Forms.AxHost;

namespace AxTeeChart
{
	/// <summary>
	/// The Clsid attribute carries the same class ID as the string passed to the base constructor.
	/// </summary>
	[DesignTimeVisible(true)]
	[AxHost.ClsidAttribute("{8ec37834-7116-424b-9727-0bd30ab45141}")]
	public class AxTeeEditor : AxHost
	{
		/// <summary>
		/// Stays null until AttachInterfaces succeeds, and stays null if the created instance does
		/// not implement ITeeEditor, so every member then throws.
		/// </summary>
		private ITeeEditor ocx;

		public AxTeeEditor()
			: base("8ec37834-7116-424b-9727-0bd30ab45141")
		{
			// Registers AboutBox with AxHost so the designer's about-box command reaches the COM
			// control; it throws if used before the interface is attached.
			SetAboutBoxDelegate(AboutBox);
		}

		/// <summary>
		/// Write-only, so code cannot read back the chart assigned here. Browsable(false) hides it
		/// from the property grid, and Hidden keeps the designer from writing it into generated
		/// code.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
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

		/// <summary>
		/// Also write-only, but it takes an integer instead of a TChart and passes it to
		/// ocx.ChartLink unchanged.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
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

		/// <summary>
		/// Unlike Chart, this property and the other read-write ones keep the default Browsable
		/// setting, so they appear in the property grid, but the designer still does not serialize
		/// them.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DispId(2)]
		public virtual string EditorTitle
		{
			get
			{
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("EditorTitle", AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.EditorTitle;
			}
			set
			{
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("EditorTitle", AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.EditorTitle = value;
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DispId(3)]
		public virtual ETeeEditorPage DefaultPage
		{
			get
			{
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("DefaultPage", AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.DefaultPage;
			}
			set
			{
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("DefaultPage", AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.DefaultPage = value;
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DispId(5)]
		public virtual bool AutoRepaint
		{
			get
			{
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("AutoRepaint", AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.AutoRepaint;
			}
			set
			{
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("AutoRepaint", AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.AutoRepaint = value;
			}
		}

		/// <summary>
		/// Read-only, so callers change settings through the members of the returned object rather
		/// than by assigning this property.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DispId(6)]
		public virtual ITeeEditorShowPages ShowPages
		{
			get
			{
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("ShowPages", AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.ShowPages;
			}
		}

		/// <summary>
		/// Read-only integer; it is the only Link property in this class that has a getter.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DispId(8)]
		public virtual int EditorLink
		{
			get
			{
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("EditorLink", AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.EditorLink;
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DispId(7)]
		public virtual ITeeEditorOptions Options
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

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DispId(301)]
		public virtual bool TreeView
		{
			get
			{
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("TreeView", AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.TreeView;
			}
			set
			{
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("TreeView", AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.TreeView = value;
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DispId(302)]
		public virtual bool HighLightTabs
		{
			get
			{
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("HighLightTabs", AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.HighLightTabs;
			}
			set
			{
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("HighLightTabs", AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.HighLightTabs = value;
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DispId(303)]
		public virtual int PixelsPerInch
		{
			get
			{
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("PixelsPerInch", AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.PixelsPerInch;
			}
			set
			{
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("PixelsPerInch", AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.PixelsPerInch = value;
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DispId(304)]
		public virtual bool RememberPosition
		{
			get
			{
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("RememberPosition", AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.RememberPosition;
			}
			set
			{
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("RememberPosition", AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.RememberPosition = value;
			}
		}

		[DispId(305)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual int GalleryHeight
		{
			get
			{
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("GalleryHeight", AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.GalleryHeight;
			}
			set
			{
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("GalleryHeight", AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.GalleryHeight = value;
			}
		}

		[DispId(306)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual int GalleryWidth
		{
			get
			{
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("GalleryWidth", AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.GalleryWidth;
			}
			set
			{
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("GalleryWidth", AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.GalleryWidth = value;
			}
		}

		/// <summary>
		/// Named CtlHeight but forwards to ocx.Height. That is separate from the Height that AxHost
		/// inherits from Control, which sizes the host window.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DispId(307)]
		public virtual int CtlHeight
		{
			get
			{
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("CtlHeight", AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.Height;
			}
			set
			{
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("CtlHeight", AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.Height = value;
			}
		}

		/// <summary>
		/// Same mapping as CtlHeight, onto ocx.Width rather than the inherited Control.Width.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DispId(308)]
		public virtual int CtlWidth
		{
			get
			{
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("CtlWidth", AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.Width;
			}
			set
			{
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("CtlWidth", AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.Width = value;
			}
		}

		public virtual void AboutBox()
		{
			if (ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("AboutBox", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			ocx.AboutBox();
		}

		public virtual void ShowEditor()
		{
			if (ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("ShowEditor", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			ocx.ShowEditor();
		}

		/// <summary>
		/// AxHost calls this override once the ActiveX instance exists. GetOcx returns that
		/// instance, and the cast to ITeeEditor throws InvalidCastException if it does not match.
		/// </summary>
		protected override void AttachInterfaces()
		{
			try
			{
				// Any exception is swallowed here, so a failure only shows up later, as
				// InvalidActiveXStateException from the first member used.
				ocx = (ITeeEditor)GetOcx();
			}
			catch (Exception)
			{
			}
		}
	}
}
