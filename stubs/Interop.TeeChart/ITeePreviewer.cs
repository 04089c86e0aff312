// Stands in for the TeeChart ActiveX interop assembly (Interop.TeeChart): only the members the AxTeeChart wrappers call.
namespace TeeChart
{
    public interface ITeePreviewer
    {
        void AboutBox();
        void ShowPreview();
        TChart Chart { set; }
        int ChartLink { set; }
        string PreviewTitle { get; set; }
        uint PaperColor { get; set; }
        int PreviewerLink { get; }
        bool Maximized { get; set; }
        ITeePreviewerOptions Options { get; }
    }
}
