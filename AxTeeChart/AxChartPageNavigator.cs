/*
 * Hosts an ActiveX page-navigator control in Windows Forms through AxHost. AttachInterfaces casts
 * the created COM object to TeeChart.IChartPageNavigator and keeps it in ocx. Every member checks
 * ocx before forwarding to it and throws InvalidActiveXStateException when it is null. The
 * constructor also routes AxHost's about-box command to AboutBox.
 */
namespace AxTeeChart
{
  using System.Runtime.InteropServices;
  using System.ComponentModel;
  using System.Windows.Forms;
  using System.Drawing;
  
  
  [System.Windows.Forms.AxHost.ClsidAttribute("{aeb28ad6-3324-4e39-9473-481c5541c791}")]
  [System.ComponentModel.DesignTimeVisible(true)]
  public class AxChartPageNavigator : System.Windows.Forms.AxHost
  {
    
    /// <summary>
    /// This field is null until AttachInterfaces has cast the control successfully, and every
    /// member below depends on it.
    /// </summary>
    private TeeChart.IChartPageNavigator ocx;
    
    public AxChartPageNavigator() : 
        base("aeb28ad6-3324-4e39-9473-481c5541c791")
    {
          SetAboutBoxDelegate(new AboutBoxDelegate(AboutBox));
    }
    
    /// <summary>
    /// The property is write-only, and Browsable(false) with Hidden means it can only be set from
    /// code, after the control has been created.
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
        // The int goes to the control exactly as given, with no range check made here.
        ocx.ChartLink = value;
      }
    }
    
    [System.Runtime.InteropServices.ComAliasNameAttribute("System.UInt32")]
    [DispId(301)]
    [System.ComponentModel.DesignerSerializationVisibility(
      System.ComponentModel.DesignerSerializationVisibility.Hidden)]
    public virtual System.Drawing.Color Color
    {
      get
      {
        if ((ocx == null)) {
            throw new InvalidActiveXStateException("Color", ActiveXInvokeKind.PropertyGet);
        }
        // The 32-bit OLE value from the control is turned into a System.Drawing.Color before it is
        // returned.
        return GetColorFromOleColor(ocx.Color);
      }
      set
      {
        if ((ocx == null)) {
            throw new InvalidActiveXStateException("Color", ActiveXInvokeKind.PropertySet);
        }
        // The value is converted to the control's OLE form before it is stored. For example,
        // Color.Red is sent as 0x000000FF.
        ocx.Color = GetOleColorFromColor(value);
      }
    }
    
    public virtual void AboutBox()
    {
      if ((ocx == null)) {
          throw new InvalidActiveXStateException("AboutBox", ActiveXInvokeKind.MethodInvoke);
      }
      ocx.AboutBox();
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
        // If the object does not implement IChartPageNavigator, the exception is swallowed and ocx
        // stays null.
        this.ocx = ((TeeChart.IChartPageNavigator)(this.GetOcx()));
      }
      catch (System.Exception )
      {
      }
    }
  }
}
