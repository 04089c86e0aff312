// Stands in for the TeeChart ActiveX interop assembly (Interop.TeeChart): the list box's event sink, the methods AxTeeListBoxEventMulticaster implements.
namespace TeeChart
{
    public interface ITeeListBoxEvents
    {
        void OnDblClickSeries(int seriesIndex);
        void OnClick();
        void OnChangeActive(int seriesIndex);
        void OnMouseUp(EMouseButton button, EShiftState shift, int x, int y);
        void OnMouseDown(EMouseButton button, EShiftState shift, int x, int y);
        void OnMouseMove(EShiftState shift, int x, int y);
        void OnChangeColor(int seriesIndex);
        void OnChangeOrder(int seriesIndex1, int seriesIndex2);
        void OnOtherItemsChange();
        void OnRefresh();
        void OnRemovedSeries(int seriesIndex);
    }
}
