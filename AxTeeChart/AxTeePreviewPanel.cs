/*
 * Hosts an ActiveX preview-panel control in Windows Forms through AxHost. It exposes the control's
 * layout, paper, shadow and title settings, its child objects, and methods to add charts, repaint,
 * print and open an editor. The constructor passes the CLSID to AxHost and routes the about-box
 * command to AboutBox. AxHost then calls AttachInterfaces, which casts the created object to
 * TeeChart.ITeePreviewPanel and keeps it in ocx. Every member checks ocx first and throws
 * InvalidActiveXStateException, naming itself and the access kind, when it is null. Otherwise it
 * forwards to the control and passes values straight through, except colors, which are converted
 * between Color and the OLE form.
 */
namespace AxTeeChart
{
  using System.Runtime.InteropServices;
  using System.ComponentModel;
  using System.Windows.Forms;
  using System.Drawing;
  
  
  [System.Windows.Forms.AxHost.ClsidAttribute("{ce6d7ff1-8a92-4cd4-9947-f3d1daed730f}")]
  [System.ComponentModel.DesignTimeVisible(true)]
  public class AxTeePreviewPanel : System.Windows.Forms.AxHost
  {
    
    /// <summary>
    /// This is the only state the wrapper keeps. Each member reads it, and only AttachInterfaces
    /// writes it.
    /// </summary>
    private TeeChart.ITeePreviewPanel ocx;
    
    public AxTeePreviewPanel() : 
        base("ce6d7ff1-8a92-4cd4-9947-f3d1daed730f")
    {
          // Lets AxHost's about-box command reach the control's own dialog through AboutBox.
          SetAboutBoxDelegate(new AboutBoxDelegate(AboutBox));
    }
    
    /// <summary>
    /// The property is write-only and hidden from the property grid and from designer code. Assign
    /// it at run time, after the control exists, or the setter throws.
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    [DispId(44)]
    [System.ComponentModel.DesignerSerializationVisibility(
     System.ComponentModel.DesignerSerializationVisibility.Hidden)]
    public virtual TeeChart.TChart Chart
    {
      set
      {
        if ((ocx == null)) {
            throw new InvalidActiveXStateException("Chart", ActiveXInvokeKind.PropertySet);
        }
        ocx.Chart = value;
      }
    }
    
    [System.ComponentModel.Browsable(false)]
    [DispId(1)]
    [System.ComponentModel.DesignerSerializationVisibility(
      System.ComponentModel.DesignerSerializationVisibility.Hidden)]
    public virtual int ChartLink
    {
      set
      {
        if ((ocx == null)) {
            throw new InvalidActiveXStateException("ChartLink", ActiveXInvokeKind.PropertySet);
        }
        // The int reaches the control as given, with no range check made in this wrapper.
        ocx.ChartLink = value;
      }
    }
    
    /// <summary>
    /// Unlike Chart and ChartLink, the bool settings from here on appear in the property grid.
    /// Hidden still stops the designer from emitting a statement for them.
    /// </summary>
    [DispId(2)]
    [System.ComponentModel.DesignerSerializationVisibility(
      System.ComponentModel.DesignerSerializationVisibility.Hidden)]
    public virtual bool AllowResize
    {
      get
      {
        if ((ocx == null)) {
            throw new InvalidActiveXStateException("AllowResize", ActiveXInvokeKind.PropertyGet);
        }
        // The value is read fresh from the control on each call, because nothing is cached in this
        // wrapper.
        return ocx.AllowResize;
      }
      set
      {
        if ((ocx == null)) {
            throw new InvalidActiveXStateException("AllowResize", ActiveXInvokeKind.PropertySet);
        }
        ocx.AllowResize = value;
      }
    }
    
    [DispId(3)]
    [System.ComponentModel.DesignerSerializationVisibility(
     System.ComponentModel.DesignerSerializationVisibility.Hidden)]
    public virtual bool AllowMove
    {
      get
      {
        if ((ocx == null)) {
            throw new InvalidActiveXStateException("AllowMove", ActiveXInvokeKind.PropertyGet);
        }
        return ocx.AllowMove;
      }
      set
      {
        if ((ocx == null)) {
            throw new InvalidActiveXStateException("AllowMove", ActiveXInvokeKind.PropertySet);
        }
        ocx.AllowMove = value;
      }
    }
    
    [DispId(4)]
    [System.ComponentModel.DesignerSerializationVisibility(
     System.ComponentModel.DesignerSerializationVisibility.Hidden)]
    public virtual bool AsBitmap
    {
      get
      {
        if ((ocx == null)) {
            throw new InvalidActiveXStateException("AsBitmap", ActiveXInvokeKind.PropertyGet);
        }
        // Like the other bool settings, the value is returned directly from the control, with no
        // conversion.
        return ocx.AsBitmap;
      }
      set
      {
        if ((ocx == null)) {
            throw new InvalidActiveXStateException("AsBitmap", ActiveXInvokeKind.PropertySet);
        }
        ocx.AsBitmap = value;
      }
    }
    
    [DispId(5)]
    [System.ComponentModel.DesignerSerializationVisibility(
     System.ComponentModel.DesignerSerializationVisibility.Hidden)]
    public virtual bool DragImage
    {
      get
      {
        if ((ocx == null)) {
            throw new InvalidActiveXStateException("DragImage", ActiveXInvokeKind.PropertyGet);
        }
        return ocx.DragImage;
      }
      set
      {
        if ((ocx == null)) {
            throw new InvalidActiveXStateException("DragImage", ActiveXInvokeKind.PropertySet);
        }
        ocx.DragImage = value;
      }
    }
    
    [DispId(6)]
    [System.ComponentModel.DesignerSerializationVisibility(
     System.ComponentModel.DesignerSerializationVisibility.Hidden)]
    public virtual TeeChart.ETeePreviewPanelOrientation Orientation
    {
      get
      {
        if ((ocx == null)) {
            throw new InvalidActiveXStateException("Orientation", ActiveXInvokeKind.PropertyGet);
        }
        // The getter and setter use the control's own enum type and pass it through without
        // conversion.
        return ocx.Orientation;
      }
      set
      {
        if ((ocx == null)) {
            throw new InvalidActiveXStateException("Orientation", ActiveXInvokeKind.PropertySet);
        }
        ocx.Orientation = value;
      }
    }
    
    /// <summary>
    /// The control stores this value as a 32-bit OLE color, which is what ComAliasName UInt32
    /// records. The getter converts it with GetColorFromOleColor, and the setter converts back with
    /// GetOleColorFromColor.
    /// </summary>
    [System.Runtime.InteropServices.ComAliasNameAttribute("System.UInt32")]
    [DispId(7)]
    [System.ComponentModel.DesignerSerializationVisibility(
     System.ComponentModel.DesignerSerializationVisibility.Hidden)]
    public virtual System.Drawing.Color PaperColor
    {
      get
      {
        if ((ocx == null)) {
            throw new InvalidActiveXStateException("PaperColor", ActiveXInvokeKind.PropertyGet);
        }
        return GetColorFromOleColor(ocx.PaperColor);
      }
      set
      {
        if ((ocx == null)) {
            throw new InvalidActiveXStateException("PaperColor", ActiveXInvokeKind.PropertySet);
        }
        // For example, Color.Red is sent as 0x000000FF, because OLE colors keep red in the low
        // byte and blue in the third byte.
        ocx.PaperColor = GetOleColorFromColor(value);
      }
    }
    
    [System.Runtime.InteropServices.ComAliasNameAttribute("System.UInt32")]
    [DispId(8)]
    [System.ComponentModel.DesignerSerializationVisibility(
     System.ComponentModel.DesignerSerializationVisibility.Hidden)]
    public virtual System.Drawing.Color ShadowColor
    {
      get
      {
        if ((ocx == null)) {
            throw new InvalidActiveXStateException("ShadowColor", ActiveXInvokeKind.PropertyGet);
        }
        // The shadow color goes through the same OLE-to-Color conversion as PaperColor.
        return GetColorFromOleColor(ocx.ShadowColor);
      }
      set
      {
        if ((ocx == null)) {
            throw new InvalidActiveXStateException("ShadowColor", ActiveXInvokeKind.PropertySet);
        }
        ocx.ShadowColor = GetOleColorFromColor(value);
      }
    }
    
    [DispId(9)]
    [System.ComponentModel.DesignerSerializationVisibility(
     System.ComponentModel.DesignerSerializationVisibility.Hidden)]
    public virtual int ShadowSize
    {
      get
      {
        if ((ocx == null)) {
            throw new InvalidActiveXStateException("ShadowSize", ActiveXInvokeKind.PropertyGet);
        }
        return ocx.ShadowSize;
      }
      set
      {
        if ((ocx == null)) {
            throw new InvalidActiveXStateException("ShadowSize", ActiveXInvokeKind.PropertySet);
        }
        // The int is passed as given without a range check, so any limit comes from the control.
        ocx.ShadowSize = value;
      }
    }
    
    [DispId(10)]
    [System.ComponentModel.DesignerSerializationVisibility(
     System.ComponentModel.DesignerSerializationVisibility.Hidden)]
    public virtual bool ShowImage
    {
      get
      {
        if ((ocx == null)) {
            throw new InvalidActiveXStateException("ShowImage", ActiveXInvokeKind.PropertyGet);
        }
        return ocx.ShowImage;
      }
      set
      {
        if ((ocx == null)) {
            throw new InvalidActiveXStateException("ShowImage", ActiveXInvokeKind.PropertySet);
        }
        ocx.ShowImage = value;
      }
    }
    
    [DispId(11)]
    [System.ComponentModel.DesignerSerializationVisibility(
     System.ComponentModel.DesignerSerializationVisibility.Hidden)]
    public virtual string Title
    {
      get
      {
        if ((ocx == null)) {
            throw new InvalidActiveXStateException("Title", ActiveXInvokeKind.PropertyGet);
        }
        return ocx.Title;
      }
      set
      {
        if ((ocx == null)) {
            throw new InvalidActiveXStateException("Title", ActiveXInvokeKind.PropertySet);
        }
        // The string is forwarded with no null or length check made first.
        ocx.Title = value;
      }
    }
    
    /// <summary>
    /// There is no setter, so the panel list object returned by the control cannot be replaced
    /// through this wrapper.
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    [DispId(13)]
    [System.ComponentModel.DesignerSerializationVisibility(
     System.ComponentModel.DesignerSerializationVisibility.Hidden)]
    public virtual TeeChart.ITeePanelsList Panels
    {
      get
      {
        if ((ocx == null)) {
            throw new InvalidActiveXStateException("Panels", ActiveXInvokeKind.PropertyGet);
        }
        return ocx.Panels;
      }
    }
    
    [System.ComponentModel.Browsable(false)]
    [DispId(15)]
    [System.ComponentModel.DesignerSerializationVisibility(
     System.ComponentModel.DesignerSerializationVisibility.Hidden)]
    public virtual TeeChart.IGradient Gradient
    {
      // The getter returns the control's IGradient object exactly as the control supplies it.
      get
      {
        if ((ocx == null)) {
            throw new InvalidActiveXStateException("Gradient", ActiveXInvokeKind.PropertyGet);
        }
        return ocx.Gradient;
      }
    }
    
    [System.ComponentModel.Browsable(false)]
    [DispId(17)]
    [System.ComponentModel.DesignerSerializationVisibility(
     System.ComponentModel.DesignerSerializationVisibility.Hidden)]
    public virtual TeeChart.IPen Margins
    {
      // The getter returns a TeeChart.IPen object exactly as the control supplies it.
      get
      {
        if ((ocx == null)) {
            throw new InvalidActiveXStateException("Margins", ActiveXInvokeKind.PropertyGet);
        }
        return ocx.Margins;
      }
    }
    
    [System.ComponentModel.Browsable(false)]
    [DispId(301)]
    [System.ComponentModel.DesignerSerializationVisibility(
     System.ComponentModel.DesignerSerializationVisibility.Hidden)]
    public virtual TeeChart.ICanvas Canvas
    {
      // The getter is read-only and returns the control's ICanvas object, which is reachable only
      // once the control has been created.
      get
      {
        if ((ocx == null)) {
            throw new InvalidActiveXStateException("Canvas", ActiveXInvokeKind.PropertyGet);
        }
        return ocx.Canvas;
      }
    }
    
    [System.ComponentModel.Browsable(false)]
    [DispId(302)]
    [System.ComponentModel.DesignerSerializationVisibility(
     System.ComponentModel.DesignerSerializationVisibility.Hidden)]
    public virtual TeeChart.ITeeRect PaperRect
    {
      // The getter is read-only and returns the control's ITeeRect object, with nothing computed
      // in this wrapper.
      get
      {
        if ((ocx == null)) {
            throw new InvalidActiveXStateException("PaperRect", ActiveXInvokeKind.PropertyGet);
        }
        return ocx.PaperRect;
      }
    }
    
    public virtual void AboutBox()
    {
      if ((ocx == null)) {
          throw new InvalidActiveXStateException("AboutBox", ActiveXInvokeKind.MethodInvoke);
      }
      ocx.AboutBox();
    }
    
    public virtual void Repaint()
    {
      if ((ocx == null)) {
          throw new InvalidActiveXStateException("Repaint", ActiveXInvokeKind.MethodInvoke);
      }
      // Forwards the repaint request, and no drawing is done in this wrapper.
      ocx.Repaint();
    }
    
    /// <summary>
    /// This overload takes a TChart object, while AddChartLink below takes an int instead. Both
    /// forward their argument unchanged, and neither checks for null or duplicates first.
    /// </summary>
    public virtual void AddChart(TeeChart.TChart value)
    {
      if ((ocx == null)) {
          throw new InvalidActiveXStateException("AddChart", ActiveXInvokeKind.MethodInvoke);
      }
      ocx.AddChart(value);
    }
    
    public virtual void PrintPage()
    {
      if ((ocx == null)) {
          throw new InvalidActiveXStateException("PrintPage", ActiveXInvokeKind.MethodInvoke);
      }
      // Forwards with no arguments, and this wrapper adds no print setup of its own.
      ocx.PrintPage();
    }
    
    public virtual void AddChartLink(int value)
    {
      if ((ocx == null)) {
          throw new InvalidActiveXStateException("AddChartLink", ActiveXInvokeKind.MethodInvoke);
      }
      ocx.AddChartLink(value);
    }
    
    public virtual void ShowEditor()
    {
      if ((ocx == null)) {
          throw new InvalidActiveXStateException("ShowEditor", ActiveXInvokeKind.MethodInvoke);
      }
      // Forwards to the control, and the wrapper adds nothing around the call.
      ocx.ShowEditor();
    }
    
    /// <summary>
    /// AxHost calls this once the ActiveX object is created. A failed cast is caught and dropped,
    /// so ocx stays null and the failure surfaces later as InvalidActiveXStateException from the
    /// first member used.
    /// </summary>
    protected override void AttachInterfaces()
    {
      try 
      {
        this.ocx = ((TeeChart.ITeePreviewPanel)(this.GetOcx()));
      }
      catch (System.Exception )
      {
      }
    }
  }
}
