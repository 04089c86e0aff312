// Stands in for the TeeChart ActiveX interop assembly (Interop.TeeChart): only the members the AxTeeChart wrappers call.
namespace TeeChart
{
    public interface ISeriesTextSource
    {
        void AboutBox();
        void Open();
        void Close();
        void Load();
        void LoadFromFile(string fileName);
        void LoadFromURL(string uRL);
        void LoadAsStream(object aStream);
        ISeriesTextField AddField(string aName, int aIndex);
        void LoadFromStrings(string aStrings);
        TChart Chart { set; }
        int ChartLink { set; }
        bool Active { get; set; }
        object Series { get; set; }
        string FileName { get; set; }
        ELoadMode LoadMode { get; set; }
        int HeaderLines { get; set; }
        ISeriesTextFields Fields { get; }
        string FieldSeparator { get; set; }
    }
}
