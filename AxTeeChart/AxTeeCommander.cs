/*
 * Lets a Windows Forms form host a COM toolbar control through AxHost and exposes the control's
 * properties and methods as ordinary .NET members. AxHost creates the COM object from the class
 * identifier and then calls AttachInterfaces, which stores the typed interface in the ocx field.
 * From then on every property and method forwards straight to that field, with no state kept in
 * the wrapper. Before that point, or if the cast in AttachInterfaces failed, ocx is null and
 * nearly every member throws InvalidActiveXStateException, so callers must wait until the control
 * has been created and attached. Enabled falls back to the base Control value instead, and Color
 * converts between System.Drawing.Color and the OLE colour number.
 */
namespace AxTeeChart {
    using System;
    using System.ComponentModel;
    using System.Runtime.InteropServices;
    using System.Security.Permissions;
    using System.Windows.Forms;
    using System.Drawing;
    using AxHost = System.Windows.Forms.AxHost;


    /// <summary>
    /// AxHost reads this class identifier to decide which COM class to create. It must stay the
    /// same as the string passed to the base constructor below, which carries the same value
    /// without braces. DesignTimeVisible lets the control appear in the designer toolbox.
    /// </summary>
    [AxHost.ClsidAttribute("{34ce48ee-8287-4af4-a28e-a12ca6597107}")]
    [DesignTimeVisible(true)]
    public class AxTeeCommander : AxHost {
        
        /// <summary>
        /// Typed handle to the hosted COM object. It stays null until AttachInterfaces succeeds,
        /// and each member tests it first. An unattached control therefore raises
        /// InvalidActiveXStateException naming the member, not a NullReferenceException.
        /// </summary>
        private TeeChart.ITeeCommander ocx;
        
        /// <summary>
        /// The base constructor only records the class identifier, because AxHost creates the COM
        /// object later. ocx is therefore still null when this constructor returns, and members
        /// called straight after construction will throw.
        /// </summary>
        public AxTeeCommander() : 
                base("34ce48ee-8287-4af4-a28e-a12ca6597107") {
            // Registering AboutBox lets AxHost offer the about box through its own verb handling.
            // The delegate calls the public AboutBox below, which throws if the control is not
            // attached yet.
            SetAboutBoxDelegate(new AboutBoxDelegate(AboutBox));
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        [DispId(44)]
        public virtual TeeChart.TChart Chart {
            set {
                if ((ocx == null)) {
                    // The exception carries the member name and the access kind, here PropertySet,
                    // so a caller can tell which access came too early.
                    throw new AxHost.InvalidActiveXStateException("Chart", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.Chart = value;
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        [DispId(1)]
        public virtual int ChartLink {
            set {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("ChartLink", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.ChartLink = value;
            }
        }
        
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        [DispId(2)]
        public virtual bool LabelValues {
            get {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("LabelValues", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.LabelValues;
            }
            set {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("LabelValues", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.LabelValues = value;
            }
        }
        
        /// <summary>
        /// ComAliasName records that the COM side holds this colour as an unsigned 32-bit number
        /// rather than a Color structure, which is why both accessors convert.
        /// </summary>
        [ComAliasName("System.UInt32")]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        [DispId(-501)]
        public virtual System.Drawing.Color Color {
            get {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("Color", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // GetColorFromOleColor turns the OLE number into a Color. An OLE colour stores red
                // in the low byte, so the value 255 (0x0000FF) reads back as pure red.
                return GetColorFromOleColor(this.ocx.Color);
            }
            set {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("Color", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                // GetOleColorFromColor performs the reverse conversion, so Color.FromArgb(255, 0,
                // 0) is sent as 255. The OLE number has no alpha channel, so a translucent colour
                // is sent as its opaque red, green and blue.
                this.ocx.Color = GetOleColorFromColor(value);
            }
        }
        
        [Browsable(true)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        [DispId(-514)]
        public override bool Enabled {
            get {
                // The COM value is read only when the interface exists and PropsValid reports that
                // AxHost can query properties. Otherwise the value held by the base Control is
                // returned.
                if (((ocx != null) 
                            && PropsValid())) {
                    return this.ocx.Enabled;
                }
                else {
                    return base.Enabled;
                }
            }
            set {
                // The base value is set first and unconditionally, so the Windows Forms side
                // changes even with no COM object attached. The COM object is updated only when
                // ocx is present.
                base.Enabled = value;
                if ((ocx != null)) {
                    this.ocx.Enabled = value;
                }
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        [DispId(3)]
        public virtual TeeChart.TeeEditor Editor {
            set {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("Editor", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.Editor = value;
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        [DispId(4)]
        public virtual TeeChart.TeePreviewer Previewer {
            set {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("Previewer", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.Previewer = value;
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        [DispId(5)]
        public virtual int EditorLink {
            set {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("EditorLink", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.EditorLink = value;
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        [DispId(6)]
        public virtual int PreviewerLink {
            set {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("PreviewerLink", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.PreviewerLink = value;
            }
        }
        
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        [DispId(7)]
        public virtual bool Vertical {
            get {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("Vertical", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Vertical;
            }
            set {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("Vertical", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.Vertical = value;
            }
        }
        
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        [DispId(9)]
        public virtual object CtlControls {
            get {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("CtlControls", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Controls;
            }
            set {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("CtlControls", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.Controls = value;
            }
        }
        
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        [DispId(8)]
        public virtual object Buttons {
            get {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("Buttons", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Buttons;
            }
            set {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("Buttons", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.Buttons = value;
            }
        }
        
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        [DispId(301)]
        public virtual TeeChart.EPanelBevel BevelInner {
            get {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("BevelInner", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.BevelInner;
            }
            set {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("BevelInner", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.BevelInner = value;
            }
        }
        
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        [DispId(302)]
        public virtual TeeChart.EPanelBevel BevelOuter {
            get {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("BevelOuter", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.BevelOuter;
            }
            set {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("BevelOuter", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.BevelOuter = value;
            }
        }
        
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        [DispId(303)]
        public virtual int BevelWidth {
            get {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("BevelWidth", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.BevelWidth;
            }
            set {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("BevelWidth", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.BevelWidth = value;
            }
        }
        
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        [DispId(304)]
        public virtual int BevelOffset {
            get {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("BevelOffset", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.BevelOffset;
            }
            set {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("BevelOffset", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.BevelOffset = value;
            }
        }
        
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        [DispId(305)]
        public virtual TeeChart.EBorderStyle BorderStyle {
            get {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("BorderStyle", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.BorderStyle;
            }
            set {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("BorderStyle", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.BorderStyle = value;
            }
        }
        
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        [DispId(306)]
        public virtual TeeChart.ETeeCommanderControls DefaultButton {
            get {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("DefaultButton", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.DefaultButton;
            }
            set {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("DefaultButton", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.DefaultButton = value;
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        [DispId(307)]
        public virtual TeeChart.ITeeCommanderButton Button3D {
            get {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("Button3D", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Button3D;
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        [DispId(308)]
        public virtual TeeChart.ITeeCommanderButton ButtonCopy {
            get {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("ButtonCopy", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ButtonCopy;
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        [DispId(309)]
        public virtual TeeChart.ITeeCommanderButton ButtonDepth {
            get {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("ButtonDepth", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ButtonDepth;
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        [DispId(310)]
        public virtual TeeChart.ITeeCommanderButton ButtonEdit {
            get {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("ButtonEdit", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ButtonEdit;
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        [DispId(311)]
        public virtual TeeChart.ITeeCommanderButton ButtonMove {
            get {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("ButtonMove", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ButtonMove;
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        [DispId(312)]
        public virtual TeeChart.ITeeCommanderButton ButtonNormal {
            get {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("ButtonNormal", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ButtonNormal;
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        [DispId(313)]
        public virtual TeeChart.ITeeCommanderButton ButtonPrint {
            get {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("ButtonPrint", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ButtonPrint;
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        [DispId(314)]
        public virtual TeeChart.ITeeCommanderButton ButtonRotate {
            get {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("ButtonRotate", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ButtonRotate;
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        [DispId(315)]
        public virtual TeeChart.ITeeCommanderButton ButtonSave {
            get {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("ButtonSave", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ButtonSave;
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        [DispId(316)]
        public virtual TeeChart.ITeeCommanderButton ButtonZoom {
            get {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("ButtonZoom", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ButtonZoom;
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        [DispId(318)]
        public virtual TeeChart.IGradient Gradient {
            get {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("Gradient", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Gradient;
            }
        }
        
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        [DispId(319)]
        public virtual bool FullRotation {
            get {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("FullRotation", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.FullRotation;
            }
            set {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("FullRotation", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.FullRotation = value;
            }
        }
        
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        [DispId(320)]
        public virtual int RotateInertia {
            get {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("RotateInertia", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.RotateInertia;
            }
            set {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("RotateInertia", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.RotateInertia = value;
            }
        }
        
        /// <summary>
        /// Reports MethodInvoke as the access kind when ocx is null. It is also the target of the
        /// delegate registered in the constructor, so the about box offered by AxHost fails the
        /// same way before attachment.
        /// </summary>
        public virtual void AboutBox() {
            if ((ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("AboutBox", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.AboutBox();
        }
        
        /// <summary>
        /// Forwards a call with no arguments or result. Nothing in this class calls it, so any
        /// re-layout it triggers on the COM side happens only when calling code asks for it.
        /// </summary>
        public virtual void RepositionControls() {
            if ((ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("RepositionControls", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.RepositionControls();
        }
        
        /// <summary>
        /// AxHost calls this override once the COM object exists. GetOcx returns that object, and
        /// the cast to ITeeCommander fails if the object does not implement the interface.
        /// </summary>
        protected override void AttachInterfaces() {
            try {
                // This assignment is the only place ocx is set in this class, so every forwarding
                // member depends on it having succeeded.
                ocx = ((TeeChart.ITeeCommander)(this.GetOcx()));
            }
            catch (Exception) {
            }
        }
    }
}
