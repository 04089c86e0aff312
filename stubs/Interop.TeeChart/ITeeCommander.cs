// Stands in for the TeeChart ActiveX interop assembly (Interop.TeeChart): only the members the AxTeeChart wrappers call.
namespace TeeChart
{
    /// <summary>
    /// Unlike the interop assembly's ITeeCommander, this interface carries no ComImport or Guid
    /// attributes, so it cannot reach a real COM object.
    /// </summary>
    public interface ITeeCommander
    {
        void AboutBox();
        void RepositionControls();
        TChart Chart { set; }
        int ChartLink { set; }
        bool LabelValues { get; set; }
        uint Color { get; set; }
        bool Enabled { get; set; }
        TeeEditor Editor { set; }
        TeePreviewer Previewer { set; }
        int EditorLink { set; }
        int PreviewerLink { set; }
        bool Vertical { get; set; }
        object Controls { get; set; }
        object Buttons { get; set; }
        EPanelBevel BevelInner { get; set; }
        EPanelBevel BevelOuter { get; set; }
        int BevelWidth { get; set; }
        int BevelOffset { get; set; }
        EBorderStyle BorderStyle { get; set; }
        ETeeCommanderControls DefaultButton { get; set; }
        ITeeCommanderButton Button3D { get; }
        ITeeCommanderButton ButtonCopy { get; }
        ITeeCommanderButton ButtonDepth { get; }
        ITeeCommanderButton ButtonEdit { get; }
        ITeeCommanderButton ButtonMove { get; }
        ITeeCommanderButton ButtonNormal { get; }
        ITeeCommanderButton ButtonPrint { get; }
        ITeeCommanderButton ButtonRotate { get; }
        ITeeCommanderButton ButtonSave { get; }
        ITeeCommanderButton ButtonZoom { get; }
        IGradient Gradient { get; }
        bool FullRotation { get; set; }
        int RotateInertia { get; set; }
    }
}
