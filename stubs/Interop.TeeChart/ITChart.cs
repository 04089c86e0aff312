// Stands in for the TeeChart ActiveX interop assembly (Interop.TeeChart): only the members the AxTeeChart wrappers call.
namespace TeeChart
{
    /// <summary>
    /// Unlike ITChart in the TeeChart interop assembly, this interface has no ComImport, Guid or
    /// DispId attributes, so no real TeeChart COM object can be reached through it; calls go only
    /// to plain .NET implementations.
    /// </summary>
    public interface ITChart
    {
        bool EditStrings(ref string strings, bool readOnly);
        int MultiLineTextWidth(string aString, int numLines, ETextFormat textFormat);
        int MultiLineTextHeight(string aString, int numLines, ETextFormat textFormat);
        ISeries CreateNewSeriesGallery(int aGalleryWidth, int aGalleryHeight);
        int ActiveSeriesLegend(int itemIndex);
        ISeries get_aSeries(int seriesIndex);
        void AboutBox();
        int AddSeries(ESeriesClass seriesClass);
        void ChangeSeriesType(int seriesIndex, ESeriesClass newSeriesType);
        int CloneSeries(int sourceSeriesIndex);
        void Draw(int dC, int left, int top, int right, int bottom);
        void ExchangeSeries(int series1, int series2);
        double GetDateTimeStep(EDateTimeStep dateTimeStep);
        uint GetFreeSeriesColor(bool checkBackgroundColor);
        ISeries GetLabelsSeries(EAxisType destAxis);
        bool IsFreeSeriesColor(uint aColor, bool checkBackgroundColor);
        void RemoveAllSeries();
        void RemoveSeries(int seriesIndex);
        void Repaint();
        string SeriesTitleLegend(int aSeriesIndex);
        void ShowEditor(int seriesIndex);
        void StopMouse();
        void EditOneSeries(int seriesIndex);
        void ChartRect(int left, int top, int right, int bottom);
        void ClearChart();
        void RefreshData();
        ISeries Series(int seriesIndex);
        void ShowThemesEditor();
        void SetTheme(EChartTheme aTheme, EColorPalette aPalette);
        void ApplyPalette(EColorPalette paletteIndex);
        void ApplyCustomPalette(object colorArray);
        IAspect Aspect { get; }
        IAxes Axis { get; }
        ICanvas Canvas { get; }
        bool ClipPoints { get; set; }
        short Cursor { get; set; }
        short DragCursor { get; set; }
        EDragMode DragMode { get; set; }
        bool Enabled { get; set; }
        IExport Export { get; }
        ITitles Footer { get; }
        IPen Frame { get; }
        ITitles Header { get; }
        int Height { get; set; }
        IImport Import { get; }
        int Left { get; set; }
        ILegend Legend { get; }
        IPage Page { get; }
        IPanel Panel { get; }
        IPrinter Printer { get; }
        IScroll Scroll { get; }
        int SeriesCount { get; }
        int Top { get; set; }
        bool Visible { get; set; }
        IWalls Walls { get; }
        int Width { get; set; }
        IZoom Zoom { get; }
        bool TimerEnabled { get; set; }
        int TimerInterval { get; set; }
        bool AutoRepaint { get; set; }
        IEnvironment Environment { get; }
        int ChartLink { get; }
        ITeePoint2D MousePosition { get; }
        IToolList Tools { get; }
        ITitles SubHeader { get; }
        ITitles SubFooter { get; }
        ISeriesList SeriesList { get; }
        string Hint { get; set; }
        bool ShowHint { get; set; }
        string Version { get; }
        bool CustomChartRect { get; set; }
        bool Monochrome { get; set; }
        short OriginalCursor { get; set; }
        bool Printing { get; }
        int ChartHeight { get; }
        int ChartWidth { get; }
        ITeeRect ChartBounds { get; }
        bool BufferedDisplay { get; set; }
        bool CanClip { get; }
        ITeeRect GetChartRect { get; }
        ELanguage Language { get; set; }
        ELanguage Languaged { get; set; }
        IAnimationList Animations { get; }
        ITeePanning Panning { get; }
    }
}
