/*
 * Receives the viewer control's COM event callbacks through the `_IBravaACXViewEvents` interface
 * and forwards each one to the `AxBravaACXView` given at construction. Each callback packs its
 * arguments into a matching event object, or a plain `EventArgs` when it has none. It then calls
 * the parent's `RaiseOn…` method, passing the parent as sender. Where the callback has `ref` or
 * `out` parameters, the fields of the event object are copied back after that call, so the COM
 * caller sees any values set during the raise. The parent reference is the only state; it is
 * assigned once and never changed.
 */
using System;
using System.Runtime.InteropServices;

namespace AxBRAVAACXLib
{
	/// <summary>
	/// Hidden from COM type library export by `ComVisible(false)`, yet it implements the COM event
	/// interface so it can be handed to the COM side as the sink. All members are virtual, so a
	/// subclass can override any single callback and keep the others.
	/// </summary>
	[ComVisible(false)]
	public class AxBravaACXViewEventMulticaster : BRAVAACXLib._IBravaACXViewEvents
	{
		/// <summary>
		/// Target of every forwarded event and the sender seen by handlers. It is dereferenced in
		/// each callback without a null check, so it must be non-null before the first event
		/// arrives.
		/// </summary>
		private AxBravaACXView parent;

		/// <summary>
		/// Only stores the reference; nothing is subscribed or raised here.
		/// </summary>
		public AxBravaACXViewEventMulticaster(AxBravaACXView parent)
		{
			this.parent = parent;
		}

		/// <summary>
		/// Handlers receive the parent, not this multicaster, as sender. `ctrlHandle` and `target`
		/// are both input and output: their incoming values go into the event object, and whatever
		/// it holds after the raise goes back to the caller.
		/// </summary>
		public virtual void LinkLaunchRequested(int linkType, string iD, string metadata, ref int ctrlHandle, ref string target)
		{
			_IBravaACXViewEvents_LinkLaunchRequestedEvent e = new _IBravaACXViewEvents_LinkLaunchRequestedEvent(linkType, iD, metadata, ctrlHandle, target);
			parent.RaiseOnLinkLaunchRequested(parent, e);
			// The write-back must come after the raise call. Moved before it, the caller would
			// always get back its own unchanged `ctrlHandle` and `target`.
			ctrlHandle = e.ctrlHandle;
			target = e.target;
		}

		/// <summary>
		/// Same in-and-out shape as `LinkLaunchRequested`, with `property` in place of `target`.
		/// `propertyType`, `iD` and `metadata` only flow inward.
		/// </summary>
		public virtual void MarkupPropertyRequested(int propertyType, string iD, string metadata, ref int ctrlHandle, ref string property)
		{
			_IBravaACXViewEvents_MarkupPropertyRequestedEvent e = new _IBravaACXViewEvents_MarkupPropertyRequestedEvent(propertyType, iD, metadata, ctrlHandle, property);
			parent.RaiseOnMarkupPropertyRequested(parent, e);
			ctrlHandle = e.ctrlHandle;
			property = e.property;
		}

		/// <summary>
		/// Notification only: the coordinates and metadata go out, and nothing is read back from
		/// the event object.
		/// </summary>
		public virtual void ViewMouseEvent(int eventID, int x, int y, string metadata)
		{
			_IBravaACXViewEvents_ViewMouseEventEvent e = new _IBravaACXViewEvents_ViewMouseEventEvent(eventID, x, y, metadata);
			parent.RaiseOnViewMouseEvent(parent, e);
		}

		/// <summary>
		/// `promptForPassword` is the sole reply channel. For example, if the caller passes 1 and
		/// `e.promptForPassword` reads 0 after the raise, the caller receives 0. If the field still
		/// reads 1, 1 comes back.
		/// </summary>
		public virtual void FileIsPasswordProtected(int passwordType, string filename, ref int promptForPassword)
		{
			_IBravaACXViewEvents_FileIsPasswordProtectedEvent e = new _IBravaACXViewEvents_FileIsPasswordProtectedEvent(passwordType, filename, promptForPassword);
			parent.RaiseOnFileIsPasswordProtected(parent, e);
			promptForPassword = e.promptForPassword;
		}

		/// <summary>
		/// Carries no data, so a plain `EventArgs` is enough and no reply can travel back through
		/// it.
		/// </summary>
		public virtual void RequestMarkupConsolidation()
		{
			EventArgs e = new EventArgs();
			parent.RaiseOnRequestMarkupConsolidation(parent, e);
		}

		/// <summary>
		/// Argument order here is `iD`, `eventID`, `x`, `y`, `metadata`, unlike `ViewMouseEvent`,
		/// which starts with `eventID`. The event object is built in the same order as received.
		/// </summary>
		public virtual void MarkupEntityMouseEvent(string iD, int eventID, int x, int y, string metadata)
		{
			_IBravaACXViewEvents_MarkupEntityMouseEventEvent e = new _IBravaACXViewEvents_MarkupEntityMouseEventEvent(iD, eventID, x, y, metadata);
			parent.RaiseOnMarkupEntityMouseEvent(parent, e);
		}

		/// <summary>
		/// Two replies come back: `displayDlg` and `reason` are taken from the event object after
		/// the raise.
		/// </summary>
		public virtual void RedactionReasonRequested(string iD, string metadata, ref int displayDlg, ref string reason)
		{
			_IBravaACXViewEvents_RedactionReasonRequestedEvent e = new _IBravaACXViewEvents_RedactionReasonRequestedEvent(iD, metadata, displayDlg, reason);
			parent.RaiseOnRedactionReasonRequested(parent, e);
			displayDlg = e.displayDlg;
			reason = e.reason;
		}

		/// <summary>
		/// The button id is passed through unchanged; it is not interpreted here.
		/// </summary>
		public virtual void NotifyButtonPressed(int buttonID)
		{
			_IBravaACXViewEvents_NotifyButtonPressedEvent e = new _IBravaACXViewEvents_NotifyButtonPressedEvent(buttonID);
			parent.RaiseOnNotifyButtonPressed(parent, e);
		}

		/// <summary>
		/// The filename is not returned through this callback. With plain `EventArgs` there is no
		/// field a handler could fill, so any answer has to reach the control by another route.
		/// </summary>
		public virtual void RequestMarkupStampEntityFilename()
		{
			EventArgs e = new EventArgs();
			parent.RaiseOnRequestMarkupStampEntityFilename(parent, e);
		}

		/// <summary>
		/// The stamp entity and stamp template callbacks from here on each forward only a filename
		/// or nothing, and return nothing to the caller.
		/// </summary>
		public virtual void MarkupStampEntityLoadFailure(string filename)
		{
			_IBravaACXViewEvents_MarkupStampEntityLoadFailureEvent e = new _IBravaACXViewEvents_MarkupStampEntityLoadFailureEvent(filename);
			parent.RaiseOnMarkupStampEntityLoadFailure(parent, e);
		}

		public virtual void MarkupStampEntityLoadSuccess(string filename)
		{
			_IBravaACXViewEvents_MarkupStampEntityLoadSuccessEvent e = new _IBravaACXViewEvents_MarkupStampEntityLoadSuccessEvent(filename);
			parent.RaiseOnMarkupStampEntityLoadSuccess(parent, e);
		}

		public virtual void MarkupStampTemplateCreated()
		{
			EventArgs e = new EventArgs();
			parent.RaiseOnMarkupStampTemplateCreated(parent, e);
		}

		public virtual void MarkupStampTemplateClosed(string filename)
		{
			_IBravaACXViewEvents_MarkupStampTemplateClosedEvent e = new _IBravaACXViewEvents_MarkupStampTemplateClosedEvent(filename);
			parent.RaiseOnMarkupStampTemplateClosed(parent, e);
		}

		public virtual void MarkupStampTemplateSaved(string filename)
		{
			_IBravaACXViewEvents_MarkupStampTemplateSavedEvent e = new _IBravaACXViewEvents_MarkupStampTemplateSavedEvent(filename);
			parent.RaiseOnMarkupStampTemplateSaved(parent, e);
		}

		public virtual void MarkupStampTemplateLoadFailure(string filename)
		{
			_IBravaACXViewEvents_MarkupStampTemplateLoadFailureEvent e = new _IBravaACXViewEvents_MarkupStampTemplateLoadFailureEvent(filename);
			parent.RaiseOnMarkupStampTemplateLoadFailure(parent, e);
		}

		public virtual void MarkupStampTemplateLoadSuccess(string filename)
		{
			_IBravaACXViewEvents_MarkupStampTemplateLoadSuccessEvent e = new _IBravaACXViewEvents_MarkupStampTemplateLoadSuccessEvent(filename);
			parent.RaiseOnMarkupStampTemplateLoadSuccess(parent, e);
		}

		/// <summary>
		/// The `Request…MarkupStampTemplate` callbacks each send a plain `EventArgs`, so they
		/// signal a request but carry no reply path.
		/// </summary>
		public virtual void RequestCloseMarkupStampTemplate()
		{
			EventArgs e = new EventArgs();
			parent.RaiseOnRequestCloseMarkupStampTemplate(parent, e);
		}

		public virtual void RequestSaveAsMarkupStampTemplate()
		{
			EventArgs e = new EventArgs();
			parent.RaiseOnRequestSaveAsMarkupStampTemplate(parent, e);
		}

		public virtual void RequestSaveMarkupStampTemplate()
		{
			EventArgs e = new EventArgs();
			parent.RaiseOnRequestSaveMarkupStampTemplate(parent, e);
		}

		public virtual void RequestOpenMarkupStampTemplate()
		{
			EventArgs e = new EventArgs();
			parent.RaiseOnRequestOpenMarkupStampTemplate(parent, e);
		}

		public virtual void RequestNewMarkupStampTemplate()
		{
			EventArgs e = new EventArgs();
			parent.RaiseOnRequestNewMarkupStampTemplate(parent, e);
		}

		/// <summary>
		/// `cMID` is forwarded as received.
		/// </summary>
		public virtual void ChangemarkExecuted(string cMID)
		{
			_IBravaACXViewEvents_ChangemarkExecutedEvent e = new _IBravaACXViewEvents_ChangemarkExecutedEvent(cMID);
			parent.RaiseOnChangemarkExecuted(parent, e);
		}

		/// <summary>
		/// `pageNumber` and `metaDataString` go out one way; nothing is copied back.
		/// </summary>
		public virtual void InternalBookmarkSelected(int pageNumber, string metaDataString)
		{
			_IBravaACXViewEvents_InternalBookmarkSelectedEvent e = new _IBravaACXViewEvents_InternalBookmarkSelectedEvent(pageNumber, metaDataString);
			parent.RaiseOnInternalBookmarkSelected(parent, e);
		}

		/// <summary>
		/// `displayInfo` is in-and-out: its value after the raise decides what the COM caller
		/// receives.
		/// </summary>
		public virtual void MetadataEntityHovered(string info, string entityData, ref int displayInfo)
		{
			_IBravaACXViewEvents_MetadataEntityHoveredEvent e = new _IBravaACXViewEvents_MetadataEntityHoveredEvent(info, entityData, displayInfo);
			parent.RaiseOnMetadataEntityHovered(parent, e);
			displayInfo = e.displayInfo;
		}

		/// <summary>
		/// Same round trip as `MetadataEntityHovered`, for the selection case.
		/// </summary>
		public virtual void MetadataEntitySelected(string info, string entityData, ref int displayInfo)
		{
			_IBravaACXViewEvents_MetadataEntitySelectedEvent e = new _IBravaACXViewEvents_MetadataEntitySelectedEvent(info, entityData, displayInfo);
			parent.RaiseOnMetadataEntitySelected(parent, e);
			displayInfo = e.displayInfo;
		}

		/// <summary>
		/// Export success, failure and request callbacks for DWF, TIFF and PDF follow one pattern:
		/// success and failure carry the filename, and the request carries nothing.
		/// </summary>
		public virtual void ExportDWFSuccess(string filename)
		{
			_IBravaACXViewEvents_ExportDWFSuccessEvent e = new _IBravaACXViewEvents_ExportDWFSuccessEvent(filename);
			parent.RaiseOnExportDWFSuccess(parent, e);
		}

		public virtual void ExportDWFFailure(string filename)
		{
			_IBravaACXViewEvents_ExportDWFFailureEvent e = new _IBravaACXViewEvents_ExportDWFFailureEvent(filename);
			parent.RaiseOnExportDWFFailure(parent, e);
		}

		public virtual void RequestExportDWFFilename()
		{
			EventArgs e = new EventArgs();
			parent.RaiseOnRequestExportDWFFilename(parent, e);
		}

		public virtual void ExportTiffSuccess(string filename)
		{
			_IBravaACXViewEvents_ExportTiffSuccessEvent e = new _IBravaACXViewEvents_ExportTiffSuccessEvent(filename);
			parent.RaiseOnExportTiffSuccess(parent, e);
		}

		public virtual void ExportTiffFailure(string filename)
		{
			_IBravaACXViewEvents_ExportTiffFailureEvent e = new _IBravaACXViewEvents_ExportTiffFailureEvent(filename);
			parent.RaiseOnExportTiffFailure(parent, e);
		}

		public virtual void RequestExportTiffFilename()
		{
			EventArgs e = new EventArgs();
			parent.RaiseOnRequestExportTiffFilename(parent, e);
		}

		/// <summary>
		/// Only the job name is forwarded.
		/// </summary>
		public virtual void PrintJobComplete(string jobName)
		{
			_IBravaACXViewEvents_PrintJobCompleteEvent e = new _IBravaACXViewEvents_PrintJobCompleteEvent(jobName);
			parent.RaiseOnPrintJobComplete(parent, e);
		}

		/// <summary>
		/// The parent method called here has an extra `Event` suffix (`RaiseOnXDLIsCompleteEvent`).
		/// A rename on either side has to keep the pair matched.
		/// </summary>
		public virtual void XDLIsComplete()
		{
			EventArgs e = new EventArgs();
			parent.RaiseOnXDLIsCompleteEvent(parent, e);
		}

		public virtual void AfterPaste()
		{
			EventArgs e = new EventArgs();
			parent.RaiseOnAfterPaste(parent, e);
		}

		public virtual void AfterCopy()
		{
			EventArgs e = new EventArgs();
			parent.RaiseOnAfterCopy(parent, e);
		}

		public virtual void BeforePaste(ref int @continue)
		{
			_IBravaACXViewEvents_BeforePasteEvent e = new _IBravaACXViewEvents_BeforePasteEvent(@continue);
			parent.RaiseOnBeforePaste(parent, e);
			@continue = e.@continue;
		}

		/// <summary>
		/// Same round trip as `BeforePaste`, for copy.
		/// </summary>
		public virtual void BeforeCopy(ref int @continue)
		{
			_IBravaACXViewEvents_BeforeCopyEvent e = new _IBravaACXViewEvents_BeforeCopyEvent(@continue);
			parent.RaiseOnBeforeCopy(parent, e);
			@continue = e.@continue;
		}

		/// <summary>
		/// Unlike the other filename requests, this one carries an int, `burningMarkup`. It still
		/// returns nothing, since there is no `ref` parameter.
		/// </summary>
		public virtual void RequestExportCSFFilename(int burningMarkup)
		{
			_IBravaACXViewEvents_RequestExportCSFFilenameEvent e = new _IBravaACXViewEvents_RequestExportCSFFilenameEvent(burningMarkup);
			parent.RaiseOnRequestExportCSFFilename(parent, e);
		}

		public virtual void ControlInitialized(int eventID)
		{
			_IBravaACXViewEvents_ControlInitializedEvent e = new _IBravaACXViewEvents_ControlInitializedEvent(eventID);
			parent.RaiseOnControlInitialized(parent, e);
		}

		/// <summary>
		/// `display` goes in and comes back out through the event object.
		/// </summary>
		public virtual void RequestInfoMessageDisplay(int messageID, string messageText, ref int display)
		{
			_IBravaACXViewEvents_RequestInfoMessageDisplayEvent e = new _IBravaACXViewEvents_RequestInfoMessageDisplayEvent(messageID, messageText, display);
			parent.RaiseOnRequestInfoMessageDisplay(parent, e);
			display = e.display;
		}

		/// <summary>
		/// Raster markup load results carry the filename; the request that follows carries nothing.
		/// </summary>
		public virtual void RasterMarkupLoadSuccess(string filename)
		{
			_IBravaACXViewEvents_RasterMarkupLoadSuccessEvent e = new _IBravaACXViewEvents_RasterMarkupLoadSuccessEvent(filename);
			parent.RaiseOnRasterMarkupLoadSuccess(parent, e);
		}

		public virtual void RasterMarkupLoadFailure(string filename)
		{
			_IBravaACXViewEvents_RasterMarkupLoadFailureEvent e = new _IBravaACXViewEvents_RasterMarkupLoadFailureEvent(filename);
			parent.RaiseOnRasterMarkupLoadFailure(parent, e);
		}

		public virtual void RequestRasterMarkupFilename()
		{
			EventArgs e = new EventArgs();
			parent.RaiseOnRequestRasterMarkupFilename(parent, e);
		}

		public virtual void ExportPDFSuccess(string filename)
		{
			_IBravaACXViewEvents_ExportPDFSuccessEvent e = new _IBravaACXViewEvents_ExportPDFSuccessEvent(filename);
			parent.RaiseOnExportPDFSuccess(parent, e);
		}

		public virtual void ExportPDFFailure(string filename)
		{
			_IBravaACXViewEvents_ExportPDFFailureEvent e = new _IBravaACXViewEvents_ExportPDFFailureEvent(filename);
			parent.RaiseOnExportPDFFailure(parent, e);
		}

		public virtual void RequestExportPDFFilename()
		{
			EventArgs e = new EventArgs();
			parent.RaiseOnRequestExportPDFFilename(parent, e);
		}

		/// <summary>
		/// The compare-file and download callbacks below forward a filename, or nothing in the
		/// request case, and read nothing back.
		/// </summary>
		public virtual void CompareFileClosed(string filename)
		{
			_IBravaACXViewEvents_CompareFileClosedEvent e = new _IBravaACXViewEvents_CompareFileClosedEvent(filename);
			parent.RaiseOnCompareFileClosed(parent, e);
		}

		public virtual void CompareFileLoadFailure(string filename)
		{
			_IBravaACXViewEvents_CompareFileLoadFailureEvent e = new _IBravaACXViewEvents_CompareFileLoadFailureEvent(filename);
			parent.RaiseOnCompareFileLoadFailure(parent, e);
		}

		public virtual void CompareFileLoadSuccess(string filename)
		{
			_IBravaACXViewEvents_CompareFileLoadSuccessEvent e = new _IBravaACXViewEvents_CompareFileLoadSuccessEvent(filename);
			parent.RaiseOnCompareFileLoadSuccess(parent, e);
		}

		public virtual void DownloadOriginalSuccess(string filename)
		{
			_IBravaACXViewEvents_DownloadOriginalSuccessEvent e = new _IBravaACXViewEvents_DownloadOriginalSuccessEvent(filename);
			parent.RaiseOnDownloadOriginalSuccess(parent, e);
		}

		public virtual void DownloadOriginalFailure(string filename)
		{
			_IBravaACXViewEvents_DownloadOriginalFailureEvent e = new _IBravaACXViewEvents_DownloadOriginalFailureEvent(filename);
			parent.RaiseOnDownloadOriginalFailure(parent, e);
		}

		public virtual void RequestLocalFilenameForDownloadOriginal()
		{
			EventArgs e = new EventArgs();
			parent.RaiseOnRequestLocalFilenameForDownloadOriginal(parent, e);
		}

		public virtual void RequestRedactionScript()
		{
			EventArgs e = new EventArgs();
			parent.RaiseOnRequestRedactionScript(parent, e);
		}

		/// <summary>
		/// `token` and `parameter` only flow inward. `result` is the answer, copied from `e.result`
		/// after the raise, so the string the caller ends with is whatever that field holds once
		/// the raise returns.
		/// </summary>
		public virtual void ResolveISOBannerString(string token, string parameter, ref string result)
		{
			_IBravaACXViewEvents_ResolveISOBannerStringEvent e = new _IBravaACXViewEvents_ResolveISOBannerStringEvent(token, parameter, result);
			parent.RaiseOnResolveISOBannerString(parent, e);
			result = e.result;
		}

		/// <summary>
		/// From here through `RequestMarkupSave`, `LayersChanged`, and the other `Request…`
		/// callbacks below, each sends a plain `EventArgs` and expects nothing back.
		/// </summary>
		public virtual void RequestCloseMarkupReview()
		{
			EventArgs e = new EventArgs();
			parent.RaiseOnRequestCloseMarkupReview(parent, e);
		}

		public virtual void RequestCloseMarkupEdit()
		{
			EventArgs e = new EventArgs();
			parent.RaiseOnRequestCloseMarkupEdit(parent, e);
		}

		public virtual void RequestMarkupNew()
		{
			EventArgs e = new EventArgs();
			parent.RaiseOnRequestMarkupNew(parent, e);
		}

		public virtual void RequestMarkupSave()
		{
			EventArgs e = new EventArgs();
			parent.RaiseOnRequestMarkupSave(parent, e);
		}

		public virtual void LayersChanged()
		{
			EventArgs e = new EventArgs();
			parent.RaiseOnLayersChanged(parent, e);
		}

		/// <summary>
		/// Only the markup id is forwarded.
		/// </summary>
		public virtual void MarkupEntityModified(string markupID)
		{
			_IBravaACXViewEvents_MarkupEntityModifiedEvent e = new _IBravaACXViewEvents_MarkupEntityModifiedEvent(markupID);
			parent.RaiseOnMarkupEntityModified(parent, e);
		}

		public virtual void MarkupEditSaved(string filename)
		{
			_IBravaACXViewEvents_MarkupEditSavedEvent e = new _IBravaACXViewEvents_MarkupEditSavedEvent(filename);
			parent.RaiseOnMarkupEditSaved(parent, e);
		}

		/// <summary>
		/// `x` and `y` are in-and-out while the two button flags only go inward. Whatever
		/// coordinates the event object holds after the raise replace the caller's, so the pointer
		/// position reported back can differ from the one received.
		/// </summary>
		public virtual void BDTXMouseMove(ref int x, ref int y, int lButtonDown, int rButtonDown)
		{
			_IBravaACXViewEvents_BDTXMouseMoveEvent e = new _IBravaACXViewEvents_BDTXMouseMoveEvent(x, y, lButtonDown, rButtonDown);
			parent.RaiseOnBDTXMouseMove(parent, e);
			x = e.x;
			y = e.y;
		}

		/// <summary>
		/// The parameters are `out`, so the event object is built with no arguments. `x`, `y` and
		/// `mouseButtonID` come solely from what it holds after the raise. C# requires all three to
		/// be assigned before returning, which the three copies below do.
		/// </summary>
		public virtual void BDTXMouseUp(out int x, out int y, out int mouseButtonID)
		{
			_IBravaACXViewEvents_BDTXMouseUpEvent e = new _IBravaACXViewEvents_BDTXMouseUpEvent();
			parent.RaiseOnBDTXMouseUp(parent, e);
			x = e.x;
			y = e.y;
			mouseButtonID = e.mouseButtonID;
		}

		/// <summary>
		/// Mirror of `BDTXMouseUp`: all three values are produced by the raise, none are supplied
		/// by the caller.
		/// </summary>
		public virtual void BDTXMouseDown(out int x, out int y, out int mouseButtonID)
		{
			_IBravaACXViewEvents_BDTXMouseDownEvent e = new _IBravaACXViewEvents_BDTXMouseDownEvent();
			parent.RaiseOnBDTXMouseDown(parent, e);
			x = e.x;
			y = e.y;
			mouseButtonID = e.mouseButtonID;
		}

		/// <summary>
		/// The publish and burn-in callbacks pass the filename together with the
		/// `PublishOutputOptions` value received, and read nothing back.
		/// </summary>
		public virtual void PublishSuccess(string filename, BRAVAACXLib.PublishOutputOptions option)
		{
			_IBravaACXViewEvents_PublishSuccessEvent e = new _IBravaACXViewEvents_PublishSuccessEvent(filename, option);
			parent.RaiseOnPublishSuccess(parent, e);
		}

		public virtual void PublishFailure(string filename, BRAVAACXLib.PublishOutputOptions option)
		{
			_IBravaACXViewEvents_PublishFailureEvent e = new _IBravaACXViewEvents_PublishFailureEvent(filename, option);
			parent.RaiseOnPublishFailure(parent, e);
		}

		/// <summary>
		/// The int `type` is forwarded without interpretation.
		/// </summary>
		public virtual void RequestSaveViewAs(int type)
		{
			_IBravaACXViewEvents_RequestSaveViewAsEvent e = new _IBravaACXViewEvents_RequestSaveViewAsEvent(type);
			parent.RaiseOnRequestSaveViewAs(parent, e);
		}

		public virtual void SaveViewAsSuccess(string filename)
		{
			_IBravaACXViewEvents_SaveViewAsSuccessEvent e = new _IBravaACXViewEvents_SaveViewAsSuccessEvent(filename);
			parent.RaiseOnSaveViewAsSuccess(parent, e);
		}

		public virtual void SaveViewAsFailure(string filename)
		{
			_IBravaACXViewEvents_SaveViewAsFailureEvent e = new _IBravaACXViewEvents_SaveViewAsFailureEvent(filename);
			parent.RaiseOnSaveViewAsFailure(parent, e);
		}

		public virtual void BurnInSuccess(string filename, BRAVAACXLib.PublishOutputOptions option)
		{
			_IBravaACXViewEvents_BurnInSuccessEvent e = new _IBravaACXViewEvents_BurnInSuccessEvent(filename, option);
			parent.RaiseOnBurnInSuccess(parent, e);
		}

		public virtual void BurnInFailure(string filename, BRAVAACXLib.PublishOutputOptions option)
		{
			_IBravaACXViewEvents_BurnInFailureEvent e = new _IBravaACXViewEvents_BurnInFailureEvent(filename, option);
			parent.RaiseOnBurnInFailure(parent, e);
		}

		public virtual void MarkupLoadFailure(string filename)
		{
			_IBravaACXViewEvents_MarkupLoadFailureEvent e = new _IBravaACXViewEvents_MarkupLoadFailureEvent(filename);
			parent.RaiseOnMarkupLoadFailure(parent, e);
		}

		public virtual void RequestMarkupSaveAsDXF()
		{
			EventArgs e = new EventArgs();
			parent.RaiseOnRequestMarkupSaveAsDXF(parent, e);
		}

		public virtual void RequestMarkupSaveAs()
		{
			EventArgs e = new EventArgs();
			parent.RaiseOnRequestMarkupSaveAs(parent, e);
		}

		public virtual void MarkupEditClosed(string filename)
		{
			_IBravaACXViewEvents_MarkupEditClosedEvent e = new _IBravaACXViewEvents_MarkupEditClosedEvent(filename);
			parent.RaiseOnMarkupEditClosed(parent, e);
		}

		/// <summary>
		/// The parent method called here is `RaiseOnMarkupEditLoadedEvent`, with the `Event` suffix
		/// that the sibling `MarkupEditClosed` call lacks. Renames must follow the parent's actual
		/// member name.
		/// </summary>
		public virtual void MarkupEditLoaded(string filename)
		{
			_IBravaACXViewEvents_MarkupEditLoadedEvent e = new _IBravaACXViewEvents_MarkupEditLoadedEvent(filename);
			parent.RaiseOnMarkupEditLoadedEvent(parent, e);
		}

		public virtual void MarkupEditCreated()
		{
			EventArgs e = new EventArgs();
			parent.RaiseOnMarkupEditCreated(parent, e);
		}

		public virtual void RequestMarkupFileEdit()
		{
			EventArgs e = new EventArgs();
			parent.RaiseOnRequestMarkupFileEdit(parent, e);
		}

		public virtual void RequestOpenFileGUI()
		{
			EventArgs e = new EventArgs();
			parent.RaiseOnRequestOpenFileGUI(parent, e);
		}

		public virtual void MarkupReviewClosed(string filename)
		{
			_IBravaACXViewEvents_MarkupReviewClosedEvent e = new _IBravaACXViewEvents_MarkupReviewClosedEvent(filename);
			parent.RaiseOnMarkupReviewClosed(parent, e);
		}

		public virtual void MarkupReviewLoaded(string filename)
		{
			_IBravaACXViewEvents_MarkupReviewLoadedEvent e = new _IBravaACXViewEvents_MarkupReviewLoadedEvent(filename);
			parent.RaiseOnMarkupReviewLoaded(parent, e);
		}

		public virtual void DisplayHelp(int contextID)
		{
			_IBravaACXViewEvents_DisplayHelpEvent e = new _IBravaACXViewEvents_DisplayHelpEvent(contextID);
			parent.RaiseOnDisplayHelp(parent, e);
		}

		public virtual void RequestMarkupFileReview()
		{
			EventArgs e = new EventArgs();
			parent.RaiseOnRequestMarkupFileReview(parent, e);
		}

		public virtual void FileLoadFailure(string filename)
		{
			_IBravaACXViewEvents_FileLoadFailureEvent e = new _IBravaACXViewEvents_FileLoadFailureEvent(filename);
			parent.RaiseOnFileLoadFailure(parent, e);
		}

		/// <summary>
		/// As with `XDLIsComplete`, the parent method carries an extra `Event` suffix.
		/// </summary>
		public virtual void CalibrationComplete()
		{
			EventArgs e = new EventArgs();
			parent.RaiseOnCalibrationCompleteEvent(parent, e);
		}

		/// <summary>
		/// The event id is passed through as received.
		/// </summary>
		public virtual void CDLEvent(int eventID)
		{
			_IBravaACXViewEvents_CDLEventEvent e = new _IBravaACXViewEvents_CDLEventEvent(eventID);
			parent.RaiseOnCDLEvent(parent, e);
		}

		public virtual void FileClosed()
		{
			EventArgs e = new EventArgs();
			parent.RaiseOnFileClosed(parent, e);
		}

		/// <summary>
		/// The last forwarding callback: only the filename of the loaded file goes out.
		/// </summary>
		public virtual void FileLoaded(string filename)
		{
			_IBravaACXViewEvents_FileLoadedEvent e = new _IBravaACXViewEvents_FileLoadedEvent(filename);
			parent.RaiseOnFileLoaded(parent, e);
		}
	}
}
