/*
 * Implements ITChartEvents by forwarding each chart callback to the AxTChart given at
 * construction. Each method wraps its arguments in a new event-args object, or a plain EventArgs
 * when the callback has no arguments. It then passes that object, with the parent as sender, to
 * the matching parent.RaiseOnOn method. For callbacks with ref parameters, the method reads the
 * fields back out of the args object after the raise call returns, so values changed by
 * subscribers reach the caller. The only state is the parent reference set in the constructor; no
 * data is kept between calls.
 */
using System;
using System.Runtime.InteropServices;
using TeeChart;

namespace AxTeeChart
{
	/// <summary>
	/// ClassInterfaceType.None stops COM interop from generating a class interface, so COM callers
	/// reach this object only through the interfaces it implements, here ITChartEvents. Every
	/// method is virtual, so a subclass can override one to change or suppress its forwarding.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	public class AxTChartEventMulticaster : ITChartEvents
	{
		/// <summary>
		/// Control that receives every forwarded event and is also passed as the sender. It is
		/// assigned only in the constructor. A null value is not rejected there and would surface
		/// as a NullReferenceException on the first callback.
		/// </summary>
		private AxTChart parent;

		/// <summary>
		/// Stores the control whose RaiseOnOn methods every callback in this class calls.
		/// </summary>
		public AxTChartEventMulticaster(AxTChart parent)
		{
			this.parent = parent;
		}

		/// <summary>
		/// Pattern for callbacks without arguments: a fresh EventArgs is created on each call and
		/// nothing is written back.
		/// </summary>
		public virtual void OnOpenGLRepaint()
		{
			EventArgs e = new EventArgs();
			// The sender is the parent control, not this multicaster, so subscribers see the
			// control as the event's origin.
			parent.RaiseOnOnOpenGLRepaint(parent, e);
		}

		/// <summary>
		/// Pattern for by-value callbacks: the arguments are copied into the args object in
		/// declaration order. Because there are no ref parameters, any handler change to the args
		/// object is not returned to the caller.
		/// </summary>
		public virtual void OnCursorToolSnapChange(int ValueIndex, int PixelPos, double X, double Y)
		{
			ITChartEvents_OnCursorToolSnapChangeEvent e = new ITChartEvents_OnCursorToolSnapChangeEvent(ValueIndex, PixelPos, X, Y);
			parent.RaiseOnOnCursorToolSnapChange(parent, e);
		}

		public virtual void OnDragMarksToolDraggedMark(int Series, int MarkIndex, int ValueIndex, int X, int Y)
		{
			ITChartEvents_OnDragMarksToolDraggedMarkEvent e = new ITChartEvents_OnDragMarksToolDraggedMarkEvent(Series, MarkIndex, ValueIndex, X, Y);
			parent.RaiseOnOnDragMarksToolDraggedMark(parent, e);
		}

		/// <summary>
		/// DrawingTextA and StartDrag are ref bytes: their incoming values seed the args object,
		/// and after the raise they are copied back from it. Series, MarkIndex, ValueIndex, X and Y
		/// are inputs only.
		/// </summary>
		public virtual void OnDragMarksToolDraggingMark(int Series, int MarkIndex, int ValueIndex, int X, int Y, ref byte DrawingTextA, ref byte StartDrag)
		{
			ITChartEvents_OnDragMarksToolDraggingMarkEvent e = new ITChartEvents_OnDragMarksToolDraggingMarkEvent(Series, MarkIndex, ValueIndex, X, Y, DrawingTextA, StartDrag);
			parent.RaiseOnOnDragMarksToolDraggingMark(parent, e);
			// The write-back must come after the raise call. If a handler throws, the exception
			// leaves the method before these assignments and the caller's ref variables keep the
			// values they were passed with.
			DrawingTextA = e.DrawingTextA;
			StartDrag = e.StartDrag;
		}

		public virtual void OnRectangleToolDragged()
		{
			EventArgs e = new EventArgs();
			parent.RaiseOnOnRectangleToolDragged(parent, e);
		}

		public virtual void OnRectangleToolResized()
		{
			EventArgs e = new EventArgs();
			parent.RaiseOnOnRectangleToolResized(parent, e);
		}

		public virtual void OnMarkTipToolCancelHint()
		{
			EventArgs e = new EventArgs();
			parent.RaiseOnOnMarkTipToolCancelHint(parent, e);
		}

		public virtual void OnSeriesClickPointer(int SeriesIndex, int ValueIndex, int X, int Y)
		{
			ITChartEvents_OnSeriesClickPointerEvent e = new ITChartEvents_OnSeriesClickPointerEvent(SeriesIndex, ValueIndex, X, Y);
			parent.RaiseOnOnSeriesClickPointer(parent, e);
		}

		public virtual void OnSeriesClickPointer3D(int SeriesIndex, int ValueIndex, int X, int Y)
		{
			ITChartEvents_OnSeriesClickPointer3DEvent e = new ITChartEvents_OnSeriesClickPointer3DEvent(SeriesIndex, ValueIndex, X, Y);
			parent.RaiseOnOnSeriesClickPointer3D(parent, e);
		}

		public virtual void OnFaderToolStop()
		{
			EventArgs e = new EventArgs();
			parent.RaiseOnOnFaderToolStop(parent, e);
		}

		public virtual void OnAxisArrowToolClick(Axis The_Axis)
		{
			ITChartEvents_OnAxisArrowToolClickEvent e = new ITChartEvents_OnAxisArrowToolClickEvent(The_Axis);
			parent.RaiseOnOnAxisArrowToolClick(parent, e);
		}

		public virtual void OnColorBandToolResized()
		{
			EventArgs e = new EventArgs();
			parent.RaiseOnOnColorBandToolResized(parent, e);
		}

		public virtual void OnAddSeries(Series NewSeries)
		{
			ITChartEvents_OnAddSeriesEvent e = new ITChartEvents_OnAddSeriesEvent(NewSeries);
			parent.RaiseOnOnAddSeries(parent, e);
		}

		public virtual void OnRemoveSeries(Series SeriesToRemove)
		{
			ITChartEvents_OnRemoveSeriesEvent e = new ITChartEvents_OnRemoveSeriesEvent(SeriesToRemove);
			parent.RaiseOnOnRemoveSeries(parent, e);
		}

		public virtual void OnLegendScrollBarToolChangeSize()
		{
			EventArgs e = new EventArgs();
			parent.RaiseOnOnLegendScrollBarToolChangeSize(parent, e);
		}

		public virtual void OnLegendScrollBarToolSetPosition(int Position)
		{
			ITChartEvents_OnLegendScrollBarToolSetPositionEvent e = new ITChartEvents_OnLegendScrollBarToolSetPositionEvent(Position);
			parent.RaiseOnOnLegendScrollBarToolSetPosition(parent, e);
		}

		/// <summary>
		/// Image is seeded from the caller's object, and whatever e.Image holds after the raise is
		/// returned through the ref parameter, so a handler can substitute a different object.
		/// </summary>
		public virtual void OnImageSeriesGetImage(int SeriesIndex, int ValueIndex, ref object Image)
		{
			ITChartEvents_OnImageSeriesGetImageEvent e = new ITChartEvents_OnImageSeriesGetImageEvent(SeriesIndex, ValueIndex, Image);
			parent.RaiseOnOnImageSeriesGetImage(parent, e);
			Image = e.Image;
		}

		/// <summary>
		/// Example: the caller passes Text "10" and a handler sets e.Text to "Ten"; after the
		/// write-back, Text is "Ten". A handler that leaves e.Text alone returns "10".
		/// </summary>
		public virtual void OnGetSeriesCircleLabel(int SeriesIndex, int Index, ref string Text)
		{
			ITChartEvents_OnGetSeriesCircleLabelEvent e = new ITChartEvents_OnGetSeriesCircleLabelEvent(SeriesIndex, Index, Text);
			parent.RaiseOnOnGetSeriesCircleLabel(parent, e);
			Text = e.Text;
		}

		public virtual void OnTagCloudSeriesDrawTag(int SeriesIndex, int ValueIndex)
		{
			ITChartEvents_OnTagCloudSeriesDrawTagEvent e = new ITChartEvents_OnTagCloudSeriesDrawTagEvent(SeriesIndex, ValueIndex);
			parent.RaiseOnOnTagCloudSeriesDrawTag(parent, e);
		}

		/// <summary>
		/// Only Y is returned; SeriesIndex, X and Z are inputs only.
		/// </summary>
		public virtual void OnSurfaceSeriesGetYValue(int SeriesIndex, int X, int Z, ref double Y)
		{
			ITChartEvents_OnSurfaceSeriesGetYValueEvent e = new ITChartEvents_OnSurfaceSeriesGetYValueEvent(SeriesIndex, X, Z, Y);
			parent.RaiseOnOnSurfaceSeriesGetYValue(parent, e);
			Y = e.Y;
		}

		/// <summary>
		/// Both ValueIndex and IgnoreValue are copied in and out, so a handler can change the index
		/// as well as the byte flag. The Sender series is input only.
		/// </summary>
		public virtual void OnDataTableToolFilterSeries(Series Sender, ref int ValueIndex, ref byte IgnoreValue)
		{
			ITChartEvents_OnDataTableToolFilterSeriesEvent e = new ITChartEvents_OnDataTableToolFilterSeriesEvent(Sender, ValueIndex, IgnoreValue);
			parent.RaiseOnOnDataTableToolFilterSeries(parent, e);
			ValueIndex = e.ValueIndex;
			IgnoreValue = e.IgnoreValue;
		}

		public virtual void OnSubChartToolDragged()
		{
			EventArgs e = new EventArgs();
			parent.RaiseOnOnSubChartToolDragged(parent, e);
		}

		public virtual void OnSubChartToolDragging()
		{
			EventArgs e = new EventArgs();
			parent.RaiseOnOnSubChartToolDragging(parent, e);
		}

		public virtual void OnSubChartToolResized()
		{
			EventArgs e = new EventArgs();
			parent.RaiseOnOnSubChartToolResized(parent, e);
		}

		public virtual void OnSubChartToolResizing()
		{
			EventArgs e = new EventArgs();
			parent.RaiseOnOnSubChartToolResizing(parent, e);
		}

		public virtual void OnAfterDraw()
		{
			EventArgs e = new EventArgs();
			parent.RaiseOnOnAfterDraw(parent, e);
		}

		public virtual void OnBeforeDrawSeries()
		{
			EventArgs e = new EventArgs();
			parent.RaiseOnOnBeforeDrawSeries(parent, e);
		}

		public virtual void OnBeforeDrawAxes()
		{
			EventArgs e = new EventArgs();
			parent.RaiseOnOnBeforeDrawAxes(parent, e);
		}

		public virtual void OnClick()
		{
			EventArgs e = new EventArgs();
			parent.RaiseOnOnClick(parent, e);
		}

		public virtual void OnClickAxis(PointerEvent Event, Axis The_Axis)
		{
			ITChartEvents_OnClickAxisEvent e = new ITChartEvents_OnClickAxisEvent(Event, The_Axis);
			parent.RaiseOnOnClickAxis(parent, e);
		}

		public virtual void OnClickBackground(PointerEvent Event)
		{
			ITChartEvents_OnClickBackgroundEvent e = new ITChartEvents_OnClickBackgroundEvent(Event);
			parent.RaiseOnOnClickBackground(parent, e);
		}

		public virtual void OnClickLegend(PointerEvent Event)
		{
			ITChartEvents_OnClickLegendEvent e = new ITChartEvents_OnClickLegendEvent(Event);
			parent.RaiseOnOnClickLegend(parent, e);
		}

		public virtual void OnClickSeries(PointerEvent Event, Series Series, int ValueIndex)
		{
			ITChartEvents_OnClickSeriesEvent e = new ITChartEvents_OnClickSeriesEvent(Event, Series, ValueIndex);
			parent.RaiseOnOnClickSeries(parent, e);
		}

		public virtual void OnDblClick()
		{
			EventArgs e = new EventArgs();
			parent.RaiseOnOnDblClick(parent, e);
		}

		public virtual void OnDragDrop(object Source, Series Series, int SerieIndex, int ValueIndex, int X, int Y)
		{
			ITChartEvents_OnDragDropEvent e = new ITChartEvents_OnDragDropEvent(Source, Series, SerieIndex, ValueIndex, X, Y);
			parent.RaiseOnOnDragDrop(parent, e);
		}

		/// <summary>
		/// Only CanDrop is written back; the other seven arguments, including State, are inputs.
		/// </summary>
		public virtual void OnDragOver(object Source, Series Series, int SerieIndex, int ValueIndex, int X, int Y, int State, ref int CanDrop)
		{
			ITChartEvents_OnDragOverEvent e = new ITChartEvents_OnDragOverEvent(Source, Series, SerieIndex, ValueIndex, X, Y, State, CanDrop);
			parent.RaiseOnOnDragOver(parent, e);
			CanDrop = e.CanDrop;
		}

		public virtual void OnEndDrag(object Sender, object Target)
		{
			ITChartEvents_OnEndDragEvent e = new ITChartEvents_OnEndDragEvent(Sender, Target);
			parent.RaiseOnOnEndDrag(parent, e);
		}

		public virtual void OnEnter()
		{
			EventArgs e = new EventArgs();
			parent.RaiseOnOnEnter(parent, e);
		}

		public virtual void OnExit()
		{
			EventArgs e = new EventArgs();
			parent.RaiseOnOnExit(parent, e);
		}

		/// <summary>
		/// LabelText is copied into the args object and back out. Example: passing "12" with a
		/// handler that assigns e.LabelText = "Dec" leaves LabelText as "Dec". Nothing checks for
		/// null, so a handler that assigns null hands null back to the caller.
		/// </summary>
		public virtual void OnGetAxisLabel(Axis Sender, int SeriesIndex, int ValueIndex, ref string LabelText)
		{
			ITChartEvents_OnGetAxisLabelEvent e = new ITChartEvents_OnGetAxisLabelEvent(Sender, SeriesIndex, ValueIndex, LabelText);
			parent.RaiseOnOnGetAxisLabel(parent, e);
			LabelText = e.LabelText;
		}

		/// <summary>
		/// All four edges are in/out and copied back one by one, so a handler may change any subset
		/// of them. Example: a handler that sets only e.Right from 200 to 250 returns Left, Top and
		/// Bottom as passed and Right as 250.
		/// </summary>
		public virtual void OnGetLegendRect(ref int Left, ref int Top, ref int Right, ref int Bottom)
		{
			ITChartEvents_OnGetLegendRectEvent e = new ITChartEvents_OnGetLegendRectEvent(Left, Top, Right, Bottom);
			parent.RaiseOnOnGetLegendRect(parent, e);
			Left = e.Left;
			Top = e.Top;
			Right = e.Right;
			Bottom = e.Bottom;
		}

		/// <summary>
		/// LabelValue and MoreLabels are both returned; the Sender axis and LabelIndex are inputs
		/// only.
		/// </summary>
		public virtual void OnGetNextAxisLabel(Axis Sender, int LabelIndex, ref double LabelValue, ref byte MoreLabels)
		{
			ITChartEvents_OnGetNextAxisLabelEvent e = new ITChartEvents_OnGetNextAxisLabelEvent(Sender, LabelIndex, LabelValue, MoreLabels);
			parent.RaiseOnOnGetNextAxisLabel(parent, e);
			LabelValue = e.LabelValue;
			MoreLabels = e.MoreLabels;
		}

		public virtual void OnMouseDown(EMouseButton Button, EShiftState Shift, int X, int Y)
		{
			ITChartEvents_OnMouseDownEvent e = new ITChartEvents_OnMouseDownEvent(Button, Shift, X, Y);
			parent.RaiseOnOnMouseDown(parent, e);
		}

		public virtual void OnMouseMove(EShiftState Shift, int X, int Y)
		{
			ITChartEvents_OnMouseMoveEvent e = new ITChartEvents_OnMouseMoveEvent(Shift, X, Y);
			parent.RaiseOnOnMouseMove(parent, e);
		}

		public virtual void OnMouseUp(EMouseButton Button, EShiftState Shift, int X, int Y)
		{
			ITChartEvents_OnMouseUpEvent e = new ITChartEvents_OnMouseUpEvent(Button, Shift, X, Y);
			parent.RaiseOnOnMouseUp(parent, e);
		}

		public virtual void OnPageChange()
		{
			EventArgs e = new EventArgs();
			parent.RaiseOnOnPageChange(parent, e);
		}

		public virtual void OnResize()
		{
			EventArgs e = new EventArgs();
			parent.RaiseOnOnResize(parent, e);
		}

		public virtual void OnScroll()
		{
			EventArgs e = new EventArgs();
			parent.RaiseOnOnScroll(parent, e);
		}

		public virtual void OnStartDrag()
		{
			EventArgs e = new EventArgs();
			parent.RaiseOnOnStartDrag(parent, e);
		}

		public virtual void OnUndoZoom()
		{
			EventArgs e = new EventArgs();
			parent.RaiseOnOnUndoZoom(parent, e);
		}

		public virtual void OnZoom()
		{
			EventArgs e = new EventArgs();
			parent.RaiseOnOnZoom(parent, e);
		}

		/// <summary>
		/// MaxVal is a plain by-value parameter, so only MinVal and Allow are copied back after the
		/// raise.
		/// </summary>
		public virtual void OnAllowScroll(ref int MinVal, int MaxVal, ref byte Allow)
		{
			ITChartEvents_OnAllowScrollEvent e = new ITChartEvents_OnAllowScrollEvent(MinVal, MaxVal, Allow);
			parent.RaiseOnOnAllowScroll(parent, e);
			MinVal = e.MinVal;
			Allow = e.Allow;
		}

		/// <summary>
		/// X and Y for the legend item at ItemIndex are copied back together after the raise.
		/// </summary>
		public virtual void OnGetLegendPos(int ItemIndex, ref int X, ref int Y)
		{
			ITChartEvents_OnGetLegendPosEvent e = new ITChartEvents_OnGetLegendPosEvent(ItemIndex, X, Y);
			parent.RaiseOnOnGetLegendPos(parent, e);
			X = e.X;
			Y = e.Y;
		}

		/// <summary>
		/// LegendText for ValueIndex is written back from the args object after the handlers run.
		/// </summary>
		public virtual void OnGetLegendText(int ValueIndex, ref string LegendText)
		{
			ITChartEvents_OnGetLegendTextEvent e = new ITChartEvents_OnGetLegendTextEvent(ValueIndex, LegendText);
			parent.RaiseOnOnGetLegendText(parent, e);
			LegendText = e.LegendText;
		}

		public virtual void OnDatabaseRecord(Series Sender, int RecordIndex)
		{
			ITChartEvents_OnDatabaseRecordEvent e = new ITChartEvents_OnDatabaseRecordEvent(Sender, RecordIndex);
			parent.RaiseOnOnDatabaseRecord(parent, e);
		}

		public virtual void OnTimer()
		{
			EventArgs e = new EventArgs();
			parent.RaiseOnOnTimer(parent, e);
		}

		/// <summary>
		/// MarkText is copied back, so a handler can replace the mark text for the point at
		/// SeriesIndex and ValueIndex.
		/// </summary>
		public virtual void OnGetSeriesMark(int SeriesIndex, int ValueIndex, ref string MarkText)
		{
			ITChartEvents_OnGetSeriesMarkEvent e = new ITChartEvents_OnGetSeriesMarkEvent(SeriesIndex, ValueIndex, MarkText);
			parent.RaiseOnOnGetSeriesMark(parent, e);
			MarkText = e.MarkText;
		}

		/// <summary>
		/// The EPointerStyle left in e.AStyle after the raise replaces the caller's style for this
		/// point.
		/// </summary>
		public virtual void OnGetSeriesPointerStyle(int SeriesIndex, int ValueIndex, ref EPointerStyle AStyle)
		{
			ITChartEvents_OnGetSeriesPointerStyleEvent e = new ITChartEvents_OnGetSeriesPointerStyleEvent(SeriesIndex, ValueIndex, AStyle);
			parent.RaiseOnOnGetSeriesPointerStyle(parent, e);
			AStyle = e.AStyle;
		}

		/// <summary>
		/// Both the level value and its color are returned. System.Drawing.Color is a struct, so
		/// the assignment replaces the caller's whole value.
		/// </summary>
		public virtual void OnGetSeriesContourLevel(int SeriesIndex, int LevelIndex, ref double LevelValue, ref System.Drawing.Color LevelColor)
		{
			ITChartEvents_OnGetSeriesContourLevelEvent e = new ITChartEvents_OnGetSeriesContourLevelEvent(SeriesIndex, LevelIndex, LevelValue, LevelColor);
			parent.RaiseOnOnGetSeriesContourLevel(parent, e);
			LevelValue = e.LevelValue;
			LevelColor = e.LevelColor;
		}

		public virtual void OnBeforeDrawChart()
		{
			EventArgs e = new EventArgs();
			parent.RaiseOnOnBeforeDrawChart(parent, e);
		}

		public virtual void OnSeriesBeforeDrawValues(int SeriesIndex)
		{
			ITChartEvents_OnSeriesBeforeDrawValuesEvent e = new ITChartEvents_OnSeriesBeforeDrawValuesEvent(SeriesIndex);
			parent.RaiseOnOnSeriesBeforeDrawValues(parent, e);
		}

		public virtual void OnSeriesAfterDrawValues(int SeriesIndex)
		{
			ITChartEvents_OnSeriesAfterDrawValuesEvent e = new ITChartEvents_OnSeriesAfterDrawValuesEvent(SeriesIndex);
			parent.RaiseOnOnSeriesAfterDrawValues(parent, e);
		}

		/// <summary>
		/// Text is returned to the caller; Sender is passed through unchanged as an object.
		/// </summary>
		public virtual void OnMarkTipToolGetText(object Sender, ref string Text)
		{
			ITChartEvents_OnMarkTipToolGetTextEvent e = new ITChartEvents_OnMarkTipToolGetTextEvent(Sender, Text);
			parent.RaiseOnOnMarkTipToolGetText(parent, e);
			Text = e.Text;
		}

		public virtual void OnCursorToolChange(int ValueIndex)
		{
			ITChartEvents_OnCursorToolChangeEvent e = new ITChartEvents_OnCursorToolChangeEvent(ValueIndex);
			parent.RaiseOnOnCursorToolChange(parent, e);
		}

		public virtual void OnDrawLineToolLineDrag()
		{
			EventArgs e = new EventArgs();
			parent.RaiseOnOnDrawLineToolLineDrag(parent, e);
		}

		public virtual void OnDrawLineToolNewLine()
		{
			EventArgs e = new EventArgs();
			parent.RaiseOnOnDrawLineToolNewLine(parent, e);
		}

		public virtual void OnDrawLineToolDraggedLine()
		{
			EventArgs e = new EventArgs();
			parent.RaiseOnOnDrawLineToolDraggedLine(parent, e);
		}

		public virtual void OnDrawLineToolSelectLine()
		{
			EventArgs e = new EventArgs();
			parent.RaiseOnOnDrawLineToolSelectLine(parent, e);
		}

		/// <summary>
		/// Of the five arguments, only Color is ref and written back; Event, Date, WeekDay and
		/// Value are inputs only.
		/// </summary>
		public virtual void OnCalendarSeriesChange(PointerEvent Event, int Date, int WeekDay, double Value, ref System.Drawing.Color Color)
		{
			ITChartEvents_OnCalendarSeriesChangeEvent e = new ITChartEvents_OnCalendarSeriesChangeEvent(Event, Date, WeekDay, Value, Color);
			parent.RaiseOnOnCalendarSeriesChange(parent, e);
			Color = e.Color;
		}

		public virtual void OnSeriesBeforeAdd(int SeriesIndex)
		{
			ITChartEvents_OnSeriesBeforeAddEvent e = new ITChartEvents_OnSeriesBeforeAddEvent(SeriesIndex);
			parent.RaiseOnOnSeriesBeforeAdd(parent, e);
		}

		public virtual void OnMouseEnterSeries(int SeriesIndex)
		{
			ITChartEvents_OnMouseEnterSeriesEvent e = new ITChartEvents_OnMouseEnterSeriesEvent(SeriesIndex);
			parent.RaiseOnOnMouseEnterSeries(parent, e);
		}

		public virtual void OnMouseLeaveSeries(int SeriesIndex)
		{
			ITChartEvents_OnMouseLeaveSeriesEvent e = new ITChartEvents_OnMouseLeaveSeriesEvent(SeriesIndex);
			parent.RaiseOnOnMouseLeaveSeries(parent, e);
		}

		public virtual void OnSeriesContourBeforeDrawLevel(int SeriesIndex, int LevelIndex)
		{
			ITChartEvents_OnSeriesContourBeforeDrawLevelEvent e = new ITChartEvents_OnSeriesContourBeforeDrawLevelEvent(SeriesIndex, LevelIndex);
			parent.RaiseOnOnSeriesContourBeforeDrawLevel(parent, e);
		}

		public virtual void OnSeriesAnimationToolStep(int Step)
		{
			ITChartEvents_OnSeriesAnimationToolStepEvent e = new ITChartEvents_OnSeriesAnimationToolStepEvent(Step);
			parent.RaiseOnOnSeriesAnimationToolStep(parent, e);
		}

		public virtual void OnGanttToolDragBar(int aSeries, int aPointIndex, int X, int Y)
		{
			ITChartEvents_OnGanttToolDragBarEvent e = new ITChartEvents_OnGanttToolDragBarEvent(aSeries, aPointIndex, X, Y);
			parent.RaiseOnOnGanttToolDragBar(parent, e);
		}

		public virtual void OnGanttToolResizeBar(int aSeries, int aPointIndex, int X, int Y)
		{
			ITChartEvents_OnGanttToolResizeBarEvent e = new ITChartEvents_OnGanttToolResizeBarEvent(aSeries, aPointIndex, X, Y);
			parent.RaiseOnOnGanttToolResizeBar(parent, e);
		}

		/// <summary>
		/// StartIndex and EndIndex are both returned, so a handler can change either bound of the
		/// index range; Function and Source are inputs only.
		/// </summary>
		public virtual void OnFunctionCalculate(SeriesFunction Function, Series Source, ref int StartIndex, ref int EndIndex)
		{
			ITChartEvents_OnFunctionCalculateEvent e = new ITChartEvents_OnFunctionCalculateEvent(Function, Source, StartIndex, EndIndex);
			parent.RaiseOnOnFunctionCalculate(parent, e);
			StartIndex = e.StartIndex;
			EndIndex = e.EndIndex;
		}

		public virtual void OnCompressFunctionGetDate(int I, ref DateTime Date, Series SeriesOf)
		{
			ITChartEvents_OnCompressFunctionGetDateEvent e = new ITChartEvents_OnCompressFunctionGetDateEvent(I, Date, SeriesOf);
			parent.RaiseOnOnCompressFunctionGetDate(parent, e);
			Date = e.Date;
		}

		public virtual void OnGaugeChange(int SeriesIndex)
		{
			ITChartEvents_OnGaugeChangeEvent e = new ITChartEvents_OnGaugeChangeEvent(SeriesIndex);
			parent.RaiseOnOnGaugeChange(parent, e);
		}

		public virtual void OnNearestToolChange()
		{
			EventArgs e = new EventArgs();
			parent.RaiseOnOnNearestToolChange(parent, e);
		}

		public virtual void OnBeforePrint()
		{
			EventArgs e = new EventArgs();
			parent.RaiseOnOnBeforePrint(parent, e);
		}

		public virtual void OnKeyDown(int KeyCode, EShiftState Shift)
		{
			ITChartEvents_OnKeyDownEvent e = new ITChartEvents_OnKeyDownEvent(KeyCode, Shift);
			parent.RaiseOnOnKeyDown(parent, e);
		}

		public virtual void OnKeyUp(int KeyCode, EShiftState Shift)
		{
			ITChartEvents_OnKeyUpEvent e = new ITChartEvents_OnKeyUpEvent(KeyCode, Shift);
			parent.RaiseOnOnKeyUp(parent, e);
		}

		public virtual void OnLegendScrollBarToolScrolled()
		{
			EventArgs e = new EventArgs();
			parent.RaiseOnOnLegendScrollBarToolScrolled(parent, e);
		}

		public virtual void OnSurfaceNearestToolSelectCell()
		{
			EventArgs e = new EventArgs();
			parent.RaiseOnOnSurfaceNearestToolSelectCell(parent, e);
		}

		/// <summary>
		/// This is the largest callback: of its eighteen parameters, fourteen are ref and copied
		/// back below. Sender, aSurface, Val and Y are inputs only, so any change a handler makes
		/// to e.Y is not returned.
		/// </summary>
		public virtual void OnDrawAxisLabel(Axis Sender, IntPtr aSurface, ref byte DrawLabel, double Val, ref int X, int Y, ref int RectLeft, ref int RectTop, ref int RectRight, ref int RectBottom, ref int AxisX, ref int AxisY, ref int AxisX2, ref int AxisY2, ref int LabelWidth, ref int LabelHeight, ref int TickLength, ref string TextValue)
		{
			ITChartEvents_OnDrawAxisLabelEvent e = new ITChartEvents_OnDrawAxisLabelEvent(Sender, aSurface, DrawLabel, Val, X, Y, RectLeft, RectTop, RectRight, RectBottom, AxisX, AxisY, AxisX2, AxisY2, LabelWidth, LabelHeight, TickLength, TextValue);
			parent.RaiseOnOnDrawAxisLabel(parent, e);
			// Each ref parameter needs its own assignment here. A ref parameter without one would
			// drop the handler's value without any error.
			DrawLabel = e.DrawLabel;
			X = e.X;
			RectLeft = e.RectLeft;
			RectTop = e.RectTop;
			RectRight = e.RectRight;
			RectBottom = e.RectBottom;
			AxisX = e.AxisX;
			AxisY = e.AxisY;
			AxisX2 = e.AxisX2;
			AxisY2 = e.AxisY2;
			LabelWidth = e.LabelWidth;
			LabelHeight = e.LabelHeight;
			TickLength = e.TickLength;
			TextValue = e.TextValue;
		}

		public virtual void OnLegendDrawSymbol(int SeriesIndex, int ValueIndex, int RectLeft, int RectTop, int RectRight, int RectBottom)
		{
			ITChartEvents_OnLegendDrawSymbolEvent e = new ITChartEvents_OnLegendDrawSymbolEvent(SeriesIndex, ValueIndex, RectLeft, RectTop, RectRight, RectBottom);
			parent.RaiseOnOnLegendDrawSymbol(parent, e);
		}

		public virtual void OnColorBandToolClick(Axis The_Axis)
		{
			ITChartEvents_OnColorBandToolClickEvent e = new ITChartEvents_OnColorBandToolClickEvent(The_Axis);
			parent.RaiseOnOnColorBandToolClick(parent, e);
		}

		public virtual void OnRotateToolRotate()
		{
			EventArgs e = new EventArgs();
			parent.RaiseOnOnRotateToolRotate(parent, e);
		}

		public virtual void OnColorLineToolBeginDragLine()
		{
			EventArgs e = new EventArgs();
			parent.RaiseOnOnColorLineToolBeginDragLine(parent, e);
		}

		public virtual void OnColorLineToolDragLine()
		{
			EventArgs e = new EventArgs();
			parent.RaiseOnOnColorLineToolDragLine(parent, e);
		}

		public virtual void OnColorLineToolEndDragLine()
		{
			EventArgs e = new EventArgs();
			parent.RaiseOnOnColorLineToolEndDragLine(parent, e);
		}

		/// <summary>
		/// DrawLine is a ref byte that a handler may change; SeriesIndex is input only.
		/// </summary>
		public virtual void OnDragPointToolDragPoint(int SeriesIndex, ref byte DrawLine)
		{
			ITChartEvents_OnDragPointToolDragPointEvent e = new ITChartEvents_OnDragPointToolDragPointEvent(SeriesIndex, DrawLine);
			parent.RaiseOnOnDragPointToolDragPoint(parent, e);
			DrawLine = e.DrawLine;
		}

		/// <summary>
		/// Hover arrives by value, so unlike the byte flags in other callbacks, nothing is returned
		/// here.
		/// </summary>
		public virtual void OnDrawLineToolSelecting(int X, int Y, byte Hover)
		{
			ITChartEvents_OnDrawLineToolSelectingEvent e = new ITChartEvents_OnDrawLineToolSelectingEvent(X, Y, Hover);
			parent.RaiseOnOnDrawLineToolSelecting(parent, e);
		}

		public virtual void OnSelectorToolDragged()
		{
			EventArgs e = new EventArgs();
			parent.RaiseOnOnSelectorToolDragged(parent, e);
		}

		public virtual void OnSelectorToolDragging()
		{
			EventArgs e = new EventArgs();
			parent.RaiseOnOnSelectorToolDragging(parent, e);
		}

		public virtual void OnSelectorToolResized()
		{
			EventArgs e = new EventArgs();
			parent.RaiseOnOnSelectorToolResized(parent, e);
		}

		public virtual void OnSelectorToolResizing()
		{
			EventArgs e = new EventArgs();
			parent.RaiseOnOnSelectorToolResizing(parent, e);
		}

		public virtual void OnSelectorToolSelected()
		{
			EventArgs e = new EventArgs();
			parent.RaiseOnOnSelectorToolSelected(parent, e);
		}

		public virtual void OnAnnotationToolClick(object Sender)
		{
			ITChartEvents_OnAnnotationToolClickEvent e = new ITChartEvents_OnAnnotationToolClickEvent(Sender);
			parent.RaiseOnOnAnnotationToolClick(parent, e);
		}

		public virtual void OnRectangleToolDragging()
		{
			EventArgs e = new EventArgs();
			parent.RaiseOnOnRectangleToolDragging(parent, e);
		}

		public virtual void OnRectangleToolResizing()
		{
			EventArgs e = new EventArgs();
			parent.RaiseOnOnRectangleToolResizing(parent, e);
		}

		public virtual void OnRectangleToolClick(EMouseButton Button, EShiftState Shift, int X, int Y)
		{
			ITChartEvents_OnRectangleToolClickEvent e = new ITChartEvents_OnRectangleToolClickEvent(Button, Shift, X, Y);
			parent.RaiseOnOnRectangleToolClick(parent, e);
		}

		public virtual void OnSeriesAfterAdd(int SeriesIndex, int ValueIndex)
		{
			ITChartEvents_OnSeriesAfterAddEvent e = new ITChartEvents_OnSeriesAfterAddEvent(SeriesIndex, ValueIndex);
			parent.RaiseOnOnSeriesAfterAdd(parent, e);
		}

		/// <summary>
		/// BarStyle is routed through ITChartEvents_OnGetSeriesBarStyleEvent, whose writable
		/// BarStyle field a handler may overwrite before it is copied back here.
		/// </summary>
		public virtual void OnGetSeriesBarStyle(int SeriesIndex, int ValueIndex, ref EBarStyle BarStyle)
		{
			ITChartEvents_OnGetSeriesBarStyleEvent e = new ITChartEvents_OnGetSeriesBarStyleEvent(SeriesIndex, ValueIndex, BarStyle);
			parent.RaiseOnOnGetSeriesBarStyle(parent, e);
			BarStyle = e.BarStyle;
		}

		public virtual void OnVideoToolNewFrame()
		{
			EventArgs e = new EventArgs();
			parent.RaiseOnOnVideoToolNewFrame(parent, e);
		}

		public virtual void OnVideoToolStart()
		{
			EventArgs e = new EventArgs();
			parent.RaiseOnOnVideoToolStart(parent, e);
		}

		public virtual void OnVideoToolStop()
		{
			EventArgs e = new EventArgs();
			parent.RaiseOnOnVideoToolStop(parent, e);
		}

		public virtual void OnVideoPlayerToolFrame()
		{
			EventArgs e = new EventArgs();
			parent.RaiseOnOnVideoPlayerToolFrame(parent, e);
		}

		public virtual void OnOpenGLInit()
		{
			EventArgs e = new EventArgs();
			parent.RaiseOnOnOpenGLInit(parent, e);
		}
	}
}
