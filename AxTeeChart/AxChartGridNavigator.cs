/*
 * Hosts an ActiveX grid-navigator control in Windows Forms through AxHost. AttachInterfaces stores
 * the created COM object as TeeChart.IChartGridNavigator in ocx. Each member then checks that ocx
 * is set before forwarding to it. No about-box delegate is registered, because this wrapper has no
 * AboutBox method.
 */
namespace AxTeeChart
{
  using System.Runtime.InteropServices;
  using System.ComponentModel;
  using System.Windows.Forms;
  using System.Drawing;
  
  
  [System.Windows.Forms.AxHost.ClsidAttribute("{a03df0b9-4013-48f9-9b01-56888ec11776}")]
  [System.ComponentModel.DesignTimeVisible(true)]
  public class AxChartGridNavigator : System.Windows.Forms.AxHost
  {
    
    /// <summary>
    /// Only AttachInterfaces sets this field. It is null before that call, or when the cast fails.
    /// </summary>
    private TeeChart.IChartGridNavigator ocx;
    
    public AxChartGridNavigator() : 
            base("a03df0b9-4013-48f9-9b01-56888ec11776")
    {
    }
    
    [System.ComponentModel.Browsable(false)]
    [DispId(4)]
    [System.ComponentModel.DesignerSerializationVisibility(
      System.ComponentModel.DesignerSerializationVisibility.Hidden)]
    public virtual TeeChart.ChartGrid Grid
    {
      // The property is write-only and hidden from both the property grid and designer
      // serialization, so the grid must be assigned in code once the control exists.
      set
      {
        if ((ocx == null)) {
            throw new InvalidActiveXStateException("Grid", ActiveXInvokeKind.PropertySet);
        }
        ocx.Grid = value;
      }
    }
    
    [System.ComponentModel.Browsable(false)]
    [DispId(2)]
    [System.ComponentModel.DesignerSerializationVisibility(
      System.ComponentModel.DesignerSerializationVisibility.Hidden)]
    public virtual int GridLink
    {
      set
      {
        if ((ocx == null)) {
            throw new InvalidActiveXStateException("GridLink", ActiveXInvokeKind.PropertySet);
        }
        ocx.GridLink = value;
      }
    }
    
    [System.Runtime.InteropServices.ComAliasNameAttribute("System.UInt32")]
    [DispId(201)]
    [System.ComponentModel.DesignerSerializationVisibility(
      System.ComponentModel.DesignerSerializationVisibility.Hidden)]
    public virtual System.Drawing.Color Color
    {
      get
      {
        if ((ocx == null)) {
            throw new InvalidActiveXStateException("Color", ActiveXInvokeKind.PropertyGet);
        }
        // The control holds colors as a 32-bit OLE value, which AxHost converts here. For example,
        // 0x000000FF comes back as red, because OLE colors keep red in the low byte.
        return GetColorFromOleColor(ocx.Color);
      }
      set
      {
        if ((ocx == null)) {
            throw new InvalidActiveXStateException("Color", ActiveXInvokeKind.PropertySet);
        }
        ocx.Color = GetOleColorFromColor(value);
      }
    }
    
    public virtual void EnableButtons()
    {
      if ((ocx == null)) {
          throw new InvalidActiveXStateException("EnableButtons", ActiveXInvokeKind.MethodInvoke);
      }
      // Forwards with no arguments, so the control decides which buttons become enabled.
      ocx.EnableButtons();
    }
    
    protected override void AttachInterfaces()
    {
      try 
      {
        // A failed cast is swallowed here, so the error shows up later as
        // InvalidActiveXStateException from whichever member is used first.
        this.ocx = ((TeeChart.IChartGridNavigator)(this.GetOcx()));
      }
      catch (System.Exception )
      {
      }
    }
  }
}
