/*
 * Wraps an ActiveX editor-panel control so that a Windows Forms form can host it as an AxHost
 * control. The constructor gives the control's CLSID to AxHost, which creates the COM object.
 * AxHost then calls AttachInterfaces, which casts that object to TeeChart.IChartEditorPanel and
 * keeps it in ocx. After that, every property and method checks ocx and forwards the call to it,
 * so none of them works until the attach step has succeeded.
 */
namespace AxTeeChart
{
  using System.Runtime.InteropServices;
  using System.ComponentModel;
  using System.Windows.Forms;
  
  
  [System.Windows.Forms.AxHost.ClsidAttribute("{13e80fa9-eb06-4bfc-91b5-620eb7bef4cd}")]
  [System.ComponentModel.DesignTimeVisible(true)]
  public class AxChartEditorPanel : System.Windows.Forms.AxHost
  {
    
    /// <summary>
    /// This is the typed COM interface that every member forwards to. It is null until
    /// AttachInterfaces succeeds, and it stays null if the cast there fails.
    /// </summary>
    private TeeChart.IChartEditorPanel ocx;
    
    public AxChartEditorPanel() : 
        base("13e80fa9-eb06-4bfc-91b5-620eb7bef4cd")
    {
          // Registers AboutBox with AxHost, so the host's about-box command reaches the wrapped
          // control's own dialog.
          SetAboutBoxDelegate(new AboutBoxDelegate(AboutBox));
    }
    
    /// <summary>
    /// This property is write-only because it has no getter, so a chart can be assigned through
    /// this wrapper but not read back. Browsable(false) and Hidden keep it out of the property grid
    /// and out of designer-generated code, so it must be set in code at run time.
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    [DispId(44)]
    [System.ComponentModel.DesignerSerializationVisibility(
     System.ComponentModel.DesignerSerializationVisibility.Hidden)]
    public virtual TeeChart.TChart Chart
    {
      set
      {
        // ocx is null when the control has not been created yet or did not expose
        // IChartEditorPanel. The exception names the property and records that the failed access
        // was a set.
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
        // The int is passed to the control unchanged, with no range check made here.
        ocx.ChartLink = value;
      }
    }
    
    [DispId(2)]
    [System.ComponentModel.DesignerSerializationVisibility(
     System.ComponentModel.DesignerSerializationVisibility.Hidden)]
    public virtual TeeChart.EPanelBevel BevelOuter
    {
      // Unlike the link properties, this one has both accessors and no Browsable(false), so it
      // appears in the property grid. Hidden still stops the designer from writing a statement for
      // it.
      get
      {
        if ((ocx == null)) {
            throw new InvalidActiveXStateException("BevelOuter", ActiveXInvokeKind.PropertyGet);
        }
        return ocx.BevelOuter;
      }
      set
      {
        if ((ocx == null)) {
            throw new InvalidActiveXStateException("BevelOuter", ActiveXInvokeKind.PropertySet);
        }
        ocx.BevelOuter = value;
      }
    }
    
    [System.ComponentModel.Browsable(false)]
    [DispId(301)]
    [System.ComponentModel.DesignerSerializationVisibility(
     System.ComponentModel.DesignerSerializationVisibility.Hidden)]
    public virtual TeeChart.TeeEditor Editor
    {
      set
      {
        if ((ocx == null)) {
            throw new InvalidActiveXStateException("Editor", ActiveXInvokeKind.PropertySet);
        }
        ocx.Editor = value;
      }
    }
    
    [System.ComponentModel.Browsable(false)]
    [DispId(302)]
    [System.ComponentModel.DesignerSerializationVisibility(
     System.ComponentModel.DesignerSerializationVisibility.Hidden)]
    public virtual int EditorLink
    {
      set
      {
        if ((ocx == null)) {
            throw new InvalidActiveXStateException("EditorLink", ActiveXInvokeKind.PropertySet);
        }
        ocx.EditorLink = value;
      }
    }
    
    [System.ComponentModel.Browsable(false)]
    [DispId(303)]
    [System.ComponentModel.DesignerSerializationVisibility(
     System.ComponentModel.DesignerSerializationVisibility.Hidden)]
    public virtual TeeChart.IPageControl MainPage
    {
      // The getter is read-only, and the page object comes straight from the control on each call
      // with nothing cached here.
      get
      {
        if ((ocx == null)) {
            throw new InvalidActiveXStateException("MainPage", ActiveXInvokeKind.PropertyGet);
        }
        return ocx.MainPage;
      }
    }
    
    [System.ComponentModel.Browsable(false)]
    [DispId(304)]
    [System.ComponentModel.DesignerSerializationVisibility(
     System.ComponentModel.DesignerSerializationVisibility.Hidden)]
    public virtual TeeChart.IPageControl SubPage
    {
      get
      {
        if ((ocx == null)) {
            throw new InvalidActiveXStateException("SubPage", ActiveXInvokeKind.PropertyGet);
        }
        return ocx.SubPage;
      }
    }
    
    public virtual void AboutBox()
    {
      if ((ocx == null)) {
          throw new InvalidActiveXStateException("AboutBox", ActiveXInvokeKind.MethodInvoke);
      }
      ocx.AboutBox();
    }
    
    /// <summary>
    /// Forwards with no arguments, so the control decides what is selected.
    /// </summary>
    public virtual void SelectUnderMouse()
    {
      if ((ocx == null)) {
          throw new InvalidActiveXStateException("SelectUnderMouse", ActiveXInvokeKind.MethodInvoke);
      }
      ocx.SelectUnderMouse();
    }
    
    /// <summary>
    /// AxHost calls this once the ActiveX object exists. Any exception from the cast is swallowed,
    /// which leaves ocx null, so later calls fail with InvalidActiveXStateException instead of
    /// failing here.
    /// </summary>
    protected override void AttachInterfaces()
    {
      try 
      {
        this.ocx = ((TeeChart.IChartEditorPanel)(this.GetOcx()));
      }
      catch (System.Exception )
      {
      }
    }
  }
}
