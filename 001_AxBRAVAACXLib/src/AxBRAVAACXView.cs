#pragma warning disable 1591

namespace AxBRAVAACXLib {
    using System;
    using System.Windows.Forms;
    using System.ComponentModel;
    using System.Runtime.InteropServices;
    
    
    public partial class AxBravaACXView : AxHost {

        /// <summary>
        /// Hidden stops the Windows Forms designer from writing this value into generated
        /// initialization code, so it can only be set by code at run time. DispId gives the COM
        /// dispatch member number that the property maps to.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(57)]
        public virtual short NumberChangemarks {
            // Each accessor in this class is independent: no getter depends on another property
            // having been read or set first, only on ocx being non-null.
            get {
                // The null test comes before any use of ocx, so a call while ocx is null fails
                // with a descriptive exception instead of a NullReferenceException.
                if ((this.ocx == null)) {
                    // PropertyGet in the exception marks the failure as a read, so a handler can
                    // tell it apart from a failed write of the same property.
                    throw new AxHost.InvalidActiveXStateException("NumberChangemarks", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // The value is fetched from ocx on every read and returned as is; this wrapper
                // stores no copy.
                return this.ocx.NumberChangemarks;
            }
        }

        /// <summary>
        /// The attribute order differs from the previous property, but attribute order has no
        /// effect on behaviour.
        /// </summary>
        [DispId(58)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual double PaperSpaceWidth {
            // The getter and setter each do their own null check, so a wrapper whose ocx is null
            // fails on either direction of access.
            get {
                if ((this.ocx == null)) {
                    // The exception carries the property name as a string literal, so renaming the
                    // property without changing this text would make the message name the old
                    // member.
                    throw new AxHost.InvalidActiveXStateException("PaperSpaceWidth", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.PaperSpaceWidth;
            }
            // The setter repeats the null test with PropertySet, so the exception tells a failed
            // write apart from a failed read.
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("PaperSpaceWidth", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // The assigned value is forwarded unchanged; any rejection of it could only come
                // from ocx, because this wrapper raises no error of its own beyond the null case.
                this.ocx.PaperSpaceWidth = value;
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(59)]
        public virtual double PaperSpaceHeight {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("PaperSpaceHeight", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // The width and height are fetched by separate calls, so code that needs both
                // makes two round trips to ocx.
                return this.ocx.PaperSpaceHeight;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("PaperSpaceHeight", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // A value such as 0.0 or a negative double is not filtered here and reaches ocx
                // unchanged.
                this.ocx.PaperSpaceHeight = value;
            }
        }
        
        [DispId(62)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int MarkupEditLoaded {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("MarkupEditLoaded", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // The int from ocx is returned directly, with no widening or narrowing, because
                // the property type matches.
                return this.ocx.MarkupEditLoaded;
            }
        }
        
        [DispId(63)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int MarkupEditDirty {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("MarkupEditDirty", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // The result is not cached, so reading it repeatedly in a loop means one call to
                // ocx per iteration.
                return this.ocx.MarkupEditDirty;
            }
        }
        
        [DispId(68)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int RequestFileIOEvents {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("RequestFileIOEvents", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.RequestFileIOEvents;
            }
            // Like every setter here, it is virtual, so a derived class can override it to add
            // validation. An override that never calls the base setter also skips the null check.
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("RequestFileIOEvents", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // The write goes straight to ocx; if ocx rejects it, that happens inside the
                // control, not in this method.
                this.ocx.RequestFileIOEvents = value;
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(69)]
        public virtual int RequestFileIOIntegration {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("RequestFileIOIntegration", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.RequestFileIOIntegration;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("RequestFileIOIntegration", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // The value is forwarded as given; negative numbers are not filtered here.
                this.ocx.RequestFileIOIntegration = value;
            }
        }
        
        [DispId(70)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string MrkReviewFilename {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("MrkReviewFilename", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // A string returned by ocx is handed back without trimming or null substitution.
                return this.ocx.MrkReviewFilename;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("MrkReviewFilename", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.MrkReviewFilename = value;
            }
        }
        
        [DispId(71)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string MrkEditFilename {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("MrkEditFilename", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.MrkEditFilename;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("MrkEditFilename", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // The assigned string reaches ocx as passed, including relative paths, which are
                // not resolved here.
                this.ocx.MrkEditFilename = value;
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(79)]
        public virtual int FileIsCDL {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("FileIsCDL", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // Each read asks ocx directly, so the result reflects the control's state at the
                // moment of the call.
                return this.ocx.FileIsCDL;
            }
        }

        [DispId(81)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int VRSaveAsEnabled {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("VRSaveAsEnabled", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.VRSaveAsEnabled;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("VRSaveAsEnabled", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // The wrapper does not restrict the value to 0 and 1. An int such as 5 is
                // forwarded unchanged, and its meaning is left to ocx.
                this.ocx.VRSaveAsEnabled = value;
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(82)]
        public virtual int VRBurnInMrkEnabled {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("VRBurnInMrkEnabled", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.VRBurnInMrkEnabled;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("VRBurnInMrkEnabled", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.VRBurnInMrkEnabled = value;
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(83)]
        public virtual string SearchText {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("SearchText", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.SearchText;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("SearchText", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // The wrapper sets no length limit, so strings of any length go to ocx.
                this.ocx.SearchText = value;
            }
        }
        
        [DispId(84)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string DisplayName {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("DisplayName", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.DisplayName;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("DisplayName", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.DisplayName = value;
            }
        }
        
        [DispId(85)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string UserName {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("UserName", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.UserName;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("UserName", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.UserName = value;
            }
        }
        
        [DispId(86)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int VersionMarkup {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("VersionMarkup", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.VersionMarkup;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("VersionMarkup", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.VersionMarkup = value;
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(87)]
        public virtual int AllowFileOpen {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("AllowFileOpen", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.AllowFileOpen;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("AllowFileOpen", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // Assigning this value has no side effect in the wrapper other than the single
                // forward to ocx.
                this.ocx.AllowFileOpen = value;
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(88)]
        public virtual int AllowPrinting {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("AllowPrinting", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.AllowPrinting;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("AllowPrinting", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // The setter does not read the current value first, so assigning the same value
                // again still makes a call to ocx.
                this.ocx.AllowPrinting = value;
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(89)]
        public virtual int AllowMarkup {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("AllowMarkup", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.AllowMarkup;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("AllowMarkup", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.AllowMarkup = value;
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(90)]
        public virtual int AllowMeasurement {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("AllowMeasurement", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.AllowMeasurement;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("AllowMeasurement", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.AllowMeasurement = value;
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(91)]
        public virtual int AllowLayers {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("AllowLayers", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.AllowLayers;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("AllowLayers", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.AllowLayers = value;
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(92)]
        public virtual int AllowFind {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("AllowFind", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.AllowFind;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("AllowFind", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.AllowFind = value;
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(93)]
        public virtual int AllowCopyText {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("AllowCopyText", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.AllowCopyText;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("AllowCopyText", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.AllowCopyText = value;
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(94)]
        public virtual int AllowMrkSaveAsDXF {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("AllowMrkSaveAsDXF", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.AllowMrkSaveAsDXF;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("AllowMrkSaveAsDXF", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.AllowMrkSaveAsDXF = value;
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(95)]
        public virtual int AllowMrkSaveAs {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("AllowMrkSaveAs", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.AllowMrkSaveAs;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("AllowMrkSaveAs", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.AllowMrkSaveAs = value;
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(96)]
        public virtual int AllowMrkSave {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("AllowMrkSave", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.AllowMrkSave;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("AllowMrkSave", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.AllowMrkSave = value;
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(97)]
        public virtual int AllowMrkOpen {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("AllowMrkOpen", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.AllowMrkOpen;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("AllowMrkOpen", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.AllowMrkOpen = value;
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(98)]
        public virtual int AllowMrkNew {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("AllowMrkNew", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.AllowMrkNew;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("AllowMrkNew", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.AllowMrkNew = value;
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(99)]
        public virtual int AllowPageControl {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("AllowPageControl", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.AllowPageControl;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("AllowPageControl", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.AllowPageControl = value;
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(100)]
        public virtual int AllowRotate {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("AllowRotate", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.AllowRotate;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("AllowRotate", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.AllowRotate = value;
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(101)]
        public virtual int AllowBKColor {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("AllowBKColor", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.AllowBKColor;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("AllowBKColor", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.AllowBKColor = value;
            }
        }
        
        [DispId(102)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int AllowMonochrome {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("AllowMonochrome", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.AllowMonochrome;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("AllowMonochrome", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.AllowMonochrome = value;
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(103)]
        public virtual string DateFormat {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("DateFormat", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.DateFormat;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("DateFormat", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.DateFormat = value;
            }
        }
        
        [DispId(104)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string TimeZone {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("TimeZone", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.TimeZone;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("TimeZone", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.TimeZone = value;
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(105)]
        public virtual string DownloadOriginal {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("DownloadOriginal", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.DownloadOriginal;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("DownloadOriginal", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.DownloadOriginal = value;
            }
        }
        
        [DispId(109)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string IntegrationDLLName {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("IntegrationDLLName", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.IntegrationDLLName;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("IntegrationDLLName", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.IntegrationDLLName = value;
            }
        }
        
        [DispId(110)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string UrlPath {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("UrlPath", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.UrlPath;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("UrlPath", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.UrlPath = value;
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(111)]
        public virtual string WatermarkBannerFontName {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("WatermarkBannerFontName", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.WatermarkBannerFontName;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("WatermarkBannerFontName", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.WatermarkBannerFontName = value;
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(112)]
        public virtual short WatermarkBannerFontStyle {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("WatermarkBannerFontStyle", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.WatermarkBannerFontStyle;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("WatermarkBannerFontStyle", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.WatermarkBannerFontStyle = value;
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(113)]
        public virtual short BannerFontSize {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("BannerFontSize", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.BannerFontSize;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("BannerFontSize", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // No clamping happens before the forward, so a size of 0 or −1 reaches ocx
                // unchanged.
                this.ocx.BannerFontSize = value;
            }
        }
        
        [DispId(114)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string MarkupDirectory {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("MarkupDirectory", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.MarkupDirectory;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("MarkupDirectory", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // As with every setter here, this is the only action taken after the null check;
                // no event is raised and no other property is touched by the wrapper.
                this.ocx.MarkupDirectory = value;
            }
        }
    }
}
#pragma warning restore 1591
