// Stands in for the TeeChart ActiveX interop assembly (Interop.TeeChart): only the members the AxTeeChart wrappers call.
namespace TeeChart
{
    public interface ISeriesXMLSource
    {
        void AboutBox();
        void Open();
        void Close();
        void Load();
        void LoadFromFile(string fileName);
        void LoadFromURL(string uRL);
        TChart Chart { set; }
        int ChartLink { set; }
        bool Active { get; set; }
        object Series { get; set; }
        string FileName { get; set; }
        ELoadMode LoadMode { get; set; }
        string SeriesNode { get; set; }
        string ValueSource { get; set; }
        IStrings XML { get; }
    }
}
