/*
 * Checks that the event multicasters turn calls on their sink methods into .NET events on the
 * wrapper control they were built for, with that control as the sender, and that a wrapper member
 * used with no ActiveX control behind it throws. Each test builds a wrapper and a multicaster on
 * it, subscribes handlers, calls the sink methods directly, then asserts on what the handlers
 * captured.
 */
using System;
using System.Windows.Forms;
using AxTeeChart;
using TeeChart;
using Xunit;

public class AxTeeChartTests
{
    [Fact]
    public void ChartSinkRaisesChartEvents()
    {
        var chart = new AxTChart();
        var sink = new AxTChartEventMulticaster(chart);
        object drawn = null;
        ITChartEvents_OnMouseDownEvent down = null;
        chart.OnAfterDraw += (s, e) => drawn = s;
        chart.OnMouseDown += (s, e) => down = e;
        // The handler appends to LabelText, so the assertion on label below only passes if the
        // multicaster copies the event's LabelText back into the ref argument.
        chart.OnGetAxisLabel += (s, e) => e.LabelText += "!";

        sink.OnAfterDraw();
        sink.OnMouseDown((EMouseButton)1, (EShiftState)2, 10, 20);
        string label = "5";
        // Only the ref label matters here; the first three arguments just fill the signature.
        sink.OnGetAxisLabel(null, 0, 3, ref label);

        Assert.Same(chart, drawn);
        // Packing the four values into object arrays checks button, shift state and both
        // coordinates in one assertion.
        Assert.Equal(new object[] { (EMouseButton)1, (EShiftState)2, 10, 20 }, new object[] { down.Button, down.Shift, down.X, down.Y });
        Assert.Equal("5!", label);
    }

    [Fact]
    public void ListBoxSinkRaisesListBoxEvents()
    {
        var listBox = new AxTeeListBox();
        var sink = new AxTeeListBoxEventMulticaster(listBox);
        object refreshed = null;
        ITeeListBoxEvents_OnChangeOrderEvent order = null;
        listBox.OnRefresh += (s, e) => refreshed = s;
        listBox.OnChangeOrder += (s, e) => order = e;

        sink.OnRefresh();
        sink.OnChangeOrder(1, 2);

        Assert.Same(listBox, refreshed);
        Assert.Equal(new[] { 1, 2 }, new[] { order.seriesIndex1, order.seriesIndex2 });
    }

    [Fact]
    public void MemberWithoutControlThrowsNamingIt()
    {
        var ex = Assert.Throws<AxHost.InvalidActiveXStateException>(() => new AxTChart().SeriesCount);
        // ToString includes the message, so this checks that the exception text names the member
        // that was used.
        Assert.Contains("SeriesCount", ex.ToString());
    }
}
