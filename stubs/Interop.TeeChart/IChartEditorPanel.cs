// Stands in for the TeeChart ActiveX interop assembly (Interop.TeeChart): only the members the AxTeeChart wrappers call.
namespace TeeChart
{
    public interface IChartEditorPanel
    {
        void AboutBox();
        void SelectUnderMouse();
        TChart Chart { set; }
        int ChartLink { set; }
        EPanelBevel BevelOuter { get; set; }
        TeeEditor Editor { set; }
        int EditorLink { set; }
        IPageControl MainPage { get; }
        IPageControl SubPage { get; }
    }
}
