/*
 * Wraps an ActiveX viewer control as a Windows Forms control, so that a form can host it,
 * subscribe to its events and call its methods. The class ID in the ClsidAttribute is also passed
 * by the constructor to AxHost, which creates the control from it. All method calls go through the
 * typed interface held in the ocx field. Each public method follows one pattern: it checks that
 * ocx is set, throws InvalidActiveXStateException naming the method if it is not, and otherwise
 * forwards the arguments and hands back the control's result unchanged. FileLoaded is marked as
 * the default event, and the class is visible at design time.
 */
namespace AxBRAVAACXLib {
    [System.ComponentModel.DefaultEventAttribute("FileLoaded")]
    [System.Windows.Forms.AxHost.ClsidAttribute("{1be73243-a85f-4385-939d-14d4845a286a}")]
    [System.ComponentModel.DesignTimeVisibleAttribute(true)]
    public partial class AxBravaACXView : System.Windows.Forms.AxHost {
        
        /// <summary>
        /// Holds the typed interface to the hosted control. Every wrapper method below reads it and
        /// refuses to run while it is null, so no call reaches the control before this field is
        /// assigned.
        /// </summary>
        private BRAVAACXLib.IBravaACXView ocx;
        
        private AxBravaACXViewEventMulticaster eventMulticaster;
        
        private System.Windows.Forms.AxHost.ConnectionPointCookie cookie;
        
        /// <summary>
        /// Passes the same GUID that appears in the ClsidAttribute on the class, written here
        /// without braces, to the AxHost base constructor.
        /// </summary>
        public AxBravaACXView() : 
                base("1be73243-a85f-4385-939d-14d4845a286a") {
        }
        
        /// <summary>
        /// Events typed System.EventHandler carry only the sender and an EventArgs, while the
        /// _IBravaACXViewEvents_ delegate types carry their own argument objects. As field-like
        /// events, each one stays null until a handler subscribes, so any code that invokes one
        /// must check for null first.
        /// </summary>
        public event System.EventHandler RequestNewMarkupStampTemplate;
        
        public event _IBravaACXViewEvents_ChangemarkExecutedEventHandler ChangemarkExecuted;
        
        public event _IBravaACXViewEvents_InternalBookmarkSelectedEventHandler InternalBookmarkSelected;
        
        public event _IBravaACXViewEvents_MetadataEntityHoveredEventHandler MetadataEntityHovered;
        
        public event _IBravaACXViewEvents_MetadataEntitySelectedEventHandler MetadataEntitySelected;
        
        public event _IBravaACXViewEvents_ExportDWFSuccessEventHandler ExportDWFSuccess;
        
        public event _IBravaACXViewEvents_ExportDWFFailureEventHandler ExportDWFFailure;
        
        public event System.EventHandler RequestExportDWFFilename;
        
        public event _IBravaACXViewEvents_ExportTiffSuccessEventHandler ExportTiffSuccess;
        
        public event _IBravaACXViewEvents_ExportTiffFailureEventHandler ExportTiffFailure;
        
        public event System.EventHandler RequestExportTiffFilename;
        
        public event _IBravaACXViewEvents_PrintJobCompleteEventHandler PrintJobComplete;
        
        public event System.EventHandler XDLIsCompleteEvent;
        
        public event System.EventHandler AfterPaste;
        
        public event System.EventHandler AfterCopy;
        
        public event _IBravaACXViewEvents_BeforePasteEventHandler BeforePaste;
        
        public event _IBravaACXViewEvents_BeforeCopyEventHandler BeforeCopy;
        
        public event _IBravaACXViewEvents_RequestExportCSFFilenameEventHandler RequestExportCSFFilename;
        
        public event _IBravaACXViewEvents_ControlInitializedEventHandler ControlInitialized;
        
        public event _IBravaACXViewEvents_RequestInfoMessageDisplayEventHandler RequestInfoMessageDisplay;
        
        public event _IBravaACXViewEvents_RasterMarkupLoadSuccessEventHandler RasterMarkupLoadSuccess;
        
        public event _IBravaACXViewEvents_RasterMarkupLoadFailureEventHandler RasterMarkupLoadFailure;
        
        public event System.EventHandler RequestRasterMarkupFilename;
        
        public event _IBravaACXViewEvents_ExportPDFSuccessEventHandler ExportPDFSuccess;
        
        public event _IBravaACXViewEvents_ExportPDFFailureEventHandler ExportPDFFailure;
        
        public event System.EventHandler RequestExportPDFFilename;
        
        public event _IBravaACXViewEvents_CompareFileClosedEventHandler CompareFileClosed;
        
        public event _IBravaACXViewEvents_CompareFileLoadFailureEventHandler CompareFileLoadFailure;
        
        public event _IBravaACXViewEvents_CompareFileLoadSuccessEventHandler CompareFileLoadSuccess;
        
        public event _IBravaACXViewEvents_DownloadOriginalSuccessEventHandler DownloadOriginalSuccess;
        
        public event _IBravaACXViewEvents_DownloadOriginalFailureEventHandler DownloadOriginalFailure;
        
        public event System.EventHandler RequestLocalFilenameForDownloadOriginal;
        
        public event System.EventHandler RequestRedactionScript;
        
        public event _IBravaACXViewEvents_ResolveISOBannerStringEventHandler ResolveISOBannerString;
        
        public event System.EventHandler RequestCloseMarkupReview;
        
        public event System.EventHandler RequestCloseMarkupEdit;
        
        public event System.EventHandler RequestMarkupNew;
        
        public event System.EventHandler RequestMarkupSave;
        
        public event System.EventHandler LayersChanged;
        
        public event _IBravaACXViewEvents_MarkupEntityModifiedEventHandler MarkupEntityModified;
        
        public event _IBravaACXViewEvents_MarkupEditSavedEventHandler MarkupEditSaved;
        
        public event _IBravaACXViewEvents_BDTXMouseMoveEventHandler BDTXMouseMove;
        
        public event _IBravaACXViewEvents_BDTXMouseUpEventHandler BDTXMouseUp;
        
        public event _IBravaACXViewEvents_BDTXMouseDownEventHandler BDTXMouseDown;
        
        public event _IBravaACXViewEvents_PublishSuccessEventHandler PublishSuccess;
        
        public event _IBravaACXViewEvents_PublishFailureEventHandler PublishFailure;
        
        public event _IBravaACXViewEvents_RequestSaveViewAsEventHandler RequestSaveViewAs;
        
        public event _IBravaACXViewEvents_SaveViewAsSuccessEventHandler SaveViewAsSuccess;
        
        public event _IBravaACXViewEvents_SaveViewAsFailureEventHandler SaveViewAsFailure;
        
        public event _IBravaACXViewEvents_BurnInSuccessEventHandler BurnInSuccess;
        
        public event _IBravaACXViewEvents_BurnInFailureEventHandler BurnInFailure;
        
        public event _IBravaACXViewEvents_MarkupLoadFailureEventHandler MarkupLoadFailure;
        
        public event System.EventHandler RequestMarkupSaveAsDXF;
        
        public event System.EventHandler RequestMarkupSaveAs;
        
        public event _IBravaACXViewEvents_MarkupEditClosedEventHandler MarkupEditClosed;
        
        public event _IBravaACXViewEvents_MarkupEditLoadedEventHandler MarkupEditLoadedEvent;
        
        public event System.EventHandler MarkupEditCreated;
        
        public event System.EventHandler RequestMarkupFileEdit;
        
        public event System.EventHandler RequestOpenFileGUI;
        
        public event _IBravaACXViewEvents_MarkupReviewClosedEventHandler MarkupReviewClosed;
        
        public event _IBravaACXViewEvents_MarkupReviewLoadedEventHandler MarkupReviewLoaded;
        
        public event _IBravaACXViewEvents_DisplayHelpEventHandler DisplayHelp;
        
        public event System.EventHandler RequestMarkupFileReview;
        
        public event _IBravaACXViewEvents_FileLoadFailureEventHandler FileLoadFailure;
        
        public event System.EventHandler CalibrationCompleteEvent;
        
        public event _IBravaACXViewEvents_CDLEventEventHandler CDLEvent;
        
        public event System.EventHandler FileClosed;
        
        /// <summary>
        /// Because FileLoaded is named in the DefaultEventAttribute, it is the event the Windows
        /// Forms designer picks when the control is double-clicked.
        /// </summary>
        public event _IBravaACXViewEvents_FileLoadedEventHandler FileLoaded;
        
        /// <summary>
        /// Declared virtual, like the other methods here, so a subclass can override it to
        /// intercept the call. It forwards the device coordinates and returns the control's world
        /// coordinates through the out parameters, without converting anything itself.
        /// </summary>
        public virtual void GetWorldSpacePoint(int devX, int devY, out double worldX, out double worldY) {
            // If this check throws, neither out value is assigned, so callers should read worldX
            // and worldY only after a normal return.
            if ((this.ocx == null)) {
                // The exception carries the member name and MethodInvoke, so its message shows
                // which call found the control not ready. The methods below build the same
                // exception with their own names.
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetWorldSpacePoint", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.GetWorldSpacePoint(devX, devY, out worldX, out worldY);
        }
        
        /// <summary>
        /// Passes the entity ID, the numeric action and its action text through as given. Nothing
        /// here checks the range of action, so any int reaches the control.
        /// </summary>
        public virtual void ModifyMarkupEntity(string iD, int action, string actionInfo) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ModifyMarkupEntity", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.ModifyMarkupEntity(iD, action, actionInfo);
        }
        
        /// <summary>
        /// updateAll is an int rather than a bool and is forwarded unchanged. The wrapper does not
        /// interpret name or value either.
        /// </summary>
        public virtual void SetBravaXParam(string name, string value, int updateAll) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetBravaXParam", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetBravaXParam(name, value, updateAll);
        }
        
        /// <summary>
        /// lType is forwarded together with the name-value pair exactly as given, and the wrapper
        /// applies no mapping or check to any of the three.
        /// </summary>
        public virtual void SetExportParam(int lType, string name, string value) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetExportParam", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetExportParam(lType, name, value);
        }
        
        /// <summary>
        /// set_RedactionOption and get_RedactionOption are the two accessors of one property
        /// indexed by optionID. They appear as separate methods because C# has no syntax for
        /// calling a named indexed property of a COM interface.
        /// </summary>
        public virtual void set_RedactionOption(int optionID, string pVal) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("set_RedactionOption", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.set_RedactionOption(optionID, pVal);
        }
        
        /// <summary>
        /// Returns the control's string for optionID without change. The null check above runs
        /// first, so reading an option before ocx is set throws rather than returning a default.
        /// </summary>
        public virtual string get_RedactionOption(int optionID) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("get_RedactionOption", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.get_RedactionOption(optionID);
        }
        
        /// <summary>
        /// Returns the control's int result as is. pageNum and blockIndex are not validated here,
        /// so their accepted ranges, and what the returned number means, are decided by the
        /// control.
        /// </summary>
        public virtual int DisplayBlockAttributes(int pageNum, int blockIndex) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DisplayBlockAttributes", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.DisplayBlockAttributes(pageNum, blockIndex);
        }
    }
}
