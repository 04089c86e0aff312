// Stands in for the TeeChart ActiveX interop assembly (Interop.TeeChart): only the members the AxTeeChart wrappers call.
namespace TeeChart
{
    public interface ICrossTabSource
    {
        void AboutBox();
        void Open();
        void Close();
        void Load();
        TChart Chart { set; }
        int ChartLink { set; }
        bool Active { get; set; }
        object Series { get; set; }
        bool CaseSensitive { get; set; }
        object DataSet { get; set; }
        EGroupFormula Formula { get; set; }
        string GroupField { get; set; }
        string LabelField { get; set; }
        string ValueField { get; set; }
        bool HideSeries { get; set; }
    }
}
