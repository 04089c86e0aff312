/*
 * Wraps three TeeChart ActiveX data-source controls as Windows Forms AxHost controls, and declares
 * the handler delegates for chart, grid and list-box events. Each wrapper passes its COM class id
 * to AxHost. When AxHost calls AttachInterfaces, the wrapper fetches the live object through
 * GetOcx and keeps it in a private ocx field. Every property and method then checks that field and
 * forwards the call unchanged, with no state or validation of its own. So nothing works until
 * AxHost has attached the control. Before that, or if the cast in AttachInterfaces failed, each
 * member throws InvalidActiveXStateException.
 */
using Microsoft.Win32;
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.Expando;
using System.Windows.Forms;

namespace AxTeeChart
{
    /// <summary>
    /// The Clsid attribute and the string given to the base constructor name the same COM class,
    /// here in lower case and there in upper case. Keep the two in step when changing the class id,
    /// since AxHost creates the object from the constructor argument.
    /// </summary>
    [
        DesignTimeVisible(true),
        AxHost.Clsid("{05401c7c-0cb4-4354-abc0-7369f8a4971a}")
    ]
    public class AxSeriesXMLSource : AxHost
    {
        #region Metodos Automaticos ---TeeChart.ISeriesXMLSource---
        /// <summary>
        /// The typed interface of the hosted control. Only AttachInterfaces assigns it, so it stays
        /// null until AxHost has created and attached the ActiveX object, and it stays null if that
        /// cast failed.
        /// </summary>
        private TeeChart.ISeriesXMLSource ocx;

        /// <summary>
        /// The constructor only hands the class id to AxHost and registers the about-box delegate;
        /// it neither creates the COM object nor sets ocx.
        /// </summary>
        public AxSeriesXMLSource()
            : base("05401C7C-0CB4-4354-ABC0-7369F8A4971A")
        {
            // Lets the designer offer an About command for this control. AboutBox throws while ocx
            // is null, so the command only works once the control has been attached.
            this.SetAboutBoxDelegate(new AxHost.AboutBoxDelegate(this.AboutBox));
        }
        
        /// <summary>
        /// The property is write-only: with no getter, a chart assigned here can't be read back
        /// through this wrapper. Browsable(false) hides it from the property grid and Hidden keeps
        /// the designer from writing it into generated code, so it has to be assigned in code at
        /// run time.
        /// </summary>
        [Browsable(false), DispId(0x2c), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual TeeChart.TChart Chart
        {
            set
            {
                // The same null guard opens every member of all three wrappers. A call made before
                // attachment, or after a failed cast, becomes an InvalidActiveXStateException that
                // names the member and the kind of call (get, set or method) instead of a
                // NullReferenceException.
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("Chart", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.Chart = value;
            }
        }

        /// <summary>
        /// Also write-only and hidden (DispId 1). It takes an int rather than a chart object and
        /// forwards it without any range check, so zero or negative values reach the control as
        /// given.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(1)]
        public virtual int ChartLink
        {
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("ChartLink", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.ChartLink = value;
            }
        }

        /// <summary>
        /// Both get and set are forwarded. Active keeps DispId 0x12f (303) in all three wrappers,
        /// as do Chart (0x2c, 44), ChartLink (1) and Series (0x130, 304), so these four members
        /// behave alike whichever wrapper is used.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(0x12f)]
        public virtual bool Active
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("Active", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Active;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("Active", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.Active = value;
            }
        }

        /// <summary>
        /// Series is typed object because the COM interface exposes it untyped. Whatever is
        /// assigned goes to the control with no type check in this class, so a wrong kind of object
        /// is only rejected, if at all, on the control's side.
        /// </summary>
        [DispId(0x130), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual object Series
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("Series", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Series;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("Series", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.Series = value;
            }
        }

        /// <summary>
        /// FileName and LoadMode use DispIds 0x194 and 0x195 (404 and 405) here and in the text
        /// source. In the cross-tab source those same numbers belong to Formula and GroupField,
        /// because dispatch ids are only unique within one interface; do not copy attributes
        /// between wrappers blindly.
        /// </summary>
        [DispId(0x194), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string FileName
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("FileName", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.FileName;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("FileName", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.FileName = value;
            }
        }

        /// <summary>
        /// The ELoadMode value passes to and from the control unchanged; this wrapper sets no
        /// default of its own.
        /// </summary>
        [DispId(0x195), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual TeeChart.ELoadMode LoadMode
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("LoadMode", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.LoadMode;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("LoadMode", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.LoadMode = value;
            }
        }

        /// <summary>
        /// SeriesNode (210) and ValueSource (0xd3, 211) appear only in this wrapper. Both are plain
        /// strings forwarded without checks for null or empty values.
        /// </summary>
        [DispId(210), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string SeriesNode
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("SeriesNode", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.SeriesNode;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("SeriesNode", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.SeriesNode = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(0xd3)]
        public virtual string ValueSource
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("ValueSource", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ValueSource;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("ValueSource", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.ValueSource = value;
            }
        }

        /// <summary>
        /// XML is get-only and hidden from the property grid. It returns whatever IStrings object
        /// the control hands back, and this class keeps no reference to it.
        /// </summary>
        [DispId(0x1f5), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public virtual TeeChart.IStrings XML
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("XML", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.XML;
            }
        }

        

        /// <summary>
        /// AboutBox can be reached both through the delegate registered in the constructor and by
        /// calling it directly. Either way it needs an attached control.
        /// </summary>
        public virtual void AboutBox()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("AboutBox", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.AboutBox();
        }

        /// <summary>
        /// Open, Close and Load each forward a parameterless call. This class keeps no open or
        /// loaded flag, so any order these calls need is up to the control and is not enforced
        /// here.
        /// </summary>
        public virtual void Open()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("Open", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.Open();
        }

        public virtual void Close()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("Close", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.Close();
        }

        public virtual void Load()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("Load", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.Load();
        }

        /// <summary>
        /// The name is forwarded unchanged, with no null or existence check here. Any failure
        /// surfaces as an exception from the COM call itself.
        /// </summary>
        public virtual void LoadFromFile(string fileName)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("LoadFromFile", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.LoadFromFile(fileName);
        }

        /// <summary>
        /// The argument, named uRL, is forwarded as is; the wrapper does no parsing or validation.
        /// </summary>
        public virtual void LoadFromURL(string uRL)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("LoadFromURL", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.LoadFromURL(uRL);
        }

        /// <summary>
        /// AxHost calls this once the ActiveX object exists. Caching the typed interface means the
        /// members above need no cast on each call.
        /// </summary>
        protected override void AttachInterfaces()
        {
            try
            {
                // Any exception from GetOcx or from the cast is swallowed, which leaves ocx null.
                // The failure then shows up only later, as InvalidActiveXStateException from the
                // first member used.
                this.ocx = (TeeChart.ISeriesXMLSource)this.GetOcx();
            }
            catch (Exception)
            {
            }
        }

        #endregion Metodos Automaticos ---TeeChart.ISeriesXMLSource---
    }

    /// <summary>
    /// The same forwarding pattern around another class id. In place of SeriesNode, ValueSource and
    /// XML it adds text-field settings (HeaderLines, Fields, FieldSeparator, AddField) and loading
    /// from a stream object or a string.
    /// </summary>
    [
        DesignTimeVisible(true),
        AxHost.Clsid("{982ac727-6a12-43c6-ae40-09d33fe4d64f}")
    ]
    public class AxSeriesTextSource : AxHost
    {
        #region Metodos Automaticos ---TeeChart.ISeriesTextSource---
        /// <summary>
        /// Typed to ISeriesTextSource and filled the same way: only AttachInterfaces sets it, and
        /// it stays null on failure.
        /// </summary>
        private TeeChart.ISeriesTextSource ocx;

        /// <summary>
        /// As in the XML wrapper, the constructor only passes the class id, which matches the Clsid
        /// attribute above in another letter case, and registers AboutBox.
        /// </summary>
        public AxSeriesTextSource()
            : base("982AC727-6A12-43C6-AE40-09D33FE4D64F")
        {
            this.SetAboutBoxDelegate(new AxHost.AboutBoxDelegate(this.AboutBox));
        }
        
        /// <summary>
        /// Chart and ChartLink are write-only and hidden here too. Their attributes are listed in
        /// another order, which does not change their effect.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false), DispId(0x2c)]
        public virtual TeeChart.TChart Chart
        {
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("Chart", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.Chart = value;
            }
        }
        
        [DispId(0x1), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public virtual int ChartLink
        {
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("ChartLink", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.ChartLink = value;
            }
        }

        [DispId(0x12f), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool Active
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("Active", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Active;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("Active", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.Active = value;
            }
        }

        [DispId(0x130), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual object Series
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("Series", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Series;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("Series", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.Series = value;
            }
        }

        [DispId(0x194), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string FileName
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("FileName", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.FileName;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("FileName", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.FileName = value;
            }
        }

        [DispId(0x195), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual TeeChart.ELoadMode LoadMode
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("LoadMode", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.LoadMode;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("LoadMode", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.LoadMode = value;
            }
        }

        /// <summary>
        /// HeaderLines, Fields and FieldSeparator use the small DispIds 10, 11 and 12. The int
        /// given to HeaderLines is not range-checked here, so a negative count goes straight to the
        /// control.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(10)]
        public virtual int HeaderLines
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("HeaderLines", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.HeaderLines;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("HeaderLines", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.HeaderLines = value;
            }
        }

        /// <summary>
        /// Fields is get-only and hidden from the property grid. It returns the control's
        /// ISeriesTextFields object as handed back.
        /// </summary>
        [DispId(11), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public virtual TeeChart.ISeriesTextFields Fields
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("Fields", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Fields;
            }
        }

        /// <summary>
        /// The separator is a string rather than a char, so how an empty or multi-character
        /// separator is treated is decided by the control, not here.
        /// </summary>
        [DispId(12), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string FieldSeparator
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("FieldSeparator", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.FieldSeparator;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("FieldSeparator", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.FieldSeparator = value;
            }
        }

        public virtual void AboutBox()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("AboutBox", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.AboutBox();
        }

        public virtual void Open()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("Open", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.Open();
        }

        public virtual void Close()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("Close", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.Close();
        }

        public virtual void Load()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("Load", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.Load();
        }

        public virtual void LoadFromFile(string fileName)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("LoadFromFile", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.LoadFromFile(fileName);
        }

        public virtual void LoadFromURL(string uRL)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("LoadFromURL", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.LoadFromURL(uRL);
        }

        /// <summary>
        /// The stream argument is typed object because it crosses COM untyped, and this wrapper
        /// does not check what kind of object it is.
        /// </summary>
        public virtual void LoadAsStream(object aStream)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("LoadAsStream", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.LoadAsStream(aStream);
        }
        
        /// <summary>
        /// AddField is the only method in these wrappers that returns a value: the ISeriesTextField
        /// the control gives back for aName and aIndex. Neither argument is checked here, so
        /// duplicate names or out-of-range indexes are handled, or rejected, by the control.
        /// </summary>
        public virtual TeeChart.ISeriesTextField AddField(string aName, int aIndex)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("AddField", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.AddField(aName, aIndex);
        }

        /// <summary>
        /// Despite the plural name, the method takes one string and forwards it unsplit.
        /// </summary>
        public virtual void LoadFromStrings(string aStrings)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("LoadFromStrings", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.LoadFromStrings(aStrings);
        }

        /// <summary>
        /// The attach works as in the XML wrapper: a failed GetOcx or cast is swallowed and leaves
        /// ocx null.
        /// </summary>
        protected override void AttachInterfaces()
        {
            try
            {
                this.ocx = (TeeChart.ISeriesTextSource)this.GetOcx();
            }
            catch (Exception)
            {
            }
        }

        #endregion Metodos Automaticos ---TeeChart.ISeriesTextSource---
    }
    
    /// <summary>
    /// The third wrapper, with the same forwarding pattern. It offers no file, URL, stream or
    /// string loading. Instead it exposes grouping settings with consecutive DispIds from 0x192
    /// (402, CaseSensitive) to 0x198 (408, HideSeries).
    /// </summary>
    [
        DesignTimeVisible(true),
        AxHost.Clsid("{11a3fb6d-0915-4be0-941d-6477fe8c3900}")
    ]
    public class AxCrossTabSource : AxHost
    {
        #region Metodos Automaticos ---TeeChart.ICrossTabSource---
        /// <summary>
        /// Typed to ICrossTabSource and set only by AttachInterfaces below.
        /// </summary>
        private TeeChart.ICrossTabSource ocx;
        
        public AxCrossTabSource()
            : base("11A3FB6D-0915-4BE0-941D-6477FE8C3900")
        {
            // As in the other wrappers, AboutBox is registered here, but it works only after
            // attachment.
            this.SetAboutBoxDelegate(new AxHost.AboutBoxDelegate(this.AboutBox));
        }

        /// <summary>
        /// Write-only Chart, hidden from the designer; it is assigned at run time like the other
        /// two wrappers' Chart.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false), DispId(0x2c)]
        public virtual TeeChart.TChart Chart
        {
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("Chart", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.Chart = value;
            }
        }
        
        [DispId(0x1), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public virtual int ChartLink
        {
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("ChartLink", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.ChartLink = value;
            }
        }

        [DispId(0x12f), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool Active
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("Active", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Active;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("Active", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.Active = value;
            }
        }

        [DispId(0x130), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual object Series
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("Series", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Series;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("Series", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.Series = value;
            }
        }

        /// <summary>
        /// The bool goes to the control as given; this wrapper itself compares no strings.
        /// </summary>
        [DispId(0x192), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool CaseSensitive
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("CaseSensitive", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.CaseSensitive;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("CaseSensitive", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.CaseSensitive = value;
            }
        }

        /// <summary>
        /// DataSet is untyped, so any object is forwarded without a type check here.
        /// </summary>
        [DispId(0x193), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual object DataSet
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("DataSet", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.DataSet;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("DataSet", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.DataSet = value;
            }
        }

        /// <summary>
        /// The EGroupFormula value passes through unchanged; no default is chosen in this wrapper.
        /// </summary>
        [DispId(0x194), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual TeeChart.EGroupFormula Formula
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("Formula", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Formula;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("Formula", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.Formula = value;
            }
        }

        /// <summary>
        /// GroupField, LabelField and ValueField are plain strings. Nothing here checks that they
        /// are non-empty, that they exist, or that they differ from one another.
        /// </summary>
        [DispId(0x195), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string GroupField
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("GroupField", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.GroupField;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("GroupField", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.GroupField = value;
            }
        }

        [DispId(0x196), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string LabelField
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("LabelField", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.LabelField;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("LabelField", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.LabelField = value;
            }
        }

        [DispId(0x197), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string ValueField
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("ValueField", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ValueField;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("ValueField", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.ValueField = value;
            }
        }

        /// <summary>
        /// HideSeries is a plain bool forwarded both ways, like Active.
        /// </summary>
        [DispId(0x198), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool HideSeries
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("HideSeries", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.HideSeries;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("HideSeries", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.HideSeries = value;
            }
        }

        /// <summary>
        /// This class offers only AboutBox, Open, Close and Load as methods, each guarded and
        /// forwarded like the rest.
        /// </summary>
        public virtual void AboutBox()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("AboutBox", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.AboutBox();
        }

        public virtual void Open()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("Open", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.Open();
        }

        public virtual void Close()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("Close", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.Close();
        }

        public virtual void Load()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("Load", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.Load();
        }

        /// <summary>
        /// The attach follows the same pattern: a failed cast leaves ocx null and every member
        /// above then throws.
        /// </summary>
        protected override void AttachInterfaces()
        {
            try
            {
                this.ocx = (TeeChart.ICrossTabSource)this.GetOcx();
            }
            catch (Exception)
            {
            }
        }

    #endregion Metodos Automaticos ---TeeChart.ICrossTabSource---

    }

    /// <summary>
    /// Each delegate takes a sender and the EventArgs class whose name is the delegate's name minus
    /// "Handler". The two grid-edit delegates take argument classes with identical fields.
    /// </summary>
    public delegate void IChartGridEvents_OnEditingCellEventHandler(object sender, IChartGridEvents_OnEditingCellEvent e);
    public delegate void IChartGridEvents_OnSetEditTextEventHandler(object sender, IChartGridEvents_OnSetEditTextEvent e);
    /// <summary>
    /// These delegates all share the sender-plus-args shape; the argument classes differ only in
    /// which fields they carry and which of those a handler may reassign.
    /// </summary>
    public delegate void ITChartEvents_OnAddSeriesEventHandler(object sender, ITChartEvents_OnAddSeriesEvent e);
    public delegate void ITChartEvents_OnAllowScrollEventHandler(object sender, ITChartEvents_OnAllowScrollEvent e);
    public delegate void ITChartEvents_OnAnnotationToolClickEventHandler(object sender, ITChartEvents_OnAnnotationToolClickEvent e);
    public delegate void ITChartEvents_OnAxisArrowToolClickEventHandler(object sender, ITChartEvents_OnAxisArrowToolClickEvent e);
    public delegate void ITChartEvents_OnCalendarSeriesChangeEventHandler(object sender, ITChartEvents_OnCalendarSeriesChangeEvent e);
    public delegate void ITChartEvents_OnClickAxisEventHandler(object sender, ITChartEvents_OnClickAxisEvent e);
    public delegate void ITChartEvents_OnClickBackgroundEventHandler(object sender, ITChartEvents_OnClickBackgroundEvent e);
    public delegate void ITChartEvents_OnClickLegendEventHandler(object sender, ITChartEvents_OnClickLegendEvent e);
    public delegate void ITChartEvents_OnClickSeriesEventHandler(object sender, ITChartEvents_OnClickSeriesEvent e);
    public delegate void ITChartEvents_OnColorBandToolClickEventHandler(object sender, ITChartEvents_OnColorBandToolClickEvent e);
    public delegate void ITChartEvents_OnCompressFunctionGetDateEventHandler(object sender, ITChartEvents_OnCompressFunctionGetDateEvent e);
    public delegate void ITChartEvents_OnCursorToolChangeEventHandler(object sender, ITChartEvents_OnCursorToolChangeEvent e);
    public delegate void ITChartEvents_OnCursorToolSnapChangeEventHandler(object sender, ITChartEvents_OnCursorToolSnapChangeEvent e);
    public delegate void ITChartEvents_OnDataTableToolFilterSeriesEventHandler(object sender, ITChartEvents_OnDataTableToolFilterSeriesEvent e);
    public delegate void ITChartEvents_OnDatabaseRecordEventHandler(object sender, ITChartEvents_OnDatabaseRecordEvent e);
    public delegate void ITChartEvents_OnDragDropEventHandler(object sender, ITChartEvents_OnDragDropEvent e);
    public delegate void ITChartEvents_OnDragMarksToolDraggedMarkEventHandler(object sender, ITChartEvents_OnDragMarksToolDraggedMarkEvent e);
    public delegate void ITChartEvents_OnDragMarksToolDraggingMarkEventHandler(object sender, ITChartEvents_OnDragMarksToolDraggingMarkEvent e);
    public delegate void ITChartEvents_OnDragOverEventHandler(object sender, ITChartEvents_OnDragOverEvent e);
    public delegate void ITChartEvents_OnDragPointToolDragPointEventHandler(object sender, ITChartEvents_OnDragPointToolDragPointEvent e);
    public delegate void ITChartEvents_OnDrawAxisLabelEventHandler(object sender, ITChartEvents_OnDrawAxisLabelEvent e);
    public delegate void ITChartEvents_OnDrawLineToolSelectingEventHandler(object sender, ITChartEvents_OnDrawLineToolSelectingEvent e);
    public delegate void ITChartEvents_OnEndDragEventHandler(object sender, ITChartEvents_OnEndDragEvent e);
    public delegate void ITChartEvents_OnFunctionCalculateEventHandler(object sender, ITChartEvents_OnFunctionCalculateEvent e);
    public delegate void ITChartEvents_OnGanttToolDragBarEventHandler(object sender, ITChartEvents_OnGanttToolDragBarEvent e);
    public delegate void ITChartEvents_OnGanttToolResizeBarEventHandler(object sender, ITChartEvents_OnGanttToolResizeBarEvent e);
    public delegate void ITChartEvents_OnGaugeChangeEventHandler(object sender, ITChartEvents_OnGaugeChangeEvent e);
    public delegate void ITChartEvents_OnGetAxisLabelEventHandler(object sender, ITChartEvents_OnGetAxisLabelEvent e);
    public delegate void ITChartEvents_OnGetLegendPosEventHandler(object sender, ITChartEvents_OnGetLegendPosEvent e);
    public delegate void ITChartEvents_OnGetLegendRectEventHandler(object sender, ITChartEvents_OnGetLegendRectEvent e);
    public delegate void ITChartEvents_OnGetLegendTextEventHandler(object sender, ITChartEvents_OnGetLegendTextEvent e);
    public delegate void ITChartEvents_OnGetNextAxisLabelEventHandler(object sender, ITChartEvents_OnGetNextAxisLabelEvent e);
    public delegate void ITChartEvents_OnGetSeriesBarStyleEventHandler(object sender, ITChartEvents_OnGetSeriesBarStyleEvent e);
    public delegate void ITChartEvents_OnGetSeriesCircleLabelEventHandler(object sender, ITChartEvents_OnGetSeriesCircleLabelEvent e);
    public delegate void ITChartEvents_OnGetSeriesContourLevelEventHandler(object sender, ITChartEvents_OnGetSeriesContourLevelEvent e);
    public delegate void ITChartEvents_OnGetSeriesMarkEventHandler(object sender, ITChartEvents_OnGetSeriesMarkEvent e);
    public delegate void ITChartEvents_OnGetSeriesPointerStyleEventHandler(object sender, ITChartEvents_OnGetSeriesPointerStyleEvent e);
    public delegate void ITChartEvents_OnImageSeriesGetImageEventHandler(object sender, ITChartEvents_OnImageSeriesGetImageEvent e);
    public delegate void ITChartEvents_OnKeyDownEventHandler(object sender, ITChartEvents_OnKeyDownEvent e);
    public delegate void ITChartEvents_OnKeyUpEventHandler(object sender, ITChartEvents_OnKeyUpEvent e);
    public delegate void ITChartEvents_OnLegendDrawSymbolEventHandler(object sender, ITChartEvents_OnLegendDrawSymbolEvent e);
    public delegate void ITChartEvents_OnLegendScrollBarToolSetPositionEventHandler(object sender, ITChartEvents_OnLegendScrollBarToolSetPositionEvent e);
    public delegate void ITChartEvents_OnMarkTipToolGetTextEventHandler(object sender, ITChartEvents_OnMarkTipToolGetTextEvent e);
    public delegate void ITChartEvents_OnMouseDownEventHandler(object sender, ITChartEvents_OnMouseDownEvent e);
    public delegate void ITChartEvents_OnMouseEnterSeriesEventHandler(object sender, ITChartEvents_OnMouseEnterSeriesEvent e);
    public delegate void ITChartEvents_OnMouseLeaveSeriesEventHandler(object sender, ITChartEvents_OnMouseLeaveSeriesEvent e);
    public delegate void ITChartEvents_OnMouseMoveEventHandler(object sender, ITChartEvents_OnMouseMoveEvent e);
    public delegate void ITChartEvents_OnMouseUpEventHandler(object sender, ITChartEvents_OnMouseUpEvent e);
    public delegate void ITChartEvents_OnRectangleToolClickEventHandler(object sender, ITChartEvents_OnRectangleToolClickEvent e);
    public delegate void ITChartEvents_OnRemoveSeriesEventHandler(object sender, ITChartEvents_OnRemoveSeriesEvent e);
    public delegate void ITChartEvents_OnSeriesAfterAddEventHandler(object sender, ITChartEvents_OnSeriesAfterAddEvent e);
    public delegate void ITChartEvents_OnSeriesAfterDrawValuesEventHandler(object sender, ITChartEvents_OnSeriesAfterDrawValuesEvent e);
    public delegate void ITChartEvents_OnSeriesAnimationToolStepEventHandler(object sender, ITChartEvents_OnSeriesAnimationToolStepEvent e);
    public delegate void ITChartEvents_OnSeriesBeforeAddEventHandler(object sender, ITChartEvents_OnSeriesBeforeAddEvent e);
    public delegate void ITChartEvents_OnSeriesBeforeDrawValuesEventHandler(object sender, ITChartEvents_OnSeriesBeforeDrawValuesEvent e);
    public delegate void ITChartEvents_OnSeriesClickPointerEventHandler(object sender, ITChartEvents_OnSeriesClickPointerEvent e);
    public delegate void ITChartEvents_OnSeriesClickPointer3DEventHandler(object sender, ITChartEvents_OnSeriesClickPointer3DEvent e);
    public delegate void ITChartEvents_OnSeriesContourBeforeDrawLevelEventHandler(object sender, ITChartEvents_OnSeriesContourBeforeDrawLevelEvent e);
    public delegate void ITChartEvents_OnSurfaceSeriesGetYValueEventHandler(object sender, ITChartEvents_OnSurfaceSeriesGetYValueEvent e);
    public delegate void ITChartEvents_OnTagCloudSeriesDrawTagEventHandler(object sender, ITChartEvents_OnTagCloudSeriesDrawTagEvent e);
    /// <summary>
    /// The list-box delegates follow the same sender-plus-args shape as the chart ones.
    /// </summary>
    public delegate void ITeeListBoxEvents_OnChangeActiveEventHandler(object sender, ITeeListBoxEvents_OnChangeActiveEvent e);
    public delegate void ITeeListBoxEvents_OnChangeColorEventHandler(object sender, ITeeListBoxEvents_OnChangeColorEvent e);
    public delegate void ITeeListBoxEvents_OnChangeOrderEventHandler(object sender, ITeeListBoxEvents_OnChangeOrderEvent e);
    public delegate void ITeeListBoxEvents_OnDblClickSeriesEventHandler(object sender, ITeeListBoxEvents_OnDblClickSeriesEvent e);
    public delegate void ITeeListBoxEvents_OnMouseDownEventHandler(object sender, ITeeListBoxEvents_OnMouseDownEvent e);
    public delegate void ITeeListBoxEvents_OnMouseMoveEventHandler(object sender, ITeeListBoxEvents_OnMouseMoveEvent e);
    public delegate void ITeeListBoxEvents_OnMouseUpEventHandler(object sender, ITeeListBoxEvents_OnMouseUpEvent e);
    public delegate void ITeeListBoxEvents_OnRemovedSeriesEventHandler(object sender, ITeeListBoxEvents_OnRemovedSeriesEvent e);
}
