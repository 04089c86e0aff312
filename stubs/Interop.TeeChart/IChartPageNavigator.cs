// Stands in for the TeeChart ActiveX interop assembly (Interop.TeeChart): only the members the AxTeeChart wrappers call.
namespace TeeChart
{
    public interface IChartPageNavigator
    {
        void AboutBox();
        void EnableButtons();
        TChart Chart { set; }
        int ChartLink { set; }
        uint Color { get; set; }
    }
}
