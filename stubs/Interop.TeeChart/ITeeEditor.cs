// Stands in for the TeeChart ActiveX interop assembly (Interop.TeeChart): only the members the AxTeeChart wrappers call.
namespace TeeChart
{
    public interface ITeeEditor
    {
        void AboutBox();
        void ShowEditor();
        TChart Chart { set; }
        int ChartLink { set; }
        string EditorTitle { get; set; }
        ETeeEditorPage DefaultPage { get; set; }
        bool AutoRepaint { get; set; }
        ITeeEditorShowPages ShowPages { get; }
        int EditorLink { get; }
        ITeeEditorOptions Options { get; }
        bool TreeView { get; set; }
        bool HighLightTabs { get; set; }
        int PixelsPerInch { get; set; }
        bool RememberPosition { get; set; }
        int GalleryHeight { get; set; }
        int GalleryWidth { get; set; }
        int Height { get; set; }
        int Width { get; set; }
    }
}
