/*
 * Hosts a COM charting control inside Windows Forms by deriving from AxHost. The base class
 * creates the object from the CLSID passed to the constructor, and AttachInterfaces casts it to
 * ITChart and stores it in ocx. Every public property and method then checks ocx and forwards to
 * it, throwing InvalidActiveXStateException while ocx is still null. Notifications flow the other
 * way: CreateSink connects an AxTChartEventMulticaster, built with this control, to the object's
 * ITChartEvents connection point, and DetachSink disconnects that cookie. Each public event keeps
 * its handlers in a private delegate field, updated by a lock-free compare-and-swap loop in its
 * add and remove accessors, and a matching internal RaiseOnOn method invokes that field when it is
 * not null.
 */
using System;
using TeeChart;
using System.Drawing;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Windows.Forms.Design;
namespace AxTeeChart { 
/// <summary>
/// DefaultEvent makes the designer wire OnAfterDraw when the control is double-clicked. The
/// ClsidAttribute carries the same GUID, in braces, as the string passed to the base constructor,
/// so the two must be changed together.
/// </summary>
[DesignTimeVisible(true)]
[DefaultEvent("OnAfterDraw")]
[System.Windows.Forms.AxHost.ClsidAttribute("{fcb4b50a-e3f1-4174-bd18-54c3b3287258}")]
public class AxTChart : System.Windows.Forms.AxHost
{
    /// <summary>
    /// The chart's primary interface. It is null until AxHost calls AttachInterfaces, and it stays
    /// null if the cast there fails. Each property getter and setter and each public method tests
    /// it first and throws InvalidActiveXStateException instead of calling through a null
    /// reference.
    /// </summary>
    private TeeChart.ITChart ocx = null;

    /// <summary>
    /// Sink object handed to the connection point in CreateSink; it is constructed with this
    /// control and kept in a field for as long as the connection exists.
    /// </summary>
    private AxTChartEventMulticaster eventMulticaster = null;
    /// <summary>
    /// Connection handle created in CreateSink and disconnected in DetachSink; if the try block in
    /// CreateSink throws before the assignment, it stays null.
    /// </summary>
    private System.Windows.Forms.AxHost.ConnectionPointCookie cookie;
    /// <summary>
    /// One backing delegate per public event, from here down to openGLInitEvent. Each is null while
    /// its event has no handlers, is replaced only through the compare-and-swap loops in the event
    /// accessors, and is read by the matching RaiseOnOn method.
    /// </summary>
    private System.EventHandler openGLRepaintEvent;
    private ITChartEvents_OnCursorToolSnapChangeEventHandler cursorToolSnapChangeEvent;
    private ITChartEvents_OnDragMarksToolDraggedMarkEventHandler dragMarksToolDraggedMarkEvent;
    private ITChartEvents_OnDragMarksToolDraggingMarkEventHandler dragMarksToolDraggingMarkEvent;
    private System.EventHandler rectangleToolDraggedEvent;
    private System.EventHandler rectangleToolResizedEvent;
    private System.EventHandler markTipToolCancelHintEvent;
    private ITChartEvents_OnSeriesClickPointerEventHandler seriesClickPointerEvent;
    private ITChartEvents_OnSeriesClickPointer3DEventHandler seriesClickPointer3DEvent;
    private System.EventHandler faderToolStopEvent;
    private ITChartEvents_OnAxisArrowToolClickEventHandler axisArrowToolClickEvent;
    private System.EventHandler colorBandToolResizedEvent;
    private ITChartEvents_OnAddSeriesEventHandler addSeriesEvent;
    private ITChartEvents_OnRemoveSeriesEventHandler removeSeriesEvent;
    private System.EventHandler legendScrollBarToolChangeSizeEvent;
    private ITChartEvents_OnLegendScrollBarToolSetPositionEventHandler legendScrollBarToolSetPositionEvent;
    private ITChartEvents_OnImageSeriesGetImageEventHandler imageSeriesGetImageEvent;
    private ITChartEvents_OnGetSeriesCircleLabelEventHandler getSeriesCircleLabelEvent;
    private ITChartEvents_OnTagCloudSeriesDrawTagEventHandler tagCloudSeriesDrawTagEvent;
    private ITChartEvents_OnSurfaceSeriesGetYValueEventHandler surfaceSeriesGetYValueEvent;
    private ITChartEvents_OnDataTableToolFilterSeriesEventHandler dataTableToolFilterSeriesEvent;
    private System.EventHandler subChartToolDraggedEvent;
    private System.EventHandler subChartToolDraggingEvent;
    private System.EventHandler subChartToolResizedEvent;
    private System.EventHandler subChartToolResizingEvent;
    /// <summary>
    /// Backing list for OnAfterDraw, the event named in the DefaultEvent attribute on the class.
    /// </summary>
    private System.EventHandler afterDrawEvent;
    private System.EventHandler beforeDrawSeriesEvent;
    private System.EventHandler beforeDrawAxesEvent;
    private System.EventHandler clickEvent;
    private ITChartEvents_OnClickAxisEventHandler clickAxisEvent;
    private ITChartEvents_OnClickBackgroundEventHandler clickBackgroundEvent;
    private ITChartEvents_OnClickLegendEventHandler clickLegendEvent;
    private ITChartEvents_OnClickSeriesEventHandler clickSeriesEvent;
    private System.EventHandler dblClickEvent;
    private ITChartEvents_OnDragDropEventHandler dragDropEvent;
    private ITChartEvents_OnDragOverEventHandler dragOverEvent;
    private ITChartEvents_OnEndDragEventHandler endDragEvent;
    private System.EventHandler enterEvent;
    private System.EventHandler exitEvent;
    private ITChartEvents_OnGetAxisLabelEventHandler getAxisLabelEvent;
    private ITChartEvents_OnGetLegendRectEventHandler getLegendRectEvent;
    private ITChartEvents_OnGetNextAxisLabelEventHandler getNextAxisLabelEvent;
    private ITChartEvents_OnMouseDownEventHandler mouseDownEvent;
    private ITChartEvents_OnMouseMoveEventHandler mouseMoveEvent;
    private ITChartEvents_OnMouseUpEventHandler mouseUpEvent;
    private System.EventHandler pageChangeEvent;
    private System.EventHandler resizeEvent;
    private System.EventHandler scrollEvent;
    private System.EventHandler startDragEvent;
    private System.EventHandler undoZoomEvent;
    private System.EventHandler zoomEvent;
    private ITChartEvents_OnAllowScrollEventHandler allowScrollEvent;
    private ITChartEvents_OnGetLegendPosEventHandler getLegendPosEvent;
    private ITChartEvents_OnGetLegendTextEventHandler getLegendTextEvent;
    private ITChartEvents_OnDatabaseRecordEventHandler databaseRecordEvent;
    private System.EventHandler timerEvent;
    private ITChartEvents_OnGetSeriesMarkEventHandler getSeriesMarkEvent;
    private ITChartEvents_OnGetSeriesPointerStyleEventHandler getSeriesPointerStyleEvent;
    private ITChartEvents_OnGetSeriesContourLevelEventHandler getSeriesContourLevelEvent;
    private System.EventHandler beforeDrawChartEvent;
    private ITChartEvents_OnSeriesBeforeDrawValuesEventHandler seriesBeforeDrawValuesEvent;
    private ITChartEvents_OnSeriesAfterDrawValuesEventHandler seriesAfterDrawValuesEvent;
    private ITChartEvents_OnMarkTipToolGetTextEventHandler markTipToolGetTextEvent;
    private ITChartEvents_OnCursorToolChangeEventHandler cursorToolChangeEvent;
    private System.EventHandler drawLineToolLineDragEvent;
    private System.EventHandler drawLineToolNewLineEvent;
    private System.EventHandler drawLineToolDraggedLineEvent;
    private System.EventHandler drawLineToolSelectLineEvent;
    private ITChartEvents_OnCalendarSeriesChangeEventHandler calendarSeriesChangeEvent;
    private ITChartEvents_OnSeriesBeforeAddEventHandler seriesBeforeAddEvent;
    private ITChartEvents_OnMouseEnterSeriesEventHandler mouseEnterSeriesEvent;
    private ITChartEvents_OnMouseLeaveSeriesEventHandler mouseLeaveSeriesEvent;
    private ITChartEvents_OnSeriesContourBeforeDrawLevelEventHandler seriesContourBeforeDrawLevelEvent;
    private ITChartEvents_OnSeriesAnimationToolStepEventHandler seriesAnimationToolStepEvent;
    private ITChartEvents_OnGanttToolDragBarEventHandler ganttToolDragBarEvent;
    private ITChartEvents_OnGanttToolResizeBarEventHandler ganttToolResizeBarEvent;
    private ITChartEvents_OnFunctionCalculateEventHandler functionCalculateEvent;
    private ITChartEvents_OnCompressFunctionGetDateEventHandler compressFunctionGetDateEvent;
    private ITChartEvents_OnGaugeChangeEventHandler gaugeChangeEvent;
    private System.EventHandler nearestToolChangeEvent;
    private System.EventHandler beforePrintEvent;
    private ITChartEvents_OnKeyDownEventHandler keyDownEvent;
    private ITChartEvents_OnKeyUpEventHandler keyUpEvent;
    private System.EventHandler legendScrollBarToolScrolledEvent;
    private System.EventHandler surfaceNearestToolSelectCellEvent;
    private ITChartEvents_OnDrawAxisLabelEventHandler drawAxisLabelEvent;
    private ITChartEvents_OnLegendDrawSymbolEventHandler legendDrawSymbolEvent;
    private ITChartEvents_OnColorBandToolClickEventHandler colorBandToolClickEvent;
    private System.EventHandler rotateToolRotateEvent;
    private System.EventHandler colorLineToolBeginDragLineEvent;
    private System.EventHandler colorLineToolDragLineEvent;
    private System.EventHandler colorLineToolEndDragLineEvent;
    private ITChartEvents_OnDragPointToolDragPointEventHandler dragPointToolDragPointEvent;
    private ITChartEvents_OnDrawLineToolSelectingEventHandler drawLineToolSelectingEvent;
    private System.EventHandler selectorToolDraggedEvent;
    private System.EventHandler selectorToolDraggingEvent;
    private System.EventHandler selectorToolResizedEvent;
    private System.EventHandler selectorToolResizingEvent;
    private System.EventHandler selectorToolSelectedEvent;
    private ITChartEvents_OnAnnotationToolClickEventHandler annotationToolClickEvent;
    private System.EventHandler rectangleToolDraggingEvent;
    private System.EventHandler rectangleToolResizingEvent;
    private ITChartEvents_OnRectangleToolClickEventHandler rectangleToolClickEvent;
    private ITChartEvents_OnSeriesAfterAddEventHandler seriesAfterAddEvent;
    private ITChartEvents_OnGetSeriesBarStyleEventHandler getSeriesBarStyleEvent;
    private System.EventHandler videoToolNewFrameEvent;
    private System.EventHandler videoToolStartEvent;
    private System.EventHandler videoToolStopEvent;
    private System.EventHandler videoPlayerToolFrameEvent;
    private System.EventHandler openGLInitEvent;

    /// <summary>
    /// The GUID string tells AxHost which COM class to instantiate; the object is created later by
    /// the base class, so ocx is still null when this constructor finishes.
    /// </summary>
    public AxTChart() : 
            base("fcb4b50a-e3f1-4174-bd18-54c3b3287258")
    {
        // Registers AboutBox as the handler AxHost uses for its about-box request; because the
        // delegate points at the guarded method below, asking for the box before the control
        // exists throws InvalidActiveXStateException.
        SetAboutBoxDelegate(new System.Windows.Forms.AxHost.AboutBoxDelegate(this.AboutBox));
    }

    /// <summary>
    /// Read-only pass-through to the control's IAspect object. Browsable(false) keeps it off the
    /// property grid, and DesignerSerializationVisibility.Hidden stops the designer writing it into
    /// generated code, so it is reached only from code at run time.
    /// </summary>
    [Browsable(false),
    DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
    DispId(1)]
    public virtual TeeChart.IAspect Aspect
    {
      get 
      { 
          // This guard is repeated in every wrapper member below. With no ITChart stored yet, the
          // read fails with InvalidActiveXStateException naming Aspect and tagged PropertyGet,
          // rather than with a NullReferenceException.
          if (ocx == null)
              throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Aspect", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet); ;
          // The value is fetched from the control on every read; this class keeps no copy of it.
          return ocx.Aspect;
      }
    }

    /// <summary>
    /// Read-only access to the axes through IAxes; like the other interface-typed properties it has
    /// no setter, so axis settings are changed through the returned interface rather than by
    /// assigning Axis.
    /// </summary>
    [Browsable(false),
    DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
    DispId(2)]
    public virtual TeeChart.IAxes Axis
    {
      get 
      { 
          // The exception carries the member name Axis, so a failure shows which wrapper was
          // touched before the control existed.
          if (ocx == null)
              throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Axis", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet); ;
          return ocx.Axis;
      }
    }

    /// <summary>
    /// Exposes the control's ICanvas; hidden from the grid and from designer serialization like the
    /// other interface-typed properties.
    /// </summary>
    [Browsable(false),
    DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
    DispId(3)]
    public virtual TeeChart.ICanvas Canvas
    {
      get 
      { 
          // Fails with InvalidActiveXStateException until AttachInterfaces has filled ocx.
          if (ocx == null)
              throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Canvas", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet); ;
          return ocx.Canvas;
      }
    }

    /// <summary>
    /// True if series that go outside axis limits must be clipped. 
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
    DispId(4)]
    public virtual bool ClipPoints
    {
      // Reads the flag straight from the control; DispId(4) assigns this property dispatch id 4
      // for late-bound callers.
      get 
      { 
          if (ocx == null)
              throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ClipPoints", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet); ;
          return ocx.ClipPoints;
      }
      // The setter forwards the bool unchanged; its guard uses PropertySet, so the exception tells
      // a failed write apart from a failed read.
      set 
      { 
          if (ocx == null)
              throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ClipPoints", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet); ;
          ocx.ClipPoints = value;
      }
    }

    /// <summary>
    /// The Ctl prefix keeps this apart from the Cursor property that AxHost inherits from Control;
    /// it reads and writes the control's own short cursor code through ocx.Cursor, not the host's
    /// Forms cursor.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
    DispId(5)]
    public virtual short CtlCursor
    {
      get 
      { 
          if (ocx == null)
              throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CtlCursor", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet); ;
          // Returns the short code from ocx.Cursor with no translation into a
          // System.Windows.Forms.Cursor.
          return ocx.Cursor;
      }
      set 
      { 
          if (ocx == null)
              throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CtlCursor", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet); ;
          // Any short value is passed through; this wrapper does no range checking.
          ocx.Cursor = value;
      }
    }

    /// <summary>
    /// Cursor type to display when Chart is being dragged. 
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
    DispId(6)]
    public virtual short DragCursor
    {
      // Uses the same short cursor-code type as CtlCursor; Control has no DragCursor member, and
      // this property keeps the plain name.
      get 
      { 
          if (ocx == null)
              throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DragCursor", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet); ;
          return ocx.DragCursor;
      }
      set 
      { 
          if (ocx == null)
              throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DragCursor", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet); ;
          // Writes go straight to the control, unchecked.
          ocx.DragCursor = value;
      }
    }

    /// <summary>
    /// Determines whether the Chart should accept dragging and scrolling interaction. 
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
    DispId(7)]
    public virtual EDragMode DragMode
    {
      // Returns whatever EDragMode value the control reports; the getter throws with kind
      // PropertyGet when ocx is null.
      get 
      { 
          if (ocx == null)
              throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DragMode", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet); ;
          return ocx.DragMode;
      }
      set 
      { 
          if (ocx == null)
              throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DragMode", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet); ;
          // An integer cast to EDragMode outside its named members would still be passed on, since
          // C# enums accept any value of their underlying type.
          ocx.DragMode = value;
      }
    }

    /// <summary>
    /// Maps to ocx.Enabled and is separate from the Enabled property inherited from Control; this
    /// setter touches only the COM control's flag, not the inherited one.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
    DispId(8)]
    public virtual bool CtlEnabled
    {
      get 
      { 
          if (ocx == null)
              throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CtlEnabled", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet); ;
          // Reads the COM control's own enabled flag.
          return ocx.Enabled;
      }
      set 
      { 
          if (ocx == null)
              throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CtlEnabled", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet); ;
          // Forwards the bool without touching base.Enabled.
          ocx.Enabled = value;
      }
    }

    /// <summary>
    /// Read-only IExport handle; assigning Export does not compile because there is no setter.
    /// </summary>
    [Browsable(false),
    DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
    DispId(9)]
    public virtual TeeChart.IExport Export
    {
      get 
      { 
          if (ocx == null)
              throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Export", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet); ;
          // A fresh call on ocx each time the getter runs.
          return ocx.Export;
      }
    }

    /// <summary>
    /// Lines of text that can be displayed on the bottom of Chart. 
    /// </summary>
    [Browsable(false),
    DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
    DispId(10)]
    public virtual TeeChart.ITitles Footer
    {
      // Footer, Header, SubHeader and SubFooter all return ITitles and differ only in which ocx
      // member they read.
      get 
      { 
          if (ocx == null)
              throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Footer", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet); ;
          return ocx.Footer;
      }
    }

    /// <summary>
    /// Border around Chart, if any. 
    /// </summary>
    [Browsable(false),
    DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
    DispId(11)]
    public virtual TeeChart.IPen Frame
    {
      // Another read-only sub-object. Browsable(false) keeps object-valued members like this out
      // of the property grid, where plain values such as ClipPoints, which lacks that attribute,
      // still show.
      get 
      { 
          if (ocx == null)
              throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Frame", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet); ;
          return ocx.Frame;
      }
    }

    /// <summary>
    /// Lines of text that can be displayed on the top of Chart. 
    /// </summary>
    [Browsable(false),
    DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
    DispId(22)]
    public virtual TeeChart.ITitles Header
    {
      // DispId(22) sits out of numeric order with its neighbours; late-bound callers use the
      // attribute value, not the member's position in this file.
      get 
      { 
          if (ocx == null)
              throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Header", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet); ;
          return ocx.Header;
      }
    }

    /// <summary>
    /// Height of Chart, in pixels. 
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
    DispId(12)]
    public virtual int CtlHeight
    {
      // The Ctl prefix keeps this apart from Control.Height; it reads ocx.Height, a separate value
      // from the Height that AxHost inherits.
      get 
      { 
          if (ocx == null)
              throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CtlHeight", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet); ;
          return ocx.Height;
      }
      set 
      { 
          if (ocx == null)
              throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CtlHeight", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet); ;
          // Any int, including zero or a negative number, goes to the control unchecked.
          ocx.Height = value;
      }
    }

    /// <summary>
    /// Read-only IImport handle, fetched from ocx on each access.
    /// </summary>
    [Browsable(false),
    DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
    DispId(13)]
    public virtual TeeChart.IImport Import
    {
      get 
      { 
          if (ocx == null)
              throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Import", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet); ;
          return ocx.Import;
      }
    }

    /// <summary>
    /// Position of the left side of Chart, in pixels. 
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
    DispId(14)]
    public virtual int CtlLeft
    {
      // Reads ocx.Left, kept separate from the Left property inherited from Control.
      get 
      { 
          if (ocx == null)
              throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CtlLeft", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet); ;
          return ocx.Left;
      }
      set 
      { 
          if (ocx == null)
              throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CtlLeft", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet); ;
          // Setting it writes only the control's value; this setter does not touch the host's
          // Left.
          ocx.Left = value;
      }
    }

    /// <summary>
    /// Properties of the legend panel. 
    /// </summary>
    [Browsable(false),
    DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
    DispId(15)]
    public virtual TeeChart.ILegend Legend
    {
      // Interface-typed and read-only, like Aspect and Axis; legend settings are changed through
      // the returned ILegend.
      get 
      { 
          if (ocx == null)
              throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Legend", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet); ;
          return ocx.Legend;
      }
    }

    /// <summary>
    /// Object that holds aspect settings to print Chart in several pages.. 
    /// </summary>
    [Browsable(false),
    DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
    DispId(16)]
    public virtual TeeChart.IPage Page
    {
      // Returns IPage from the control; the guard's exception names Page.
      get 
      { 
          if (ocx == null)
              throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Page", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet); ;
          return ocx.Page;
      }
    }

    /// <summary>
    /// Properties of background panel. 
    /// </summary>
    [Browsable(false),
    DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
    DispId(17)]
    public virtual TeeChart.IPanel Panel
    {
      // Returns IPanel; nothing is cached, so each read makes a new call on ocx.
      get 
      { 
          if (ocx == null)
              throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Panel", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet); ;
          return ocx.Panel;
      }
    }

    /// <summary>
    /// Object to print Chart. 
    /// </summary>
    [Browsable(false),
    DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
    DispId(18)]
    public virtual TeeChart.IPrinter Printer
    {
      // Returns the control's IPrinter each time it is read.
      get 
      { 
          if (ocx == null)
              throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Printer", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet); ;
          return ocx.Printer;
      }
    }

    /// <summary>
    /// Read-only IScroll handle, hidden from the property grid and from designer serialization.
    /// </summary>
    [Browsable(false),
    DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
    DispId(19)]
    public virtual TeeChart.IScroll Scroll
    {
      get 
      { 
          if (ocx == null)
              throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Scroll", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet); ;
          return ocx.Scroll;
      }
    }

    /// <summary>
    /// Number of chart series. 
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
    DispId(21)]
    public virtual int SeriesCount
    {
      // Read-only count from the control. Unlike the interface-typed properties it is not marked
      // Browsable(false), so the property grid can show it, but Hidden still keeps it out of
      // generated code.
      get 
      { 
          if (ocx == null)
              throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SeriesCount", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet); ;
          return ocx.SeriesCount;
      }
    }

    /// <summary>
    /// Position of the top line of Chart, in pixels. 
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
    DispId(23)]
    public virtual int CtlTop
    {
      // Reads ocx.Top rather than the Top inherited from Control.
      get 
      { 
          if (ocx == null)
              throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CtlTop", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet); ;
          return ocx.Top;
      }
      set 
      { 
          if (ocx == null)
              throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CtlTop", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet); ;
          // Passes the new value to the control without checking it.
          ocx.Top = value;
      }
    }

    /// <summary>
    /// ocx.Visible is the control's own flag; the Visible inherited from Control is a separate
    /// member that this property neither reads nor writes.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
    DispId(24)]
    public virtual bool CtlVisible
    {
      get 
      { 
          if (ocx == null)
              throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CtlVisible", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet); ;
          return ocx.Visible;
      }
      set 
      { 
          if (ocx == null)
              throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CtlVisible", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet); ;
          // Assigning here is a different call from assigning the host's Visible.
          ocx.Visible = value;
      }
    }

    /// <summary>
    /// Background walls of series appearance. 
    /// </summary>
    [Browsable(false),
    DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
    DispId(25)]
    public virtual TeeChart.IWalls Walls
    {
      // Read-only IWalls from the control.
      get 
      { 
          if (ocx == null)
              throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Walls", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet); ;
          return ocx.Walls;
      }
    }

    /// <summary>
    /// Width of Chart, in pixels. 
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
    DispId(26)]
    public virtual int CtlWidth
    {
      // Same pattern as CtlHeight, against ocx.Width instead of the inherited Width.
      get 
      { 
          if (ocx == null)
              throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CtlWidth", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet); ;
          return ocx.Width;
      }
      set 
      { 
          if (ocx == null)
              throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CtlWidth", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet); ;
          // The width goes through unchecked, so zero or a negative value reaches the control as
          // given.
          ocx.Width = value;
      }
    }

    /// <summary>
    /// Read-only IZoom handle.
    /// </summary>
    [Browsable(false),
    DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
    DispId(27)]
    public virtual TeeChart.IZoom Zoom
    {
      get 
      { 
          if (ocx == null)
              throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Zoom", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet); ;
          return ocx.Zoom;
      }
    }

    /// <summary>
    /// Bool switch forwarded to the control. Handlers on OnTimer are stored in timerEvent and run
    /// only when RaiseOnOnTimer is called; this property does not call it.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
    DispId(43)]
    public virtual bool TimerEnabled
    {
      get 
      { 
          if (ocx == null)
              throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TimerEnabled", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet); ;
          return ocx.TimerEnabled;
      }
      set 
      { 
          if (ocx == null)
              throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TimerEnabled", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet); ;
          // Writes the flag to ocx; this class starts no timer of its own.
          ocx.TimerEnabled = value;
      }
    }

    /// <summary>
    /// Int forwarded without validation; the unit and the valid range are set by the control, not
    /// by this wrapper.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
    DispId(44)]
    public virtual int TimerInterval
    {
      get 
      { 
          if (ocx == null)
              throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TimerInterval", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet); ;
          return ocx.TimerInterval;
      }
      set 
      { 
          if (ocx == null)
              throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TimerInterval", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet); ;
          // Zero or negative intervals are not rejected by this setter.
          ocx.TimerInterval = value;
      }
    }

    /// <summary>
    /// True if the Chart draws series points and redraws background. 
    /// </summary>
    [Browsable(false),
    DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
    DispId(45)]
    public virtual bool AutoRepaint
    {
      // Unlike the other plain bool properties, this one carries Browsable(false), so it never
      // appears in the property grid and is set only in code.
      get 
      { 
          if (ocx == null)
              throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AutoRepaint", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet); ;
          return ocx.AutoRepaint;
      }
      set 
      { 
          if (ocx == null)
              throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AutoRepaint", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet); ;
          // Forwards the flag; nothing else in this class reads it.
          ocx.AutoRepaint = value;
      }
    }

    /// <summary>
    /// Read-only IEnvironment handle.
    /// </summary>
    [Browsable(false),
    DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
    DispId(47)]
    public virtual TeeChart.IEnvironment Environment
    {
      get 
      { 
          if (ocx == null)
              throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Environment", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet); ;
          return ocx.Environment;
      }
    }

    /// <summary>
    /// Read-only int from the control; it can appear in the grid because it lacks Browsable(false),
    /// yet it cannot be set.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
    DispId(48)]
    public virtual int ChartLink
    {
      get 
      { 
          if (ocx == null)
              throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ChartLink", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet); ;
          return ocx.ChartLink;
      }
    }

    /// <summary>
    /// Returns the control's ITeePoint2D point. Inside this class and its subclasses the simple
    /// name MousePosition resolves to this instance property, not to the static
    /// Control.MousePosition.
    /// </summary>
    [Browsable(false),
    DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
    DispId(49)]
    public virtual TeeChart.ITeePoint2D MousePosition
    {
      get 
      { 
          if (ocx == null)
              throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("MousePosition", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet); ;
          return ocx.MousePosition;
      }
    }

    /// <summary>
    /// Read-only IToolList handle.
    /// </summary>
    [Browsable(false),
    DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
    DispId(51)]
    public virtual TeeChart.IToolList Tools
    {
      get 
      { 
          if (ocx == null)
              throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Tools", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet); ;
          return ocx.Tools;
      }
    }

    /// <summary>
    /// Lines of text that can be displayed on the top of Chart. 
    /// </summary>
    [Browsable(false),
    DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
    DispId(52)]
    public virtual TeeChart.ITitles SubHeader
    {
      // Same ITitles type as Header; reads ocx.SubHeader.
      get 
      { 
          if (ocx == null)
              throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SubHeader", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet); ;
          return ocx.SubHeader;
      }
    }

    /// <summary>
    /// Lines of text that can be displayed at the bottom of Chart. 
    /// </summary>
    [Browsable(false),
    DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
    DispId(53)]
    public virtual TeeChart.ITitles SubFooter
    {
      // Same ITitles type as Footer; reads ocx.SubFooter.
      get 
      { 
          if (ocx == null)
              throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SubFooter", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet); ;
          return ocx.SubFooter;
      }
    }

    /// <summary>
    /// Read-only ISeriesList, a further way to reach the series besides Series(int) and
    /// get_aSeries(int).
    /// </summary>
    [Browsable(false),
    DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
    DispId(205)]
    public virtual TeeChart.ISeriesList SeriesList
    {
      get 
      { 
          if (ocx == null)
              throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SeriesList", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet); ;
          return ocx.SeriesList;
      }
    }

    /// <summary>
    /// A string associated with the control to provide context-sensitive help. 
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
    DispId(206)]
    public virtual string Hint
    {
      // The string is forwarded in both directions; a null assignment is passed on as given, with
      // no substitution by this class.
      get 
      { 
          if (ocx == null)
              throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Hint", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet); ;
          return ocx.Hint;
      }
      set 
      { 
          if (ocx == null)
              throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Hint", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet); ;
          // Forwards value untouched.
          ocx.Hint = value;
      }
    }

    /// <summary>
    /// Whether the control should display the popup context-sensitive Help. 
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
    DispId(207)]
    public virtual bool ShowHint
    {
      // Bool forwarded to the control in both directions.
      get 
      { 
          if (ocx == null)
              throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ShowHint", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet); ;
          return ocx.ShowHint;
      }
      set 
      { 
          if (ocx == null)
              throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ShowHint", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet); ;
          ocx.ShowHint = value;
      }
    }

    /// <summary>
    /// Version of Chart component. 
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
    DispId(208)]
    public virtual string Version
    {
      // Read-only string whose value comes from the control at run time.
      get 
      { 
          if (ocx == null)
              throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Version", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet); ;
          return ocx.Version;
      }
    }

    /// <summary>
    /// Bool forwarded to the control. It sits beside the ChartRect method and the GetChartRect
    /// property, which are separate ITChart members; this wrapper does not keep them in step.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
    DispId(209)]
    public virtual bool CustomChartRect
    {
      get 
      { 
          if (ocx == null)
              throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CustomChartRect", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet); ;
          return ocx.CustomChartRect;
      }
      set 
      { 
          if (ocx == null)
              throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CustomChartRect", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet); ;
          ocx.CustomChartRect = value;
      }
    }

    /// <summary>
    /// Bool forwarded both ways with the usual guard.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
    DispId(210)]
    public virtual bool Monochrome
    {
      get 
      { 
          if (ocx == null)
              throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Monochrome", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet); ;
          return ocx.Monochrome;
      }
      set 
      { 
          if (ocx == null)
              throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Monochrome", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet); ;
          ocx.Monochrome = value;
      }
    }

    /// <summary>
    /// Indicates the icon for the mouse cursor. 
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
    DispId(211)]
    public virtual short OriginalCursor
    {
      // Short cursor code like CtlCursor and DragCursor, forwarded unchanged.
      get 
      { 
          if (ocx == null)
              throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("OriginalCursor", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet); ;
          return ocx.OriginalCursor;
      }
      set 
      { 
          if (ocx == null)
              throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("OriginalCursor", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet); ;
          ocx.OriginalCursor = value;
      }
    }

    /// <summary>
    /// Read-only bool reported by the control.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
    DispId(212)]
    public virtual bool Printing
    {
      get 
      { 
          if (ocx == null)
              throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Printing", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet); ;
          return ocx.Printing;
      }
    }

    /// <summary>
    /// Read-only int from ocx.ChartHeight, a separate member from CtlHeight and from the inherited
    /// Height.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
    DispId(215)]
    public virtual int ChartHeight
    {
      get 
      { 
          if (ocx == null)
              throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ChartHeight", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet); ;
          return ocx.ChartHeight;
      }
    }

    /// <summary>
    /// Read-only, separate from CtlWidth and from the inherited Width.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
    DispId(216)]
    public virtual int ChartWidth
    {
      get 
      { 
          if (ocx == null)
              throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ChartWidth", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet); ;
          return ocx.ChartWidth;
      }
    }

    /// <summary>
    /// Rectangle of chart series. 
    /// </summary>
    [Browsable(false),
    DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
    DispId(219)]
    public virtual TeeChart.ITeeRect ChartBounds
    {
      // Returns ITeeRect. GetChartRect below also returns ITeeRect but reads a different member.
      get 
      { 
          if (ocx == null)
              throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ChartBounds", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet); ;
          return ocx.ChartBounds;
      }
    }

    /// <summary>
    /// Double buffer drawing to improve user interface with several series. 
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
    DispId(220)]
    public virtual bool BufferedDisplay
    {
      // Bool forwarded both ways.
      get 
      { 
          if (ocx == null)
              throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("BufferedDisplay", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet); ;
          return ocx.BufferedDisplay;
      }
      set 
      { 
          if (ocx == null)
              throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("BufferedDisplay", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet); ;
          ocx.BufferedDisplay = value;
      }
    }

    /// <summary>
    /// Read-only bool here; ClipPoints is the writable flag nearby.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
    DispId(213)]
    public virtual bool CanClip
    {
      get 
      { 
          if (ocx == null)
              throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CanClip", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet); ;
          return ocx.CanClip;
      }
    }

    /// <summary>
    /// Rectangle area occupied by the Chart. 
    /// </summary>
    [Browsable(false),
    DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
    DispId(214)]
    public virtual TeeChart.ITeeRect GetChartRect
    {
      // A property despite its Get prefix. It reads ocx.GetChartRect and is a different member
      // from the ChartRect method, which takes four coordinates and returns nothing.
      get 
      { 
          if (ocx == null)
              throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetChartRect", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet); ;
          return ocx.GetChartRect;
      }
    }

    /// <summary>
    /// Language used by Chart when internally generating strings displayed by the Chart (series automatic labels, dates, editor translations...). 
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
    DispId(218)]
    public virtual ELanguage Language
    {
      // ELanguage value forwarded both ways; as with any enum, a cast integer outside the named
      // values is passed through.
      get 
      { 
          if (ocx == null)
              throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Language", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet); ;
          return ocx.Language;
      }
      set 
      { 
          if (ocx == null)
              throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Language", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet); ;
          ocx.Language = value;
      }
    }

    /// <summary>
    /// A second ELanguage property with DispId(221), separate from Language; the wrapper forwards
    /// to ocx.Languaged and does not keep the two in step.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
    DispId(221)]
    public virtual ELanguage Languaged
    {
      get 
      { 
          if (ocx == null)
              throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Languaged", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet); ;
          return ocx.Languaged;
      }
      set 
      { 
          if (ocx == null)
              throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Languaged", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet); ;
          ocx.Languaged = value;
      }
    }

    /// <summary>
    /// Read-only IAnimationList.
    /// </summary>
    [Browsable(false),
    DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
    DispId(224)]
    public virtual TeeChart.IAnimationList Animations
    {
      get 
      { 
          if (ocx == null)
              throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Animations", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet); ;
          return ocx.Animations;
      }
    }

    /// <summary>
    /// Allows the user to move the chart series without using the scroll. 
    /// </summary>
    [Browsable(false),
    DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
    DispId(226)]
    public virtual TeeChart.ITeePanning Panning
    {
      // Read-only ITeePanning handle.
      get 
      { 
          if (ocx == null)
              throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Panning", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet); ;
          return ocx.Panning;
      }
    }

    /// <summary>
    /// Subscription point backed by openGLRepaintEvent; handlers receive System.EventArgs from
    /// RaiseOnOnOpenGLRepaint. The custom add and remove bodies touch only the field, never ocx, so
    /// handlers may be attached before the control exists.
    /// </summary>
    public event System.EventHandler OnOpenGLRepaint
    {
        add {
            System.EventHandler handler;
            System.EventHandler eh1;
            // Snapshot of the current invocation list. The loop builds the new list from this
            // snapshot and publishes it only if no other thread has replaced the field in the
            // meantime.
            handler = this.openGLRepaintEvent;
            do {
                eh1 = handler;
                // Delegate.Combine returns a new Delegate, which must be cast back to
                // System.EventHandler. The snapshot eh1 itself is left unchanged, because
                // delegates are immutable.
                System.EventHandler eh2 = ((System.EventHandler)System.Delegate.Combine(eh1, value));
                // CompareExchange stores eh2 only if the field still holds eh1, and it returns
                // whatever the field held. Example: threads adding B and C both snapshot A. The
                // first swaps in A+B. The second gets A+B back, which differs from its A, so it
                // loops, combines A+B with C, and succeeds.
                handler = System.Threading.Interlocked.CompareExchange(ref this.openGLRepaintEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
        // Removal uses the same retry loop as add, with Delegate.Remove in place of Combine.
        remove {
            System.EventHandler handler;
            System.EventHandler eh1;
            handler = this.openGLRepaintEvent;
            do {
                eh1 = handler;
                // Remove takes off the last occurrence of value. If value was never added, the
                // result is the unchanged snapshot, the swap succeeds at once and nothing changes.
                System.EventHandler eh2 = ((System.EventHandler)System.Delegate.Remove(eh1, value));
                // The (object) casts in the loop condition compare references, which is what
                // CompareExchange tests; the delegate == operator would compare invocation lists
                // instead.
                handler = System.Threading.Interlocked.CompareExchange(ref this.openGLRepaintEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
    }

    /// <summary>
    /// Handlers of type ITChartEvents_OnCursorToolSnapChangeEventHandler are kept in
    /// cursorToolSnapChangeEvent and receive an ITChartEvents_OnCursorToolSnapChangeEvent argument
    /// from RaiseOnOnCursorToolSnapChange.
    /// </summary>
    public event ITChartEvents_OnCursorToolSnapChangeEventHandler OnCursorToolSnapChange
    {
        add {
            ITChartEvents_OnCursorToolSnapChangeEventHandler handler;
            ITChartEvents_OnCursorToolSnapChangeEventHandler eh1;
            // Starting snapshot; if a concurrent add or remove changes the field first, the loop
            // refreshes this value and tries again.
            handler = this.cursorToolSnapChangeEvent;
            do {
                eh1 = handler;
                // When the field is null, Combine returns value itself, so the first subscriber is
                // stored without building a multicast list.
                ITChartEvents_OnCursorToolSnapChangeEventHandler eh2 = ((ITChartEvents_OnCursorToolSnapChangeEventHandler)System.Delegate.Combine(eh1, value));
                handler = System.Threading.Interlocked.CompareExchange(ref this.cursorToolSnapChangeEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
        remove {
            ITChartEvents_OnCursorToolSnapChangeEventHandler handler;
            ITChartEvents_OnCursorToolSnapChangeEventHandler eh1;
            handler = this.cursorToolSnapChangeEvent;
            do {
                eh1 = handler;
                // Removing the only handler yields null, which resets the field so that
                // RaiseOnOnCursorToolSnapChange skips the call.
                ITChartEvents_OnCursorToolSnapChangeEventHandler eh2 = ((ITChartEvents_OnCursorToolSnapChangeEventHandler)System.Delegate.Remove(eh1, value));
                handler = System.Threading.Interlocked.CompareExchange(ref this.cursorToolSnapChangeEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
    }

    /// <summary>
    /// Typed event stored in dragMarksToolDraggedMarkEvent. No lock is taken, so concurrent adds
    /// and removes rely on the compare-and-swap retry alone.
    /// </summary>
    public event ITChartEvents_OnDragMarksToolDraggedMarkEventHandler OnDragMarksToolDraggedMark
    {
        add {
            ITChartEvents_OnDragMarksToolDraggedMarkEventHandler handler;
            ITChartEvents_OnDragMarksToolDraggedMarkEventHandler eh1;
            handler = this.dragMarksToolDraggedMarkEvent;
            do {
                eh1 = handler;
                // Adding the same handler twice appends it twice; each raise then calls it twice,
                // and one removal takes off only one copy.
                ITChartEvents_OnDragMarksToolDraggedMarkEventHandler eh2 = ((ITChartEvents_OnDragMarksToolDraggedMarkEventHandler)System.Delegate.Combine(eh1, value));
                handler = System.Threading.Interlocked.CompareExchange(ref this.dragMarksToolDraggedMarkEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
        remove {
            ITChartEvents_OnDragMarksToolDraggedMarkEventHandler handler;
            ITChartEvents_OnDragMarksToolDraggedMarkEventHandler eh1;
            handler = this.dragMarksToolDraggedMarkEvent;
            do {
                eh1 = handler;
                ITChartEvents_OnDragMarksToolDraggedMarkEventHandler eh2 = ((ITChartEvents_OnDragMarksToolDraggedMarkEventHandler)System.Delegate.Remove(eh1, value));
                // Returns the field's prior value; if that equals eh1, eh2 is now stored and the
                // loop ends.
                handler = System.Threading.Interlocked.CompareExchange(ref this.dragMarksToolDraggedMarkEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
    }

    /// <summary>
    /// Backed by dragMarksToolDraggingMarkEvent and raised by RaiseOnOnDragMarksToolDraggingMark
    /// with an ITChartEvents_OnDragMarksToolDraggingMarkEvent argument.
    /// </summary>
    public event ITChartEvents_OnDragMarksToolDraggingMarkEventHandler OnDragMarksToolDraggingMark
    {
        add {
            ITChartEvents_OnDragMarksToolDraggingMarkEventHandler handler;
            ITChartEvents_OnDragMarksToolDraggingMarkEventHandler eh1;
            handler = this.dragMarksToolDraggingMarkEvent;
            do {
                eh1 = handler;
                // Combining with a null value returns the existing list unchanged, so subscribing
                // null is accepted and has no effect.
                ITChartEvents_OnDragMarksToolDraggingMarkEventHandler eh2 = ((ITChartEvents_OnDragMarksToolDraggingMarkEventHandler)System.Delegate.Combine(eh1, value));
                handler = System.Threading.Interlocked.CompareExchange(ref this.dragMarksToolDraggingMarkEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
        remove {
            ITChartEvents_OnDragMarksToolDraggingMarkEventHandler handler;
            ITChartEvents_OnDragMarksToolDraggingMarkEventHandler eh1;
            handler = this.dragMarksToolDraggingMarkEvent;
            do {
                eh1 = handler;
                // Example: with handlers A, B, A subscribed, removing A drops the last A and
                // leaves A, B.
                ITChartEvents_OnDragMarksToolDraggingMarkEventHandler eh2 = ((ITChartEvents_OnDragMarksToolDraggingMarkEventHandler)System.Delegate.Remove(eh1, value));
                handler = System.Threading.Interlocked.CompareExchange(ref this.dragMarksToolDraggingMarkEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
    }

    /// <summary>
    /// Plain System.EventHandler event; RaiseOnOnRectangleToolDragged passes on whatever sender and
    /// EventArgs it is given.
    /// </summary>
    public event System.EventHandler OnRectangleToolDragged
    {
        add {
            System.EventHandler handler;
            System.EventHandler eh1;
            handler = this.rectangleToolDraggedEvent;
            do {
                eh1 = handler;
                // Builds a fresh list. A raise already running with the old list completes on the
                // old list, because delegate lists are never changed in place.
                System.EventHandler eh2 = ((System.EventHandler)System.Delegate.Combine(eh1, value));
                handler = System.Threading.Interlocked.CompareExchange(ref this.rectangleToolDraggedEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
        remove {
            System.EventHandler handler;
            System.EventHandler eh1;
            handler = this.rectangleToolDraggedEvent;
            do {
                eh1 = handler;
                // Removing a handler while a raise is running does not stop that raise from
                // calling it, since the raise invokes the list object it already read.
                System.EventHandler eh2 = ((System.EventHandler)System.Delegate.Remove(eh1, value));
                handler = System.Threading.Interlocked.CompareExchange(ref this.rectangleToolDraggedEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
    }

    /// <summary>
    /// Explicit accessors update rectangleToolResizedEvent through Interlocked.CompareExchange
    /// rather than by plain assignment.
    /// </summary>
    public event System.EventHandler OnRectangleToolResized
    {
        add {
            System.EventHandler handler;
            System.EventHandler eh1;
            handler = this.rectangleToolResizedEvent;
            do {
                eh1 = handler;
                System.EventHandler eh2 = ((System.EventHandler)System.Delegate.Combine(eh1, value));
                // If another thread changed the field after the snapshot, the returned value
                // differs from eh1 and the loop retries with it.
                handler = System.Threading.Interlocked.CompareExchange(ref this.rectangleToolResizedEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
        remove {
            System.EventHandler handler;
            System.EventHandler eh1;
            handler = this.rectangleToolResizedEvent;
            do {
                eh1 = handler;
                System.EventHandler eh2 = ((System.EventHandler)System.Delegate.Remove(eh1, value));
                // A remove that races an add is retried against the list the add published, so
                // neither change is lost.
                handler = System.Threading.Interlocked.CompareExchange(ref this.rectangleToolResizedEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
    }

    /// <summary>
    /// EventHandler event backed by markTipToolCancelHintEvent.
    /// </summary>
    public event System.EventHandler OnMarkTipToolCancelHint
    {
        add {
            System.EventHandler handler;
            System.EventHandler eh1;
            handler = this.markTipToolCancelHintEvent;
            do {
                eh1 = handler;
                // Handlers run in the order they were added, since Combine places value after the
                // existing entries.
                System.EventHandler eh2 = ((System.EventHandler)System.Delegate.Combine(eh1, value));
                handler = System.Threading.Interlocked.CompareExchange(ref this.markTipToolCancelHintEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
        remove {
            System.EventHandler handler;
            System.EventHandler eh1;
            handler = this.markTipToolCancelHintEvent;
            do {
                eh1 = handler;
                // If value is not in the list, Remove returns eh1 itself and the field keeps the
                // same object.
                System.EventHandler eh2 = ((System.EventHandler)System.Delegate.Remove(eh1, value));
                handler = System.Threading.Interlocked.CompareExchange(ref this.markTipToolCancelHintEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
    }

    /// <summary>
    /// Typed event for ITChartEvents_OnSeriesClickPointerEventHandler; every subscriber receives
    /// the same ITChartEvents_OnSeriesClickPointerEvent instance when RaiseOnOnSeriesClickPointer
    /// runs.
    /// </summary>
    public event ITChartEvents_OnSeriesClickPointerEventHandler OnSeriesClickPointer
    {
        add {
            ITChartEvents_OnSeriesClickPointerEventHandler handler;
            ITChartEvents_OnSeriesClickPointerEventHandler eh1;
            handler = this.seriesClickPointerEvent;
            do {
                eh1 = handler;
                // The cast is needed because Delegate.Combine is declared to return Delegate.
                ITChartEvents_OnSeriesClickPointerEventHandler eh2 = ((ITChartEvents_OnSeriesClickPointerEventHandler)System.Delegate.Combine(eh1, value));
                handler = System.Threading.Interlocked.CompareExchange(ref this.seriesClickPointerEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
        remove {
            ITChartEvents_OnSeriesClickPointerEventHandler handler;
            ITChartEvents_OnSeriesClickPointerEventHandler eh1;
            handler = this.seriesClickPointerEvent;
            do {
                eh1 = handler;
                ITChartEvents_OnSeriesClickPointerEventHandler eh2 = ((ITChartEvents_OnSeriesClickPointerEventHandler)System.Delegate.Remove(eh1, value));
                // Loops only while another thread keeps winning the swap; with no contention it
                // runs once.
                handler = System.Threading.Interlocked.CompareExchange(ref this.seriesClickPointerEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
    }

    /// <summary>
    /// Kept apart from OnSeriesClickPointer, with its own field, delegate type and argument type.
    /// </summary>
    public event ITChartEvents_OnSeriesClickPointer3DEventHandler OnSeriesClickPointer3D
    {
        add {
            ITChartEvents_OnSeriesClickPointer3DEventHandler handler;
            ITChartEvents_OnSeriesClickPointer3DEventHandler eh1;
            handler = this.seriesClickPointer3DEvent;
            do {
                eh1 = handler;
                // Combines the snapshot with value; on an empty field the result is just value.
                ITChartEvents_OnSeriesClickPointer3DEventHandler eh2 = ((ITChartEvents_OnSeriesClickPointer3DEventHandler)System.Delegate.Combine(eh1, value));
                handler = System.Threading.Interlocked.CompareExchange(ref this.seriesClickPointer3DEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
        remove {
            ITChartEvents_OnSeriesClickPointer3DEventHandler handler;
            ITChartEvents_OnSeriesClickPointer3DEventHandler eh1;
            handler = this.seriesClickPointer3DEvent;
            do {
                eh1 = handler;
                // Removing the last remaining handler leaves null in seriesClickPointer3DEvent.
                ITChartEvents_OnSeriesClickPointer3DEventHandler eh2 = ((ITChartEvents_OnSeriesClickPointer3DEventHandler)System.Delegate.Remove(eh1, value));
                handler = System.Threading.Interlocked.CompareExchange(ref this.seriesClickPointer3DEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
    }

    /// <summary>
    /// EventHandler event stored in faderToolStopEvent; attaching a handler changes only this field
    /// and does not contact the COM control.
    /// </summary>
    public event System.EventHandler OnFaderToolStop
    {
        add {
            System.EventHandler handler;
            System.EventHandler eh1;
            handler = this.faderToolStopEvent;
            do {
                eh1 = handler;
                System.EventHandler eh2 = ((System.EventHandler)System.Delegate.Combine(eh1, value));
                // Publishes the combined list only if faderToolStopEvent still equals the
                // snapshot; otherwise it retries.
                handler = System.Threading.Interlocked.CompareExchange(ref this.faderToolStopEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
        remove {
            System.EventHandler handler;
            System.EventHandler eh1;
            handler = this.faderToolStopEvent;
            do {
                eh1 = handler;
                System.EventHandler eh2 = ((System.EventHandler)System.Delegate.Remove(eh1, value));
                // Removing a handler that is not present leaves the list unchanged.
                handler = System.Threading.Interlocked.CompareExchange(ref this.faderToolStopEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
    }

    /// <summary>
    /// Typed event; handlers take an ITChartEvents_OnAxisArrowToolClickEvent argument from
    /// RaiseOnOnAxisArrowToolClick.
    /// </summary>
    public event ITChartEvents_OnAxisArrowToolClickEventHandler OnAxisArrowToolClick
    {
        add {
            ITChartEvents_OnAxisArrowToolClickEventHandler handler;
            ITChartEvents_OnAxisArrowToolClickEventHandler eh1;
            handler = this.axisArrowToolClickEvent;
            do {
                eh1 = handler;
                // Appends value, so subscribing twice gives two calls per raise.
                ITChartEvents_OnAxisArrowToolClickEventHandler eh2 = ((ITChartEvents_OnAxisArrowToolClickEventHandler)System.Delegate.Combine(eh1, value));
                handler = System.Threading.Interlocked.CompareExchange(ref this.axisArrowToolClickEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
        remove {
            ITChartEvents_OnAxisArrowToolClickEventHandler handler;
            ITChartEvents_OnAxisArrowToolClickEventHandler eh1;
            handler = this.axisArrowToolClickEvent;
            do {
                eh1 = handler;
                ITChartEvents_OnAxisArrowToolClickEventHandler eh2 = ((ITChartEvents_OnAxisArrowToolClickEventHandler)System.Delegate.Remove(eh1, value));
                // Compare-and-swap for removal, ended by the same reference-identity test as add.
                handler = System.Threading.Interlocked.CompareExchange(ref this.axisArrowToolClickEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
    }

    /// <summary>
    /// EventHandler event backed by colorBandToolResizedEvent.
    /// </summary>
    public event System.EventHandler OnColorBandToolResized
    {
        add {
            System.EventHandler handler;
            System.EventHandler eh1;
            handler = this.colorBandToolResizedEvent;
            do {
                eh1 = handler;
                System.EventHandler eh2 = ((System.EventHandler)System.Delegate.Combine(eh1, value));
                // Worked example: the field is null and handler H is added. Combine gives H,
                // CompareExchange finds null equal to eh1, stores H and returns null, and the loop
                // ends because null equals eh1.
                handler = System.Threading.Interlocked.CompareExchange(ref this.colorBandToolResizedEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
        remove {
            System.EventHandler handler;
            System.EventHandler eh1;
            handler = this.colorBandToolResizedEvent;
            do {
                eh1 = handler;
                // Removing H from a field holding only H gives null, restoring the empty state.
                System.EventHandler eh2 = ((System.EventHandler)System.Delegate.Remove(eh1, value));
                handler = System.Threading.Interlocked.CompareExchange(ref this.colorBandToolResizedEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
    }

    /// <summary>
    /// Typed event with ITChartEvents_OnAddSeriesEventHandler. It is raised by RaiseOnOnAddSeries,
    /// which nothing in this class calls, so AddSeries here does not raise it itself.
    /// </summary>
    public event ITChartEvents_OnAddSeriesEventHandler OnAddSeries
    {
        add {
            ITChartEvents_OnAddSeriesEventHandler handler;
            ITChartEvents_OnAddSeriesEventHandler eh1;
            handler = this.addSeriesEvent;
            do {
                eh1 = handler;
                ITChartEvents_OnAddSeriesEventHandler eh2 = ((ITChartEvents_OnAddSeriesEventHandler)System.Delegate.Combine(eh1, value));
                // The swap succeeds once no other writer has intervened since the snapshot.
                handler = System.Threading.Interlocked.CompareExchange(ref this.addSeriesEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
        remove {
            ITChartEvents_OnAddSeriesEventHandler handler;
            ITChartEvents_OnAddSeriesEventHandler eh1;
            handler = this.addSeriesEvent;
            do {
                eh1 = handler;
                // Removal mirrors add; a handler attached in several places must be removed the
                // same number of times.
                ITChartEvents_OnAddSeriesEventHandler eh2 = ((ITChartEvents_OnAddSeriesEventHandler)System.Delegate.Remove(eh1, value));
                handler = System.Threading.Interlocked.CompareExchange(ref this.addSeriesEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
    }

    /// <summary>
    /// Backed by removeSeriesEvent; RemoveSeries and RemoveAllSeries below forward to ocx and do
    /// not call RaiseOnOnRemoveSeries themselves.
    /// </summary>
    public event ITChartEvents_OnRemoveSeriesEventHandler OnRemoveSeries
    {
        add {
            ITChartEvents_OnRemoveSeriesEventHandler handler;
            ITChartEvents_OnRemoveSeriesEventHandler eh1;
            handler = this.removeSeriesEvent;
            do {
                eh1 = handler;
                // Combines under the lock-free loop.
                ITChartEvents_OnRemoveSeriesEventHandler eh2 = ((ITChartEvents_OnRemoveSeriesEventHandler)System.Delegate.Combine(eh1, value));
                handler = System.Threading.Interlocked.CompareExchange(ref this.removeSeriesEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
        remove {
            ITChartEvents_OnRemoveSeriesEventHandler handler;
            ITChartEvents_OnRemoveSeriesEventHandler eh1;
            handler = this.removeSeriesEvent;
            do {
                eh1 = handler;
                // Remove returns null when the last handler goes, which the raise method treats as
                // no subscribers.
                ITChartEvents_OnRemoveSeriesEventHandler eh2 = ((ITChartEvents_OnRemoveSeriesEventHandler)System.Delegate.Remove(eh1, value));
                handler = System.Threading.Interlocked.CompareExchange(ref this.removeSeriesEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
    }

    /// <summary>
    /// EventHandler event; RaiseOnOnLegendScrollBarToolChangeSize invokes it with the sender and
    /// EventArgs it receives.
    /// </summary>
    public event System.EventHandler OnLegendScrollBarToolChangeSize
    {
        add {
            System.EventHandler handler;
            System.EventHandler eh1;
            handler = this.legendScrollBarToolChangeSizeEvent;
            do {
                eh1 = handler;
                System.EventHandler eh2 = ((System.EventHandler)System.Delegate.Combine(eh1, value));
                // Retries until legendScrollBarToolChangeSizeEvent is swapped from the snapshot to
                // the combined list.
                handler = System.Threading.Interlocked.CompareExchange(ref this.legendScrollBarToolChangeSizeEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
        remove {
            System.EventHandler handler;
            System.EventHandler eh1;
            handler = this.legendScrollBarToolChangeSizeEvent;
            do {
                eh1 = handler;
                System.EventHandler eh2 = ((System.EventHandler)System.Delegate.Remove(eh1, value));
                // Symmetric removal; absent handlers are ignored.
                handler = System.Threading.Interlocked.CompareExchange(ref this.legendScrollBarToolChangeSizeEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
    }

    /// <summary>
    /// Typed event carrying ITChartEvents_OnLegendScrollBarToolSetPositionEvent. Every handler gets
    /// the same instance, so any change one handler makes to it is seen by the handlers after it.
    /// </summary>
    public event ITChartEvents_OnLegendScrollBarToolSetPositionEventHandler OnLegendScrollBarToolSetPosition
    {
        add {
            ITChartEvents_OnLegendScrollBarToolSetPositionEventHandler handler;
            ITChartEvents_OnLegendScrollBarToolSetPositionEventHandler eh1;
            handler = this.legendScrollBarToolSetPositionEvent;
            do {
                eh1 = handler;
                // Combines the current list with value.
                ITChartEvents_OnLegendScrollBarToolSetPositionEventHandler eh2 = ((ITChartEvents_OnLegendScrollBarToolSetPositionEventHandler)System.Delegate.Combine(eh1, value));
                handler = System.Threading.Interlocked.CompareExchange(ref this.legendScrollBarToolSetPositionEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
        remove {
            ITChartEvents_OnLegendScrollBarToolSetPositionEventHandler handler;
            ITChartEvents_OnLegendScrollBarToolSetPositionEventHandler eh1;
            handler = this.legendScrollBarToolSetPositionEvent;
            do {
                eh1 = handler;
                ITChartEvents_OnLegendScrollBarToolSetPositionEventHandler eh2 = ((ITChartEvents_OnLegendScrollBarToolSetPositionEventHandler)System.Delegate.Remove(eh1, value));
                // Retry condition uses reference identity, not delegate equality.
                handler = System.Threading.Interlocked.CompareExchange(ref this.legendScrollBarToolSetPositionEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
    }

    /// <summary>
    /// Typed event stored in imageSeriesGetImageEvent, with
    /// ITChartEvents_OnImageSeriesGetImageEvent arguments.
    /// </summary>
    public event ITChartEvents_OnImageSeriesGetImageEventHandler OnImageSeriesGetImage
    {
        add {
            ITChartEvents_OnImageSeriesGetImageEventHandler handler;
            ITChartEvents_OnImageSeriesGetImageEventHandler eh1;
            handler = this.imageSeriesGetImageEvent;
            do {
                eh1 = handler;
                // Value is appended after any existing handlers.
                ITChartEvents_OnImageSeriesGetImageEventHandler eh2 = ((ITChartEvents_OnImageSeriesGetImageEventHandler)System.Delegate.Combine(eh1, value));
                handler = System.Threading.Interlocked.CompareExchange(ref this.imageSeriesGetImageEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
        remove {
            ITChartEvents_OnImageSeriesGetImageEventHandler handler;
            ITChartEvents_OnImageSeriesGetImageEventHandler eh1;
            handler = this.imageSeriesGetImageEvent;
            do {
                eh1 = handler;
                // Takes value off the snapshot list; a handler that is absent is ignored.
                ITChartEvents_OnImageSeriesGetImageEventHandler eh2 = ((ITChartEvents_OnImageSeriesGetImageEventHandler)System.Delegate.Remove(eh1, value));
                handler = System.Threading.Interlocked.CompareExchange(ref this.imageSeriesGetImageEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
    }

    /// <summary>
    /// Typed event. All handlers share the ITChartEvents_OnGetSeriesCircleLabelEvent passed to
    /// RaiseOnOnGetSeriesCircleLabel, and the handler subscribed last acts on it last.
    /// </summary>
    public event ITChartEvents_OnGetSeriesCircleLabelEventHandler OnGetSeriesCircleLabel
    {
        add {
            ITChartEvents_OnGetSeriesCircleLabelEventHandler handler;
            ITChartEvents_OnGetSeriesCircleLabelEventHandler eh1;
            handler = this.getSeriesCircleLabelEvent;
            do {
                eh1 = handler;
                ITChartEvents_OnGetSeriesCircleLabelEventHandler eh2 = ((ITChartEvents_OnGetSeriesCircleLabelEventHandler)System.Delegate.Combine(eh1, value));
                // Lock-free publish of the new list.
                handler = System.Threading.Interlocked.CompareExchange(ref this.getSeriesCircleLabelEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
        remove {
            ITChartEvents_OnGetSeriesCircleLabelEventHandler handler;
            ITChartEvents_OnGetSeriesCircleLabelEventHandler eh1;
            handler = this.getSeriesCircleLabelEvent;
            do {
                eh1 = handler;
                ITChartEvents_OnGetSeriesCircleLabelEventHandler eh2 = ((ITChartEvents_OnGetSeriesCircleLabelEventHandler)System.Delegate.Remove(eh1, value));
                // Same retry as add.
                handler = System.Threading.Interlocked.CompareExchange(ref this.getSeriesCircleLabelEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
    }

    /// <summary>
    /// Backed by tagCloudSeriesDrawTagEvent and raised by RaiseOnOnTagCloudSeriesDrawTag.
    /// </summary>
    public event ITChartEvents_OnTagCloudSeriesDrawTagEventHandler OnTagCloudSeriesDrawTag
    {
        add {
            ITChartEvents_OnTagCloudSeriesDrawTagEventHandler handler;
            ITChartEvents_OnTagCloudSeriesDrawTagEventHandler eh1;
            handler = this.tagCloudSeriesDrawTagEvent;
            do {
                eh1 = handler;
                // The cast restores the specific delegate type after Combine.
                ITChartEvents_OnTagCloudSeriesDrawTagEventHandler eh2 = ((ITChartEvents_OnTagCloudSeriesDrawTagEventHandler)System.Delegate.Combine(eh1, value));
                handler = System.Threading.Interlocked.CompareExchange(ref this.tagCloudSeriesDrawTagEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
        remove {
            ITChartEvents_OnTagCloudSeriesDrawTagEventHandler handler;
            ITChartEvents_OnTagCloudSeriesDrawTagEventHandler eh1;
            handler = this.tagCloudSeriesDrawTagEvent;
            do {
                eh1 = handler;
                // The result is null when this was the only handler.
                ITChartEvents_OnTagCloudSeriesDrawTagEventHandler eh2 = ((ITChartEvents_OnTagCloudSeriesDrawTagEventHandler)System.Delegate.Remove(eh1, value));
                handler = System.Threading.Interlocked.CompareExchange(ref this.tagCloudSeriesDrawTagEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
    }

    /// <summary>
    /// Typed event with ITChartEvents_OnSurfaceSeriesGetYValueEvent arguments; an exception thrown
    /// by one handler stops the later ones and propagates out of RaiseOnOnSurfaceSeriesGetYValue.
    /// </summary>
    public event ITChartEvents_OnSurfaceSeriesGetYValueEventHandler OnSurfaceSeriesGetYValue
    {
        add {
            ITChartEvents_OnSurfaceSeriesGetYValueEventHandler handler;
            ITChartEvents_OnSurfaceSeriesGetYValueEventHandler eh1;
            handler = this.surfaceSeriesGetYValueEvent;
            do {
                eh1 = handler;
                ITChartEvents_OnSurfaceSeriesGetYValueEventHandler eh2 = ((ITChartEvents_OnSurfaceSeriesGetYValueEventHandler)System.Delegate.Combine(eh1, value));
                // Swap succeeds only against an unchanged field; otherwise it retries.
                handler = System.Threading.Interlocked.CompareExchange(ref this.surfaceSeriesGetYValueEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
        remove {
            ITChartEvents_OnSurfaceSeriesGetYValueEventHandler handler;
            ITChartEvents_OnSurfaceSeriesGetYValueEventHandler eh1;
            handler = this.surfaceSeriesGetYValueEvent;
            do {
                eh1 = handler;
                ITChartEvents_OnSurfaceSeriesGetYValueEventHandler eh2 = ((ITChartEvents_OnSurfaceSeriesGetYValueEventHandler)System.Delegate.Remove(eh1, value));
                // Removal swap with the same retry.
                handler = System.Threading.Interlocked.CompareExchange(ref this.surfaceSeriesGetYValueEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
    }

    /// <summary>
    /// Typed event stored in dataTableToolFilterSeriesEvent; the accessors never read ocx, so
    /// subscribing behaves the same before and after the control is created.
    /// </summary>
    public event ITChartEvents_OnDataTableToolFilterSeriesEventHandler OnDataTableToolFilterSeries
    {
        add {
            ITChartEvents_OnDataTableToolFilterSeriesEventHandler handler;
            ITChartEvents_OnDataTableToolFilterSeriesEventHandler eh1;
            handler = this.dataTableToolFilterSeriesEvent;
            do {
                eh1 = handler;
                // Combine with the snapshot; the snapshot itself is not modified.
                ITChartEvents_OnDataTableToolFilterSeriesEventHandler eh2 = ((ITChartEvents_OnDataTableToolFilterSeriesEventHandler)System.Delegate.Combine(eh1, value));
                handler = System.Threading.Interlocked.CompareExchange(ref this.dataTableToolFilterSeriesEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
        remove {
            ITChartEvents_OnDataTableToolFilterSeriesEventHandler handler;
            ITChartEvents_OnDataTableToolFilterSeriesEventHandler eh1;
            handler = this.dataTableToolFilterSeriesEvent;
            do {
                eh1 = handler;
                // Remove against the snapshot, then swap.
                ITChartEvents_OnDataTableToolFilterSeriesEventHandler eh2 = ((ITChartEvents_OnDataTableToolFilterSeriesEventHandler)System.Delegate.Remove(eh1, value));
                handler = System.Threading.Interlocked.CompareExchange(ref this.dataTableToolFilterSeriesEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
    }

    /// <summary>
    /// First of four EventHandler events for the sub-chart tool, each with its own field and raise
    /// method.
    /// </summary>
    public event System.EventHandler OnSubChartToolDragged
    {
        add {
            System.EventHandler handler;
            System.EventHandler eh1;
            handler = this.subChartToolDraggedEvent;
            do {
                eh1 = handler;
                System.EventHandler eh2 = ((System.EventHandler)System.Delegate.Combine(eh1, value));
                // Publishes only if subChartToolDraggedEvent has not moved since the snapshot.
                handler = System.Threading.Interlocked.CompareExchange(ref this.subChartToolDraggedEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
        remove {
            System.EventHandler handler;
            System.EventHandler eh1;
            handler = this.subChartToolDraggedEvent;
            do {
                eh1 = handler;
                System.EventHandler eh2 = ((System.EventHandler)System.Delegate.Remove(eh1, value));
                // Removal retries on contention just like add.
                handler = System.Threading.Interlocked.CompareExchange(ref this.subChartToolDraggedEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
    }

    /// <summary>
    /// Backed by subChartToolDraggingEvent and separate from OnSubChartToolDragged, so a handler on
    /// one is not called for the other.
    /// </summary>
    public event System.EventHandler OnSubChartToolDragging
    {
        add {
            System.EventHandler handler;
            System.EventHandler eh1;
            handler = this.subChartToolDraggingEvent;
            do {
                eh1 = handler;
                System.EventHandler eh2 = ((System.EventHandler)System.Delegate.Combine(eh1, value));
                // Appends value to the list.
                handler = System.Threading.Interlocked.CompareExchange(ref this.subChartToolDraggingEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
        remove {
            System.EventHandler handler;
            System.EventHandler eh1;
            handler = this.subChartToolDraggingEvent;
            do {
                eh1 = handler;
                System.EventHandler eh2 = ((System.EventHandler)System.Delegate.Remove(eh1, value));
                // Removes the last matching entry.
                handler = System.Threading.Interlocked.CompareExchange(ref this.subChartToolDraggingEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
    }

    /// <summary>
    /// EventHandler event with field subChartToolResizedEvent.
    /// </summary>
    public event System.EventHandler OnSubChartToolResized
    {
        add {
            System.EventHandler handler;
            System.EventHandler eh1;
            handler = this.subChartToolResizedEvent;
            do {
                eh1 = handler;
                System.EventHandler eh2 = ((System.EventHandler)System.Delegate.Combine(eh1, value));
                // Compare-and-swap publish.
                handler = System.Threading.Interlocked.CompareExchange(ref this.subChartToolResizedEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
        remove {
            System.EventHandler handler;
            System.EventHandler eh1;
            handler = this.subChartToolResizedEvent;
            do {
                eh1 = handler;
                System.EventHandler eh2 = ((System.EventHandler)System.Delegate.Remove(eh1, value));
                // Compare-and-swap removal.
                handler = System.Threading.Interlocked.CompareExchange(ref this.subChartToolResizedEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
    }

    /// <summary>
    /// EventHandler event with field subChartToolResizingEvent, the last of the sub-chart tool
    /// group.
    /// </summary>
    public event System.EventHandler OnSubChartToolResizing
    {
        add {
            System.EventHandler handler;
            System.EventHandler eh1;
            handler = this.subChartToolResizingEvent;
            do {
                eh1 = handler;
                System.EventHandler eh2 = ((System.EventHandler)System.Delegate.Combine(eh1, value));
                // Same publish loop as its three siblings.
                handler = System.Threading.Interlocked.CompareExchange(ref this.subChartToolResizingEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
        remove {
            System.EventHandler handler;
            System.EventHandler eh1;
            handler = this.subChartToolResizingEvent;
            do {
                eh1 = handler;
                System.EventHandler eh2 = ((System.EventHandler)System.Delegate.Remove(eh1, value));
                // Same removal loop as its siblings.
                handler = System.Threading.Interlocked.CompareExchange(ref this.subChartToolResizingEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
    }

    /// <summary>
    /// The class's default event: the designer generates a handler for it on double-click, and that
    /// handler lands in afterDrawEvent through this add accessor.
    /// </summary>
    public event System.EventHandler OnAfterDraw
    {
        add {
            System.EventHandler handler;
            System.EventHandler eh1;
            handler = this.afterDrawEvent;
            do {
                eh1 = handler;
                System.EventHandler eh2 = ((System.EventHandler)System.Delegate.Combine(eh1, value));
                // Subscriptions made before the control is created are fine here, because ocx is
                // not touched.
                handler = System.Threading.Interlocked.CompareExchange(ref this.afterDrawEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
        remove {
            System.EventHandler handler;
            System.EventHandler eh1;
            handler = this.afterDrawEvent;
            do {
                eh1 = handler;
                System.EventHandler eh2 = ((System.EventHandler)System.Delegate.Remove(eh1, value));
                // Unsubscribing a handler that was never attached leaves afterDrawEvent unchanged.
                handler = System.Threading.Interlocked.CompareExchange(ref this.afterDrawEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
    }

    /// <summary>
    /// EventHandler event backed by beforeDrawSeriesEvent.
    /// </summary>
    public event System.EventHandler OnBeforeDrawSeries
    {
        add {
            System.EventHandler handler;
            System.EventHandler eh1;
            handler = this.beforeDrawSeriesEvent;
            do {
                eh1 = handler;
                System.EventHandler eh2 = ((System.EventHandler)System.Delegate.Combine(eh1, value));
                // Swap in the combined list, retrying if another thread got there first.
                handler = System.Threading.Interlocked.CompareExchange(ref this.beforeDrawSeriesEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
        remove {
            System.EventHandler handler;
            System.EventHandler eh1;
            handler = this.beforeDrawSeriesEvent;
            do {
                eh1 = handler;
                System.EventHandler eh2 = ((System.EventHandler)System.Delegate.Remove(eh1, value));
                // Swap in the reduced list with the same retry.
                handler = System.Threading.Interlocked.CompareExchange(ref this.beforeDrawSeriesEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
    }

    /// <summary>
    /// EventHandler event backed by beforeDrawAxesEvent and raised through RaiseOnOnBeforeDrawAxes.
    /// </summary>
    public event System.EventHandler OnBeforeDrawAxes
    {
        add {
            System.EventHandler handler;
            System.EventHandler eh1;
            handler = this.beforeDrawAxesEvent;
            do {
                eh1 = handler;
                System.EventHandler eh2 = ((System.EventHandler)System.Delegate.Combine(eh1, value));
                // Publishes the new list by compare-and-swap.
                handler = System.Threading.Interlocked.CompareExchange(ref this.beforeDrawAxesEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
        remove {
            System.EventHandler handler;
            System.EventHandler eh1;
            handler = this.beforeDrawAxesEvent;
            do {
                eh1 = handler;
                System.EventHandler eh2 = ((System.EventHandler)System.Delegate.Remove(eh1, value));
                // Removal by compare-and-swap.
                handler = System.Threading.Interlocked.CompareExchange(ref this.beforeDrawAxesEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
    }

    /// <summary>
    /// Separate from the Click event AxHost inherits from Control: handlers here go into clickEvent
    /// and run only through RaiseOnOnClick.
    /// </summary>
    public event System.EventHandler OnClick
    {
        add {
            System.EventHandler handler;
            System.EventHandler eh1;
            handler = this.clickEvent;
            do {
                eh1 = handler;
                System.EventHandler eh2 = ((System.EventHandler)System.Delegate.Combine(eh1, value));
                // Adding here does not subscribe to the inherited Click.
                handler = System.Threading.Interlocked.CompareExchange(ref this.clickEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
        remove {
            System.EventHandler handler;
            System.EventHandler eh1;
            handler = this.clickEvent;
            do {
                eh1 = handler;
                System.EventHandler eh2 = ((System.EventHandler)System.Delegate.Remove(eh1, value));
                // Removing here does not affect handlers on the inherited Click.
                handler = System.Threading.Interlocked.CompareExchange(ref this.clickEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
    }

    /// <summary>
    /// Typed event with ITChartEvents_OnClickAxisEventHandler; its argument type differs from the
    /// plain EventArgs given to OnClick.
    /// </summary>
    public event ITChartEvents_OnClickAxisEventHandler OnClickAxis
    {
        add {
            ITChartEvents_OnClickAxisEventHandler handler;
            ITChartEvents_OnClickAxisEventHandler eh1;
            handler = this.clickAxisEvent;
            do {
                eh1 = handler;
                ITChartEvents_OnClickAxisEventHandler eh2 = ((ITChartEvents_OnClickAxisEventHandler)System.Delegate.Combine(eh1, value));
                // Combine and swap.
                handler = System.Threading.Interlocked.CompareExchange(ref this.clickAxisEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
        remove {
            ITChartEvents_OnClickAxisEventHandler handler;
            ITChartEvents_OnClickAxisEventHandler eh1;
            handler = this.clickAxisEvent;
            do {
                eh1 = handler;
                ITChartEvents_OnClickAxisEventHandler eh2 = ((ITChartEvents_OnClickAxisEventHandler)System.Delegate.Remove(eh1, value));
                // Remove and swap.
                handler = System.Threading.Interlocked.CompareExchange(ref this.clickAxisEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
    }

    /// <summary>
    /// Typed event backed by clickBackgroundEvent.
    /// </summary>
    public event ITChartEvents_OnClickBackgroundEventHandler OnClickBackground
    {
        add {
            ITChartEvents_OnClickBackgroundEventHandler handler;
            ITChartEvents_OnClickBackgroundEventHandler eh1;
            handler = this.clickBackgroundEvent;
            do {
                eh1 = handler;
                ITChartEvents_OnClickBackgroundEventHandler eh2 = ((ITChartEvents_OnClickBackgroundEventHandler)System.Delegate.Combine(eh1, value));
                // Retries until the field still equals the snapshot at swap time.
                handler = System.Threading.Interlocked.CompareExchange(ref this.clickBackgroundEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
        remove {
            ITChartEvents_OnClickBackgroundEventHandler handler;
            ITChartEvents_OnClickBackgroundEventHandler eh1;
            handler = this.clickBackgroundEvent;
            do {
                eh1 = handler;
                ITChartEvents_OnClickBackgroundEventHandler eh2 = ((ITChartEvents_OnClickBackgroundEventHandler)System.Delegate.Remove(eh1, value));
                // Removal variant of the loop.
                handler = System.Threading.Interlocked.CompareExchange(ref this.clickBackgroundEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
    }

    /// <summary>
    /// Typed event backed by clickLegendEvent and raised with an ITChartEvents_OnClickLegendEvent.
    /// </summary>
    public event ITChartEvents_OnClickLegendEventHandler OnClickLegend
    {
        add {
            ITChartEvents_OnClickLegendEventHandler handler;
            ITChartEvents_OnClickLegendEventHandler eh1;
            handler = this.clickLegendEvent;
            do {
                eh1 = handler;
                ITChartEvents_OnClickLegendEventHandler eh2 = ((ITChartEvents_OnClickLegendEventHandler)System.Delegate.Combine(eh1, value));
                // Appends value after existing handlers.
                handler = System.Threading.Interlocked.CompareExchange(ref this.clickLegendEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
        remove {
            ITChartEvents_OnClickLegendEventHandler handler;
            ITChartEvents_OnClickLegendEventHandler eh1;
            handler = this.clickLegendEvent;
            do {
                eh1 = handler;
                ITChartEvents_OnClickLegendEventHandler eh2 = ((ITChartEvents_OnClickLegendEventHandler)System.Delegate.Remove(eh1, value));
                // Drops the last matching entry.
                handler = System.Threading.Interlocked.CompareExchange(ref this.clickLegendEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
    }

    /// <summary>
    /// Typed event backed by clickSeriesEvent.
    /// </summary>
    public event ITChartEvents_OnClickSeriesEventHandler OnClickSeries
    {
        add {
            ITChartEvents_OnClickSeriesEventHandler handler;
            ITChartEvents_OnClickSeriesEventHandler eh1;
            handler = this.clickSeriesEvent;
            do {
                eh1 = handler;
                ITChartEvents_OnClickSeriesEventHandler eh2 = ((ITChartEvents_OnClickSeriesEventHandler)System.Delegate.Combine(eh1, value));
                // Lock-free add.
                handler = System.Threading.Interlocked.CompareExchange(ref this.clickSeriesEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
        remove {
            ITChartEvents_OnClickSeriesEventHandler handler;
            ITChartEvents_OnClickSeriesEventHandler eh1;
            handler = this.clickSeriesEvent;
            do {
                eh1 = handler;
                ITChartEvents_OnClickSeriesEventHandler eh2 = ((ITChartEvents_OnClickSeriesEventHandler)System.Delegate.Remove(eh1, value));
                // Lock-free remove.
                handler = System.Threading.Interlocked.CompareExchange(ref this.clickSeriesEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
    }

    /// <summary>
    /// EventHandler event distinct from Control's DoubleClick; handlers here are stored only in
    /// dblClickEvent.
    /// </summary>
    public event System.EventHandler OnDblClick
    {
        add {
            System.EventHandler handler;
            System.EventHandler eh1;
            handler = this.dblClickEvent;
            do {
                eh1 = handler;
                System.EventHandler eh2 = ((System.EventHandler)System.Delegate.Combine(eh1, value));
                // Combine and swap.
                handler = System.Threading.Interlocked.CompareExchange(ref this.dblClickEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
        remove {
            System.EventHandler handler;
            System.EventHandler eh1;
            handler = this.dblClickEvent;
            do {
                eh1 = handler;
                System.EventHandler eh2 = ((System.EventHandler)System.Delegate.Remove(eh1, value));
                // Remove and swap.
                handler = System.Threading.Interlocked.CompareExchange(ref this.dblClickEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
    }

    /// <summary>
    /// Typed event with ITChartEvents_OnDragDropEvent arguments, separate from the DragDrop event
    /// inherited from Control, whose handlers take DragEventArgs.
    /// </summary>
    public event ITChartEvents_OnDragDropEventHandler OnDragDrop
    {
        add {
            ITChartEvents_OnDragDropEventHandler handler;
            ITChartEvents_OnDragDropEventHandler eh1;
            handler = this.dragDropEvent;
            do {
                eh1 = handler;
                ITChartEvents_OnDragDropEventHandler eh2 = ((ITChartEvents_OnDragDropEventHandler)System.Delegate.Combine(eh1, value));
                // Publishes the new list.
                handler = System.Threading.Interlocked.CompareExchange(ref this.dragDropEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
        remove {
            ITChartEvents_OnDragDropEventHandler handler;
            ITChartEvents_OnDragDropEventHandler eh1;
            handler = this.dragDropEvent;
            do {
                eh1 = handler;
                ITChartEvents_OnDragDropEventHandler eh2 = ((ITChartEvents_OnDragDropEventHandler)System.Delegate.Remove(eh1, value));
                // Publishes the reduced list.
                handler = System.Threading.Interlocked.CompareExchange(ref this.dragDropEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
    }

    /// <summary>
    /// Typed event with ITChartEvents_OnDragOverEvent arguments, separate from the inherited
    /// DragOver.
    /// </summary>
    public event ITChartEvents_OnDragOverEventHandler OnDragOver
    {
        add {
            ITChartEvents_OnDragOverEventHandler handler;
            ITChartEvents_OnDragOverEventHandler eh1;
            handler = this.dragOverEvent;
            do {
                eh1 = handler;
                ITChartEvents_OnDragOverEventHandler eh2 = ((ITChartEvents_OnDragOverEventHandler)System.Delegate.Combine(eh1, value));
                // Add by compare-and-swap.
                handler = System.Threading.Interlocked.CompareExchange(ref this.dragOverEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
        remove {
            ITChartEvents_OnDragOverEventHandler handler;
            ITChartEvents_OnDragOverEventHandler eh1;
            handler = this.dragOverEvent;
            do {
                eh1 = handler;
                ITChartEvents_OnDragOverEventHandler eh2 = ((ITChartEvents_OnDragOverEventHandler)System.Delegate.Remove(eh1, value));
                // Remove by compare-and-swap.
                handler = System.Threading.Interlocked.CompareExchange(ref this.dragOverEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
    }

    /// <summary>
    /// Typed event backed by endDragEvent.
    /// </summary>
    public event ITChartEvents_OnEndDragEventHandler OnEndDrag
    {
        add {
            ITChartEvents_OnEndDragEventHandler handler;
            ITChartEvents_OnEndDragEventHandler eh1;
            handler = this.endDragEvent;
            do {
                eh1 = handler;
                ITChartEvents_OnEndDragEventHandler eh2 = ((ITChartEvents_OnEndDragEventHandler)System.Delegate.Combine(eh1, value));
                // Retry loop for add.
                handler = System.Threading.Interlocked.CompareExchange(ref this.endDragEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
        remove {
            ITChartEvents_OnEndDragEventHandler handler;
            ITChartEvents_OnEndDragEventHandler eh1;
            handler = this.endDragEvent;
            do {
                eh1 = handler;
                ITChartEvents_OnEndDragEventHandler eh2 = ((ITChartEvents_OnEndDragEventHandler)System.Delegate.Remove(eh1, value));
                // Retry loop for remove.
                handler = System.Threading.Interlocked.CompareExchange(ref this.endDragEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
    }

    /// <summary>
    /// EventHandler event separate from the Enter event inherited from Control.
    /// </summary>
    public event System.EventHandler OnEnter
    {
        add {
            System.EventHandler handler;
            System.EventHandler eh1;
            handler = this.enterEvent;
            do {
                eh1 = handler;
                System.EventHandler eh2 = ((System.EventHandler)System.Delegate.Combine(eh1, value));
                // Combine and swap into enterEvent.
                handler = System.Threading.Interlocked.CompareExchange(ref this.enterEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
        remove {
            System.EventHandler handler;
            System.EventHandler eh1;
            handler = this.enterEvent;
            do {
                eh1 = handler;
                System.EventHandler eh2 = ((System.EventHandler)System.Delegate.Remove(eh1, value));
                // Remove and swap in enterEvent.
                handler = System.Threading.Interlocked.CompareExchange(ref this.enterEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
    }

    /// <summary>
    /// EventHandler event backed by exitEvent; Control's own focus-leaving event is named Leave and
    /// is not connected to this one.
    /// </summary>
    public event System.EventHandler OnExit
    {
        add {
            System.EventHandler handler;
            System.EventHandler eh1;
            handler = this.exitEvent;
            do {
                eh1 = handler;
                System.EventHandler eh2 = ((System.EventHandler)System.Delegate.Combine(eh1, value));
                // Combine and swap.
                handler = System.Threading.Interlocked.CompareExchange(ref this.exitEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
        remove {
            System.EventHandler handler;
            System.EventHandler eh1;
            handler = this.exitEvent;
            do {
                eh1 = handler;
                System.EventHandler eh2 = ((System.EventHandler)System.Delegate.Remove(eh1, value));
                // Remove and swap.
                handler = System.Threading.Interlocked.CompareExchange(ref this.exitEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
    }

    /// <summary>
    /// Typed event with ITChartEvents_OnGetAxisLabelEvent arguments; all subscribers see the same
    /// argument instance in subscription order.
    /// </summary>
    public event ITChartEvents_OnGetAxisLabelEventHandler OnGetAxisLabel
    {
        add {
            ITChartEvents_OnGetAxisLabelEventHandler handler;
            ITChartEvents_OnGetAxisLabelEventHandler eh1;
            handler = this.getAxisLabelEvent;
            do {
                eh1 = handler;
                ITChartEvents_OnGetAxisLabelEventHandler eh2 = ((ITChartEvents_OnGetAxisLabelEventHandler)System.Delegate.Combine(eh1, value));
                // Lock-free add.
                handler = System.Threading.Interlocked.CompareExchange(ref this.getAxisLabelEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
        remove {
            ITChartEvents_OnGetAxisLabelEventHandler handler;
            ITChartEvents_OnGetAxisLabelEventHandler eh1;
            handler = this.getAxisLabelEvent;
            do {
                eh1 = handler;
                ITChartEvents_OnGetAxisLabelEventHandler eh2 = ((ITChartEvents_OnGetAxisLabelEventHandler)System.Delegate.Remove(eh1, value));
                // Lock-free remove.
                handler = System.Threading.Interlocked.CompareExchange(ref this.getAxisLabelEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
    }

    /// <summary>
    /// Typed event backed by getLegendRectEvent.
    /// </summary>
    public event ITChartEvents_OnGetLegendRectEventHandler OnGetLegendRect
    {
        add {
            ITChartEvents_OnGetLegendRectEventHandler handler;
            ITChartEvents_OnGetLegendRectEventHandler eh1;
            handler = this.getLegendRectEvent;
            do {
                eh1 = handler;
                ITChartEvents_OnGetLegendRectEventHandler eh2 = ((ITChartEvents_OnGetLegendRectEventHandler)System.Delegate.Combine(eh1, value));
                // Publishes only over an unchanged field.
                handler = System.Threading.Interlocked.CompareExchange(ref this.getLegendRectEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
        remove {
            ITChartEvents_OnGetLegendRectEventHandler handler;
            ITChartEvents_OnGetLegendRectEventHandler eh1;
            handler = this.getLegendRectEvent;
            do {
                eh1 = handler;
                ITChartEvents_OnGetLegendRectEventHandler eh2 = ((ITChartEvents_OnGetLegendRectEventHandler)System.Delegate.Remove(eh1, value));
                // Same for removal.
                handler = System.Threading.Interlocked.CompareExchange(ref this.getLegendRectEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
    }

    /// <summary>
    /// Typed event backed by getNextAxisLabelEvent, separate from OnGetAxisLabel.
    /// </summary>
    public event ITChartEvents_OnGetNextAxisLabelEventHandler OnGetNextAxisLabel
    {
        add {
            ITChartEvents_OnGetNextAxisLabelEventHandler handler;
            ITChartEvents_OnGetNextAxisLabelEventHandler eh1;
            handler = this.getNextAxisLabelEvent;
            do {
                eh1 = handler;
                ITChartEvents_OnGetNextAxisLabelEventHandler eh2 = ((ITChartEvents_OnGetNextAxisLabelEventHandler)System.Delegate.Combine(eh1, value));
                // Add loop.
                handler = System.Threading.Interlocked.CompareExchange(ref this.getNextAxisLabelEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
        remove {
            ITChartEvents_OnGetNextAxisLabelEventHandler handler;
            ITChartEvents_OnGetNextAxisLabelEventHandler eh1;
            handler = this.getNextAxisLabelEvent;
            do {
                eh1 = handler;
                ITChartEvents_OnGetNextAxisLabelEventHandler eh2 = ((ITChartEvents_OnGetNextAxisLabelEventHandler)System.Delegate.Remove(eh1, value));
                // Remove loop.
                handler = System.Threading.Interlocked.CompareExchange(ref this.getNextAxisLabelEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
    }

    /// <summary>
    /// Typed event separate from Control.MouseDown; handlers receive an
    /// ITChartEvents_OnMouseDownEvent rather than MouseEventArgs.
    /// </summary>
    public event ITChartEvents_OnMouseDownEventHandler OnMouseDown
    {
        add {
            ITChartEvents_OnMouseDownEventHandler handler;
            ITChartEvents_OnMouseDownEventHandler eh1;
            handler = this.mouseDownEvent;
            do {
                eh1 = handler;
                ITChartEvents_OnMouseDownEventHandler eh2 = ((ITChartEvents_OnMouseDownEventHandler)System.Delegate.Combine(eh1, value));
                // Combine and swap into mouseDownEvent.
                handler = System.Threading.Interlocked.CompareExchange(ref this.mouseDownEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
        remove {
            ITChartEvents_OnMouseDownEventHandler handler;
            ITChartEvents_OnMouseDownEventHandler eh1;
            handler = this.mouseDownEvent;
            do {
                eh1 = handler;
                ITChartEvents_OnMouseDownEventHandler eh2 = ((ITChartEvents_OnMouseDownEventHandler)System.Delegate.Remove(eh1, value));
                // Remove and swap.
                handler = System.Threading.Interlocked.CompareExchange(ref this.mouseDownEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
    }

    /// <summary>
    /// Typed event separate from Control.MouseMove, with ITChartEvents_OnMouseMoveEvent arguments.
    /// </summary>
    public event ITChartEvents_OnMouseMoveEventHandler OnMouseMove
    {
        add {
            ITChartEvents_OnMouseMoveEventHandler handler;
            ITChartEvents_OnMouseMoveEventHandler eh1;
            handler = this.mouseMoveEvent;
            do {
                eh1 = handler;
                ITChartEvents_OnMouseMoveEventHandler eh2 = ((ITChartEvents_OnMouseMoveEventHandler)System.Delegate.Combine(eh1, value));
                // Add by compare-and-swap.
                handler = System.Threading.Interlocked.CompareExchange(ref this.mouseMoveEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
        remove {
            ITChartEvents_OnMouseMoveEventHandler handler;
            ITChartEvents_OnMouseMoveEventHandler eh1;
            handler = this.mouseMoveEvent;
            do {
                eh1 = handler;
                ITChartEvents_OnMouseMoveEventHandler eh2 = ((ITChartEvents_OnMouseMoveEventHandler)System.Delegate.Remove(eh1, value));
                // Remove by compare-and-swap.
                handler = System.Threading.Interlocked.CompareExchange(ref this.mouseMoveEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
    }

    /// <summary>
    /// Typed event separate from Control.MouseUp, with ITChartEvents_OnMouseUpEvent arguments.
    /// </summary>
    public event ITChartEvents_OnMouseUpEventHandler OnMouseUp
    {
        add {
            ITChartEvents_OnMouseUpEventHandler handler;
            ITChartEvents_OnMouseUpEventHandler eh1;
            handler = this.mouseUpEvent;
            do {
                eh1 = handler;
                ITChartEvents_OnMouseUpEventHandler eh2 = ((ITChartEvents_OnMouseUpEventHandler)System.Delegate.Combine(eh1, value));
                // Add loop.
                handler = System.Threading.Interlocked.CompareExchange(ref this.mouseUpEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
        remove {
            ITChartEvents_OnMouseUpEventHandler handler;
            ITChartEvents_OnMouseUpEventHandler eh1;
            handler = this.mouseUpEvent;
            do {
                eh1 = handler;
                ITChartEvents_OnMouseUpEventHandler eh2 = ((ITChartEvents_OnMouseUpEventHandler)System.Delegate.Remove(eh1, value));
                // Remove loop.
                handler = System.Threading.Interlocked.CompareExchange(ref this.mouseUpEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
    }

    /// <summary>
    /// EventHandler event backed by pageChangeEvent.
    /// </summary>
    public event System.EventHandler OnPageChange
    {
        add {
            System.EventHandler handler;
            System.EventHandler eh1;
            handler = this.pageChangeEvent;
            do {
                eh1 = handler;
                System.EventHandler eh2 = ((System.EventHandler)System.Delegate.Combine(eh1, value));
                // Combine and swap.
                handler = System.Threading.Interlocked.CompareExchange(ref this.pageChangeEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
        remove {
            System.EventHandler handler;
            System.EventHandler eh1;
            handler = this.pageChangeEvent;
            do {
                eh1 = handler;
                System.EventHandler eh2 = ((System.EventHandler)System.Delegate.Remove(eh1, value));
                // Remove and swap.
                handler = System.Threading.Interlocked.CompareExchange(ref this.pageChangeEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
    }

    /// <summary>
    /// EventHandler event separate from the Resize event inherited from Control; resizing the host
    /// does not call these handlers through any code in this class.
    /// </summary>
    public event System.EventHandler OnResize
    {
        add {
            System.EventHandler handler;
            System.EventHandler eh1;
            handler = this.resizeEvent;
            do {
                eh1 = handler;
                System.EventHandler eh2 = ((System.EventHandler)System.Delegate.Combine(eh1, value));
                // Adds to resizeEvent only.
                handler = System.Threading.Interlocked.CompareExchange(ref this.resizeEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
        remove {
            System.EventHandler handler;
            System.EventHandler eh1;
            handler = this.resizeEvent;
            do {
                eh1 = handler;
                System.EventHandler eh2 = ((System.EventHandler)System.Delegate.Remove(eh1, value));
                // Removes from resizeEvent only.
                handler = System.Threading.Interlocked.CompareExchange(ref this.resizeEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
    }

    /// <summary>
    /// EventHandler event backed by scrollEvent.
    /// </summary>
    public event System.EventHandler OnScroll
    {
        add {
            System.EventHandler handler;
            System.EventHandler eh1;
            handler = this.scrollEvent;
            do {
                eh1 = handler;
                System.EventHandler eh2 = ((System.EventHandler)System.Delegate.Combine(eh1, value));
                // Combine and swap.
                handler = System.Threading.Interlocked.CompareExchange(ref this.scrollEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
        remove {
            System.EventHandler handler;
            System.EventHandler eh1;
            handler = this.scrollEvent;
            do {
                eh1 = handler;
                System.EventHandler eh2 = ((System.EventHandler)System.Delegate.Remove(eh1, value));
                // Remove and swap.
                handler = System.Threading.Interlocked.CompareExchange(ref this.scrollEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
    }

    /// <summary>
    /// EventHandler event backed by startDragEvent; OnEndDrag, by contrast, uses a typed delegate.
    /// </summary>
    public event System.EventHandler OnStartDrag
    {
        add {
            System.EventHandler handler;
            System.EventHandler eh1;
            handler = this.startDragEvent;
            do {
                eh1 = handler;
                System.EventHandler eh2 = ((System.EventHandler)System.Delegate.Combine(eh1, value));
                // Add loop.
                handler = System.Threading.Interlocked.CompareExchange(ref this.startDragEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
        remove {
            System.EventHandler handler;
            System.EventHandler eh1;
            handler = this.startDragEvent;
            do {
                eh1 = handler;
                System.EventHandler eh2 = ((System.EventHandler)System.Delegate.Remove(eh1, value));
                // Remove loop.
                handler = System.Threading.Interlocked.CompareExchange(ref this.startDragEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
    }

    /// <summary>
    /// EventHandler event backed by undoZoomEvent.
    /// </summary>
    public event System.EventHandler OnUndoZoom
    {
        add {
            System.EventHandler handler;
            System.EventHandler eh1;
            handler = this.undoZoomEvent;
            do {
                eh1 = handler;
                System.EventHandler eh2 = ((System.EventHandler)System.Delegate.Combine(eh1, value));
                // Publishes the combined list.
                handler = System.Threading.Interlocked.CompareExchange(ref this.undoZoomEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
        remove {
            System.EventHandler handler;
            System.EventHandler eh1;
            handler = this.undoZoomEvent;
            do {
                eh1 = handler;
                System.EventHandler eh2 = ((System.EventHandler)System.Delegate.Remove(eh1, value));
                // Publishes the reduced list.
                handler = System.Threading.Interlocked.CompareExchange(ref this.undoZoomEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
    }

    /// <summary>
    /// EventHandler event backed by zoomEvent, paired by name with OnUndoZoom but stored
    /// separately.
    /// </summary>
    public event System.EventHandler OnZoom
    {
        add {
            System.EventHandler handler;
            System.EventHandler eh1;
            handler = this.zoomEvent;
            do {
                eh1 = handler;
                System.EventHandler eh2 = ((System.EventHandler)System.Delegate.Combine(eh1, value));
                // Combine and swap.
                handler = System.Threading.Interlocked.CompareExchange(ref this.zoomEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
        remove {
            System.EventHandler handler;
            System.EventHandler eh1;
            handler = this.zoomEvent;
            do {
                eh1 = handler;
                System.EventHandler eh2 = ((System.EventHandler)System.Delegate.Remove(eh1, value));
                // Remove and swap.
                handler = System.Threading.Interlocked.CompareExchange(ref this.zoomEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
    }

    /// <summary>
    /// Typed event with ITChartEvents_OnAllowScrollEvent arguments.
    /// </summary>
    public event ITChartEvents_OnAllowScrollEventHandler OnAllowScroll
    {
        add {
            ITChartEvents_OnAllowScrollEventHandler handler;
            ITChartEvents_OnAllowScrollEventHandler eh1;
            handler = this.allowScrollEvent;
            do {
                eh1 = handler;
                ITChartEvents_OnAllowScrollEventHandler eh2 = ((ITChartEvents_OnAllowScrollEventHandler)System.Delegate.Combine(eh1, value));
                // Add by compare-and-swap.
                handler = System.Threading.Interlocked.CompareExchange(ref this.allowScrollEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
        remove {
            ITChartEvents_OnAllowScrollEventHandler handler;
            ITChartEvents_OnAllowScrollEventHandler eh1;
            handler = this.allowScrollEvent;
            do {
                eh1 = handler;
                ITChartEvents_OnAllowScrollEventHandler eh2 = ((ITChartEvents_OnAllowScrollEventHandler)System.Delegate.Remove(eh1, value));
                // Remove by compare-and-swap.
                handler = System.Threading.Interlocked.CompareExchange(ref this.allowScrollEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
    }

    /// <summary>
    /// Typed event backed by getLegendPosEvent.
    /// </summary>
    public event ITChartEvents_OnGetLegendPosEventHandler OnGetLegendPos
    {
        add {
            ITChartEvents_OnGetLegendPosEventHandler handler;
            ITChartEvents_OnGetLegendPosEventHandler eh1;
            handler = this.getLegendPosEvent;
            do {
                eh1 = handler;
                ITChartEvents_OnGetLegendPosEventHandler eh2 = ((ITChartEvents_OnGetLegendPosEventHandler)System.Delegate.Combine(eh1, value));
                // Lock-free add.
                handler = System.Threading.Interlocked.CompareExchange(ref this.getLegendPosEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
        remove {
            ITChartEvents_OnGetLegendPosEventHandler handler;
            ITChartEvents_OnGetLegendPosEventHandler eh1;
            handler = this.getLegendPosEvent;
            do {
                eh1 = handler;
                ITChartEvents_OnGetLegendPosEventHandler eh2 = ((ITChartEvents_OnGetLegendPosEventHandler)System.Delegate.Remove(eh1, value));
                // Lock-free remove.
                handler = System.Threading.Interlocked.CompareExchange(ref this.getLegendPosEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
    }

    /// <summary>
    /// Typed event backed by getLegendTextEvent.
    /// </summary>
    public event ITChartEvents_OnGetLegendTextEventHandler OnGetLegendText
    {
        add {
            ITChartEvents_OnGetLegendTextEventHandler handler;
            ITChartEvents_OnGetLegendTextEventHandler eh1;
            handler = this.getLegendTextEvent;
            do {
                eh1 = handler;
                ITChartEvents_OnGetLegendTextEventHandler eh2 = ((ITChartEvents_OnGetLegendTextEventHandler)System.Delegate.Combine(eh1, value));
                // Retries on contention.
                handler = System.Threading.Interlocked.CompareExchange(ref this.getLegendTextEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
        remove {
            ITChartEvents_OnGetLegendTextEventHandler handler;
            ITChartEvents_OnGetLegendTextEventHandler eh1;
            handler = this.getLegendTextEvent;
            do {
                eh1 = handler;
                ITChartEvents_OnGetLegendTextEventHandler eh2 = ((ITChartEvents_OnGetLegendTextEventHandler)System.Delegate.Remove(eh1, value));
                // Retries on contention.
                handler = System.Threading.Interlocked.CompareExchange(ref this.getLegendTextEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
    }

    /// <summary>
    /// Typed event backed by databaseRecordEvent.
    /// </summary>
    public event ITChartEvents_OnDatabaseRecordEventHandler OnDatabaseRecord
    {
        add {
            ITChartEvents_OnDatabaseRecordEventHandler handler;
            ITChartEvents_OnDatabaseRecordEventHandler eh1;
            handler = this.databaseRecordEvent;
            do {
                eh1 = handler;
                ITChartEvents_OnDatabaseRecordEventHandler eh2 = ((ITChartEvents_OnDatabaseRecordEventHandler)System.Delegate.Combine(eh1, value));
                // Combine and swap.
                handler = System.Threading.Interlocked.CompareExchange(ref this.databaseRecordEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
        remove {
            ITChartEvents_OnDatabaseRecordEventHandler handler;
            ITChartEvents_OnDatabaseRecordEventHandler eh1;
            handler = this.databaseRecordEvent;
            do {
                eh1 = handler;
                ITChartEvents_OnDatabaseRecordEventHandler eh2 = ((ITChartEvents_OnDatabaseRecordEventHandler)System.Delegate.Remove(eh1, value));
                // Remove and swap.
                handler = System.Threading.Interlocked.CompareExchange(ref this.databaseRecordEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
    }

    /// <summary>
    /// EventHandler event backed by timerEvent; TimerEnabled and TimerInterval set the control's
    /// values but do not touch this field.
    /// </summary>
    public event System.EventHandler OnTimer
    {
        add {
            System.EventHandler handler;
            System.EventHandler eh1;
            handler = this.timerEvent;
            do {
                eh1 = handler;
                System.EventHandler eh2 = ((System.EventHandler)System.Delegate.Combine(eh1, value));
                // Add loop.
                handler = System.Threading.Interlocked.CompareExchange(ref this.timerEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
        remove {
            System.EventHandler handler;
            System.EventHandler eh1;
            handler = this.timerEvent;
            do {
                eh1 = handler;
                System.EventHandler eh2 = ((System.EventHandler)System.Delegate.Remove(eh1, value));
                // Remove loop.
                handler = System.Threading.Interlocked.CompareExchange(ref this.timerEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
    }

    /// <summary>
    /// Typed event backed by getSeriesMarkEvent.
    /// </summary>
    public event ITChartEvents_OnGetSeriesMarkEventHandler OnGetSeriesMark
    {
        add {
            ITChartEvents_OnGetSeriesMarkEventHandler handler;
            ITChartEvents_OnGetSeriesMarkEventHandler eh1;
            handler = this.getSeriesMarkEvent;
            do {
                eh1 = handler;
                ITChartEvents_OnGetSeriesMarkEventHandler eh2 = ((ITChartEvents_OnGetSeriesMarkEventHandler)System.Delegate.Combine(eh1, value));
                // Combine and swap.
                handler = System.Threading.Interlocked.CompareExchange(ref this.getSeriesMarkEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
        remove {
            ITChartEvents_OnGetSeriesMarkEventHandler handler;
            ITChartEvents_OnGetSeriesMarkEventHandler eh1;
            handler = this.getSeriesMarkEvent;
            do {
                eh1 = handler;
                ITChartEvents_OnGetSeriesMarkEventHandler eh2 = ((ITChartEvents_OnGetSeriesMarkEventHandler)System.Delegate.Remove(eh1, value));
                // Remove and swap.
                handler = System.Threading.Interlocked.CompareExchange(ref this.getSeriesMarkEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
    }

    /// <summary>
    /// Typed event backed by getSeriesPointerStyleEvent.
    /// </summary>
    public event ITChartEvents_OnGetSeriesPointerStyleEventHandler OnGetSeriesPointerStyle
    {
        add {
            ITChartEvents_OnGetSeriesPointerStyleEventHandler handler;
            ITChartEvents_OnGetSeriesPointerStyleEventHandler eh1;
            handler = this.getSeriesPointerStyleEvent;
            do {
                eh1 = handler;
                ITChartEvents_OnGetSeriesPointerStyleEventHandler eh2 = ((ITChartEvents_OnGetSeriesPointerStyleEventHandler)System.Delegate.Combine(eh1, value));
                // Add by compare-and-swap.
                handler = System.Threading.Interlocked.CompareExchange(ref this.getSeriesPointerStyleEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
        remove {
            ITChartEvents_OnGetSeriesPointerStyleEventHandler handler;
            ITChartEvents_OnGetSeriesPointerStyleEventHandler eh1;
            handler = this.getSeriesPointerStyleEvent;
            do {
                eh1 = handler;
                ITChartEvents_OnGetSeriesPointerStyleEventHandler eh2 = ((ITChartEvents_OnGetSeriesPointerStyleEventHandler)System.Delegate.Remove(eh1, value));
                // Remove by compare-and-swap.
                handler = System.Threading.Interlocked.CompareExchange(ref this.getSeriesPointerStyleEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
    }

    /// <summary>
    /// Typed event backed by getSeriesContourLevelEvent.
    /// </summary>
    public event ITChartEvents_OnGetSeriesContourLevelEventHandler OnGetSeriesContourLevel
    {
        add {
            ITChartEvents_OnGetSeriesContourLevelEventHandler handler;
            ITChartEvents_OnGetSeriesContourLevelEventHandler eh1;
            handler = this.getSeriesContourLevelEvent;
            do {
                eh1 = handler;
                ITChartEvents_OnGetSeriesContourLevelEventHandler eh2 = ((ITChartEvents_OnGetSeriesContourLevelEventHandler)System.Delegate.Combine(eh1, value));
                // Lock-free add.
                handler = System.Threading.Interlocked.CompareExchange(ref this.getSeriesContourLevelEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
        remove {
            ITChartEvents_OnGetSeriesContourLevelEventHandler handler;
            ITChartEvents_OnGetSeriesContourLevelEventHandler eh1;
            handler = this.getSeriesContourLevelEvent;
            do {
                eh1 = handler;
                ITChartEvents_OnGetSeriesContourLevelEventHandler eh2 = ((ITChartEvents_OnGetSeriesContourLevelEventHandler)System.Delegate.Remove(eh1, value));
                // Lock-free remove.
                handler = System.Threading.Interlocked.CompareExchange(ref this.getSeriesContourLevelEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
    }

    /// <summary>
    /// EventHandler event backed by beforeDrawChartEvent; OnBeforeDrawSeries and OnBeforeDrawAxes
    /// have their own fields.
    /// </summary>
    public event System.EventHandler OnBeforeDrawChart
    {
        add {
            System.EventHandler handler;
            System.EventHandler eh1;
            handler = this.beforeDrawChartEvent;
            do {
                eh1 = handler;
                System.EventHandler eh2 = ((System.EventHandler)System.Delegate.Combine(eh1, value));
                // Combine and swap.
                handler = System.Threading.Interlocked.CompareExchange(ref this.beforeDrawChartEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
        remove {
            System.EventHandler handler;
            System.EventHandler eh1;
            handler = this.beforeDrawChartEvent;
            do {
                eh1 = handler;
                System.EventHandler eh2 = ((System.EventHandler)System.Delegate.Remove(eh1, value));
                // Remove and swap.
                handler = System.Threading.Interlocked.CompareExchange(ref this.beforeDrawChartEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
    }

    /// <summary>
    /// Typed event backed by seriesBeforeDrawValuesEvent.
    /// </summary>
    public event ITChartEvents_OnSeriesBeforeDrawValuesEventHandler OnSeriesBeforeDrawValues
    {
        add {
            ITChartEvents_OnSeriesBeforeDrawValuesEventHandler handler;
            ITChartEvents_OnSeriesBeforeDrawValuesEventHandler eh1;
            handler = this.seriesBeforeDrawValuesEvent;
            do {
                eh1 = handler;
                ITChartEvents_OnSeriesBeforeDrawValuesEventHandler eh2 = ((ITChartEvents_OnSeriesBeforeDrawValuesEventHandler)System.Delegate.Combine(eh1, value));
                // Add loop.
                handler = System.Threading.Interlocked.CompareExchange(ref this.seriesBeforeDrawValuesEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
        remove {
            ITChartEvents_OnSeriesBeforeDrawValuesEventHandler handler;
            ITChartEvents_OnSeriesBeforeDrawValuesEventHandler eh1;
            handler = this.seriesBeforeDrawValuesEvent;
            do {
                eh1 = handler;
                ITChartEvents_OnSeriesBeforeDrawValuesEventHandler eh2 = ((ITChartEvents_OnSeriesBeforeDrawValuesEventHandler)System.Delegate.Remove(eh1, value));
                // Remove loop.
                handler = System.Threading.Interlocked.CompareExchange(ref this.seriesBeforeDrawValuesEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
    }

    /// <summary>
    /// Typed event backed by seriesAfterDrawValuesEvent.
    /// </summary>
    public event ITChartEvents_OnSeriesAfterDrawValuesEventHandler OnSeriesAfterDrawValues
    {
        add {
            ITChartEvents_OnSeriesAfterDrawValuesEventHandler handler;
            ITChartEvents_OnSeriesAfterDrawValuesEventHandler eh1;
            handler = this.seriesAfterDrawValuesEvent;
            do {
                eh1 = handler;
                ITChartEvents_OnSeriesAfterDrawValuesEventHandler eh2 = ((ITChartEvents_OnSeriesAfterDrawValuesEventHandler)System.Delegate.Combine(eh1, value));
                // Publishes the new list.
                handler = System.Threading.Interlocked.CompareExchange(ref this.seriesAfterDrawValuesEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
        remove {
            ITChartEvents_OnSeriesAfterDrawValuesEventHandler handler;
            ITChartEvents_OnSeriesAfterDrawValuesEventHandler eh1;
            handler = this.seriesAfterDrawValuesEvent;
            do {
                eh1 = handler;
                ITChartEvents_OnSeriesAfterDrawValuesEventHandler eh2 = ((ITChartEvents_OnSeriesAfterDrawValuesEventHandler)System.Delegate.Remove(eh1, value));
                // Publishes the reduced list.
                handler = System.Threading.Interlocked.CompareExchange(ref this.seriesAfterDrawValuesEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
    }

    /// <summary>
    /// Typed event backed by markTipToolGetTextEvent, distinct from the untyped
    /// OnMarkTipToolCancelHint.
    /// </summary>
    public event ITChartEvents_OnMarkTipToolGetTextEventHandler OnMarkTipToolGetText
    {
        add {
            ITChartEvents_OnMarkTipToolGetTextEventHandler handler;
            ITChartEvents_OnMarkTipToolGetTextEventHandler eh1;
            handler = this.markTipToolGetTextEvent;
            do {
                eh1 = handler;
                ITChartEvents_OnMarkTipToolGetTextEventHandler eh2 = ((ITChartEvents_OnMarkTipToolGetTextEventHandler)System.Delegate.Combine(eh1, value));
                // Combine and swap.
                handler = System.Threading.Interlocked.CompareExchange(ref this.markTipToolGetTextEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
        remove {
            ITChartEvents_OnMarkTipToolGetTextEventHandler handler;
            ITChartEvents_OnMarkTipToolGetTextEventHandler eh1;
            handler = this.markTipToolGetTextEvent;
            do {
                eh1 = handler;
                ITChartEvents_OnMarkTipToolGetTextEventHandler eh2 = ((ITChartEvents_OnMarkTipToolGetTextEventHandler)System.Delegate.Remove(eh1, value));
                // Remove and swap.
                handler = System.Threading.Interlocked.CompareExchange(ref this.markTipToolGetTextEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
    }

    /// <summary>
    /// Typed event backed by cursorToolChangeEvent, separate from OnCursorToolSnapChange.
    /// </summary>
    public event ITChartEvents_OnCursorToolChangeEventHandler OnCursorToolChange
    {
        add {
            ITChartEvents_OnCursorToolChangeEventHandler handler;
            ITChartEvents_OnCursorToolChangeEventHandler eh1;
            handler = this.cursorToolChangeEvent;
            do {
                eh1 = handler;
                ITChartEvents_OnCursorToolChangeEventHandler eh2 = ((ITChartEvents_OnCursorToolChangeEventHandler)System.Delegate.Combine(eh1, value));
                // Add by compare-and-swap.
                handler = System.Threading.Interlocked.CompareExchange(ref this.cursorToolChangeEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
        remove {
            ITChartEvents_OnCursorToolChangeEventHandler handler;
            ITChartEvents_OnCursorToolChangeEventHandler eh1;
            handler = this.cursorToolChangeEvent;
            do {
                eh1 = handler;
                ITChartEvents_OnCursorToolChangeEventHandler eh2 = ((ITChartEvents_OnCursorToolChangeEventHandler)System.Delegate.Remove(eh1, value));
                // Remove by compare-and-swap.
                handler = System.Threading.Interlocked.CompareExchange(ref this.cursorToolChangeEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
    }

    /// <summary>
    /// First of four EventHandler events for the draw-line tool; OnDrawLineToolSelecting later uses
    /// a typed delegate instead.
    /// </summary>
    public event System.EventHandler OnDrawLineToolLineDrag
    {
        add {
            System.EventHandler handler;
            System.EventHandler eh1;
            handler = this.drawLineToolLineDragEvent;
            do {
                eh1 = handler;
                System.EventHandler eh2 = ((System.EventHandler)System.Delegate.Combine(eh1, value));
                // Add loop for drawLineToolLineDragEvent.
                handler = System.Threading.Interlocked.CompareExchange(ref this.drawLineToolLineDragEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
        remove {
            System.EventHandler handler;
            System.EventHandler eh1;
            handler = this.drawLineToolLineDragEvent;
            do {
                eh1 = handler;
                System.EventHandler eh2 = ((System.EventHandler)System.Delegate.Remove(eh1, value));
                // Remove loop.
                handler = System.Threading.Interlocked.CompareExchange(ref this.drawLineToolLineDragEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
    }

    /// <summary>
    /// EventHandler event backed by drawLineToolNewLineEvent.
    /// </summary>
    public event System.EventHandler OnDrawLineToolNewLine
    {
        add {
            System.EventHandler handler;
            System.EventHandler eh1;
            handler = this.drawLineToolNewLineEvent;
            do {
                eh1 = handler;
                System.EventHandler eh2 = ((System.EventHandler)System.Delegate.Combine(eh1, value));
                // Combine and swap.
                handler = System.Threading.Interlocked.CompareExchange(ref this.drawLineToolNewLineEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
        remove {
            System.EventHandler handler;
            System.EventHandler eh1;
            handler = this.drawLineToolNewLineEvent;
            do {
                eh1 = handler;
                System.EventHandler eh2 = ((System.EventHandler)System.Delegate.Remove(eh1, value));
                // Remove and swap.
                handler = System.Threading.Interlocked.CompareExchange(ref this.drawLineToolNewLineEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
    }

    /// <summary>
    /// EventHandler event backed by drawLineToolDraggedLineEvent.
    /// </summary>
    public event System.EventHandler OnDrawLineToolDraggedLine
    {
        add {
            System.EventHandler handler;
            System.EventHandler eh1;
            handler = this.drawLineToolDraggedLineEvent;
            do {
                eh1 = handler;
                System.EventHandler eh2 = ((System.EventHandler)System.Delegate.Combine(eh1, value));
                // Lock-free add.
                handler = System.Threading.Interlocked.CompareExchange(ref this.drawLineToolDraggedLineEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
        remove {
            System.EventHandler handler;
            System.EventHandler eh1;
            handler = this.drawLineToolDraggedLineEvent;
            do {
                eh1 = handler;
                System.EventHandler eh2 = ((System.EventHandler)System.Delegate.Remove(eh1, value));
                // Lock-free remove.
                handler = System.Threading.Interlocked.CompareExchange(ref this.drawLineToolDraggedLineEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
    }

    /// <summary>
    /// EventHandler event backed by drawLineToolSelectLineEvent.
    /// </summary>
    public event System.EventHandler OnDrawLineToolSelectLine
    {
        add {
            System.EventHandler handler;
            System.EventHandler eh1;
            handler = this.drawLineToolSelectLineEvent;
            do {
                eh1 = handler;
                System.EventHandler eh2 = ((System.EventHandler)System.Delegate.Combine(eh1, value));
                // Add loop.
                handler = System.Threading.Interlocked.CompareExchange(ref this.drawLineToolSelectLineEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
        remove {
            System.EventHandler handler;
            System.EventHandler eh1;
            handler = this.drawLineToolSelectLineEvent;
            do {
                eh1 = handler;
                System.EventHandler eh2 = ((System.EventHandler)System.Delegate.Remove(eh1, value));
                // Remove loop.
                handler = System.Threading.Interlocked.CompareExchange(ref this.drawLineToolSelectLineEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
    }

    /// <summary>
    /// Typed event backed by calendarSeriesChangeEvent.
    /// </summary>
    public event ITChartEvents_OnCalendarSeriesChangeEventHandler OnCalendarSeriesChange
    {
        add {
            ITChartEvents_OnCalendarSeriesChangeEventHandler handler;
            ITChartEvents_OnCalendarSeriesChangeEventHandler eh1;
            handler = this.calendarSeriesChangeEvent;
            do {
                eh1 = handler;
                ITChartEvents_OnCalendarSeriesChangeEventHandler eh2 = ((ITChartEvents_OnCalendarSeriesChangeEventHandler)System.Delegate.Combine(eh1, value));
                // Combine and swap.
                handler = System.Threading.Interlocked.CompareExchange(ref this.calendarSeriesChangeEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
        remove {
            ITChartEvents_OnCalendarSeriesChangeEventHandler handler;
            ITChartEvents_OnCalendarSeriesChangeEventHandler eh1;
            handler = this.calendarSeriesChangeEvent;
            do {
                eh1 = handler;
                ITChartEvents_OnCalendarSeriesChangeEventHandler eh2 = ((ITChartEvents_OnCalendarSeriesChangeEventHandler)System.Delegate.Remove(eh1, value));
                // Remove and swap.
                handler = System.Threading.Interlocked.CompareExchange(ref this.calendarSeriesChangeEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
    }

    /// <summary>
    /// Typed event backed by seriesBeforeAddEvent; OnSeriesAfterAdd has its own field and delegate
    /// type.
    /// </summary>
    public event ITChartEvents_OnSeriesBeforeAddEventHandler OnSeriesBeforeAdd
    {
        add {
            ITChartEvents_OnSeriesBeforeAddEventHandler handler;
            ITChartEvents_OnSeriesBeforeAddEventHandler eh1;
            handler = this.seriesBeforeAddEvent;
            do {
                eh1 = handler;
                ITChartEvents_OnSeriesBeforeAddEventHandler eh2 = ((ITChartEvents_OnSeriesBeforeAddEventHandler)System.Delegate.Combine(eh1, value));
                // Add by compare-and-swap.
                handler = System.Threading.Interlocked.CompareExchange(ref this.seriesBeforeAddEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
        remove {
            ITChartEvents_OnSeriesBeforeAddEventHandler handler;
            ITChartEvents_OnSeriesBeforeAddEventHandler eh1;
            handler = this.seriesBeforeAddEvent;
            do {
                eh1 = handler;
                ITChartEvents_OnSeriesBeforeAddEventHandler eh2 = ((ITChartEvents_OnSeriesBeforeAddEventHandler)System.Delegate.Remove(eh1, value));
                // Remove by compare-and-swap.
                handler = System.Threading.Interlocked.CompareExchange(ref this.seriesBeforeAddEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
    }

    /// <summary>
    /// Typed event backed by mouseEnterSeriesEvent.
    /// </summary>
    public event ITChartEvents_OnMouseEnterSeriesEventHandler OnMouseEnterSeries
    {
        add {
            ITChartEvents_OnMouseEnterSeriesEventHandler handler;
            ITChartEvents_OnMouseEnterSeriesEventHandler eh1;
            handler = this.mouseEnterSeriesEvent;
            do {
                eh1 = handler;
                ITChartEvents_OnMouseEnterSeriesEventHandler eh2 = ((ITChartEvents_OnMouseEnterSeriesEventHandler)System.Delegate.Combine(eh1, value));
                // Add loop.
                handler = System.Threading.Interlocked.CompareExchange(ref this.mouseEnterSeriesEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
        remove {
            ITChartEvents_OnMouseEnterSeriesEventHandler handler;
            ITChartEvents_OnMouseEnterSeriesEventHandler eh1;
            handler = this.mouseEnterSeriesEvent;
            do {
                eh1 = handler;
                ITChartEvents_OnMouseEnterSeriesEventHandler eh2 = ((ITChartEvents_OnMouseEnterSeriesEventHandler)System.Delegate.Remove(eh1, value));
                // Remove loop.
                handler = System.Threading.Interlocked.CompareExchange(ref this.mouseEnterSeriesEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
    }

    /// <summary>
    /// Typed event backed by mouseLeaveSeriesEvent.
    /// </summary>
    public event ITChartEvents_OnMouseLeaveSeriesEventHandler OnMouseLeaveSeries
    {
        add {
            ITChartEvents_OnMouseLeaveSeriesEventHandler handler;
            ITChartEvents_OnMouseLeaveSeriesEventHandler eh1;
            handler = this.mouseLeaveSeriesEvent;
            do {
                eh1 = handler;
                ITChartEvents_OnMouseLeaveSeriesEventHandler eh2 = ((ITChartEvents_OnMouseLeaveSeriesEventHandler)System.Delegate.Combine(eh1, value));
                // Combine and swap.
                handler = System.Threading.Interlocked.CompareExchange(ref this.mouseLeaveSeriesEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
        remove {
            ITChartEvents_OnMouseLeaveSeriesEventHandler handler;
            ITChartEvents_OnMouseLeaveSeriesEventHandler eh1;
            handler = this.mouseLeaveSeriesEvent;
            do {
                eh1 = handler;
                ITChartEvents_OnMouseLeaveSeriesEventHandler eh2 = ((ITChartEvents_OnMouseLeaveSeriesEventHandler)System.Delegate.Remove(eh1, value));
                // Remove and swap.
                handler = System.Threading.Interlocked.CompareExchange(ref this.mouseLeaveSeriesEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
    }

    /// <summary>
    /// Typed event backed by seriesContourBeforeDrawLevelEvent.
    /// </summary>
    public event ITChartEvents_OnSeriesContourBeforeDrawLevelEventHandler OnSeriesContourBeforeDrawLevel
    {
        add {
            ITChartEvents_OnSeriesContourBeforeDrawLevelEventHandler handler;
            ITChartEvents_OnSeriesContourBeforeDrawLevelEventHandler eh1;
            handler = this.seriesContourBeforeDrawLevelEvent;
            do {
                eh1 = handler;
                ITChartEvents_OnSeriesContourBeforeDrawLevelEventHandler eh2 = ((ITChartEvents_OnSeriesContourBeforeDrawLevelEventHandler)System.Delegate.Combine(eh1, value));
                // Publishes the new list.
                handler = System.Threading.Interlocked.CompareExchange(ref this.seriesContourBeforeDrawLevelEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
        remove {
            ITChartEvents_OnSeriesContourBeforeDrawLevelEventHandler handler;
            ITChartEvents_OnSeriesContourBeforeDrawLevelEventHandler eh1;
            handler = this.seriesContourBeforeDrawLevelEvent;
            do {
                eh1 = handler;
                ITChartEvents_OnSeriesContourBeforeDrawLevelEventHandler eh2 = ((ITChartEvents_OnSeriesContourBeforeDrawLevelEventHandler)System.Delegate.Remove(eh1, value));
                // Publishes the reduced list.
                handler = System.Threading.Interlocked.CompareExchange(ref this.seriesContourBeforeDrawLevelEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
    }

    /// <summary>
    /// Typed event backed by seriesAnimationToolStepEvent.
    /// </summary>
    public event ITChartEvents_OnSeriesAnimationToolStepEventHandler OnSeriesAnimationToolStep
    {
        add {
            ITChartEvents_OnSeriesAnimationToolStepEventHandler handler;
            ITChartEvents_OnSeriesAnimationToolStepEventHandler eh1;
            handler = this.seriesAnimationToolStepEvent;
            do {
                eh1 = handler;
                ITChartEvents_OnSeriesAnimationToolStepEventHandler eh2 = ((ITChartEvents_OnSeriesAnimationToolStepEventHandler)System.Delegate.Combine(eh1, value));
                // Lock-free add.
                handler = System.Threading.Interlocked.CompareExchange(ref this.seriesAnimationToolStepEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
        remove {
            ITChartEvents_OnSeriesAnimationToolStepEventHandler handler;
            ITChartEvents_OnSeriesAnimationToolStepEventHandler eh1;
            handler = this.seriesAnimationToolStepEvent;
            do {
                eh1 = handler;
                ITChartEvents_OnSeriesAnimationToolStepEventHandler eh2 = ((ITChartEvents_OnSeriesAnimationToolStepEventHandler)System.Delegate.Remove(eh1, value));
                // Lock-free remove.
                handler = System.Threading.Interlocked.CompareExchange(ref this.seriesAnimationToolStepEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
    }

    /// <summary>
    /// Typed event backed by ganttToolDragBarEvent.
    /// </summary>
    public event ITChartEvents_OnGanttToolDragBarEventHandler OnGanttToolDragBar
    {
        add {
            ITChartEvents_OnGanttToolDragBarEventHandler handler;
            ITChartEvents_OnGanttToolDragBarEventHandler eh1;
            handler = this.ganttToolDragBarEvent;
            do {
                eh1 = handler;
                ITChartEvents_OnGanttToolDragBarEventHandler eh2 = ((ITChartEvents_OnGanttToolDragBarEventHandler)System.Delegate.Combine(eh1, value));
                // Add loop.
                handler = System.Threading.Interlocked.CompareExchange(ref this.ganttToolDragBarEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
        remove {
            ITChartEvents_OnGanttToolDragBarEventHandler handler;
            ITChartEvents_OnGanttToolDragBarEventHandler eh1;
            handler = this.ganttToolDragBarEvent;
            do {
                eh1 = handler;
                ITChartEvents_OnGanttToolDragBarEventHandler eh2 = ((ITChartEvents_OnGanttToolDragBarEventHandler)System.Delegate.Remove(eh1, value));
                // Remove loop.
                handler = System.Threading.Interlocked.CompareExchange(ref this.ganttToolDragBarEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
    }

    /// <summary>
    /// Typed event backed by ganttToolResizeBarEvent, separate from OnGanttToolDragBar.
    /// </summary>
    public event ITChartEvents_OnGanttToolResizeBarEventHandler OnGanttToolResizeBar
    {
        add {
            ITChartEvents_OnGanttToolResizeBarEventHandler handler;
            ITChartEvents_OnGanttToolResizeBarEventHandler eh1;
            handler = this.ganttToolResizeBarEvent;
            do {
                eh1 = handler;
                ITChartEvents_OnGanttToolResizeBarEventHandler eh2 = ((ITChartEvents_OnGanttToolResizeBarEventHandler)System.Delegate.Combine(eh1, value));
                // Combine and swap.
                handler = System.Threading.Interlocked.CompareExchange(ref this.ganttToolResizeBarEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
        remove {
            ITChartEvents_OnGanttToolResizeBarEventHandler handler;
            ITChartEvents_OnGanttToolResizeBarEventHandler eh1;
            handler = this.ganttToolResizeBarEvent;
            do {
                eh1 = handler;
                ITChartEvents_OnGanttToolResizeBarEventHandler eh2 = ((ITChartEvents_OnGanttToolResizeBarEventHandler)System.Delegate.Remove(eh1, value));
                // Remove and swap.
                handler = System.Threading.Interlocked.CompareExchange(ref this.ganttToolResizeBarEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
    }

    /// <summary>
    /// Typed event backed by functionCalculateEvent.
    /// </summary>
    public event ITChartEvents_OnFunctionCalculateEventHandler OnFunctionCalculate
    {
        add {
            ITChartEvents_OnFunctionCalculateEventHandler handler;
            ITChartEvents_OnFunctionCalculateEventHandler eh1;
            handler = this.functionCalculateEvent;
            do {
                eh1 = handler;
                ITChartEvents_OnFunctionCalculateEventHandler eh2 = ((ITChartEvents_OnFunctionCalculateEventHandler)System.Delegate.Combine(eh1, value));
                // Add by compare-and-swap.
                handler = System.Threading.Interlocked.CompareExchange(ref this.functionCalculateEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
        remove {
            ITChartEvents_OnFunctionCalculateEventHandler handler;
            ITChartEvents_OnFunctionCalculateEventHandler eh1;
            handler = this.functionCalculateEvent;
            do {
                eh1 = handler;
                ITChartEvents_OnFunctionCalculateEventHandler eh2 = ((ITChartEvents_OnFunctionCalculateEventHandler)System.Delegate.Remove(eh1, value));
                // Remove by compare-and-swap.
                handler = System.Threading.Interlocked.CompareExchange(ref this.functionCalculateEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
    }

    /// <summary>
    /// Typed event backed by compressFunctionGetDateEvent.
    /// </summary>
    public event ITChartEvents_OnCompressFunctionGetDateEventHandler OnCompressFunctionGetDate
    {
        add {
            ITChartEvents_OnCompressFunctionGetDateEventHandler handler;
            ITChartEvents_OnCompressFunctionGetDateEventHandler eh1;
            handler = this.compressFunctionGetDateEvent;
            do {
                eh1 = handler;
                ITChartEvents_OnCompressFunctionGetDateEventHandler eh2 = ((ITChartEvents_OnCompressFunctionGetDateEventHandler)System.Delegate.Combine(eh1, value));
                // Add loop.
                handler = System.Threading.Interlocked.CompareExchange(ref this.compressFunctionGetDateEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
        remove {
            ITChartEvents_OnCompressFunctionGetDateEventHandler handler;
            ITChartEvents_OnCompressFunctionGetDateEventHandler eh1;
            handler = this.compressFunctionGetDateEvent;
            do {
                eh1 = handler;
                ITChartEvents_OnCompressFunctionGetDateEventHandler eh2 = ((ITChartEvents_OnCompressFunctionGetDateEventHandler)System.Delegate.Remove(eh1, value));
                // Remove loop.
                handler = System.Threading.Interlocked.CompareExchange(ref this.compressFunctionGetDateEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
    }

    /// <summary>
    /// Typed event backed by gaugeChangeEvent.
    /// </summary>
    public event ITChartEvents_OnGaugeChangeEventHandler OnGaugeChange
    {
        add {
            ITChartEvents_OnGaugeChangeEventHandler handler;
            ITChartEvents_OnGaugeChangeEventHandler eh1;
            handler = this.gaugeChangeEvent;
            do {
                eh1 = handler;
                ITChartEvents_OnGaugeChangeEventHandler eh2 = ((ITChartEvents_OnGaugeChangeEventHandler)System.Delegate.Combine(eh1, value));
                // Combine and swap.
                handler = System.Threading.Interlocked.CompareExchange(ref this.gaugeChangeEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
        remove {
            ITChartEvents_OnGaugeChangeEventHandler handler;
            ITChartEvents_OnGaugeChangeEventHandler eh1;
            handler = this.gaugeChangeEvent;
            do {
                eh1 = handler;
                ITChartEvents_OnGaugeChangeEventHandler eh2 = ((ITChartEvents_OnGaugeChangeEventHandler)System.Delegate.Remove(eh1, value));
                // Remove and swap.
                handler = System.Threading.Interlocked.CompareExchange(ref this.gaugeChangeEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
    }

    /// <summary>
    /// EventHandler event backed by nearestToolChangeEvent.
    /// </summary>
    public event System.EventHandler OnNearestToolChange
    {
        add {
            System.EventHandler handler;
            System.EventHandler eh1;
            handler = this.nearestToolChangeEvent;
            do {
                eh1 = handler;
                System.EventHandler eh2 = ((System.EventHandler)System.Delegate.Combine(eh1, value));
                // Lock-free add.
                handler = System.Threading.Interlocked.CompareExchange(ref this.nearestToolChangeEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
        remove {
            System.EventHandler handler;
            System.EventHandler eh1;
            handler = this.nearestToolChangeEvent;
            do {
                eh1 = handler;
                System.EventHandler eh2 = ((System.EventHandler)System.Delegate.Remove(eh1, value));
                // Lock-free remove.
                handler = System.Threading.Interlocked.CompareExchange(ref this.nearestToolChangeEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
    }

    /// <summary>
    /// EventHandler event backed by beforePrintEvent; the Printing property reads the control's own
    /// flag and does not involve this field.
    /// </summary>
    public event System.EventHandler OnBeforePrint
    {
        add {
            System.EventHandler handler;
            System.EventHandler eh1;
            handler = this.beforePrintEvent;
            do {
                eh1 = handler;
                System.EventHandler eh2 = ((System.EventHandler)System.Delegate.Combine(eh1, value));
                // Add loop.
                handler = System.Threading.Interlocked.CompareExchange(ref this.beforePrintEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
        remove {
            System.EventHandler handler;
            System.EventHandler eh1;
            handler = this.beforePrintEvent;
            do {
                eh1 = handler;
                System.EventHandler eh2 = ((System.EventHandler)System.Delegate.Remove(eh1, value));
                // Remove loop.
                handler = System.Threading.Interlocked.CompareExchange(ref this.beforePrintEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
    }

    /// <summary>
    /// Typed event separate from Control.KeyDown; handlers receive an ITChartEvents_OnKeyDownEvent
    /// rather than KeyEventArgs.
    /// </summary>
    public event ITChartEvents_OnKeyDownEventHandler OnKeyDown
    {
        add {
            ITChartEvents_OnKeyDownEventHandler handler;
            ITChartEvents_OnKeyDownEventHandler eh1;
            handler = this.keyDownEvent;
            do {
                eh1 = handler;
                ITChartEvents_OnKeyDownEventHandler eh2 = ((ITChartEvents_OnKeyDownEventHandler)System.Delegate.Combine(eh1, value));
                // Combine and swap.
                handler = System.Threading.Interlocked.CompareExchange(ref this.keyDownEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
        remove {
            ITChartEvents_OnKeyDownEventHandler handler;
            ITChartEvents_OnKeyDownEventHandler eh1;
            handler = this.keyDownEvent;
            do {
                eh1 = handler;
                ITChartEvents_OnKeyDownEventHandler eh2 = ((ITChartEvents_OnKeyDownEventHandler)System.Delegate.Remove(eh1, value));
                // Remove and swap.
                handler = System.Threading.Interlocked.CompareExchange(ref this.keyDownEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
    }

    /// <summary>
    /// Typed event separate from Control.KeyUp, with ITChartEvents_OnKeyUpEvent arguments.
    /// </summary>
    public event ITChartEvents_OnKeyUpEventHandler OnKeyUp
    {
        add {
            ITChartEvents_OnKeyUpEventHandler handler;
            ITChartEvents_OnKeyUpEventHandler eh1;
            handler = this.keyUpEvent;
            do {
                eh1 = handler;
                ITChartEvents_OnKeyUpEventHandler eh2 = ((ITChartEvents_OnKeyUpEventHandler)System.Delegate.Combine(eh1, value));
                // Add by compare-and-swap.
                handler = System.Threading.Interlocked.CompareExchange(ref this.keyUpEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
        remove {
            ITChartEvents_OnKeyUpEventHandler handler;
            ITChartEvents_OnKeyUpEventHandler eh1;
            handler = this.keyUpEvent;
            do {
                eh1 = handler;
                ITChartEvents_OnKeyUpEventHandler eh2 = ((ITChartEvents_OnKeyUpEventHandler)System.Delegate.Remove(eh1, value));
                // Remove by compare-and-swap.
                handler = System.Threading.Interlocked.CompareExchange(ref this.keyUpEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
    }

    /// <summary>
    /// EventHandler event backed by legendScrollBarToolScrolledEvent, the third legend scroll-bar
    /// event alongside ChangeSize and SetPosition.
    /// </summary>
    public event System.EventHandler OnLegendScrollBarToolScrolled
    {
        add {
            System.EventHandler handler;
            System.EventHandler eh1;
            handler = this.legendScrollBarToolScrolledEvent;
            do {
                eh1 = handler;
                System.EventHandler eh2 = ((System.EventHandler)System.Delegate.Combine(eh1, value));
                // Add loop.
                handler = System.Threading.Interlocked.CompareExchange(ref this.legendScrollBarToolScrolledEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
        remove {
            System.EventHandler handler;
            System.EventHandler eh1;
            handler = this.legendScrollBarToolScrolledEvent;
            do {
                eh1 = handler;
                System.EventHandler eh2 = ((System.EventHandler)System.Delegate.Remove(eh1, value));
                // Remove loop.
                handler = System.Threading.Interlocked.CompareExchange(ref this.legendScrollBarToolScrolledEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
    }

    /// <summary>
    /// EventHandler event backed by surfaceNearestToolSelectCellEvent.
    /// </summary>
    public event System.EventHandler OnSurfaceNearestToolSelectCell
    {
        add {
            System.EventHandler handler;
            System.EventHandler eh1;
            handler = this.surfaceNearestToolSelectCellEvent;
            do {
                eh1 = handler;
                System.EventHandler eh2 = ((System.EventHandler)System.Delegate.Combine(eh1, value));
                // Combine and swap.
                handler = System.Threading.Interlocked.CompareExchange(ref this.surfaceNearestToolSelectCellEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
        remove {
            System.EventHandler handler;
            System.EventHandler eh1;
            handler = this.surfaceNearestToolSelectCellEvent;
            do {
                eh1 = handler;
                System.EventHandler eh2 = ((System.EventHandler)System.Delegate.Remove(eh1, value));
                // Remove and swap.
                handler = System.Threading.Interlocked.CompareExchange(ref this.surfaceNearestToolSelectCellEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
    }

    /// <summary>
    /// Typed event backed by drawAxisLabelEvent, separate from OnGetAxisLabel and
    /// OnGetNextAxisLabel.
    /// </summary>
    public event ITChartEvents_OnDrawAxisLabelEventHandler OnDrawAxisLabel
    {
        add {
            ITChartEvents_OnDrawAxisLabelEventHandler handler;
            ITChartEvents_OnDrawAxisLabelEventHandler eh1;
            handler = this.drawAxisLabelEvent;
            do {
                eh1 = handler;
                ITChartEvents_OnDrawAxisLabelEventHandler eh2 = ((ITChartEvents_OnDrawAxisLabelEventHandler)System.Delegate.Combine(eh1, value));
                // Lock-free add.
                handler = System.Threading.Interlocked.CompareExchange(ref this.drawAxisLabelEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
        remove {
            ITChartEvents_OnDrawAxisLabelEventHandler handler;
            ITChartEvents_OnDrawAxisLabelEventHandler eh1;
            handler = this.drawAxisLabelEvent;
            do {
                eh1 = handler;
                ITChartEvents_OnDrawAxisLabelEventHandler eh2 = ((ITChartEvents_OnDrawAxisLabelEventHandler)System.Delegate.Remove(eh1, value));
                // Lock-free remove.
                handler = System.Threading.Interlocked.CompareExchange(ref this.drawAxisLabelEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
    }

    /// <summary>
    /// Typed event backed by legendDrawSymbolEvent.
    /// </summary>
    public event ITChartEvents_OnLegendDrawSymbolEventHandler OnLegendDrawSymbol
    {
        add {
            ITChartEvents_OnLegendDrawSymbolEventHandler handler;
            ITChartEvents_OnLegendDrawSymbolEventHandler eh1;
            handler = this.legendDrawSymbolEvent;
            do {
                eh1 = handler;
                ITChartEvents_OnLegendDrawSymbolEventHandler eh2 = ((ITChartEvents_OnLegendDrawSymbolEventHandler)System.Delegate.Combine(eh1, value));
                // Add loop.
                handler = System.Threading.Interlocked.CompareExchange(ref this.legendDrawSymbolEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
        remove {
            ITChartEvents_OnLegendDrawSymbolEventHandler handler;
            ITChartEvents_OnLegendDrawSymbolEventHandler eh1;
            handler = this.legendDrawSymbolEvent;
            do {
                eh1 = handler;
                ITChartEvents_OnLegendDrawSymbolEventHandler eh2 = ((ITChartEvents_OnLegendDrawSymbolEventHandler)System.Delegate.Remove(eh1, value));
                // Remove loop.
                handler = System.Threading.Interlocked.CompareExchange(ref this.legendDrawSymbolEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
    }

    /// <summary>
    /// Typed event backed by colorBandToolClickEvent; OnColorBandToolResized is untyped and stored
    /// separately.
    /// </summary>
    public event ITChartEvents_OnColorBandToolClickEventHandler OnColorBandToolClick
    {
        add {
            ITChartEvents_OnColorBandToolClickEventHandler handler;
            ITChartEvents_OnColorBandToolClickEventHandler eh1;
            handler = this.colorBandToolClickEvent;
            do {
                eh1 = handler;
                ITChartEvents_OnColorBandToolClickEventHandler eh2 = ((ITChartEvents_OnColorBandToolClickEventHandler)System.Delegate.Combine(eh1, value));
                // Combine and swap.
                handler = System.Threading.Interlocked.CompareExchange(ref this.colorBandToolClickEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
        remove {
            ITChartEvents_OnColorBandToolClickEventHandler handler;
            ITChartEvents_OnColorBandToolClickEventHandler eh1;
            handler = this.colorBandToolClickEvent;
            do {
                eh1 = handler;
                ITChartEvents_OnColorBandToolClickEventHandler eh2 = ((ITChartEvents_OnColorBandToolClickEventHandler)System.Delegate.Remove(eh1, value));
                // Remove and swap.
                handler = System.Threading.Interlocked.CompareExchange(ref this.colorBandToolClickEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
    }

    /// <summary>
    /// EventHandler event backed by rotateToolRotateEvent.
    /// </summary>
    public event System.EventHandler OnRotateToolRotate
    {
        add {
            System.EventHandler handler;
            System.EventHandler eh1;
            handler = this.rotateToolRotateEvent;
            do {
                eh1 = handler;
                System.EventHandler eh2 = ((System.EventHandler)System.Delegate.Combine(eh1, value));
                // Add by compare-and-swap.
                handler = System.Threading.Interlocked.CompareExchange(ref this.rotateToolRotateEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
        remove {
            System.EventHandler handler;
            System.EventHandler eh1;
            handler = this.rotateToolRotateEvent;
            do {
                eh1 = handler;
                System.EventHandler eh2 = ((System.EventHandler)System.Delegate.Remove(eh1, value));
                // Remove by compare-and-swap.
                handler = System.Threading.Interlocked.CompareExchange(ref this.rotateToolRotateEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
    }

    /// <summary>
    /// First of three EventHandler events for the color-line tool, each with its own field.
    /// </summary>
    public event System.EventHandler OnColorLineToolBeginDragLine
    {
        add {
            System.EventHandler handler;
            System.EventHandler eh1;
            handler = this.colorLineToolBeginDragLineEvent;
            do {
                eh1 = handler;
                System.EventHandler eh2 = ((System.EventHandler)System.Delegate.Combine(eh1, value));
                // Add loop for colorLineToolBeginDragLineEvent.
                handler = System.Threading.Interlocked.CompareExchange(ref this.colorLineToolBeginDragLineEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
        remove {
            System.EventHandler handler;
            System.EventHandler eh1;
            handler = this.colorLineToolBeginDragLineEvent;
            do {
                eh1 = handler;
                System.EventHandler eh2 = ((System.EventHandler)System.Delegate.Remove(eh1, value));
                // Remove loop.
                handler = System.Threading.Interlocked.CompareExchange(ref this.colorLineToolBeginDragLineEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
    }

    /// <summary>
    /// EventHandler event backed by colorLineToolDragLineEvent.
    /// </summary>
    public event System.EventHandler OnColorLineToolDragLine
    {
        add {
            System.EventHandler handler;
            System.EventHandler eh1;
            handler = this.colorLineToolDragLineEvent;
            do {
                eh1 = handler;
                System.EventHandler eh2 = ((System.EventHandler)System.Delegate.Combine(eh1, value));
                // Combine and swap.
                handler = System.Threading.Interlocked.CompareExchange(ref this.colorLineToolDragLineEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
        remove {
            System.EventHandler handler;
            System.EventHandler eh1;
            handler = this.colorLineToolDragLineEvent;
            do {
                eh1 = handler;
                System.EventHandler eh2 = ((System.EventHandler)System.Delegate.Remove(eh1, value));
                // Remove and swap.
                handler = System.Threading.Interlocked.CompareExchange(ref this.colorLineToolDragLineEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
    }

    /// <summary>
    /// EventHandler event backed by colorLineToolEndDragLineEvent.
    /// </summary>
    public event System.EventHandler OnColorLineToolEndDragLine
    {
        add {
            System.EventHandler handler;
            System.EventHandler eh1;
            handler = this.colorLineToolEndDragLineEvent;
            do {
                eh1 = handler;
                System.EventHandler eh2 = ((System.EventHandler)System.Delegate.Combine(eh1, value));
                // Lock-free add.
                handler = System.Threading.Interlocked.CompareExchange(ref this.colorLineToolEndDragLineEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
        remove {
            System.EventHandler handler;
            System.EventHandler eh1;
            handler = this.colorLineToolEndDragLineEvent;
            do {
                eh1 = handler;
                System.EventHandler eh2 = ((System.EventHandler)System.Delegate.Remove(eh1, value));
                // Lock-free remove.
                handler = System.Threading.Interlocked.CompareExchange(ref this.colorLineToolEndDragLineEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
    }

    /// <summary>
    /// Typed event backed by dragPointToolDragPointEvent.
    /// </summary>
    public event ITChartEvents_OnDragPointToolDragPointEventHandler OnDragPointToolDragPoint
    {
        add {
            ITChartEvents_OnDragPointToolDragPointEventHandler handler;
            ITChartEvents_OnDragPointToolDragPointEventHandler eh1;
            handler = this.dragPointToolDragPointEvent;
            do {
                eh1 = handler;
                ITChartEvents_OnDragPointToolDragPointEventHandler eh2 = ((ITChartEvents_OnDragPointToolDragPointEventHandler)System.Delegate.Combine(eh1, value));
                // Add loop.
                handler = System.Threading.Interlocked.CompareExchange(ref this.dragPointToolDragPointEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
        remove {
            ITChartEvents_OnDragPointToolDragPointEventHandler handler;
            ITChartEvents_OnDragPointToolDragPointEventHandler eh1;
            handler = this.dragPointToolDragPointEvent;
            do {
                eh1 = handler;
                ITChartEvents_OnDragPointToolDragPointEventHandler eh2 = ((ITChartEvents_OnDragPointToolDragPointEventHandler)System.Delegate.Remove(eh1, value));
                // Remove loop.
                handler = System.Threading.Interlocked.CompareExchange(ref this.dragPointToolDragPointEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
    }

    /// <summary>
    /// Typed event backed by drawLineToolSelectingEvent, unlike the four untyped draw-line events
    /// above.
    /// </summary>
    public event ITChartEvents_OnDrawLineToolSelectingEventHandler OnDrawLineToolSelecting
    {
        add {
            ITChartEvents_OnDrawLineToolSelectingEventHandler handler;
            ITChartEvents_OnDrawLineToolSelectingEventHandler eh1;
            handler = this.drawLineToolSelectingEvent;
            do {
                eh1 = handler;
                ITChartEvents_OnDrawLineToolSelectingEventHandler eh2 = ((ITChartEvents_OnDrawLineToolSelectingEventHandler)System.Delegate.Combine(eh1, value));
                // Combine and swap.
                handler = System.Threading.Interlocked.CompareExchange(ref this.drawLineToolSelectingEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
        remove {
            ITChartEvents_OnDrawLineToolSelectingEventHandler handler;
            ITChartEvents_OnDrawLineToolSelectingEventHandler eh1;
            handler = this.drawLineToolSelectingEvent;
            do {
                eh1 = handler;
                ITChartEvents_OnDrawLineToolSelectingEventHandler eh2 = ((ITChartEvents_OnDrawLineToolSelectingEventHandler)System.Delegate.Remove(eh1, value));
                // Remove and swap.
                handler = System.Threading.Interlocked.CompareExchange(ref this.drawLineToolSelectingEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
    }

    /// <summary>
    /// First of five EventHandler events for the selector tool, each stored in its own field.
    /// </summary>
    public event System.EventHandler OnSelectorToolDragged
    {
        add {
            System.EventHandler handler;
            System.EventHandler eh1;
            handler = this.selectorToolDraggedEvent;
            do {
                eh1 = handler;
                System.EventHandler eh2 = ((System.EventHandler)System.Delegate.Combine(eh1, value));
                // Add by compare-and-swap.
                handler = System.Threading.Interlocked.CompareExchange(ref this.selectorToolDraggedEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
        remove {
            System.EventHandler handler;
            System.EventHandler eh1;
            handler = this.selectorToolDraggedEvent;
            do {
                eh1 = handler;
                System.EventHandler eh2 = ((System.EventHandler)System.Delegate.Remove(eh1, value));
                // Remove by compare-and-swap.
                handler = System.Threading.Interlocked.CompareExchange(ref this.selectorToolDraggedEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
    }

    /// <summary>
    /// EventHandler event backed by selectorToolDraggingEvent.
    /// </summary>
    public event System.EventHandler OnSelectorToolDragging
    {
        add {
            System.EventHandler handler;
            System.EventHandler eh1;
            handler = this.selectorToolDraggingEvent;
            do {
                eh1 = handler;
                System.EventHandler eh2 = ((System.EventHandler)System.Delegate.Combine(eh1, value));
                // Add loop.
                handler = System.Threading.Interlocked.CompareExchange(ref this.selectorToolDraggingEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
        remove {
            System.EventHandler handler;
            System.EventHandler eh1;
            handler = this.selectorToolDraggingEvent;
            do {
                eh1 = handler;
                System.EventHandler eh2 = ((System.EventHandler)System.Delegate.Remove(eh1, value));
                // Remove loop.
                handler = System.Threading.Interlocked.CompareExchange(ref this.selectorToolDraggingEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
    }

    /// <summary>
    /// EventHandler event backed by selectorToolResizedEvent.
    /// </summary>
    public event System.EventHandler OnSelectorToolResized
    {
        add {
            System.EventHandler handler;
            System.EventHandler eh1;
            handler = this.selectorToolResizedEvent;
            do {
                eh1 = handler;
                System.EventHandler eh2 = ((System.EventHandler)System.Delegate.Combine(eh1, value));
                // Combine and swap.
                handler = System.Threading.Interlocked.CompareExchange(ref this.selectorToolResizedEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
        remove {
            System.EventHandler handler;
            System.EventHandler eh1;
            handler = this.selectorToolResizedEvent;
            do {
                eh1 = handler;
                System.EventHandler eh2 = ((System.EventHandler)System.Delegate.Remove(eh1, value));
                // Remove and swap.
                handler = System.Threading.Interlocked.CompareExchange(ref this.selectorToolResizedEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
    }

    /// <summary>
    /// EventHandler event backed by selectorToolResizingEvent.
    /// </summary>
    public event System.EventHandler OnSelectorToolResizing
    {
        add {
            System.EventHandler handler;
            System.EventHandler eh1;
            handler = this.selectorToolResizingEvent;
            do {
                eh1 = handler;
                System.EventHandler eh2 = ((System.EventHandler)System.Delegate.Combine(eh1, value));
                // Lock-free add.
                handler = System.Threading.Interlocked.CompareExchange(ref this.selectorToolResizingEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
        remove {
            System.EventHandler handler;
            System.EventHandler eh1;
            handler = this.selectorToolResizingEvent;
            do {
                eh1 = handler;
                System.EventHandler eh2 = ((System.EventHandler)System.Delegate.Remove(eh1, value));
                // Lock-free remove.
                handler = System.Threading.Interlocked.CompareExchange(ref this.selectorToolResizingEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
    }

    /// <summary>
    /// EventHandler event backed by selectorToolSelectedEvent.
    /// </summary>
    public event System.EventHandler OnSelectorToolSelected
    {
        add {
            System.EventHandler handler;
            System.EventHandler eh1;
            handler = this.selectorToolSelectedEvent;
            do {
                eh1 = handler;
                System.EventHandler eh2 = ((System.EventHandler)System.Delegate.Combine(eh1, value));
                // Add loop.
                handler = System.Threading.Interlocked.CompareExchange(ref this.selectorToolSelectedEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
        remove {
            System.EventHandler handler;
            System.EventHandler eh1;
            handler = this.selectorToolSelectedEvent;
            do {
                eh1 = handler;
                System.EventHandler eh2 = ((System.EventHandler)System.Delegate.Remove(eh1, value));
                // Remove loop.
                handler = System.Threading.Interlocked.CompareExchange(ref this.selectorToolSelectedEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
    }

    /// <summary>
    /// Typed event backed by annotationToolClickEvent.
    /// </summary>
    public event ITChartEvents_OnAnnotationToolClickEventHandler OnAnnotationToolClick
    {
        add {
            ITChartEvents_OnAnnotationToolClickEventHandler handler;
            ITChartEvents_OnAnnotationToolClickEventHandler eh1;
            handler = this.annotationToolClickEvent;
            do {
                eh1 = handler;
                ITChartEvents_OnAnnotationToolClickEventHandler eh2 = ((ITChartEvents_OnAnnotationToolClickEventHandler)System.Delegate.Combine(eh1, value));
                // Combine and swap.
                handler = System.Threading.Interlocked.CompareExchange(ref this.annotationToolClickEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
        remove {
            ITChartEvents_OnAnnotationToolClickEventHandler handler;
            ITChartEvents_OnAnnotationToolClickEventHandler eh1;
            handler = this.annotationToolClickEvent;
            do {
                eh1 = handler;
                ITChartEvents_OnAnnotationToolClickEventHandler eh2 = ((ITChartEvents_OnAnnotationToolClickEventHandler)System.Delegate.Remove(eh1, value));
                // Remove and swap.
                handler = System.Threading.Interlocked.CompareExchange(ref this.annotationToolClickEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
    }

    /// <summary>
    /// EventHandler event backed by rectangleToolDraggingEvent; OnRectangleToolDragged near the top
    /// of the events is a separate field.
    /// </summary>
    public event System.EventHandler OnRectangleToolDragging
    {
        add {
            System.EventHandler handler;
            System.EventHandler eh1;
            handler = this.rectangleToolDraggingEvent;
            do {
                eh1 = handler;
                System.EventHandler eh2 = ((System.EventHandler)System.Delegate.Combine(eh1, value));
                // Add by compare-and-swap.
                handler = System.Threading.Interlocked.CompareExchange(ref this.rectangleToolDraggingEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
        remove {
            System.EventHandler handler;
            System.EventHandler eh1;
            handler = this.rectangleToolDraggingEvent;
            do {
                eh1 = handler;
                System.EventHandler eh2 = ((System.EventHandler)System.Delegate.Remove(eh1, value));
                // Remove by compare-and-swap.
                handler = System.Threading.Interlocked.CompareExchange(ref this.rectangleToolDraggingEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
    }

    /// <summary>
    /// EventHandler event backed by rectangleToolResizingEvent, separate from
    /// OnRectangleToolResized.
    /// </summary>
    public event System.EventHandler OnRectangleToolResizing
    {
        add {
            System.EventHandler handler;
            System.EventHandler eh1;
            handler = this.rectangleToolResizingEvent;
            do {
                eh1 = handler;
                System.EventHandler eh2 = ((System.EventHandler)System.Delegate.Combine(eh1, value));
                // Add loop.
                handler = System.Threading.Interlocked.CompareExchange(ref this.rectangleToolResizingEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
        remove {
            System.EventHandler handler;
            System.EventHandler eh1;
            handler = this.rectangleToolResizingEvent;
            do {
                eh1 = handler;
                System.EventHandler eh2 = ((System.EventHandler)System.Delegate.Remove(eh1, value));
                // Remove loop.
                handler = System.Threading.Interlocked.CompareExchange(ref this.rectangleToolResizingEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
    }

    /// <summary>
    /// Typed event backed by rectangleToolClickEvent, the only rectangle-tool event with a typed
    /// delegate.
    /// </summary>
    public event ITChartEvents_OnRectangleToolClickEventHandler OnRectangleToolClick
    {
        add {
            ITChartEvents_OnRectangleToolClickEventHandler handler;
            ITChartEvents_OnRectangleToolClickEventHandler eh1;
            handler = this.rectangleToolClickEvent;
            do {
                eh1 = handler;
                ITChartEvents_OnRectangleToolClickEventHandler eh2 = ((ITChartEvents_OnRectangleToolClickEventHandler)System.Delegate.Combine(eh1, value));
                // Combine and swap.
                handler = System.Threading.Interlocked.CompareExchange(ref this.rectangleToolClickEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
        remove {
            ITChartEvents_OnRectangleToolClickEventHandler handler;
            ITChartEvents_OnRectangleToolClickEventHandler eh1;
            handler = this.rectangleToolClickEvent;
            do {
                eh1 = handler;
                ITChartEvents_OnRectangleToolClickEventHandler eh2 = ((ITChartEvents_OnRectangleToolClickEventHandler)System.Delegate.Remove(eh1, value));
                // Remove and swap.
                handler = System.Threading.Interlocked.CompareExchange(ref this.rectangleToolClickEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
    }

    /// <summary>
    /// Typed event backed by seriesAfterAddEvent.
    /// </summary>
    public event ITChartEvents_OnSeriesAfterAddEventHandler OnSeriesAfterAdd
    {
        add {
            ITChartEvents_OnSeriesAfterAddEventHandler handler;
            ITChartEvents_OnSeriesAfterAddEventHandler eh1;
            handler = this.seriesAfterAddEvent;
            do {
                eh1 = handler;
                ITChartEvents_OnSeriesAfterAddEventHandler eh2 = ((ITChartEvents_OnSeriesAfterAddEventHandler)System.Delegate.Combine(eh1, value));
                // Lock-free add.
                handler = System.Threading.Interlocked.CompareExchange(ref this.seriesAfterAddEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
        remove {
            ITChartEvents_OnSeriesAfterAddEventHandler handler;
            ITChartEvents_OnSeriesAfterAddEventHandler eh1;
            handler = this.seriesAfterAddEvent;
            do {
                eh1 = handler;
                ITChartEvents_OnSeriesAfterAddEventHandler eh2 = ((ITChartEvents_OnSeriesAfterAddEventHandler)System.Delegate.Remove(eh1, value));
                // Lock-free remove.
                handler = System.Threading.Interlocked.CompareExchange(ref this.seriesAfterAddEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
    }

    /// <summary>
    /// Typed event backed by getSeriesBarStyleEvent.
    /// </summary>
    public event ITChartEvents_OnGetSeriesBarStyleEventHandler OnGetSeriesBarStyle
    {
        add {
            ITChartEvents_OnGetSeriesBarStyleEventHandler handler;
            ITChartEvents_OnGetSeriesBarStyleEventHandler eh1;
            handler = this.getSeriesBarStyleEvent;
            do {
                eh1 = handler;
                ITChartEvents_OnGetSeriesBarStyleEventHandler eh2 = ((ITChartEvents_OnGetSeriesBarStyleEventHandler)System.Delegate.Combine(eh1, value));
                // Add loop.
                handler = System.Threading.Interlocked.CompareExchange(ref this.getSeriesBarStyleEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
        remove {
            ITChartEvents_OnGetSeriesBarStyleEventHandler handler;
            ITChartEvents_OnGetSeriesBarStyleEventHandler eh1;
            handler = this.getSeriesBarStyleEvent;
            do {
                eh1 = handler;
                ITChartEvents_OnGetSeriesBarStyleEventHandler eh2 = ((ITChartEvents_OnGetSeriesBarStyleEventHandler)System.Delegate.Remove(eh1, value));
                // Remove loop.
                handler = System.Threading.Interlocked.CompareExchange(ref this.getSeriesBarStyleEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
    }

    /// <summary>
    /// First of three EventHandler events for the video tool.
    /// </summary>
    public event System.EventHandler OnVideoToolNewFrame
    {
        add {
            System.EventHandler handler;
            System.EventHandler eh1;
            handler = this.videoToolNewFrameEvent;
            do {
                eh1 = handler;
                System.EventHandler eh2 = ((System.EventHandler)System.Delegate.Combine(eh1, value));
                // Combine and swap into videoToolNewFrameEvent.
                handler = System.Threading.Interlocked.CompareExchange(ref this.videoToolNewFrameEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
        remove {
            System.EventHandler handler;
            System.EventHandler eh1;
            handler = this.videoToolNewFrameEvent;
            do {
                eh1 = handler;
                System.EventHandler eh2 = ((System.EventHandler)System.Delegate.Remove(eh1, value));
                // Remove and swap.
                handler = System.Threading.Interlocked.CompareExchange(ref this.videoToolNewFrameEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
    }

    /// <summary>
    /// EventHandler event backed by videoToolStartEvent.
    /// </summary>
    public event System.EventHandler OnVideoToolStart
    {
        add {
            System.EventHandler handler;
            System.EventHandler eh1;
            handler = this.videoToolStartEvent;
            do {
                eh1 = handler;
                System.EventHandler eh2 = ((System.EventHandler)System.Delegate.Combine(eh1, value));
                // Add by compare-and-swap.
                handler = System.Threading.Interlocked.CompareExchange(ref this.videoToolStartEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
        remove {
            System.EventHandler handler;
            System.EventHandler eh1;
            handler = this.videoToolStartEvent;
            do {
                eh1 = handler;
                System.EventHandler eh2 = ((System.EventHandler)System.Delegate.Remove(eh1, value));
                // Remove by compare-and-swap.
                handler = System.Threading.Interlocked.CompareExchange(ref this.videoToolStartEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
    }

    /// <summary>
    /// EventHandler event backed by videoToolStopEvent.
    /// </summary>
    public event System.EventHandler OnVideoToolStop
    {
        add {
            System.EventHandler handler;
            System.EventHandler eh1;
            handler = this.videoToolStopEvent;
            do {
                eh1 = handler;
                System.EventHandler eh2 = ((System.EventHandler)System.Delegate.Combine(eh1, value));
                // Add loop.
                handler = System.Threading.Interlocked.CompareExchange(ref this.videoToolStopEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
        remove {
            System.EventHandler handler;
            System.EventHandler eh1;
            handler = this.videoToolStopEvent;
            do {
                eh1 = handler;
                System.EventHandler eh2 = ((System.EventHandler)System.Delegate.Remove(eh1, value));
                // Remove loop.
                handler = System.Threading.Interlocked.CompareExchange(ref this.videoToolStopEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
    }

    /// <summary>
    /// EventHandler event backed by videoPlayerToolFrameEvent, separate from the video tool events.
    /// </summary>
    public event System.EventHandler OnVideoPlayerToolFrame
    {
        add {
            System.EventHandler handler;
            System.EventHandler eh1;
            handler = this.videoPlayerToolFrameEvent;
            do {
                eh1 = handler;
                System.EventHandler eh2 = ((System.EventHandler)System.Delegate.Combine(eh1, value));
                // Combine and swap.
                handler = System.Threading.Interlocked.CompareExchange(ref this.videoPlayerToolFrameEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
        remove {
            System.EventHandler handler;
            System.EventHandler eh1;
            handler = this.videoPlayerToolFrameEvent;
            do {
                eh1 = handler;
                System.EventHandler eh2 = ((System.EventHandler)System.Delegate.Remove(eh1, value));
                // Remove and swap.
                handler = System.Threading.Interlocked.CompareExchange(ref this.videoPlayerToolFrameEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
    }

    /// <summary>
    /// Last event, backed by openGLInitEvent; OnOpenGLRepaint at the top of the events uses its own
    /// field.
    /// </summary>
    public event System.EventHandler OnOpenGLInit
    {
        add {
            System.EventHandler handler;
            System.EventHandler eh1;
            handler = this.openGLInitEvent;
            do {
                eh1 = handler;
                System.EventHandler eh2 = ((System.EventHandler)System.Delegate.Combine(eh1, value));
                // Lock-free add.
                handler = System.Threading.Interlocked.CompareExchange(ref this.openGLInitEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
        remove {
            System.EventHandler handler;
            System.EventHandler eh1;
            handler = this.openGLInitEvent;
            do {
                eh1 = handler;
                System.EventHandler eh2 = ((System.EventHandler)System.Delegate.Remove(eh1, value));
                // Lock-free remove.
                handler = System.Threading.Interlocked.CompareExchange(ref this.openGLInitEvent, eh2, eh1);
            }
            while ((object)handler != (object)eh1);
        }
    }

    /// <summary>
    /// Convenience overload that forwards with readOnly fixed to false. Because strings is passed
    /// by reference, whatever the control assigns to it replaces the caller's variable.
    /// </summary>
    public virtual bool EditStrings(ref string strings)
    {
      // Method guards use ActiveXInvokeKind.MethodInvoke in place of PropertyGet or PropertySet.
      if (ocx == null)
          throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("EditStrings", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke); 
      // The bool from the control is returned unchanged.
      return ocx.EditStrings( ref strings, false);
    }

    /// <summary>
    /// Full overload: the caller chooses readOnly and gets the control's bool result.
    /// </summary>
    public virtual bool EditStrings(ref string strings, bool readOnly)
    {
      if (ocx == null)
          throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("EditStrings", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke); 
      return ocx.EditStrings( ref strings, readOnly);
    }

    /// <summary>
    /// Calculates text width. 
    /// </summary>
    public virtual int MultiLineTextWidth(string aString, int numLines, ETextFormat textFormat)
    {
      // Arguments go through unchanged; the width is computed by the control, not here.
      if (ocx == null)
          throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("MultiLineTextWidth", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke); 
      return ocx.MultiLineTextWidth( aString,  numLines,  textFormat);
    }

    /// <summary>
    /// Calculates text height. 
    /// </summary>
    public virtual int MultiLineTextHeight(string aString, int numLines, ETextFormat textFormat)
    {
      // Counterpart of MultiLineTextWidth, taking the same three arguments.
      if (ocx == null)
          throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("MultiLineTextHeight", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke); 
      return ocx.MultiLineTextHeight( aString,  numLines,  textFormat);
    }

    /// <summary>
    /// Returns the ISeries the control hands back for a gallery of the given width and height; no
    /// size check happens here.
    /// </summary>
    public virtual TeeChart.ISeries CreateNewSeriesGallery(int aGalleryWidth, int aGalleryHeight)
    {
      if (ocx == null)
          throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CreateNewSeriesGallery", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke); 
      return ocx.CreateNewSeriesGallery( aGalleryWidth,  aGalleryHeight);
    }

    /// <summary>
    /// Forwards itemIndex and returns the control's int result.
    /// </summary>
    public virtual int ActiveSeriesLegend(int itemIndex)
    {
      if (ocx == null)
          throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ActiveSeriesLegend", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke); 
      return ocx.ActiveSeriesLegend( itemIndex);
    }

    /// <summary>
    /// Forwards seriesIndex to ocx.get_aSeries, a different ITChart member from the one Series(int)
    /// calls.
    /// </summary>
    public virtual TeeChart.ISeries get_aSeries(int seriesIndex)
    {
      if (ocx == null)
          throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("get_aSeries", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke); 
      return ocx.get_aSeries( seriesIndex);
    }

    /// <summary>
    /// Also reached through the delegate registered in the constructor; it is guarded like every
    /// other wrapper, so it throws if the control has not been created.
    /// </summary>
    public virtual void AboutBox()
    {
      if (ocx == null)
          throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AboutBox", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke); 
      ocx.AboutBox();
    }

    /// <summary>
    /// Adds a new empty series with the indicated type. 
    /// </summary>
    public virtual int AddSeries(ESeriesClass seriesClass)
    {
      // Returns the int from ocx.AddSeries; this wrapper neither raises OnAddSeries nor changes
      // anything in this class.
      if (ocx == null)
          throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AddSeries", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke); 
      return ocx.AddSeries( seriesClass);
    }

    /// <summary>
    /// Changes series type. 
    /// </summary>
    public virtual void ChangeSeriesType(int seriesIndex, ESeriesClass newSeriesType)
    {
      // The index and new type go straight to the control, unchecked.
      if (ocx == null)
          throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ChangeSeriesType", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke); 
      ocx.ChangeSeriesType( seriesIndex,  newSeriesType);
    }

    /// <summary>
    /// Adds a clone of a series to the list, maintaining reference to the original series. 
    /// </summary>
    public virtual int CloneSeries(int sourceSeriesIndex)
    {
      // Returns the control's int for the clone.
      if (ocx == null)
          throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CloneSeries", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke); 
      return ocx.CloneSeries( sourceSeriesIndex);
    }

    /// <summary>
    /// Passes the dC value and the four edges unchanged; there is no check that right exceeds left
    /// or that bottom exceeds top.
    /// </summary>
    public virtual void Draw(int dC, System.Int32 left, System.Int32 top, System.Int32 right,  System.Int32 bottom)
    {
      if (ocx == null)
          throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Draw", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke); 
      ocx.Draw( dC,  left,  top,  right,  bottom);
    }

    /// <summary>
    /// Exchanges the positions of two series. 
    /// </summary>
    public virtual void ExchangeSeries(int series1, int series2)
    {
      // Both indices are forwarded; equal or out-of-range indices are left to the control.
      if (ocx == null)
          throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ExchangeSeries", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke); 
      ocx.ExchangeSeries( series1,  series2);
    }

    /// <summary>
    /// Returns the time interval corresponding to a specified fixed date-time increment. 
    /// </summary>
    public virtual double GetDateTimeStep(EDateTimeStep dateTimeStep)
    {
      // Returns the control's double for the chosen EDateTimeStep.
      if (ocx == null)
          throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetDateTimeStep", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke); 
      return ocx.GetDateTimeStep( dateTimeStep);
    }

    /// <summary>
    /// Returns a free Series color. 
    /// </summary>
    public virtual Color GetFreeSeriesColor(System.Boolean checkBackgroundColor)
    {
      // The control answers with an OLE color value; GetColorFromOleColor, a static helper on
      // AxHost, turns it into System.Drawing.Color.
      if (ocx == null)
          throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetFreeSeriesColor", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke); 
      return GetColorFromOleColor(ocx.GetFreeSeriesColor( checkBackgroundColor));
    }

    public virtual TeeChart.ISeries GetLabelsSeries(EAxisType destAxis)
    {
      if (ocx == null)
          throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetLabelsSeries", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke); 
      return ocx.GetLabelsSeries( destAxis);
    }

    /// <summary>
    /// Takes the color as a raw UInt32 OLE value rather than a Color, unlike GetFreeSeriesColor,
    /// which returns a converted Color; a Color obtained from that method must be turned back into
    /// OLE form before it is passed here.
    /// </summary>
    public virtual bool IsFreeSeriesColor(System.UInt32 aColor, System.Boolean checkBackgroundColor)
    {
      if (ocx == null)
          throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("IsFreeSeriesColor", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke); 
      return ocx.IsFreeSeriesColor( aColor,  checkBackgroundColor);
    }

    /// <summary>
    /// Deletes all series, leaving the series list empty. 
    /// </summary>
    public virtual void RemoveAllSeries()
    {
      // Forwards to ocx.RemoveAllSeries; ClearChart below calls a separate member, ocx.ClearChart.
      if (ocx == null)
          throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("RemoveAllSeries", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke); 
      ocx.RemoveAllSeries();
    }

    /// <summary>
    /// Deletes a Series at specified position. 
    /// </summary>
    public virtual void RemoveSeries(int seriesIndex)
    {
      // The index is forwarded unchecked; this wrapper does not raise OnRemoveSeries.
      if (ocx == null)
          throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("RemoveSeries", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke); 
      ocx.RemoveSeries( seriesIndex);
    }

    /// <summary>
    /// Repaints Chart control. 
    /// </summary>
    public virtual void Repaint()
    {
      // Calls ITChart.Repaint on the control; this is not Control.Invalidate or Control.Refresh on
      // the host.
      if (ocx == null)
          throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Repaint", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke); 
      ocx.Repaint();
    }

    /// <summary>
    /// Returns title legend for particular series. 
    /// </summary>
    public virtual string SeriesTitleLegend(int aSeriesIndex)
    {
      // Returns the control's string for aSeriesIndex.
      if (ocx == null)
          throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SeriesTitleLegend", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke); 
      return ocx.SeriesTitleLegend( aSeriesIndex);
    }

    /// <summary>
    /// Displays a dialog to edit most of the chart properties. 
    /// </summary>
    public virtual void ShowEditor()
    {
      // Overload without an index; it passes -1 to ocx.ShowEditor in place of a series index.
      if (ocx == null)
          throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ShowEditor", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke); 
      ocx.ShowEditor( -1);
    }

    /// <summary>
    /// Displays a dialog to edit most of the chart properties. 
    /// </summary>
    public virtual void ShowEditor(int seriesIndex)
    {
      // The caller's index is forwarded as given.
      if (ocx == null)
          throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ShowEditor", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke); 
      ocx.ShowEditor( seriesIndex);
    }

    /// <summary>
    /// Calls ocx.StopMouse with no arguments.
    /// </summary>
    public virtual void StopMouse()
    {
      if (ocx == null)
          throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("StopMouse", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke); 
      ocx.StopMouse();
    }

    /// <summary>
    /// Allows the end user to edit data of one series. 
    /// </summary>
    public virtual void EditOneSeries(int seriesIndex)
    {
      // Forwards seriesIndex to the control.
      if (ocx == null)
          throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("EditOneSeries", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke); 
      ocx.EditOneSeries( seriesIndex);
    }

    /// <summary>
    /// Forwards four coordinates to ocx.ChartRect. The read-only GetChartRect property and the
    /// CustomChartRect flag are separate members.
    /// </summary>
    public virtual void ChartRect(System.Int32 left, System.Int32 top, System.Int32 right,  System.Int32 bottom)
    {
      if (ocx == null)
          throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ChartRect", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke); 
      ocx.ChartRect( left,  top,  right,  bottom);
    }

    /// <summary>
    /// Deletes all series from the Chart. 
    /// </summary>
    public virtual void ClearChart()
    {
      // Forwards to ocx.ClearChart, not to ocx.RemoveAllSeries.
      if (ocx == null)
          throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ClearChart", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke); 
      ocx.ClearChart();
    }

    /// <summary>
    /// Re-obtains data values from series source data. 
    /// </summary>
    public virtual void RefreshData()
    {
      // Forwards to ocx.RefreshData with no arguments.
      if (ocx == null)
          throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("RefreshData", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke); 
      ocx.RefreshData();
    }

    /// <summary>
    /// Gets a specified series. 
    /// </summary>
    public virtual TeeChart.ISeries Series(int seriesIndex)
    {
      // Returns ocx.Series(seriesIndex); index validation is left to the control.
      if (ocx == null)
          throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Series", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke); 
      return ocx.Series( seriesIndex);
    }

    /// <summary>
    /// Displays the Chart Themes editor. 
    /// </summary>
    public virtual void ShowThemesEditor()
    {
      // Forwards to ocx.ShowThemesEditor.
      if (ocx == null)
          throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ShowThemesEditor", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke); 
      ocx.ShowThemesEditor();
    }

    /// <summary>
    /// Sets the color theme and palette. 
    /// </summary>
    public virtual void SetTheme(EChartTheme aTheme, EColorPalette aPalette)
    {
      // Both enum values go to the control as given.
      if (ocx == null)
          throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetTheme", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke); 
      ocx.SetTheme( aTheme,  aPalette);
    }

    /// <summary>
    /// Applies a pre-defined palette of colors to the chart series. 
    /// </summary>
    public virtual void ApplyPalette(EColorPalette paletteIndex)
    {
      // The palette enum is forwarded unchanged.
      if (ocx == null)
          throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ApplyPalette", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke); 
      ocx.ApplyPalette( paletteIndex);
    }

    /// <summary>
    /// Applies an array of colors to the chart series. 
    /// </summary>
    public virtual void ApplyCustomPalette(object colorArray)
    {
      // The argument is typed object, so the interop layer marshals whatever array the caller
      // gives as a variant; its element format is set by the control.
      if (ocx == null)
          throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ApplyCustomPalette", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke); 
      ocx.ApplyCustomPalette( colorArray);
    }

    /// <summary>
    /// AxHost calls this override to connect events. It creates the sink with this control and a
    /// ConnectionPointCookie that advises the ocx's connection point for ITChartEvents. It reads
    /// ocx, so it depends on AttachInterfaces having stored the interface first.
    /// </summary>
    protected override void CreateSink() 
    {
        // Any exception is caught and dropped; cookie then stays unassigned, and DetachSink later
        // meets a null cookie.
        try 
        {
            // The sink is built with this control and must exist before the cookie is created with
            // it.
            eventMulticaster = new AxTChartEventMulticaster(this);
            // Pairs ocx as event source with the sink for the ITChartEvents interface; the cookie
            // is kept so DetachSink can undo the connection.
            cookie = new System.Windows.Forms.AxHost.ConnectionPointCookie(this.ocx, this.eventMulticaster, typeof(TeeChart.ITChartEvents));
        }
        catch (System.Exception)
        {
        }
    }

    /// <summary>
    /// AxHost calls this to end the connection made in CreateSink.
    /// </summary>
    protected override void DetachSink() 
    {
        try 
        {
            // Disconnect unadvises the sink. Any exception, including the NullReferenceException
            // from a cookie that was never set, is caught and ignored.
            cookie.Disconnect();
        }
        catch (System.Exception)
        {
        }
    }

    /// <summary>
    /// AxHost calls this once the COM object exists; GetOcx returns it, and the cast to ITChart
    /// fills ocx, which every wrapper member then uses.
    /// </summary>
    protected override void AttachInterfaces() 
    {
        try 
        {
            // If the cast throws, the catch leaves ocx null, so later member access throws
            // InvalidActiveXStateException instead.
            ocx = (TeeChart.ITChart) this.GetOcx();
        }
        catch (System.Exception)
        {
        }
    }

    /// <summary>
    /// Invokes openGLRepaintEvent with the sender and arguments unchanged. Nothing in this class
    /// calls it; being internal, it is reachable from other types in the assembly.
    /// </summary>
    internal void RaiseOnOnOpenGLRepaint(object sender, System.EventArgs e)
    {
        // Skips the call when no handler is attached, since invoking a null delegate would throw.
        if (this.openGLRepaintEvent != null)
        {
            // Handlers run synchronously on the calling thread, in subscription order; an
            // exception from one stops the rest and propagates to the caller.
            openGLRepaintEvent(sender, e);
        }
    }
    /// <summary>
    /// Passes the same ITChartEvents_OnCursorToolSnapChangeEvent instance to each subscriber; a
    /// null field means no call.
    /// </summary>
    internal void RaiseOnOnCursorToolSnapChange(object sender, ITChartEvents_OnCursorToolSnapChangeEvent e)
    {
        if (this.cursorToolSnapChangeEvent != null)
        {
            cursorToolSnapChangeEvent(sender, e);
        }
    }
    /// <summary>
    /// Fires dragMarksToolDraggedMarkEvent when it has subscribers, passing sender through rather
    /// than substituting this control.
    /// </summary>
    internal void RaiseOnOnDragMarksToolDraggedMark(object sender, ITChartEvents_OnDragMarksToolDraggedMarkEvent e)
    {
        if (this.dragMarksToolDraggedMarkEvent != null)
        {
            dragMarksToolDraggedMarkEvent(sender, e);
        }
    }
    /// <summary>
    /// Invokes dragMarksToolDraggingMarkEvent if set; otherwise returns without effect.
    /// </summary>
    internal void RaiseOnOnDragMarksToolDraggingMark(object sender, ITChartEvents_OnDragMarksToolDraggingMarkEvent e)
    {
        if (this.dragMarksToolDraggingMarkEvent != null)
        {
            dragMarksToolDraggingMarkEvent(sender, e);
        }
    }
    /// <summary>
    /// No-op with no subscribers; otherwise each rectangleToolDraggedEvent handler runs in turn.
    /// </summary>
    internal void RaiseOnOnRectangleToolDragged(object sender, System.EventArgs e)
    {
        if (this.rectangleToolDraggedEvent != null)
        {
            rectangleToolDraggedEvent(sender, e);
        }
    }
    /// <summary>
    /// Invokes rectangleToolResizedEvent when non-null.
    /// </summary>
    internal void RaiseOnOnRectangleToolResized(object sender, System.EventArgs e)
    {
        if (this.rectangleToolResizedEvent != null)
        {
            rectangleToolResizedEvent(sender, e);
        }
    }
    /// <summary>
    /// Invokes markTipToolCancelHintEvent when non-null.
    /// </summary>
    internal void RaiseOnOnMarkTipToolCancelHint(object sender, System.EventArgs e)
    {
        if (this.markTipToolCancelHintEvent != null)
        {
            markTipToolCancelHintEvent(sender, e);
        }
    }
    /// <summary>
    /// Shares one ITChartEvents_OnSeriesClickPointerEvent among all handlers of
    /// seriesClickPointerEvent.
    /// </summary>
    internal void RaiseOnOnSeriesClickPointer(object sender, ITChartEvents_OnSeriesClickPointerEvent e)
    {
        if (this.seriesClickPointerEvent != null)
        {
            seriesClickPointerEvent(sender, e);
        }
    }
    /// <summary>
    /// Invokes seriesClickPointer3DEvent when non-null.
    /// </summary>
    internal void RaiseOnOnSeriesClickPointer3D(object sender, ITChartEvents_OnSeriesClickPointer3DEvent e)
    {
        if (this.seriesClickPointer3DEvent != null)
        {
            seriesClickPointer3DEvent(sender, e);
        }
    }
    /// <summary>
    /// Invokes faderToolStopEvent when non-null.
    /// </summary>
    internal void RaiseOnOnFaderToolStop(object sender, System.EventArgs e)
    {
        if (this.faderToolStopEvent != null)
        {
            faderToolStopEvent(sender, e);
        }
    }
    /// <summary>
    /// Invokes axisArrowToolClickEvent with the typed argument when non-null.
    /// </summary>
    internal void RaiseOnOnAxisArrowToolClick(object sender, ITChartEvents_OnAxisArrowToolClickEvent e)
    {
        if (this.axisArrowToolClickEvent != null)
        {
            axisArrowToolClickEvent(sender, e);
        }
    }
    /// <summary>
    /// Invokes colorBandToolResizedEvent when non-null.
    /// </summary>
    internal void RaiseOnOnColorBandToolResized(object sender, System.EventArgs e)
    {
        if (this.colorBandToolResizedEvent != null)
        {
            colorBandToolResizedEvent(sender, e);
        }
    }
    /// <summary>
    /// The only code here that calls OnAddSeries handlers; AddSeries does not call it.
    /// </summary>
    internal void RaiseOnOnAddSeries(object sender, ITChartEvents_OnAddSeriesEvent e)
    {
        if (this.addSeriesEvent != null)
        {
            addSeriesEvent(sender, e);
        }
    }
    /// <summary>
    /// The only code here that calls OnRemoveSeries handlers; RemoveSeries and RemoveAllSeries do
    /// not call it.
    /// </summary>
    internal void RaiseOnOnRemoveSeries(object sender, ITChartEvents_OnRemoveSeriesEvent e)
    {
        if (this.removeSeriesEvent != null)
        {
            removeSeriesEvent(sender, e);
        }
    }
    /// <summary>
    /// Invokes legendScrollBarToolChangeSizeEvent when non-null.
    /// </summary>
    internal void RaiseOnOnLegendScrollBarToolChangeSize(object sender, System.EventArgs e)
    {
        if (this.legendScrollBarToolChangeSizeEvent != null)
        {
            legendScrollBarToolChangeSizeEvent(sender, e);
        }
    }
    /// <summary>
    /// Invokes legendScrollBarToolSetPositionEvent when non-null.
    /// </summary>
    internal void RaiseOnOnLegendScrollBarToolSetPosition(object sender, ITChartEvents_OnLegendScrollBarToolSetPositionEvent e)
    {
        if (this.legendScrollBarToolSetPositionEvent != null)
        {
            legendScrollBarToolSetPositionEvent(sender, e);
        }
    }
    /// <summary>
    /// Invokes imageSeriesGetImageEvent when non-null.
    /// </summary>
    internal void RaiseOnOnImageSeriesGetImage(object sender, ITChartEvents_OnImageSeriesGetImageEvent e)
    {
        if (this.imageSeriesGetImageEvent != null)
        {
            imageSeriesGetImageEvent(sender, e);
        }
    }
    /// <summary>
    /// Invokes getSeriesCircleLabelEvent when non-null; handlers see one shared argument object.
    /// </summary>
    internal void RaiseOnOnGetSeriesCircleLabel(object sender, ITChartEvents_OnGetSeriesCircleLabelEvent e)
    {
        if (this.getSeriesCircleLabelEvent != null)
        {
            getSeriesCircleLabelEvent(sender, e);
        }
    }
    /// <summary>
    /// Invokes tagCloudSeriesDrawTagEvent when non-null.
    /// </summary>
    internal void RaiseOnOnTagCloudSeriesDrawTag(object sender, ITChartEvents_OnTagCloudSeriesDrawTagEvent e)
    {
        if (this.tagCloudSeriesDrawTagEvent != null)
        {
            tagCloudSeriesDrawTagEvent(sender, e);
        }
    }
    /// <summary>
    /// Invokes surfaceSeriesGetYValueEvent when non-null; a throwing handler ends the call early.
    /// </summary>
    internal void RaiseOnOnSurfaceSeriesGetYValue(object sender, ITChartEvents_OnSurfaceSeriesGetYValueEvent e)
    {
        if (this.surfaceSeriesGetYValueEvent != null)
        {
            surfaceSeriesGetYValueEvent(sender, e);
        }
    }
    /// <summary>
    /// Invokes dataTableToolFilterSeriesEvent when non-null.
    /// </summary>
    internal void RaiseOnOnDataTableToolFilterSeries(object sender, ITChartEvents_OnDataTableToolFilterSeriesEvent e)
    {
        if (this.dataTableToolFilterSeriesEvent != null)
        {
            dataTableToolFilterSeriesEvent(sender, e);
        }
    }
    /// <summary>
    /// Invokes subChartToolDraggedEvent when non-null.
    /// </summary>
    internal void RaiseOnOnSubChartToolDragged(object sender, System.EventArgs e)
    {
        if (this.subChartToolDraggedEvent != null)
        {
            subChartToolDraggedEvent(sender, e);
        }
    }
    /// <summary>
    /// Invokes subChartToolDraggingEvent when non-null.
    /// </summary>
    internal void RaiseOnOnSubChartToolDragging(object sender, System.EventArgs e)
    {
        if (this.subChartToolDraggingEvent != null)
        {
            subChartToolDraggingEvent(sender, e);
        }
    }
    /// <summary>
    /// Invokes subChartToolResizedEvent when non-null.
    /// </summary>
    internal void RaiseOnOnSubChartToolResized(object sender, System.EventArgs e)
    {
        if (this.subChartToolResizedEvent != null)
        {
            subChartToolResizedEvent(sender, e);
        }
    }
    /// <summary>
    /// Invokes subChartToolResizingEvent when non-null.
    /// </summary>
    internal void RaiseOnOnSubChartToolResizing(object sender, System.EventArgs e)
    {
        if (this.subChartToolResizingEvent != null)
        {
            subChartToolResizingEvent(sender, e);
        }
    }
    /// <summary>
    /// Runs the OnAfterDraw handlers, including any the designer attached, in subscription order.
    /// </summary>
    internal void RaiseOnOnAfterDraw(object sender, System.EventArgs e)
    {
        if (this.afterDrawEvent != null)
        {
            afterDrawEvent(sender, e);
        }
    }
    /// <summary>
    /// Invokes beforeDrawSeriesEvent when non-null.
    /// </summary>
    internal void RaiseOnOnBeforeDrawSeries(object sender, System.EventArgs e)
    {
        if (this.beforeDrawSeriesEvent != null)
        {
            beforeDrawSeriesEvent(sender, e);
        }
    }
    /// <summary>
    /// Invokes beforeDrawAxesEvent when non-null.
    /// </summary>
    internal void RaiseOnOnBeforeDrawAxes(object sender, System.EventArgs e)
    {
        if (this.beforeDrawAxesEvent != null)
        {
            beforeDrawAxesEvent(sender, e);
        }
    }
    /// <summary>
    /// Runs only OnClick handlers; handlers on the inherited Click are not called from here.
    /// </summary>
    internal void RaiseOnOnClick(object sender, System.EventArgs e)
    {
        if (this.clickEvent != null)
        {
            clickEvent(sender, e);
        }
    }
    /// <summary>
    /// Invokes clickAxisEvent when non-null.
    /// </summary>
    internal void RaiseOnOnClickAxis(object sender, ITChartEvents_OnClickAxisEvent e)
    {
        if (this.clickAxisEvent != null)
        {
            clickAxisEvent(sender, e);
        }
    }
    /// <summary>
    /// Invokes clickBackgroundEvent when non-null.
    /// </summary>
    internal void RaiseOnOnClickBackground(object sender, ITChartEvents_OnClickBackgroundEvent e)
    {
        if (this.clickBackgroundEvent != null)
        {
            clickBackgroundEvent(sender, e);
        }
    }
    /// <summary>
    /// Invokes clickLegendEvent when non-null.
    /// </summary>
    internal void RaiseOnOnClickLegend(object sender, ITChartEvents_OnClickLegendEvent e)
    {
        if (this.clickLegendEvent != null)
        {
            clickLegendEvent(sender, e);
        }
    }
    /// <summary>
    /// Invokes clickSeriesEvent when non-null.
    /// </summary>
    internal void RaiseOnOnClickSeries(object sender, ITChartEvents_OnClickSeriesEvent e)
    {
        if (this.clickSeriesEvent != null)
        {
            clickSeriesEvent(sender, e);
        }
    }
    /// <summary>
    /// Runs only OnDblClick handlers, not those on Control.DoubleClick.
    /// </summary>
    internal void RaiseOnOnDblClick(object sender, System.EventArgs e)
    {
        if (this.dblClickEvent != null)
        {
            dblClickEvent(sender, e);
        }
    }
    /// <summary>
    /// Invokes dragDropEvent when non-null.
    /// </summary>
    internal void RaiseOnOnDragDrop(object sender, ITChartEvents_OnDragDropEvent e)
    {
        if (this.dragDropEvent != null)
        {
            dragDropEvent(sender, e);
        }
    }
    /// <summary>
    /// Invokes dragOverEvent when non-null.
    /// </summary>
    internal void RaiseOnOnDragOver(object sender, ITChartEvents_OnDragOverEvent e)
    {
        if (this.dragOverEvent != null)
        {
            dragOverEvent(sender, e);
        }
    }
    /// <summary>
    /// Invokes endDragEvent when non-null.
    /// </summary>
    internal void RaiseOnOnEndDrag(object sender, ITChartEvents_OnEndDragEvent e)
    {
        if (this.endDragEvent != null)
        {
            endDragEvent(sender, e);
        }
    }
    /// <summary>
    /// Runs only OnEnter handlers, not those on the inherited Enter.
    /// </summary>
    internal void RaiseOnOnEnter(object sender, System.EventArgs e)
    {
        if (this.enterEvent != null)
        {
            enterEvent(sender, e);
        }
    }
    /// <summary>
    /// Invokes exitEvent when non-null.
    /// </summary>
    internal void RaiseOnOnExit(object sender, System.EventArgs e)
    {
        if (this.exitEvent != null)
        {
            exitEvent(sender, e);
        }
    }
    /// <summary>
    /// Invokes getAxisLabelEvent when non-null.
    /// </summary>
    internal void RaiseOnOnGetAxisLabel(object sender, ITChartEvents_OnGetAxisLabelEvent e)
    {
        if (this.getAxisLabelEvent != null)
        {
            getAxisLabelEvent(sender, e);
        }
    }
    /// <summary>
    /// Invokes getLegendRectEvent when non-null.
    /// </summary>
    internal void RaiseOnOnGetLegendRect(object sender, ITChartEvents_OnGetLegendRectEvent e)
    {
        if (this.getLegendRectEvent != null)
        {
            getLegendRectEvent(sender, e);
        }
    }
    /// <summary>
    /// Invokes getNextAxisLabelEvent when non-null.
    /// </summary>
    internal void RaiseOnOnGetNextAxisLabel(object sender, ITChartEvents_OnGetNextAxisLabelEvent e)
    {
        if (this.getNextAxisLabelEvent != null)
        {
            getNextAxisLabelEvent(sender, e);
        }
    }
    /// <summary>
    /// Runs OnMouseDown handlers with the typed argument; Control.MouseDown handlers are not
    /// involved.
    /// </summary>
    internal void RaiseOnOnMouseDown(object sender, ITChartEvents_OnMouseDownEvent e)
    {
        if (this.mouseDownEvent != null)
        {
            mouseDownEvent(sender, e);
        }
    }
    /// <summary>
    /// Invokes mouseMoveEvent when non-null.
    /// </summary>
    internal void RaiseOnOnMouseMove(object sender, ITChartEvents_OnMouseMoveEvent e)
    {
        if (this.mouseMoveEvent != null)
        {
            mouseMoveEvent(sender, e);
        }
    }
    /// <summary>
    /// Invokes mouseUpEvent when non-null.
    /// </summary>
    internal void RaiseOnOnMouseUp(object sender, ITChartEvents_OnMouseUpEvent e)
    {
        if (this.mouseUpEvent != null)
        {
            mouseUpEvent(sender, e);
        }
    }
    /// <summary>
    /// Invokes pageChangeEvent when non-null.
    /// </summary>
    internal void RaiseOnOnPageChange(object sender, System.EventArgs e)
    {
        if (this.pageChangeEvent != null)
        {
            pageChangeEvent(sender, e);
        }
    }
    /// <summary>
    /// Runs only OnResize handlers, not those on the inherited Resize.
    /// </summary>
    internal void RaiseOnOnResize(object sender, System.EventArgs e)
    {
        if (this.resizeEvent != null)
        {
            resizeEvent(sender, e);
        }
    }
    /// <summary>
    /// Invokes scrollEvent when non-null.
    /// </summary>
    internal void RaiseOnOnScroll(object sender, System.EventArgs e)
    {
        if (this.scrollEvent != null)
        {
            scrollEvent(sender, e);
        }
    }
    /// <summary>
    /// Invokes startDragEvent when non-null.
    /// </summary>
    internal void RaiseOnOnStartDrag(object sender, System.EventArgs e)
    {
        if (this.startDragEvent != null)
        {
            startDragEvent(sender, e);
        }
    }
    /// <summary>
    /// Invokes undoZoomEvent when non-null.
    /// </summary>
    internal void RaiseOnOnUndoZoom(object sender, System.EventArgs e)
    {
        if (this.undoZoomEvent != null)
        {
            undoZoomEvent(sender, e);
        }
    }
    /// <summary>
    /// Invokes zoomEvent when non-null.
    /// </summary>
    internal void RaiseOnOnZoom(object sender, System.EventArgs e)
    {
        if (this.zoomEvent != null)
        {
            zoomEvent(sender, e);
        }
    }
    /// <summary>
    /// Invokes allowScrollEvent when non-null.
    /// </summary>
    internal void RaiseOnOnAllowScroll(object sender, ITChartEvents_OnAllowScrollEvent e)
    {
        if (this.allowScrollEvent != null)
        {
            allowScrollEvent(sender, e);
        }
    }
    /// <summary>
    /// Invokes getLegendPosEvent when non-null.
    /// </summary>
    internal void RaiseOnOnGetLegendPos(object sender, ITChartEvents_OnGetLegendPosEvent e)
    {
        if (this.getLegendPosEvent != null)
        {
            getLegendPosEvent(sender, e);
        }
    }
    /// <summary>
    /// Invokes getLegendTextEvent when non-null.
    /// </summary>
    internal void RaiseOnOnGetLegendText(object sender, ITChartEvents_OnGetLegendTextEvent e)
    {
        if (this.getLegendTextEvent != null)
        {
            getLegendTextEvent(sender, e);
        }
    }
    /// <summary>
    /// Invokes databaseRecordEvent when non-null.
    /// </summary>
    internal void RaiseOnOnDatabaseRecord(object sender, ITChartEvents_OnDatabaseRecordEvent e)
    {
        if (this.databaseRecordEvent != null)
        {
            databaseRecordEvent(sender, e);
        }
    }
    /// <summary>
    /// Invokes timerEvent when non-null; TimerEnabled does not call this method.
    /// </summary>
    internal void RaiseOnOnTimer(object sender, System.EventArgs e)
    {
        if (this.timerEvent != null)
        {
            timerEvent(sender, e);
        }
    }
    /// <summary>
    /// Invokes getSeriesMarkEvent when non-null.
    /// </summary>
    internal void RaiseOnOnGetSeriesMark(object sender, ITChartEvents_OnGetSeriesMarkEvent e)
    {
        if (this.getSeriesMarkEvent != null)
        {
            getSeriesMarkEvent(sender, e);
        }
    }
    /// <summary>
    /// Invokes getSeriesPointerStyleEvent when non-null.
    /// </summary>
    internal void RaiseOnOnGetSeriesPointerStyle(object sender, ITChartEvents_OnGetSeriesPointerStyleEvent e)
    {
        if (this.getSeriesPointerStyleEvent != null)
        {
            getSeriesPointerStyleEvent(sender, e);
        }
    }
    /// <summary>
    /// Invokes getSeriesContourLevelEvent when non-null.
    /// </summary>
    internal void RaiseOnOnGetSeriesContourLevel(object sender, ITChartEvents_OnGetSeriesContourLevelEvent e)
    {
        if (this.getSeriesContourLevelEvent != null)
        {
            getSeriesContourLevelEvent(sender, e);
        }
    }
    /// <summary>
    /// Invokes beforeDrawChartEvent when non-null.
    /// </summary>
    internal void RaiseOnOnBeforeDrawChart(object sender, System.EventArgs e)
    {
        if (this.beforeDrawChartEvent != null)
        {
            beforeDrawChartEvent(sender, e);
        }
    }
    /// <summary>
    /// Invokes seriesBeforeDrawValuesEvent when non-null.
    /// </summary>
    internal void RaiseOnOnSeriesBeforeDrawValues(object sender, ITChartEvents_OnSeriesBeforeDrawValuesEvent e)
    {
        if (this.seriesBeforeDrawValuesEvent != null)
        {
            seriesBeforeDrawValuesEvent(sender, e);
        }
    }
    /// <summary>
    /// Invokes seriesAfterDrawValuesEvent when non-null.
    /// </summary>
    internal void RaiseOnOnSeriesAfterDrawValues(object sender, ITChartEvents_OnSeriesAfterDrawValuesEvent e)
    {
        if (this.seriesAfterDrawValuesEvent != null)
        {
            seriesAfterDrawValuesEvent(sender, e);
        }
    }
    /// <summary>
    /// Invokes markTipToolGetTextEvent when non-null.
    /// </summary>
    internal void RaiseOnOnMarkTipToolGetText(object sender, ITChartEvents_OnMarkTipToolGetTextEvent e)
    {
        if (this.markTipToolGetTextEvent != null)
        {
            markTipToolGetTextEvent(sender, e);
        }
    }
    /// <summary>
    /// Invokes cursorToolChangeEvent when non-null.
    /// </summary>
    internal void RaiseOnOnCursorToolChange(object sender, ITChartEvents_OnCursorToolChangeEvent e)
    {
        if (this.cursorToolChangeEvent != null)
        {
            cursorToolChangeEvent(sender, e);
        }
    }
    /// <summary>
    /// Invokes drawLineToolLineDragEvent when non-null.
    /// </summary>
    internal void RaiseOnOnDrawLineToolLineDrag(object sender, System.EventArgs e)
    {
        if (this.drawLineToolLineDragEvent != null)
        {
            drawLineToolLineDragEvent(sender, e);
        }
    }
    /// <summary>
    /// Invokes drawLineToolNewLineEvent when non-null.
    /// </summary>
    internal void RaiseOnOnDrawLineToolNewLine(object sender, System.EventArgs e)
    {
        if (this.drawLineToolNewLineEvent != null)
        {
            drawLineToolNewLineEvent(sender, e);
        }
    }
    /// <summary>
    /// Invokes drawLineToolDraggedLineEvent when non-null.
    /// </summary>
    internal void RaiseOnOnDrawLineToolDraggedLine(object sender, System.EventArgs e)
    {
        if (this.drawLineToolDraggedLineEvent != null)
        {
            drawLineToolDraggedLineEvent(sender, e);
        }
    }
    /// <summary>
    /// Invokes drawLineToolSelectLineEvent when non-null.
    /// </summary>
    internal void RaiseOnOnDrawLineToolSelectLine(object sender, System.EventArgs e)
    {
        if (this.drawLineToolSelectLineEvent != null)
        {
            drawLineToolSelectLineEvent(sender, e);
        }
    }
    /// <summary>
    /// Invokes calendarSeriesChangeEvent when non-null.
    /// </summary>
    internal void RaiseOnOnCalendarSeriesChange(object sender, ITChartEvents_OnCalendarSeriesChangeEvent e)
    {
        if (this.calendarSeriesChangeEvent != null)
        {
            calendarSeriesChangeEvent(sender, e);
        }
    }
    /// <summary>
    /// Invokes seriesBeforeAddEvent when non-null.
    /// </summary>
    internal void RaiseOnOnSeriesBeforeAdd(object sender, ITChartEvents_OnSeriesBeforeAddEvent e)
    {
        if (this.seriesBeforeAddEvent != null)
        {
            seriesBeforeAddEvent(sender, e);
        }
    }
    /// <summary>
    /// Invokes mouseEnterSeriesEvent when non-null.
    /// </summary>
    internal void RaiseOnOnMouseEnterSeries(object sender, ITChartEvents_OnMouseEnterSeriesEvent e)
    {
        if (this.mouseEnterSeriesEvent != null)
        {
            mouseEnterSeriesEvent(sender, e);
        }
    }
    /// <summary>
    /// Invokes mouseLeaveSeriesEvent when non-null.
    /// </summary>
    internal void RaiseOnOnMouseLeaveSeries(object sender, ITChartEvents_OnMouseLeaveSeriesEvent e)
    {
        if (this.mouseLeaveSeriesEvent != null)
        {
            mouseLeaveSeriesEvent(sender, e);
        }
    }
    /// <summary>
    /// Invokes seriesContourBeforeDrawLevelEvent when non-null.
    /// </summary>
    internal void RaiseOnOnSeriesContourBeforeDrawLevel(object sender, ITChartEvents_OnSeriesContourBeforeDrawLevelEvent e)
    {
        if (this.seriesContourBeforeDrawLevelEvent != null)
        {
            seriesContourBeforeDrawLevelEvent(sender, e);
        }
    }
    /// <summary>
    /// Invokes seriesAnimationToolStepEvent when non-null.
    /// </summary>
    internal void RaiseOnOnSeriesAnimationToolStep(object sender, ITChartEvents_OnSeriesAnimationToolStepEvent e)
    {
        if (this.seriesAnimationToolStepEvent != null)
        {
            seriesAnimationToolStepEvent(sender, e);
        }
    }
    /// <summary>
    /// Invokes ganttToolDragBarEvent when non-null.
    /// </summary>
    internal void RaiseOnOnGanttToolDragBar(object sender, ITChartEvents_OnGanttToolDragBarEvent e)
    {
        if (this.ganttToolDragBarEvent != null)
        {
            ganttToolDragBarEvent(sender, e);
        }
    }
    /// <summary>
    /// Invokes ganttToolResizeBarEvent when non-null.
    /// </summary>
    internal void RaiseOnOnGanttToolResizeBar(object sender, ITChartEvents_OnGanttToolResizeBarEvent e)
    {
        if (this.ganttToolResizeBarEvent != null)
        {
            ganttToolResizeBarEvent(sender, e);
        }
    }
    /// <summary>
    /// Invokes functionCalculateEvent when non-null.
    /// </summary>
    internal void RaiseOnOnFunctionCalculate(object sender, ITChartEvents_OnFunctionCalculateEvent e)
    {
        if (this.functionCalculateEvent != null)
        {
            functionCalculateEvent(sender, e);
        }
    }
    /// <summary>
    /// Invokes compressFunctionGetDateEvent when non-null.
    /// </summary>
    internal void RaiseOnOnCompressFunctionGetDate(object sender, ITChartEvents_OnCompressFunctionGetDateEvent e)
    {
        if (this.compressFunctionGetDateEvent != null)
        {
            compressFunctionGetDateEvent(sender, e);
        }
    }
    /// <summary>
    /// Invokes gaugeChangeEvent when non-null.
    /// </summary>
    internal void RaiseOnOnGaugeChange(object sender, ITChartEvents_OnGaugeChangeEvent e)
    {
        if (this.gaugeChangeEvent != null)
        {
            gaugeChangeEvent(sender, e);
        }
    }
    /// <summary>
    /// Invokes nearestToolChangeEvent when non-null.
    /// </summary>
    internal void RaiseOnOnNearestToolChange(object sender, System.EventArgs e)
    {
        if (this.nearestToolChangeEvent != null)
        {
            nearestToolChangeEvent(sender, e);
        }
    }
    /// <summary>
    /// Invokes beforePrintEvent when non-null.
    /// </summary>
    internal void RaiseOnOnBeforePrint(object sender, System.EventArgs e)
    {
        if (this.beforePrintEvent != null)
        {
            beforePrintEvent(sender, e);
        }
    }
    /// <summary>
    /// Runs OnKeyDown handlers with the typed argument; Control.KeyDown handlers are not involved.
    /// </summary>
    internal void RaiseOnOnKeyDown(object sender, ITChartEvents_OnKeyDownEvent e)
    {
        if (this.keyDownEvent != null)
        {
            keyDownEvent(sender, e);
        }
    }
    /// <summary>
    /// Invokes keyUpEvent when non-null.
    /// </summary>
    internal void RaiseOnOnKeyUp(object sender, ITChartEvents_OnKeyUpEvent e)
    {
        if (this.keyUpEvent != null)
        {
            keyUpEvent(sender, e);
        }
    }
    /// <summary>
    /// Invokes legendScrollBarToolScrolledEvent when non-null.
    /// </summary>
    internal void RaiseOnOnLegendScrollBarToolScrolled(object sender, System.EventArgs e)
    {
        if (this.legendScrollBarToolScrolledEvent != null)
        {
            legendScrollBarToolScrolledEvent(sender, e);
        }
    }
    /// <summary>
    /// Invokes surfaceNearestToolSelectCellEvent when non-null.
    /// </summary>
    internal void RaiseOnOnSurfaceNearestToolSelectCell(object sender, System.EventArgs e)
    {
        if (this.surfaceNearestToolSelectCellEvent != null)
        {
            surfaceNearestToolSelectCellEvent(sender, e);
        }
    }
    /// <summary>
    /// Invokes drawAxisLabelEvent when non-null.
    /// </summary>
    internal void RaiseOnOnDrawAxisLabel(object sender, ITChartEvents_OnDrawAxisLabelEvent e)
    {
        if (this.drawAxisLabelEvent != null)
        {
            drawAxisLabelEvent(sender, e);
        }
    }
    /// <summary>
    /// Invokes legendDrawSymbolEvent when non-null.
    /// </summary>
    internal void RaiseOnOnLegendDrawSymbol(object sender, ITChartEvents_OnLegendDrawSymbolEvent e)
    {
        if (this.legendDrawSymbolEvent != null)
        {
            legendDrawSymbolEvent(sender, e);
        }
    }
    /// <summary>
    /// Invokes colorBandToolClickEvent when non-null.
    /// </summary>
    internal void RaiseOnOnColorBandToolClick(object sender, ITChartEvents_OnColorBandToolClickEvent e)
    {
        if (this.colorBandToolClickEvent != null)
        {
            colorBandToolClickEvent(sender, e);
        }
    }
    /// <summary>
    /// Invokes rotateToolRotateEvent when non-null.
    /// </summary>
    internal void RaiseOnOnRotateToolRotate(object sender, System.EventArgs e)
    {
        if (this.rotateToolRotateEvent != null)
        {
            rotateToolRotateEvent(sender, e);
        }
    }
    /// <summary>
    /// Invokes colorLineToolBeginDragLineEvent when non-null.
    /// </summary>
    internal void RaiseOnOnColorLineToolBeginDragLine(object sender, System.EventArgs e)
    {
        if (this.colorLineToolBeginDragLineEvent != null)
        {
            colorLineToolBeginDragLineEvent(sender, e);
        }
    }
    /// <summary>
    /// Invokes colorLineToolDragLineEvent when non-null.
    /// </summary>
    internal void RaiseOnOnColorLineToolDragLine(object sender, System.EventArgs e)
    {
        if (this.colorLineToolDragLineEvent != null)
        {
            colorLineToolDragLineEvent(sender, e);
        }
    }
    /// <summary>
    /// Invokes colorLineToolEndDragLineEvent when non-null.
    /// </summary>
    internal void RaiseOnOnColorLineToolEndDragLine(object sender, System.EventArgs e)
    {
        if (this.colorLineToolEndDragLineEvent != null)
        {
            colorLineToolEndDragLineEvent(sender, e);
        }
    }
    /// <summary>
    /// Invokes dragPointToolDragPointEvent when non-null.
    /// </summary>
    internal void RaiseOnOnDragPointToolDragPoint(object sender, ITChartEvents_OnDragPointToolDragPointEvent e)
    {
        if (this.dragPointToolDragPointEvent != null)
        {
            dragPointToolDragPointEvent(sender, e);
        }
    }
    /// <summary>
    /// Invokes drawLineToolSelectingEvent when non-null.
    /// </summary>
    internal void RaiseOnOnDrawLineToolSelecting(object sender, ITChartEvents_OnDrawLineToolSelectingEvent e)
    {
        if (this.drawLineToolSelectingEvent != null)
        {
            drawLineToolSelectingEvent(sender, e);
        }
    }
    /// <summary>
    /// Invokes selectorToolDraggedEvent when non-null.
    /// </summary>
    internal void RaiseOnOnSelectorToolDragged(object sender, System.EventArgs e)
    {
        if (this.selectorToolDraggedEvent != null)
        {
            selectorToolDraggedEvent(sender, e);
        }
    }
    /// <summary>
    /// Invokes selectorToolDraggingEvent when non-null.
    /// </summary>
    internal void RaiseOnOnSelectorToolDragging(object sender, System.EventArgs e)
    {
        if (this.selectorToolDraggingEvent != null)
        {
            selectorToolDraggingEvent(sender, e);
        }
    }
    /// <summary>
    /// Invokes selectorToolResizedEvent when non-null.
    /// </summary>
    internal void RaiseOnOnSelectorToolResized(object sender, System.EventArgs e)
    {
        if (this.selectorToolResizedEvent != null)
        {
            selectorToolResizedEvent(sender, e);
        }
    }
    /// <summary>
    /// Invokes selectorToolResizingEvent when non-null.
    /// </summary>
    internal void RaiseOnOnSelectorToolResizing(object sender, System.EventArgs e)
    {
        if (this.selectorToolResizingEvent != null)
        {
            selectorToolResizingEvent(sender, e);
        }
    }
    /// <summary>
    /// Invokes selectorToolSelectedEvent when non-null.
    /// </summary>
    internal void RaiseOnOnSelectorToolSelected(object sender, System.EventArgs e)
    {
        if (this.selectorToolSelectedEvent != null)
        {
            selectorToolSelectedEvent(sender, e);
        }
    }
    /// <summary>
    /// Invokes annotationToolClickEvent when non-null.
    /// </summary>
    internal void RaiseOnOnAnnotationToolClick(object sender, ITChartEvents_OnAnnotationToolClickEvent e)
    {
        if (this.annotationToolClickEvent != null)
        {
            annotationToolClickEvent(sender, e);
        }
    }
    /// <summary>
    /// Invokes rectangleToolDraggingEvent when non-null.
    /// </summary>
    internal void RaiseOnOnRectangleToolDragging(object sender, System.EventArgs e)
    {
        if (this.rectangleToolDraggingEvent != null)
        {
            rectangleToolDraggingEvent(sender, e);
        }
    }
    /// <summary>
    /// Invokes rectangleToolResizingEvent when non-null.
    /// </summary>
    internal void RaiseOnOnRectangleToolResizing(object sender, System.EventArgs e)
    {
        if (this.rectangleToolResizingEvent != null)
        {
            rectangleToolResizingEvent(sender, e);
        }
    }
    /// <summary>
    /// Invokes rectangleToolClickEvent when non-null.
    /// </summary>
    internal void RaiseOnOnRectangleToolClick(object sender, ITChartEvents_OnRectangleToolClickEvent e)
    {
        if (this.rectangleToolClickEvent != null)
        {
            rectangleToolClickEvent(sender, e);
        }
    }
    /// <summary>
    /// Invokes seriesAfterAddEvent when non-null.
    /// </summary>
    internal void RaiseOnOnSeriesAfterAdd(object sender, ITChartEvents_OnSeriesAfterAddEvent e)
    {
        if (this.seriesAfterAddEvent != null)
        {
            seriesAfterAddEvent(sender, e);
        }
    }
    /// <summary>
    /// Invokes getSeriesBarStyleEvent when non-null.
    /// </summary>
    internal void RaiseOnOnGetSeriesBarStyle(object sender, ITChartEvents_OnGetSeriesBarStyleEvent e)
    {
        if (this.getSeriesBarStyleEvent != null)
        {
            getSeriesBarStyleEvent(sender, e);
        }
    }
    /// <summary>
    /// Invokes videoToolNewFrameEvent when non-null.
    /// </summary>
    internal void RaiseOnOnVideoToolNewFrame(object sender, System.EventArgs e)
    {
        if (this.videoToolNewFrameEvent != null)
        {
            videoToolNewFrameEvent(sender, e);
        }
    }
    /// <summary>
    /// Invokes videoToolStartEvent when non-null.
    /// </summary>
    internal void RaiseOnOnVideoToolStart(object sender, System.EventArgs e)
    {
        if (this.videoToolStartEvent != null)
        {
            videoToolStartEvent(sender, e);
        }
    }
    /// <summary>
    /// Invokes videoToolStopEvent when non-null.
    /// </summary>
    internal void RaiseOnOnVideoToolStop(object sender, System.EventArgs e)
    {
        if (this.videoToolStopEvent != null)
        {
            videoToolStopEvent(sender, e);
        }
    }
    /// <summary>
    /// Invokes videoPlayerToolFrameEvent when non-null.
    /// </summary>
    internal void RaiseOnOnVideoPlayerToolFrame(object sender, System.EventArgs e)
    {
        if (this.videoPlayerToolFrameEvent != null)
        {
            videoPlayerToolFrameEvent(sender, e);
        }
    }
    /// <summary>
    /// Last raise method: invokes openGLInitEvent when non-null, with the same no-subscriber and
    /// exception behaviour as the others.
    /// </summary>
    internal void RaiseOnOnOpenGLInit(object sender, System.EventArgs e)
    {
        if (this.openGLInitEvent != null)
        {
            openGLInitEvent(sender, e);
        }
    }
}
}
