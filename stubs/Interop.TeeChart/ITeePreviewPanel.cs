// Stands in for the TeeChart ActiveX interop assembly (Interop.TeeChart): only the members the AxTeeChart wrappers call.
namespace TeeChart
{
    public interface ITeePreviewPanel
    {
        void AboutBox();
        void Repaint();
        void AddChart(TChart value);
        void PrintPage();
        void AddChartLink(int value);
        void ShowEditor();
        TChart Chart { set; }
        int ChartLink { set; }
        bool AllowResize { get; set; }
        bool AllowMove { get; set; }
        bool AsBitmap { get; set; }
        bool DragImage { get; set; }
        ETeePreviewPanelOrientation Orientation { get; set; }
        uint PaperColor { get; set; }
        uint ShadowColor { get; set; }
        int ShadowSize { get; set; }
        bool ShowImage { get; set; }
        string Title { get; set; }
        ITeePanelsList Panels { get; }
        IGradient Gradient { get; }
        IPen Margins { get; }
        ICanvas Canvas { get; }
        ITeeRect PaperRect { get; }
    }
}
