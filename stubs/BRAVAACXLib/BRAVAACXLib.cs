// Stand-in for the document-viewer control's COM interop types (namespace BRAVAACXLib), which
// can't be had here. It holds only what the wrapper in 001_AxBRAVAACXLib calls: the members of
// IBravaACXView and _IBravaACXViewEvents derived from those callers, and three enums whose members
// the callers never name. No viewer sits behind it.
using System.Runtime.InteropServices;

namespace BRAVAACXLib
{
    /// <summary>The viewer control's main interface, as the wrapper calls it.</summary>
    public interface IBravaACXView
    {
        int AcceleratorKeyEnabled(int keyID, int shift);
        void AddViewPin();
        int BXEnumeratePrinters();
        string BXGetDefaultPrinterName();
        int BXGetOrientation(string printerID);
        int BXGetPaperSize(string printerID);
        string BXGetPaperSizesEnum(string printerID);
        string BXGetPaperSizesName(string printerID);
        string BXGetPaperSizesValue(string printerID);
        int BXGetPaperSource(string printerID);
        string BXGetPaperSourcesEnum(string printerID);
        string BXGetPaperSourcesName(string printerID);
        double BXGetPrintScaleFactor();
        int BXGetPrintScaleRatioValue(int printUnitsType);
        int BXGetPrintScaleType();
        int BXGetPrintUnitsType();
        string BXGetPrinterIDs();
        string BXGetPrinterName(string printerID);
        string BXGetPrinterNames();
        void BXSetOrientation(string printerID, int orientation);
        void BXSetPaperSize(string printerID, int paperSize);
        void BXSetPaperSource(string printerID, int paperSource);
        void BXSetPrintScaleFactor(double printScaleFactor);
        void BXSetPrintScaleRatioValue(int printUnitsType, int ratioValue);
        void BXSetPrintScaleType(int printScaleType);
        void BXSetPrintUnitsType(int printUnitsType);
        void BXSetPrinter(string printerID);
        void BackView();
        void BurnInMarkup();
        int ClearBlockColor(int pageNum, int blockIndex, int forceRedraw);
        void ClearCompareAlignment();
        void ClearCustomBannerValues();
        void ClearViewPins();
        void CloseAllMarkupReview();
        void CloseCompareFile();
        void CloseFile();
        void CloseMarkupEdit(int promptSave, ref int canceled);
        void CloseMarkupReview(short index);
        void CloseMarkupStampTemplate(int promptSave, ref int canceled);
        void ConsolidateMarkups();
        void CopyPageTextToClipboard();
        void CopySelection();
        int CtrlDisplayed(int ctrlID);
        int CtrlEnabled(int ctrlID);
        void DeleteSelection();
        int DisplayBlockAttributes(int pageNum, int blockIndex);
        void DisplayCtrl(int ctrlID, int newVal);
        void DisplayHelpTopic(short topicID);
        void DownloadOriginalToLocalFile(string localFileName);
        void EditIsoBanners();
        void EnableAcceleratorKey(int keyID, int shift, int newVal);
        void EnableCtrl(int ctrlID, int newVal);
        void ExecuteChangemark(string cMID, int iDMode);
        void ExportCSF(string filename, int burnInMarkups);
        void ExportCSFSilent(string filename, int burnInMarkups);
        void ExportDWF(string filename, string metaDataString, string password, int passwordProtected, int outputChangemarks, int outputRedactionInfo, int flattenLayers, int viewStateExports, int useCustomPageSize, double customPageWidth, double customPageHeight, string description);
        void ExportPDF(string filename, int mrkAsPDFAnnotations);
        void ExportPDFEx(string filename, string metaDataString, string ownerPassword, string userPassword, int passwordProtected, int mrkAsPDFAnnotations, int outputChangemarks, int outputRedactionInfo, int doBlockAttributes, int doHyperlinks, int doBookmarks, int doLayers, int pDFRights, int viewStateExports, int useCustomPageSize, double customPageWidth, double customPageHeight);
        void ExportTiff(string filename, int forceMonochrome);
        void ExportTiffEx(string filename, string metaDataString, int forceMonochrome, int outputChangemarks, int outputRedactionInfo, int dpi, int viewStateExports, int useCustomPageSize, double customPageWidth, double customPageHeight);
        short FindText(string searchString, int searchForward, int matchCase, short searchPosition, string searchParams);
        void FitAll();
        void FitWidth();
        string FormatDescription(int formatID);
        int FormatEnabled(int formatID);
        string FormatExtensions(int formatID);
        void ForwardView();
        void GetAutoSavedViewStateInfo(out int numViewStates, out int currentViewStateIndex);
        void GetBXPageInfo(int pageNumber, out double toInchesScale, out double width, out double height, out int isSingleRaster, out int singleRasterDPI, out int isMonochromeRaster, out string pageName, out string pageMetaData);
        string GetBlockAttributes(int pageNum, int blockIndex);
        void GetChangemarkInfo(int index, out string guid, out string title, out string comment, out string author, out string link, out string metadata, out int time, out int pageNum, out int isEditable);
        void GetCurrentViewportState(ref double eyeX, ref double eyeY, ref double width, ref double height, ref double rotation, int coordSys);
        string GetCustomBannerValue(string key);
        string GetLayerData();
        int GetLayerState(int index, out string layerName, out int defaultVisibility);
        string GetMarkupEntity(string entityID);
        int GetNumberOfBlocks(int pageNum);
        int GetNumberOfLayers();
        void GetScaleToDevice(out double scaleValue);
        void GetViewPinsInfo(out int numPins, out int currentPinIndex);
        void GetWorldSpaceDimensions(out double width, out double height);
        void GetWorldSpacePoint(int devX, int devY, out double worldX, out double worldY);
        string GetXRefPath(XRefPathTypes pathType);
        int GetXRefWarningLevel(XRefPathTypes pathType);
        void GoToViewPin(int pinIndex);
        void GotoMarkupPage(int pgIterType);
        string InvokeCustomIntegrationMethod(string param1, string param2);
        int IsFunctionalityLicenseEnabled(int functionID);
        void MirrorRaster(int horizontal, int page);
        void ModifyMarkupEntity(string iD, int action, string actionInfo);
        void NewMarkup();
        void NewMarkupStampTemplate();
        void NextPage();
        void NextViewPin();
        void OpenMarkupEdit(string filename);
        void OpenMarkupReview(string filename);
        void OpenMarkupStampTemplate(string filename);
        void Paste();
        void PreviousPage();
        void PreviousViewPin();
        void Print();
        void PrintCurrentView();
        void PrintPageRange(int start, int end);
        void PublishToCSF(int burnInMarkups);
        int RedactFromScript(string redactionScript);
        void Redo();
        void RequestIntegrationFileIO(FileIORequestTypes iOType);
        void Rotate90();
        void Rotate90Counterclockwise();
        void SaveAsMarkupEdit(string filename);
        void SaveAsMarkupEditDXF(string filename);
        void SaveAsMarkupStampTemplate(string filename);
        void SaveMarkup();
        void SaveMarkupStampTemplate();
        void SaveViewAs(string filename, short type);
        void SaveViewAsEx(string filename, short type, short quality);
        int SetBlockColor(int pageNum, int blockIndex, string color, int forceRedraw);
        void SetBravaXParam(string name, string value, int updateAll);
        void SetCurrentViewportState(double eyeX, double eyeY, double width, double height, double rotation, int coordSys);
        void SetCustomBannerValue(string key, string value);
        void SetExportParam(int lType, string name, string value);
        void SetLayerData(string layerData);
        void SetLayerState(int index, int currentVisibility);
        void SetMarkupEntity(string entityID, string entityData);
        void SetScaleToDevice(double scaleValue);
        void SetXRefPath(XRefPathTypes pathType, string xRefPath);
        void SetXRefWarningLevel(XRefPathTypes pathType, int level);
        void ShowFindAndRedactCtrl();
        void ShowLayerInfo();
        void ShowMeasurementSettings();
        void ShowPrintCtrl();
        void ShowVisualRightsSettings();
        int UIStateActive(int stateID);
        int UIStateEnabled(int stateID);
        void Undo();
        void UseCurrentWindowsDefaultPrinter();
        int ValidateRedactionScript(string redactionScript);
        int ZoomToBlock(int pageNum, int blockIndex, double scaleFactor);
        string get_RedactionOption(int optionID);
        void set_RedactionOption(int optionID, string pVal);

        [DispId(57)] short NumberChangemarks { get; }
        [DispId(58)] double PaperSpaceWidth { get; set; }
        [DispId(59)] double PaperSpaceHeight { get; set; }
        [DispId(62)] int MarkupEditLoaded { get; }
        [DispId(63)] int MarkupEditDirty { get; }
        [DispId(68)] int RequestFileIOEvents { get; set; }
        [DispId(69)] int RequestFileIOIntegration { get; set; }
        [DispId(70)] string MrkReviewFilename { get; set; }
        [DispId(71)] string MrkEditFilename { get; set; }
        [DispId(79)] int FileIsCDL { get; }
        [DispId(81)] int VRSaveAsEnabled { get; set; }
        [DispId(82)] int VRBurnInMrkEnabled { get; set; }
        [DispId(83)] string SearchText { get; set; }
        [DispId(84)] string DisplayName { get; set; }
        [DispId(85)] string UserName { get; set; }
        [DispId(86)] int VersionMarkup { get; set; }
        [DispId(87)] int AllowFileOpen { get; set; }
        [DispId(88)] int AllowPrinting { get; set; }
        [DispId(89)] int AllowMarkup { get; set; }
        [DispId(90)] int AllowMeasurement { get; set; }
        [DispId(91)] int AllowLayers { get; set; }
        [DispId(92)] int AllowFind { get; set; }
        [DispId(93)] int AllowCopyText { get; set; }
        [DispId(94)] int AllowMrkSaveAsDXF { get; set; }
        [DispId(95)] int AllowMrkSaveAs { get; set; }
        [DispId(96)] int AllowMrkSave { get; set; }
        [DispId(97)] int AllowMrkOpen { get; set; }
        [DispId(98)] int AllowMrkNew { get; set; }
        [DispId(99)] int AllowPageControl { get; set; }
        [DispId(100)] int AllowRotate { get; set; }
        [DispId(101)] int AllowBKColor { get; set; }
        [DispId(102)] int AllowMonochrome { get; set; }
        [DispId(103)] string DateFormat { get; set; }
        [DispId(104)] string TimeZone { get; set; }
        [DispId(105)] string DownloadOriginal { get; set; }
        [DispId(109)] string IntegrationDLLName { get; set; }
        [DispId(110)] string UrlPath { get; set; }
        [DispId(111)] string WatermarkBannerFontName { get; set; }
        [DispId(112)] short WatermarkBannerFontStyle { get; set; }
        [DispId(113)] short BannerFontSize { get; set; }
        [DispId(114)] string MarkupDirectory { get; set; }
        [DispId(182)] string RasterMrkFilename { get; set; }
        [DispId(183)] int AllowPageChangeOnDocumentScroll { get; set; }
        [DispId(184)] short CompareTotalPages { get; }
        [DispId(185)] short CompareCurrentPageNumber { get; }
        [DispId(186)] int IGCSKU { get; }
        [DispId(191)] int SuppressInfoMessages { get; set; }
        [DispId(195)] string ControlStyle { get; set; }
        [DispId(197)] int UseStandardCSFOutput { get; set; }
        [DispId(198)] int PinNumber { get; }
        [DispId(199)] string OemSKUString { get; set; }
        [DispId(200)] int NumberEditableIntegrationMarkups { get; }
        [DispId(201)] int DisplayThumbnailPanel { get; set; }
        [DispId(202)] int ThumbnailSize { get; set; }
        [DispId(204)] string PaperViewSize { get; set; }
        [DispId(205)] int XDLIsComplete { get; }
        [DispId(207)] string IntegrationDescription { get; }
        [DispId(208)] string IntegrationVersionInfo { get; }
        [DispId(210)] int WatermarkLineSpacing { get; set; }
        [DispId(211)] int AllowMrkReview { get; set; }
        [DispId(215)] int NumberOfViewPins { get; }
        [DispId(230)] int AllowAutoSaveViewstates { get; set; }
        [DispId(235)] int AllowMarkupChangeOwner { get; set; }
        [DispId(236)] int TakeOwnershipOnMarkupConsolidation { get; set; }
        [DispId(237)] int PagesRotatedByUser { get; }
        [DispId(239)] string WatermarkTileSize { get; set; }
        [DispId(244)] int MarkupStampTemplateLoaded { get; }
        [DispId(245)] int MarkupStampTemplateDirty { get; }
        [DispId(250)] string MrkStampEntityFilename { get; set; }
        [DispId(276)] int NumberIntegrationMarkupStampTemplates { get; }
        [DispId(283)] int RedactionsExist { get; }
        [DispId(284)] int EnableRightMouseButtonMenu { get; set; }
        [DispId(285)] int ControlStyleEx { get; }
        [DispId(288)] int DisplaySearchAndReviewPanel { get; set; }
    }

    /// <summary>The viewer's event (sink) interface, implemented by AxBravaACXViewEventMulticaster.</summary>
    public interface _IBravaACXViewEvents
    {
        void LinkLaunchRequested(int linkType, string iD, string metadata, ref int ctrlHandle, ref string target);
        void MarkupPropertyRequested(int propertyType, string iD, string metadata, ref int ctrlHandle, ref string property);
        void ViewMouseEvent(int eventID, int x, int y, string metadata);
        void FileIsPasswordProtected(int passwordType, string filename, ref int promptForPassword);
        void RequestMarkupConsolidation();
        void MarkupEntityMouseEvent(string iD, int eventID, int x, int y, string metadata);
        void RedactionReasonRequested(string iD, string metadata, ref int displayDlg, ref string reason);
        void NotifyButtonPressed(int buttonID);
        void RequestMarkupStampEntityFilename();
        void MarkupStampEntityLoadFailure(string filename);
        void MarkupStampEntityLoadSuccess(string filename);
        void MarkupStampTemplateCreated();
        void MarkupStampTemplateClosed(string filename);
        void MarkupStampTemplateSaved(string filename);
        void MarkupStampTemplateLoadFailure(string filename);
        void MarkupStampTemplateLoadSuccess(string filename);
        void RequestCloseMarkupStampTemplate();
        void RequestSaveAsMarkupStampTemplate();
        void RequestSaveMarkupStampTemplate();
        void RequestOpenMarkupStampTemplate();
        void RequestNewMarkupStampTemplate();
        void ChangemarkExecuted(string cMID);
        void InternalBookmarkSelected(int pageNumber, string metaDataString);
        void MetadataEntityHovered(string info, string entityData, ref int displayInfo);
        void MetadataEntitySelected(string info, string entityData, ref int displayInfo);
        void ExportDWFSuccess(string filename);
        void ExportDWFFailure(string filename);
        void RequestExportDWFFilename();
        void ExportTiffSuccess(string filename);
        void ExportTiffFailure(string filename);
        void RequestExportTiffFilename();
        void PrintJobComplete(string jobName);
        void XDLIsComplete();
        void AfterPaste();
        void AfterCopy();
        void BeforePaste(ref int @continue);
        void BeforeCopy(ref int @continue);
        void RequestExportCSFFilename(int burningMarkup);
        void ControlInitialized(int eventID);
        void RequestInfoMessageDisplay(int messageID, string messageText, ref int display);
        void RasterMarkupLoadSuccess(string filename);
        void RasterMarkupLoadFailure(string filename);
        void RequestRasterMarkupFilename();
        void ExportPDFSuccess(string filename);
        void ExportPDFFailure(string filename);
        void RequestExportPDFFilename();
        void CompareFileClosed(string filename);
        void CompareFileLoadFailure(string filename);
        void CompareFileLoadSuccess(string filename);
        void DownloadOriginalSuccess(string filename);
        void DownloadOriginalFailure(string filename);
        void RequestLocalFilenameForDownloadOriginal();
        void RequestRedactionScript();
        void ResolveISOBannerString(string token, string parameter, ref string result);
        void RequestCloseMarkupReview();
        void RequestCloseMarkupEdit();
        void RequestMarkupNew();
        void RequestMarkupSave();
        void LayersChanged();
        void MarkupEntityModified(string markupID);
        void MarkupEditSaved(string filename);
        void BDTXMouseMove(ref int x, ref int y, int lButtonDown, int rButtonDown);
        void BDTXMouseUp(out int x, out int y, out int mouseButtonID);
        void BDTXMouseDown(out int x, out int y, out int mouseButtonID);
        void PublishSuccess(string filename, PublishOutputOptions option);
        void PublishFailure(string filename, PublishOutputOptions option);
        void RequestSaveViewAs(int type);
        void SaveViewAsSuccess(string filename);
        void SaveViewAsFailure(string filename);
        void BurnInSuccess(string filename, PublishOutputOptions option);
        void BurnInFailure(string filename, PublishOutputOptions option);
        void MarkupLoadFailure(string filename);
        void RequestMarkupSaveAsDXF();
        void RequestMarkupSaveAs();
        void MarkupEditClosed(string filename);
        void MarkupEditLoaded(string filename);
        void MarkupEditCreated();
        void RequestMarkupFileEdit();
        void RequestOpenFileGUI();
        void MarkupReviewClosed(string filename);
        void MarkupReviewLoaded(string filename);
        void DisplayHelp(int contextID);
        void RequestMarkupFileReview();
        void FileLoadFailure(string filename);
        void CalibrationComplete();
        void CDLEvent(int eventID);
        void FileClosed();
        void FileLoaded(string filename);
    }

    // Enum members are not named by any caller; values pass through as numbers.
    public enum PublishOutputOptions { }
    public enum XRefPathTypes { }
    public enum FileIORequestTypes { }
}
