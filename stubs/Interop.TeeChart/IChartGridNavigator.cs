// Stands in for the TeeChart ActiveX interop assembly (Interop.TeeChart): only the members the AxTeeChart wrappers call.
namespace TeeChart
{
    public interface IChartGridNavigator
    {
        void EnableButtons();
        ChartGrid Grid { set; }
        int GridLink { set; }
        uint Color { get; set; }
    }
}
